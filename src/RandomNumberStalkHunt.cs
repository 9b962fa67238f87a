/*
 * Sets currentNumber to a random value from 0 to 9 that differs from the previous one, rerolling
 * on a repeat.
 */
using UnityEngine;

public class RandomNumberStalkHunt : MonoBehaviour {
	static public int index;
	static public int currentNumber;
	static public int prevIndex;
	
	void Start () 
	{
		
	}
	
	void Update () 
	{
		
	}
	
	static public void FindRandomNumber()
	{
		index = Random.Range (0,10);
		
		if (index != prevIndex) 
		{
			currentNumber = index;
			prevIndex = index;
		} 
		else 
		{
			FindRandomNumber();
		}
	}
}

/*
 * Picks a number from 0 to 3, or from min to max - 1, that differs from the last pick by retrying
 * recursively. Both methods share prevIndex, which starts at 0, and they return the result through
 * currentNumber.
 */
using UnityEngine;

public class RandomNumber : MonoBehaviour {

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
		index = Random.Range (0,4);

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

	static public void FindRandomRangeNumber(int min, int max)
	{
		index = Random.Range (min,max);
		
		if (index != prevIndex) 
		{
			currentNumber = index;
			prevIndex = index;
		} 
		else 
		{
			// A range holding only the previous value keeps that value.
			if (max - min <= 1)
				currentNumber = index;
			else
				FindRandomRangeNumber(min, max);
		}
	}
}

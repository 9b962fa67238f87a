using UnityEngine;

public class RandomCashHunt : MonoBehaviour
{
	static public int index;
	static public int currentNumber;
	static public int prevIndex;

	/// <summary>
	/// Returns a number in MinNumber to MaxNumber - 1 that differs from the previous call's result
	/// by retrying, unless the range holds only one value.
	/// </summary>
	static public int FindRandomNumber (int MinNumber, int MaxNumber)
	{
		index = Random.Range (MinNumber, MaxNumber);
		if (index != prevIndex || Mathf.Abs (MaxNumber - MinNumber) <= 1) {
			currentNumber = index;
			prevIndex = index;
		} else {
			// Retries until a different value comes up; the result is read
			// from currentNumber set by the deepest call.
			FindRandomNumber (MinNumber, MaxNumber);
		}
		return currentNumber;
	}
}

/*
 * Snaps a horizontally scrolled strip to one of seven stops. While the static isLeft or isRight
 * flag is true, Update steps the static currentArea past hard-coded local-x thresholds. It then
 * eases local x toward that area's XPos value, keeping y and z.
 */
using UnityEngine;

public class InGamePurchaseSnapToCenter : MonoBehaviour {

    /// <summary>
    /// Static, so one value is shared by all instances and carries over between scenes.
    /// </summary>
    public static int currentArea = 1;
    public static bool isRight;
	public static bool isLeft;

	/// <summary>
	/// Multiplied by Time.deltaTime, it is the Lerp factor; Lerp clamps at 1, so a product of 1 or
	/// more snaps to the target at once.
	/// </summary>
	public float dampingValue;
    public float XPos1;
    public float XPos2;
    public float XPos3;
	public float XPos4;
    public float XPos5;
    public float XPos6;
	public float XPos7;

	void Start () {
		isLeft = false;
		isRight = false;
	}

	void Update () {

			// The checks run in sequence, so one frame can pass several stops: in area 1 at x =
			// -4, -4 < -1.04779 gives 2, -4 < -3.110933 gives 3, and -4 is not below -5.20399, so
			// it stays at 3.
			if (isLeft)
			{
				if(currentArea == 1)
			{	
					if(transform.localPosition.x < -1.04779f)  currentArea = 2;
				}
				if(currentArea == 2)
				{
					if(transform.localPosition.x < -3.110933f) currentArea = 3;
				}

				if(currentArea == 3)
				{
					if(transform.localPosition.x < -5.20399f) currentArea = 4;
				}

				if(currentArea == 4)
				{
					if(transform.localPosition.x < -7.502427f) currentArea = 5;
				}

			if(currentArea == 5)
			{
				if(transform.localPosition.x < -9.039643f) currentArea = 6;
			}

			if(currentArea == 6)
			{
				if(transform.localPosition.x < -11.29323f) currentArea = 7;
			}
			}


			// Moving right uses its own thresholds, slightly offset from the leftward ones, and
			// cascades from 7 down toward 1 in the same way.
			if (isRight)
			{

				if(currentArea == 7)
				{
					if(transform.localPosition.x >  -11.79411f) currentArea = 6;
				}

				if(currentArea == 6)
				{
					if(transform.localPosition.x > -9.635732f) currentArea = 5;
				}


				if(currentArea == 5)
				{
					if(transform.localPosition.x > -7.474282f) currentArea =4;
				}
			
				if(currentArea == 4)
				{
					if(transform.localPosition.x > -5.246611f) currentArea = 3;
				}
				if(currentArea == 3)
				{
					if(transform.localPosition.x > -3.154369f) currentArea = 2;
				}
				if(currentArea == 2)
				{
					if(transform.localPosition.x > -1.135811f) currentArea = 1;
				}
			}

				// With dampingValue 10 at 60 fps the factor is about 0.17, so each frame closes
				// roughly a sixth of the remaining gap to the target x.
				switch (currentArea)
				{
				case 1:
					transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(XPos1,transform.localPosition.y,transform.localPosition.z), Time.deltaTime * dampingValue);
					break;

				case 2:
					transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(XPos2,transform.localPosition.y,transform.localPosition.z), Time.deltaTime * dampingValue);
					break;

				case 3:
					transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(XPos3,transform.localPosition.y,transform.localPosition.z), Time.deltaTime * dampingValue);
					break;

				case 4:
					transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(XPos4,transform.localPosition.y,transform.localPosition.z), Time.deltaTime * dampingValue);
					break;
				case 5:
					transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(XPos5,transform.localPosition.y,transform.localPosition.z), Time.deltaTime * dampingValue);
					break;
			case 6:
				transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(XPos6,transform.localPosition.y,transform.localPosition.z), Time.deltaTime * dampingValue);
				break;
			case 7:
				transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(XPos7,transform.localPosition.y,transform.localPosition.z), Time.deltaTime * dampingValue);
				break;
				}   
	}
  
  }

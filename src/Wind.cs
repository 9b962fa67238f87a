/*
 * Simulates wind with two independent countdown timers. When the direction timer runs out,
 * ChangeDirection picks a compass direction and sprite index. When the speed timer runs out,
 * ChangeSpeed picks a whole-number speed. Update shows or hides the wind icon and speed text by
 * ProShopManager.ProgressionHuntNumberR3 and pushes the sprite and speed to them every frame.
 */
using UnityEngine;

public class Wind : MonoBehaviour {
	public GameObject WindSpeed;


	public int wind_spriteID;

	
	private int minDirectionWait = 5;
	private int maxDirectionWait = 60;

	private int minSpeed = 0;
	private int maxSpeed = 5;
	private int minSpeedWait = 1;
	private int maxSpeedWait = 5;

	private float minDirection = -1.0f;
	private float maxDirection = 1.0f;
	
	
	/// <summary>
	/// After ChangeDirection, x and z are each -1, 0 or 1, with positive z read as north and
	/// positive x as east; y is left untouched.
	/// </summary>
	public Vector3 windDirection;
	public float windSpeed;
	/// <summary>
	/// Both timers count down in seconds and start at zero, so the first Update calls both
	/// ChangeDirection and ChangeSpeed.
	/// </summary>
	private float directionTimer;
	private float speedTimer;
	
	private float directionAdjustX;
	private float directionAdjustZ;
	
	private string curDirection; 

	private int windDirTexID;
	public int windDirEID;
	public int windDirNID;
	public int windDirNWID;
	public int windDirSID;
	public int windDirSEID;
	public int windDirSWID;
	public int windDirWID;

	public GameObject WindIcon;

	//Direction variables:
	private float dirWidth = 160;        //Direction Width compared to 1024x600 resolution.
	private float dirHeight = 30;            //Direction Height compared to 1024x600 resolution.
	private float dirScreenWidth = 310;        //Direction Screen Width position.
	private float dirScreenHeight = 50;        //Direction Screen Height position.
	
	//Direction Word variables:
	private float dirWordWidth = 150;        //Direction Width compared to 1024x600 resolution.
	private float dirWordHeight = 30;            //Direction Height compared to 1024x600 resolution.
	private float dirWordScreenWidth = 200;        //Direction Screen Width position.
	private float dirWordScreenHeight = 50;        //Direction Screen Height position.
	
	//Speed variables:
	private float speedWidth = 160;        //Speed Width compared to 1024x600 resolution.
	private float speedHeight = 30;            //Speed Height compared to 1024x600 resolution.
	private float speedScreenWidth = 310;        //Speed Screen Width position.
	private float speedScreenHeight = 35;        //Speed Screen Height position.
	
	//Speed Word variables:
	private float speedWordWidth = 150;        //Speed Width compared to 1024x600 resolution.
	private float speedWordHeight = 30;            //Speed Height compared to 1024x600 resolution.
	private float speedWordScreenWidth = 400;        //Speed Screen Width position.
	private float speedWordScreenHeight = 150;        //Speed Screen Height position.
	
	//Box variables:
	private float boxWidth = 130;
	private float boxHeight = 36;
	private float boxScreenWidth = 43;
	private float boxScreenHeight = 48;
	// Use this for initialization
	void Start () {
		windDirTexID = 1;

		int i = Screen.width/1024;
		int j = Screen.height/600;
	}

	void Update()
	{
		// A negative progression value matches neither branch and leaves the renderers as they
		// were.
		if (ProShopManager.ProgressionHuntNumberR3 == 0)
		{
			WindIcon.GetComponent<MeshRenderer>().enabled = false;
			WindSpeed.GetComponent<MeshRenderer>().enabled = false;
		}
		else if (ProShopManager.ProgressionHuntNumberR3 > 0)
		{
			WindIcon.GetComponent<MeshRenderer>().enabled = true;
			WindSpeed.GetComponent<MeshRenderer>().enabled = true;
		}
		 
		WindIcon.GetComponent<tk2dSprite>().spriteId = wind_spriteID;

		// windSpeed only ever holds whole numbers from ChangeSpeed or zero, so this reads like "3
		// m/h".
		WindSpeed.GetComponent<TextMesh>().text = windSpeed.ToString() + " m/h";
		
		if(directionTimer <= 0)
		{
			ChangeDirection();
		}
		
		if(speedTimer <= 0)
		{
			ChangeSpeed();
		}
		// Waits are added to the timer rather than assigned, so overshoot past zero carries over:
		// a timer at -0.02 given a 30-second wait becomes 29.98.
		directionTimer -= 1 * Time.deltaTime;
		speedTimer -= 1 * Time.deltaTime;
		
		// The speed text was written earlier this frame, so a speed drawn while the direction is
		// "N/A" is zeroed before it is displayed.
		if(curDirection == "N/A") //No wind speed when there is no wind direction.
		{
			windSpeed = 0;
		}
	}
	
	void ChangeDirection()
	{
		// Each axis value is uniform over -1 to 1 and split into thirds at 0.333: 0.5 gives 1, 0.1
		// gives 0, -0.7 gives -1.
		directionAdjustX = Random.Range (minDirection, maxDirection);
		directionAdjustZ = Random.Range (minDirection, maxDirection);
		
		if(directionAdjustX > 0.333f)
			windDirection.x = 1;
		
		if(directionAdjustX < -0.333f)
			windDirection.x = -1;
		
		if(directionAdjustX < 0.333f && directionAdjustX > -0.333f)
			windDirection.x = 0;
		
		if(directionAdjustZ > 0.333f)
			windDirection.z = 1;
		
		if(directionAdjustZ < 0.333f)
			windDirection.z = -1;
		
		if(directionAdjustZ < 0.333f && directionAdjustZ > -0.333f)
			windDirection.z = 0;
		
		// The integer overload excludes the maximum, so the next direction change comes 5 to 59
		// seconds later.
		directionTimer += Random.Range(minDirectionWait, maxDirectionWait);
		
		//Redundant direction calc for text display
		if(windDirection.x == 0) // X = 0?
		{
			if(windDirection.z == 0) //Z = 0?
			{
				curDirection = "N/A";
				wind_spriteID = 1;
			}
			if(windDirection.z == -1)
			{
				curDirection = "S";
				wind_spriteID = 1;
			}
			if(windDirection.z == 1)
			{
				curDirection = "N";
				wind_spriteID = 2;
			}
		}
		if(windDirection.x == -1) // X = -1?
		{
			if(windDirection.z == 0) //Z = 0?
			{
				curDirection = "W";
				wind_spriteID = 3;
			}
			if(windDirection.z == -1)//Z = -1?
			{
				curDirection = "SW";
				wind_spriteID = 4;
			}
			if(windDirection.z == 1)//Z = 1?
			{
				curDirection = "NW";
				wind_spriteID = 0;
			}
		}
		if(windDirection.x == 1) // X = 1?
		{
			if(windDirection.z == -1)//Z = -1?
			{
				curDirection = "SE";
				wind_spriteID = 7;
			}
			if(windDirection.z == 1)//Z = 1?
			{
				curDirection = "NE";
				wind_spriteID = 6;
			}
			if(windDirection.z == 0)//Z = 0?
			{
				curDirection = "E";
				wind_spriteID = 5;
			}
		}
	}
	
	void ChangeSpeed()
	{
		// Integer overload: speeds 0 to 4, and the next change follows 1 to 4 seconds later.
		windSpeed = Random.Range (minSpeed, maxSpeed);
		speedTimer += Random.Range(minSpeedWait, maxSpeedWait);
	}
	
	void OnGUI()
	{
		if(ProShopManager.ProgressionHuntNumberR3 > 0 && GameManager.isSceneStart == false && GameManager.isLevelFailed == false && GameManager.isLevelUp == false  && GameManager.isPaused == false && GameManager.isGameEnd == false)
		{
		}
	}
}

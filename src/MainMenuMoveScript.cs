using UnityEngine;

public class MainMenuMoveScript : MonoBehaviour
{
	private GameObject player ;	
	public Vector2 Window2InputSlide;	// This is open to edit in the game properties.
	public Transform PlayerCam ;
 	public float DPI;

    public float Sensitivity = 1.5f;				// How sensitive the mouse is
    private float sensitivityX = 1500.0f;		// horizontal sensitivity	
	private float sensitivityY = 1500.0f;		// vertical sensitivity	
	private float minimumY = -20.0F;	// Max angle for down look
	private float maximumY = 15.0F;		// Max angle for up look
    private float minimumX = -40.0F;	// Left most look ( to the negative Y axis)
	private float maximumX = 40.0F;	// Right most look ( to the positive Y axis)
	
	private float InputX ;			// input from the sliders.
	private float InputY ;		
	private float rotationY ;			
	private float rotationX ;			
	private float RotateCoef ;			
	private float originalRotation;
	public float rotateSpeed;
	private bool rotateRight;
	

	private void Start()
	{
		// A dpi of 0 means unknown, so 1.6 is used instead. That is the factor for about 160 dpi.
		DPI = Screen.dpi  / 100f;
		if (DPI == 0)DPI = 1.6f;
		RotateCoef = 0.5f;	
		
		originalRotation = transform.rotation.eulerAngles.y;
		rotateRight = true;
	}	

	private void FixedUpdate()	
	{	
		// Swings the yaw between 208 and 268 degrees at a fixed 7-degree pitch. Any rotation set
		// in the editor is replaced.
		transform.rotation = Quaternion.Euler (7, 208 + Mathf.PingPong(Time.time * rotateSpeed, 60.0f), 0);
	}
}	

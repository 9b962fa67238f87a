/*
 * Turns this object toward a yaw and pitch built up from the Window2InputSlide amount. The slide
 * is scaled by sensitivity and by screen density, and each angle is clamped to its own range.
 * RotatePlayer needs Start to have run first, because Start sets DPI and originalRotation.
 */
using UnityEngine;

public class PlayerMoveScript : MonoBehaviour {

	GameObject player;
	public Vector2 Window2InputSlide;
	public Transform PlayerCam;
	public float DPI;
	
	float InputX;
	float InputY;
	
	private float rotationY;
	private float rotationX;
	private float RotateCoef ;
	
	private float originalRotation;
	private float originalPitch;
	public float Sensitivity = 1.5f;
	
	float sensitivityX=1500;
	float sensitivityY=1500;
	float minimumY=-20;
	float maximumY=15;
	
	float minimumX=-40;
	float maximumX=40;
	
	void Start () {
		player=GameObject.FindGameObjectWithTag("Player");
		// Screen.dpi reports 0 when the density is unknown, so 1.6 is used in that case; a 326 dpi
		// screen gives 3.26, which damps input on dense screens.
		DPI=Screen.dpi/100;
		if (DPI==0)
		{
			DPI=1.6f;
		}
		
		RotateCoef=0.5f;
		originalRotation=transform.rotation.eulerAngles.y;
		originalPitch=transform.localRotation.eulerAngles.x;
	}
	
	void FixedUpdate () {
		{
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began)
				{
					continue;
				}
				
				if (touch.phase == TouchPhase.Moved)
				{
				}
			}
		}
		
	}
	
	void RotatePlayer()
	{
		// With Sensitivity 1.5 the factor is 1500 * 1.5 * 0.01 = 22.5. A slide of 10 at DPI 1.6
		// gives about 140.6, which RotateCoef halves to 70.3, and the clamp then caps yaw at 40.
		InputX = Window2InputSlide.x*(sensitivityX*Sensitivity*0.01f)/DPI;
		InputY = Window2InputSlide.y*(sensitivityY*Sensitivity*0.01f)/DPI;
		
		rotationX += InputX*RotateCoef ;
        rotationX = Mathf.Clamp (rotationX, minimumX, maximumX);
        
        rotationY += InputY*RotateCoef;
        rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
        
        transform.rotation = Quaternion.Slerp(transform.rotation,
            Quaternion.Euler(originalPitch-rotationY,originalRotation + rotationX, 0), 0.1f);
	}
}

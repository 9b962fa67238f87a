// Stand-in for EasyTouch's EasyJoystick add-on: keeps the settings the game makes; its touch (JoystickTouch) is what the host holds with `joystick NAME X Y`.
using UnityEngine;

public class EasyJoystick : MonoBehaviour
{
	public enum PropertiesInfluenced { RotateLocal }

	public PropertiesInfluenced XTI;
	public Transform XAxisTransform; // set in the scene's inspector (the host's table): what the horizontal axis turns
	public Transform YAxisTransform;
	public Vector2 speed;
	public bool enableXaxis = true;
	public bool enableYaxis = true;
	public bool enableXClamp;
	public float clampXMin;
	public float clampXMax;

	// Held until set again (by the game, or by the host through StandIn.EasyInput.SetJoystick).
	public Vector2 JoystickTouch { get; set; }

	// The vertical axis turns the transform the game binds to it (LevelManager: the FPS camera) about its local X axis;
	// the horizontal axis turns the one the scene binds about its Y axis.
	void Update()
	{
		if (enableXaxis && XAxisTransform != null && JoystickTouch.x != 0)
		{
			XAxisTransform.Rotate(0, JoystickTouch.x * speed.x * Time.deltaTime, 0);
		}
		if (enableYaxis && YAxisTransform != null && JoystickTouch.y != 0)
		{
			YAxisTransform.Rotate(-JoystickTouch.y * speed.y * Time.deltaTime, 0, 0);
		}
	}
}

namespace StandIn
{
	// Host hook for `joystick NAME X Y`.
	public static class EasyInput
	{
		public static void SetJoystick(GameObject go, float x, float y)
		{
			go.GetComponent<EasyJoystick>().JoystickTouch = new Vector2(x, y);
		}
	}
}

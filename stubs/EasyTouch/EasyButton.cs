// Stand-in for EasyTouch's EasyButton add-on: a host `tap` on its object makes it Down that frame, Up the next frame, then None.
using UnityEngine;

public class EasyButton : MonoBehaviour
{
	public enum ButtonState { None, Down, Up }

	// A button that is not activated takes no touch (the game greys the shoot button out this way).
	public bool isActivated = true;
	public Texture2D NormalTexture { get; set; }
	public Texture2D ActiveTexture { get; set; }

	ButtonState state = ButtonState.None;
	int stateFrame = -1;

	public ButtonState buttonState
	{
		get { Step(); return state; }
		set { Step(); state = value; }
	}

	void Update()
	{
		Step();
	}

	// Moves the state on once per frame, whoever looks first (this Update or a script reading buttonState).
	void Step()
	{
		if (stateFrame == StandIn.Engine.FrameCount)
		{
			return;
		}
		stateFrame = StandIn.Engine.FrameCount;
		if (isActivated && StandIn.Engine.TappedObject == gameObject)
		{
			state = ButtonState.Down;
		}
		else if (state == ButtonState.Down)
		{
			state = ButtonState.Up;
		}
		else if (state == ButtonState.Up)
		{
			state = ButtonState.None;
		}
	}
}

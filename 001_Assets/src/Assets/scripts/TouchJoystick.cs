using UnityEngine;

// On-screen joystick (GameControl.onscreen_joystick): element 0 is the direction stick, element 1 the change player / run button
[System.Serializable]
public class TouchJoystick : MonoBehaviour
{
	public GUITexture[] gui_texture_buttons;
	public TouchJoystickElementInfo[] joystick_element;
	
	// touches of this frame that are not used by the joystick elements (TapHandler reads them)
	public Touch[] valid_touches_array;
	public int valid_touches_count;
	
	public virtual void action()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual bool isScreenPointInsideJoystickElementsMargin( Vector2 _screen_point )
	{
		throw new System.NotImplementedException();
	}
}

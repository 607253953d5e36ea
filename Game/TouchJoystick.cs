using UnityEngine;

// On-screen joystick (GameControl.onscreen_joystick): element 0 is the direction stick, element 1 the change player / run button
// Cada frame (action) el toque que cae sobre un elemento activo lo mueve o lo pulsa; los demas quedan en
// valid_touches_array para las jugadas (TapHandler). Oculto (GameControl.hideOnscreenJoystick) no toma toques.
[System.Serializable]
public class TouchJoystick : MonoBehaviour
{
	public GUITexture[] gui_texture_buttons;
	public TouchJoystickElementInfo[] joystick_element;
	
	// touches of this frame that are not used by the joystick elements (TapHandler reads them)
	public Touch[] valid_touches_array;
	public int valid_touches_count;
	
	public virtual void Awake()
	{
		joystick_element = new TouchJoystickElementInfo[gui_texture_buttons.Length];
		for( int i = 0; i < gui_texture_buttons.Length; i++ )
			joystick_element[i] = new TouchJoystickElementInfo( gui_texture_buttons[i] );
		valid_touches_array = new Touch[0];
	}
	
	public virtual void action()
	{
		Touch[] touches = Input.touches;
		bool[] touched = new bool[joystick_element.Length];
		int i;
		
		// Sized for every touch; only the first valid_touches_count entries are meaningful.
		valid_touches_array = new Touch[touches.Length];
		valid_touches_count = 0;
		foreach( Touch touch in touches )
		{
			// Finds the first enabled element containing the touch, so overlapping elements go to
			// the lower index. With the object inactive nothing matches, and every touch is passed
			// on.
			for( i = 0; i < joystick_element.Length && !( gameObject.activeSelf && joystick_element[i].contains( touch.position ) ); i++ );
			if( i < joystick_element.Length )
			{
				joystick_element[i].setTouch( touch.position );
				touched[i] = true;
			}
			else valid_touches_array[valid_touches_count++] = touch;
		}
		// Elements with no touch this frame are released. With two touches on one element, the
		// last one sets its axis.
		for( i = 0; i < joystick_element.Length; i++ )
			if( !touched[i] ) joystick_element[i].release();
	}
	
	public virtual bool isScreenPointInsideJoystickElementsMargin( Vector2 _screen_point )
	{
		// Unlike action, this ignores activeSelf; only disabled elements are skipped.
		foreach( TouchJoystickElementInfo element in joystick_element )
			if( element.contains( _screen_point ) ) return true;
		return false;
	}
}

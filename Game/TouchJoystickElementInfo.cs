using UnityEngine;

// One element of a TouchJoystick: the stick (axis) or a button
// Su gui_texture es el elemento en pantalla (pixelInset en pixels, origen abajo a la izquierda). El TouchJoystick le
// pasa en cada frame el toque que cae sobre el (setTouch) o ninguno (release).
[System.Serializable]
public class TouchJoystickElementInfo
{
	public GUITexture gui_texture;
	public SimpleVector center;			// screen position of the element center (origin bottom left)
	
	public int state;
	[System.NonSerialized]
	public static int STATE_PRESSED = 1;
	public bool just_pressed;
	
	public bool axis_just_pressed;

	public bool enabled = true;
	public Vector2 axis;				// stick: posicion del toque respecto al centro, de -1 a 1 en cada eje
	
	public TouchJoystickElementInfo( GUITexture _gui_texture )
	{
		gui_texture = _gui_texture;
		// center is fixed here; moving pixelInset later does not update it.
		center = new SimpleVector( gui_texture.pixelInset.center.x, gui_texture.pixelInset.center.y );
	}
	
	public virtual bool contains( Vector2 _screen_point )
	{
		return enabled && gui_texture.pixelInset.Contains( _screen_point );
	}
	
	public virtual void setTouch( Vector2 _screen_point )
	{
		// just_pressed is true only on the first frame of a touch and false while it is held.
		just_pressed = state != STATE_PRESSED;
		axis_just_pressed = just_pressed;
		state = STATE_PRESSED;
		// Example: width 100, center x 50 and a touch at x 75 give 2*25/100 = 0.5; a touch past
		// the edge clamps to 1.
		axis.x = Mathf.Clamp( 2 * ( _screen_point.x - center.x ) / gui_texture.pixelInset.width, -1, 1 );
		axis.y = Mathf.Clamp( 2 * ( _screen_point.y - center.y ) / gui_texture.pixelInset.height, -1, 1 );
	}
	
	public virtual void release()
	{
		state = 0;
		just_pressed = false;
		axis_just_pressed = false;
		axis = Vector2.zero;
	}
	
	public virtual void setEnabled( bool _enabled )
	{
		enabled = _enabled;
		gui_texture.enabled = _enabled;
		// Disabling also releases, so the axis does not keep its last value.
		if( !_enabled ) release();
	}
	
	public virtual float getDirInputFromUserX()
	{
		return axis.x;
	}
	
	public virtual float getDirInputFromUserY()
	{
		return axis.y;
	}
	
	public virtual float getAxisForce()
	{
		// Each axis is clamped separately, so at a corner the force reaches about 1.414.
		return axis.magnitude;
	}
	
	public virtual Vector2 getAxisPositionNormalized()
	{
		// A zero axis gives a zero vector.
		return axis.normalized;
	}
}

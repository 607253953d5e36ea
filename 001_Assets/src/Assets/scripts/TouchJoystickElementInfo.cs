using UnityEngine;

// One element of a TouchJoystick: the stick (axis) or a button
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
	
	public virtual void setEnabled( bool _enabled )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual float getDirInputFromUserX()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual float getDirInputFromUserY()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual float getAxisForce()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual Vector2 getAxisPositionNormalized()
	{
		throw new System.NotImplementedException();
	}
}

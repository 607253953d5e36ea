using UnityEngine;

// Joystick drawn on the field under the controlled player (MatchControl.player_field_joystick)
[System.Serializable]
public class PlayerFieldJoystick : MonoBehaviour
{
	public int team;
	
	public virtual void setVisible( bool _visible )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void setPosition( float _x, float _y )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void setFlags( bool _tackle_flag, bool _run_flag )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void setUserDirection( SimpleVector _player_dir, SimpleVector _user_dir )
	{
		throw new System.NotImplementedException();
	}
}

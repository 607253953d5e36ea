using UnityEngine;

// Joystick drawn on the field under the controlled player (MatchControl.player_field_joystick)
// En su forma mas simple guarda donde esta, sus marcas (entrada, carrera), las direcciones y si se ve.
[System.Serializable]
public class PlayerFieldJoystick : MonoBehaviour
{
	/// <summary>
	/// Team index as used by the match code; it is stored here only and nothing in this class reads
	/// it.
	/// </summary>
	public int team;
	
	public bool visible;
	/// <summary>
	/// The vector fields are created once and updated in place through Set, so references taken to
	/// them stay valid.
	/// </summary>
	public SimpleVector pos = new SimpleVector();
	public bool tackle_flag;
	public bool run_flag;
	public SimpleVector player_dir = new SimpleVector();
	public SimpleVector user_dir = new SimpleVector();
	
	public virtual void setVisible( bool _visible )
	{
		visible = _visible;
	}
	
	public virtual void setPosition( float _x, float _y )
	{
		pos.Set( _x, _y );
	}
	
	public virtual void setFlags( bool _tackle_flag, bool _run_flag )
	{
		tackle_flag = _tackle_flag;
		run_flag = _run_flag;
	}
	
	public virtual void setUserDirection( SimpleVector _player_dir, SimpleVector _user_dir )
	{
		// The caller's vectors go through Set and are never stored, so later changes the caller
		// makes to them do not reach this joystick.
		player_dir.Set( _player_dir );
		user_dir.Set( _user_dir );
	}
}

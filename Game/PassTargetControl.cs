using UnityEngine;

// Target marker of a pass or a shot (MatchControl.quick_pass_target_control, pass_target_control, shoot_target_control; prefab_pass_target_touchscreen)
// En su forma mas simple guarda el punto (pase: x, y en el campo; tiro: x, altura en la porteria) y si se ve.
[System.Serializable]
public class PassTargetControl : MonoBehaviour
{
	public bool visible;
	
	public CircularTargetControl circular_target;	// hi pass loading circle (TapHandler.hiPassTarget_LoadingFX)
	
	public SimpleVector pos = new SimpleVector();
	public bool shoot_mode;
	public PlayerControl targeting_player;
	
	// field position of the target (pass mode: x, y on the field; shoot mode: x, h on the goal)
	public virtual float posX()
	{
		return pos.x;
	}
	
	public virtual float posY()
	{
		return pos.y;
	}
	
	public virtual SimpleVector posXY()
	{
		return pos.clone();
	}
	
	/// <summary>
	/// Pass mode stores field x and y. Shoot mode stores goal x and keeps the height in pos.y, so
	/// posY() means height while shoot_mode is true.
	/// </summary>
	public virtual void startPassTargetingRealTime( SimpleVector _target_pos, PlayerControl _player_control )
	{
		targeting_player = _player_control;
		shoot_mode = false;
		visible = true;
		moveTo_PassMode( _target_pos.x, _target_pos.y );
	}
	
	// el tiro apunta al centro de la porteria, a media altura, hasta que se mueva
	public virtual void startShootTargetingRealTime( PlayerControl _player_control )
	{
		targeting_player = _player_control;
		shoot_mode = true;
		visible = true;
		moveTo_ShootMode( 0, MatchControl.HALF_GOAL_HEIGHT );
	}
	
	/// <summary>
	/// Penalty targeting starts exactly like a normal shot: at the goal centre, half height.
	/// </summary>
	public virtual void startShootTargetingRealTime_Penalty( PlayerControl _player_control )
	{
		startShootTargetingRealTime( _player_control );
	}
	
	public virtual void moveTo_PassMode( float _x, float _y )
	{
		pos.Set( _x, _y );
	}
	
	public virtual void moveTo_ShootMode( float _x, float _h )
	{
		pos.Set( _x, _h );
	}
	
	public virtual void moveTo_ShootMode( SimpleVector _pos_xh )
	{
		moveTo_ShootMode( _pos_xh.x, _pos_xh.y );
	}
	
	/// <summary>
	/// Only visibility and the player are cleared. pos keeps the last point.
	/// </summary>
	public virtual void finishTargeting()
	{
		visible = false;
		targeting_player = null;
	}
}

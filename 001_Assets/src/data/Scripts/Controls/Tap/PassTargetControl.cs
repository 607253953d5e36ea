using UnityEngine;

// Target marker of a pass or a shot (MatchControl.quick_pass_target_control, pass_target_control, shoot_target_control; prefab_pass_target_touchscreen)
[System.Serializable]
public class PassTargetControl : MonoBehaviour
{
	public bool visible;
	
	public CircularTargetControl circular_target;	// hi pass loading circle (TapHandler.hiPassTarget_LoadingFX)
	
	// field position of the target (pass mode: x, y on the field; shoot mode: x, h on the goal)
	public virtual float posX()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual float posY()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual SimpleVector posXY()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void startPassTargetingRealTime( SimpleVector _target_pos, PlayerControl _player_control )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void startShootTargetingRealTime( PlayerControl _player_control )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void startShootTargetingRealTime_Penalty( PlayerControl _player_control )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void moveTo_PassMode( float _x, float _y )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void moveTo_ShootMode( float _x, float _h )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void moveTo_ShootMode( SimpleVector _pos_xh )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void finishTargeting()
	{
		throw new System.NotImplementedException();
	}
}

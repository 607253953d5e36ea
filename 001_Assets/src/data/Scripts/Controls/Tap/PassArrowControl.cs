using UnityEngine;

// Arrow drawn on the field: pass arrows (MatchControl.pass_arrow_control, pared_pre_pass_arrow_control) and the run arrow (player_run_arrow_control)
[System.Serializable]
public class PassArrowControl : MonoBehaviour
{
	public bool visible;
	
	public PlayerControl attached_player_control;	// player the arrow starts from
	
	public virtual void setVisible( bool _visible )
	{
		throw new System.NotImplementedException();
	}
	
	// field position of the arrow end
	public virtual float posX()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual float posY()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void locate_RunMode( float _x, float _y, PlayerControl _player_control )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void locate_RunMode( SimpleVector _pos, PlayerControl _player_control )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void animateBody()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void hideIfAttachedToPWB()
	{
		throw new System.NotImplementedException();
	}
}

using UnityEngine;

// Arrow drawn on the field: pass arrows (MatchControl.pass_arrow_control, pared_pre_pass_arrow_control) and the run arrow (player_run_arrow_control)
// En su forma mas simple guarda el jugador del que sale, el punto al que llega y si se ve.
[System.Serializable]
public class PassArrowControl : MonoBehaviour
{
	public bool visible;
	
	public PlayerControl attached_player_control;	// player the arrow starts from
	
	public SimpleVector end_pos = new SimpleVector();
	
	public virtual void setVisible( bool _visible )
	{
		visible = _visible;
	}
	
	// field position of the arrow end
	public virtual float posX()
	{
		return end_pos.x;
	}
	
	public virtual float posY()
	{
		return end_pos.y;
	}
	
	/// <summary>
	/// Sets only the end point and the owning player. Visibility is left as it was, so callers show
	/// the arrow separately.
	/// </summary>
	public virtual void locate_RunMode( float _x, float _y, PlayerControl _player_control )
	{
		end_pos.Set( _x, _y );
		attached_player_control = _player_control;
	}
	
	public virtual void locate_RunMode( SimpleVector _pos, PlayerControl _player_control )
	{
		locate_RunMode( _pos.x, _pos.y, _player_control );
	}
	
	// la animacion de la flecha: no hay malla que animar
	public virtual void animateBody()
	{
	}
	
	/// <summary>
	/// Hides the arrow once its player holds the ball. With no attached player nothing changes.
	/// </summary>
	public virtual void hideIfAttachedToPWB()
	{
		if( attached_player_control != null && attached_player_control.index == attached_player_control.matchControl.player_with_ball )
			setVisible( false );
	}
}

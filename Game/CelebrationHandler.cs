/*
 * A one-shot celebration request: enable() records the target animation state and main celebrator,
 * and action() applies that state once the player is back in the normal state, then clears the
 * request. A running player asked for one of three endgame states is first put into a short wait
 * state.
 */
using UnityEngine;

[System.Serializable]
public class CelebrationHandler {

	public bool enabled;
	public int animation_state;

	public PlayerControl main_celebrator;

	private PlayerControl player_control;


	public CelebrationHandler( PlayerControl _player_control ) {
		player_control = _player_control;
	}

	public virtual void action() {
		if ( enabled && player_control.state_handler.estado == StateHandler.ESTADO_NORMAL ) {
			// The team-signed Y puts the player past the half-field line on one side, and the X
			// check puts them inside the goal width. In that case they play the exit-goal state
			// first and the requested animation is queued as the next state.
			if ( player_control.posY() * player_control.teamSign() > MatchControl.getFIELD_HALF_HEIGHT() &&
				 Mathf.Abs( player_control.posX() ) < MatchControl.HALF_GOAL_WIDTH )
			{
				player_control.state_handler.setState( StateHandler.ESTADO_CELEBRA_MAIN_EXIT_GOAL );
				player_control.state_handler.setNextState( animation_state );
			}
			else {
				player_control.state_handler.setState( animation_state );
			}

			// Disabling here makes each enable() produce at most one state change.
			disable();
		}
	}

	public virtual void enable( int _anim_state, PlayerControl _main_celebrator ) {
		main_celebrator = _main_celebrator;

		animation_state = _anim_state;

		enabled = true;

		// The wait state is skipped while the state handler reports a bad state, so it does not
		// override one.
		if ( player_control.motion_handler.is_running ) 
		{
			if (  animation_state == StateHandler.ESTADO_ENDGAME_MIDTIME
				 ||animation_state == StateHandler.ESTADO_ENDGAME_TRISTE
				 ||animation_state == StateHandler.ESTADO_ENDGAME_CELEBRA_TRIBUNA )
			 {
				if ( !player_control.state_handler.isInBadState() ) {
					player_control.state_handler.setState( StateHandler.ESTADO_WAIT_A_SEC );
				}
			 }
		}
	}

	public virtual void disable() {
		enabled = false;
	}


}

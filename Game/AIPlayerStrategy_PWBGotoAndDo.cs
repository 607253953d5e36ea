using UnityEngine;


/// <summary>
/// Three-phase state machine: STARTED waits out pre_transport_time, TRANSPORT moves the player to
/// target_pos, and AFTER_TRANSPORT runs the pre-tactic and then the after tactic.
/// </summary>
[System.Serializable]
public class AIPlayerStrategy_PWBGotoAndDo : AIPlayerStrategy
{
    [System.NonSerializedAttribute]
	public static float	PRE_TACTIC_TRY_START_DELAY	= 2;
	
	public int pre_tactic_retries;
	
	public AIPlayerStrategy_PWBGotoAndDo (MatchControl _matchControl, int _team, int _id) : base (_matchControl, _team, _id)
	{}	
    
	public override void start ()
 	{
		setTransportState (AIPlayerStrategy.STATE_STARTED);
		// Each start allows one timed retry of the pre-tactic.
		pre_tactic_retries	= 1;
	}	 
		
 	public override void action ()
 	{
	// Refreshes ai_controlled_player before any phase reads it.
	updateAiControlledPlayer();

	//////////////////////
	// FASE DE INICIANDO	//
	//////////////////////
 	if (transport_state == AIPlayerStrategy.STATE_STARTED)
 	{
 		pre_transport_time -= matchControl.getDeltaTime();
 		// Without a transport target the strategy stays in STARTED even after the delay has run
 		// out.
 		if (pre_transport_time <= 0 && has_transport_target_pos)
		{
			setTransportState (AIPlayerStrategy.STATE_TRANSPORT);
			// ai_timer is reused: here it limits transport time, later it delays the pre-tactic
			// retry.
			ai_timer = transport_max_time;
		}
 	}
	
 		//////////////////////
	// FASE DE GOTO	//
	//////////////////////
	else if (transport_state == AIPlayerStrategy.STATE_TRANSPORT)
	{
		// IMPORTANTE : si ya activo pre_tactic pero sigo en transporte este es un estado resultante de activar after grab o after take on
		if (getCurrentPlayerTacticId () == AIPlayerTactic.PWB_PARED_TO_STRATEGY_TARGET_PLAYER) return;
		
		// The timer only runs when end_transport_on_timer is set; otherwise transport ends on
		// arrival or when the tactic is done or gave up.
		if (end_transport_on_timer)
		 	ai_timer -= matchControl.getDeltaTime();
		
		// Squared distance, so it is compared against the squared error threshold.
		float distToRefPosPow2 = ai_controlled_player.getDistToRefPosPow2_SimpleVector (target_pos);

		// SI VIENE DE TAKE_ON_TARGETPLAYER YA DEBERIA ESTAR SINCRONIZADO. PARA QUE NO CORTE EL TRANSPORTE :(
		if (ai_controlled_player.isReadyForAIFieldScan () && matchControl.playerAI [team].delay_to_send_pass <= 0)
			if (	(	ai_controlled_player.index == matchControl.player_with_ball
							&& (		(transport_target_mode == TRANSPORT_TARGET_MODE_XY && distToRefPosPow2 < transport_target_dist_error_pow2)
								|| 	(transport_target_mode == TRANSPORT_TARGET_MODE_Y_ONLY && ((ai_controlled_player.posY() * team_sign) >= (target_pos.y * team_sign)))
								||	(transport_target_mode == TRANSPORT_TARGET_MODE_X_ONLY && (Mathf.Abs( ai_controlled_player.posX() - target_pos.x) < 1.0f))
							   )
				)
				|| // SI TACTIC ES "DONE" O "GAVE UP", SEGUIR ADELANTE Y NO QUEDARSE AGARRADO :P
				
				(getCurrentPlayerTacticState () == AIPlayerTactic.STATE_DONE || getCurrentPlayerTacticState () == AIPlayerTactic.STATE_GAVE_UP || (end_transport_on_timer && ai_timer <= 0))
				)
			{
				setTransportState (AIPlayerStrategy.STATE_AFTER_TRANSPORT);
			
				// The after-transport phase waits PRE_TACTIC_TRY_START_DELAY (2 s) before a retry.
				ai_timer	= PRE_TACTIC_TRY_START_DELAY;

				
				// SI ES TIPO PASE, HACER QUE EL OBJETIVO ACTUALIZADO DE ESTA ESTRATEGIA, SEA LO MISMO QUE EL DE TACTIC_TRANSFER. ASI EL JUGADOR SE QUEDA FIJO HASTA QUE SE LE DÉ LA BOLA.
				// PERO SI ESTAMOS EN FASE FINAL, NO TIENE SENTIDO!! :(
				if (getTeamControlObject().ai_phase != AITeamControl.PHASE_FINALIZATION && isTransportTypePass_Any())
					target_pos = getTransportPassTargetPos ();
			}
	}

	//////////////////////
	// FASE DE DO	//
	//////////////////////
	else if (transport_state == AIPlayerStrategy.STATE_AFTER_TRANSPORT)
	{
		// Any other tactic falls through to the checks for ball loss or pass reception below.
		if (
				getCurrentPlayerTacticId () == after_transport_pre_tactic ||
				getCurrentPlayerTacticId () == after_transport_pre_tactic_if_no_LOS
				)
		{
			if (getCurrentPlayerTacticState () == AIPlayerTactic.STATE_GAVE_UP)
			{
				setPlayerTactic (after_transport_gaveup_tactic);
			} else if (getCurrentPlayerTacticState () == AIPlayerTactic.STATE_DONE)
			{
				if (isTransportTypePass_Any ())
					setPlayerTactic (after_transport_tactic);
				else
					setPlayerTactic (after_transport_tactic);
			} 
			else if (pre_tactic_retries > 0)
			{	
				// With pre_tactic_retries at 1, this reset to NOTHING happens at most once per
				// start.
				ai_timer -= matchControl.getDeltaTime();
				if (ai_timer < 0)
				{
					Debug.Log ("RETRY to find pass target");
					setPlayerTactic (AIPlayerTactic.NOTHING);
					setTransportState (AIPlayerStrategy.STATE_AFTER_TRANSPORT);
					ai_timer		= PRE_TACTIC_TRY_START_DELAY;
					pre_tactic_retries --;	
					
				}
			}
		}
		else 
		{
			// -1 means no player has the ball, so the strategy ends.
			if (matchControl.player_with_ball == -1)
			{
				setTransportState (AIPlayerStrategy.STATE_TRANSPORT_DONE);
			}
			else if (isTransportTypePass_Any ())
			{
				// Only ends once the strategy's target player actually holds the ball.
				if (getCurrentPlayerTacticId () == after_transport_tactic || getCurrentPlayerTacticId () == after_transport_gaveup_tactic)
				{
					// COMPROBAR QUE ME HAN DADO BALÓN!!
					if (getPlayerControlObject().ai_strategy.target_player_control.index == matchControl.player_with_ball)
						setTransportState (AIPlayerStrategy.STATE_TRANSPORT_DONE);
				}
			}
		}
	}
 }
}

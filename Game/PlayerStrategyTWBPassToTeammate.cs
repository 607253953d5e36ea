/*
 * Strategies for passing to a teammate. PassToTeammate starts a line-of-sight search tactic once a
 * target player exists and no tactic runs, switches to the send-pass tactic when the search is
 * done, and falls back to after_transport_gaveup_tactic when it gives up. The wing strategies
 * reuse the go-and-do stages with the player's own position as target and a wing quickpass
 * afterwards, while the _Inmediate classes start a quickpass at once.
 */
using UnityEngine;


// ESTRATEGIA 
[System.Serializable]
public class AIPlayerStrategy_PassToTeammate : AIPlayerStrategy
{
	/// <summary>
	/// When this equals NOTHING the search stage is skipped and action goes straight to the
	/// send-pass tactic.
	/// </summary>
	public int find_los_tactic;
	public int send_pass_tactic;
	
	public AIPlayerStrategy_PassToTeammate (MatchControl _matchControl, int _team, int _id) : base (_matchControl, _team, _id)
	{
	}

	public override void start ()
	{

		setPlayerTactic (AIPlayerTactic.NOTHING);

		ai_timer			= 5;

		// Must run before any action tick, since action compares against find_los_tactic and
		// starts send_pass_tactic; subclasses override it to choose their own ids.
		setUsedTactics ();
	}

	public virtual void setUsedTactics ()
	{
		find_los_tactic	= AIPlayerTactic.PWB_FIND_LOS_FOR_PASS_TO_TEAMMATE;
		send_pass_tactic	= AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER;
		after_transport_gaveup_tactic = AIPlayerTactic.PWB_TRANSFER_BALL_POSESION;
	}

 	public override void action ()
 	{
		if (target_player_control != null)
		{
			if (getCurrentPlayerTacticId () == AIPlayerTactic.NOTHING)
			{
				if (find_los_tactic != AIPlayerTactic.NOTHING)
				{
					setPlayerTactic (find_los_tactic);
				}
				else
				{
					activateSendPassTactic ();
				}
			}
			else if (getCurrentPlayerTacticId () == find_los_tactic)
			{
	
				ai_timer -= matchControl.getDeltaTime();
	
				// HEMOS TERMINADO
				if (getCurrentPlayerTacticState () == AIPlayerTactic.STATE_GAVE_UP)
				{
					// Here this is the transfer-possession tactic; if a subclass sets NOTHING, the
					// next tick sees an idle tactic and restarts the search.
					setPlayerTactic (after_transport_gaveup_tactic);
				}
				// FASE FINALIZADA
				else if (getCurrentPlayerTacticState () == AIPlayerTactic.STATE_DONE)
				{
					activateSendPassTactic ();
				}
			}   
			// ESTAMOS CONTROLADO POR PWB_QUICKPASS
			else if (
						(getCurrentPlayerTacticId () == AIPlayerTactic.PWB_QUICKPASS_DEFENSIVE_INMEDIATE)
					||	(getCurrentPlayerTacticId () == AIPlayerTactic.PWB_TRANSFER_BALL_POSESION)
					)
			{
				// Only a player_with_ball of -1 triggers the restart; while any player index holds
				// the ball these tactics keep running.
				if (matchControl.player_with_ball == -1)
				{
					// No me han dado la pelota, hay que repetir
					setPlayerTactic (find_los_tactic);
				}
			}
		}
	}

	public virtual void activateSendPassTactic ()
	{
		// Swapping in this tactic also moves action out of the search branch, because the current
		// tactic id no longer equals find_los_tactic.
		setPlayerTactic (send_pass_tactic);

		// HACER QUE SE ACTUALICE EL OBJETIVO
		getPlayerControlObject().possible_target_player_data_default.setUpdated (true);
	}
}


// ESTRATEGIA 
[System.Serializable]
public class AIPlayerStrategy_PassToTeammateWingSameline : AIPlayerStrategy_PWBGotoAndDo
{
	public AIPlayerStrategy_PassToTeammateWingSameline (MatchControl _matchControl, int _team, int _id) : base (_matchControl, _team, _id)
	{
	}

	public override void start ()
	{
		// Sets the started transport state and pre_tactic_retries to 1, so the gave-up retry below
		// and the timed retry in the base draw on one shared retry.
		base.start ();

		// CONFIGURAR OTROS DATOS
		// PARA QUE COJA LOS DATOS DE POSICIÓN DEL ESTADO INICIAL DE JUGADOR y los use como objetivo
		updateAiControlledPlayer ();

		ai_controlled_player.posXYToTemp ();
		// The transport target is the player's own current position, copied through temp_pos_xy.
		setTransportTargetPos (ai_controlled_player.temp_pos_xy, 2.25f);
		setAfterTransportTactic (AIPlayerTactic.PWB_QUICKPASS_TO_TEAMMATE_SAMELINE_WING);
	}

 	public override void action ()
 	{
		// Checked before base.action, so in this same tick the base after-transport stage sees the
		// reset NOTHING tactic rather than the given-up one.
		if	(	(transport_state == AIPlayerStrategy.STATE_AFTER_TRANSPORT)
			&&	(pre_tactic_retries > 0)
			&&	(getCurrentPlayerTacticState () == AIPlayerTactic.STATE_GAVE_UP)
			)
		{
			Debug.Log ("RETRY.STRAT pass wing sameline");
			setPlayerTactic (AIPlayerTactic.NOTHING);
			setTransportState (AIPlayerStrategy.STATE_AFTER_TRANSPORT);
			pre_tactic_retries --;
		}
		
		base.action ();
 	}
}


// ESTRATEGIA 
[System.Serializable]
public class AIPlayerStrategy_PassToTeammateWingSameline_Inmediate : AIPlayerStrategy
{
	public AIPlayerStrategy_PassToTeammateWingSameline_Inmediate (MatchControl _matchControl, int _team, int _id) : base (_matchControl, _team, _id)
	{
	}

	public override void start ()
	{
		setPlayerTactic (AIPlayerTactic.PWB_QUICKPASS_TO_TEAMMATE_SAMELINE_WING);
	}
}


// ESTRATEGIA 
[System.Serializable]
public class AIPlayerStrategy_PassToTeammateWingMidfielder : AIPlayerStrategy_PassToTeammateWingSameline
{
	public AIPlayerStrategy_PassToTeammateWingMidfielder (MatchControl _matchControl, int _team, int _id) : base (_matchControl, _team, _id)
	{
	}

	public override void start ()
	{
		// base.start already set the target and the sameline after-transport tactic; the lines
		// below repeat the target and then overwrite the tactic, so this call must come first.
		base.start ();

		updateAiControlledPlayer ();

		ai_controlled_player.posXYToTemp ();
		setTransportTargetPos (ai_controlled_player.temp_pos_xy, 2.25f);

		setAfterTransportTactic (AIPlayerTactic.PWB_QUICKPASS_TO_TEAMMATE_MIDFIELDER_WING);
	}
}


// ESTRATEGIA 
[System.Serializable]
public class AIPlayerStrategy_PassToTeammateWingMidfielder_Inmediate : AIPlayerStrategy
{
	public AIPlayerStrategy_PassToTeammateWingMidfielder_Inmediate (MatchControl _matchControl, int _team, int _id) : base (_matchControl, _team, _id)
	{
	}

	public override void start ()
	{
		setPlayerTactic (AIPlayerTactic.PWB_QUICKPASS_TO_TEAMMATE_MIDFIELDER_WING);
	}
}


[System.Serializable]
public class AIPlayerStrategy_PassToTeammate_Inmediate : AIPlayerStrategy
{
	public AIPlayerStrategy_PassToTeammate_Inmediate (MatchControl _matchControl, int _team, int _id) : base (_matchControl, _team, _id)
	{
	}

	public override void start ()
	{
		setPlayerTactic (AIPlayerTactic.NOTHING);
	}

 	public override void action ()
 	{
		if (target_player_control != null)
		{
 			if (getCurrentPlayerTacticId () == AIPlayerTactic.NOTHING)
 			{
 				// Once the tactic leaves NOTHING it stops being issued; any later tick where it
 				// reads NOTHING with a target set issues it again.
 				setPlayerTactic (AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER);
 			}
 		}
	}
}

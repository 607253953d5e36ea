/*
 * Base for tactics in which the team's AI-controlled player makes a quick pass to a teammate
 * picked by the getReceptorControl hook. action is called repeatedly and hands over to the hi-pass
 * chase tactic while a lofted quick pass is loose. Otherwise it picks a receiver, and sendPassTo
 * fixes the target and either queues a QuickPassData or takes the unsafe-target fallback.
 * pass_sent links the calls: it is set after an attempt and cleared by start, or when someone
 * other than the receiver holds the ball, which allows another try.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerTactic_STUBQuickpassToPlayer : AIPlayerTactic
{
	/// <summary>
	/// The chosen receiver. sendPassTo replaces it with the ai_strategy's target player, and the
	/// pass data is built from that value.
	/// </summary>
	public PlayerControl receptor_control;
	public SimpleVector pass_target;
	/// <summary>
	/// Set after any pass attempt, even one where the unsafe-target fallback sent nothing; it keeps
	/// action from passing again.
	/// </summary>
	public bool pass_sent;
	
	public AIPlayerTactic_STUBQuickpassToPlayer(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{
	}
	
	public override void start()
	{
		pass_sent = false;
	}
	
	public override void action()
	{
		if(needToGoForHiPass())
			matchControl.playerAI[team].setAITactic(AIPlayerTactic.TWB_GOFOR_HIPASS);
		else
		{
			if(!pass_sent)
			{
				updateAiControlledPlayer();

			// While the ball is loose, wait unless the controlled player is about to catch the
			// incoming pass.
			if(matchControl.player_with_ball == -1 && !getPlayerControlObject().playerIsAboutToCatchPass(ai_controlled_player))
				return;

				// Pass only from the normal state, or once another state has lasted at least three
				// frame times.
				if(ai_controlled_player.state_handler.estado == StateHandler.ESTADO_NORMAL || (ai_controlled_player.state_handler.estado_time >= 3*StateHandler.FRAME_TIME))
				{
					receptor_control = getReceptorControl();
					
					// The hook may return null; nothing is sent and the next call tries again.
					if(receptor_control != null)
					{
						sendPassTo(receptor_control);
						setState(AIPlayerTactic.STATE_DONE);
					}
				}
			}
			else if((matchControl.player_with_ball != -1) && (matchControl.quick_pass_count[team] == 0) && (matchControl.getPlayerWithBallControl().state_handler.estado == StateHandler.ESTADO_NORMAL) && (state != AIPlayerTactic.STATE_GAVE_UP))
			{
				// Reached after an attempt once someone holds the ball, the team's
				// quick_pass_count is zero and the holder is in the normal state.
				receptor_control = getReceptorControl();
				
				// If the receiver now holds the ball, the team AI is reset and state is assigned
				// STATE_GAVE_UP directly, which keeps this branch from running again. Otherwise
				// pass_sent is cleared so the next call passes anew.
				if(receptor_control != null && receptor_control.index == matchControl.player_with_ball)
				{
					matchControl.teamAI[team].resetTeamAI();
					state = STATE_GAVE_UP;
				}
				else
					pass_sent = false;
			}
		}
	}
	
	public virtual void sendPassTo(PlayerControl _pass_receptor)
	{
		bool success;
		int target_index;
		
		// Last-chance target data is computed for this receptor only when none exists yet, with
		// success passed as true.
		if(!getPlayerControlObject().has_last_chance_target_player)
		{
			success = true;
			target_index = _pass_receptor.index;
			
			getPlayerControlObject().findLastChanceTargetPlayerData(success, target_index);
		}
		
		getPlayerControlObject().ai_strategy.setTargetPlayer(_pass_receptor);
		
		// Target position preference: the translated data if updated, else the default data if
		// updated, else a position derived from the target player.
		if(getPlayerControlObject().possible_target_player_data_translated.updated)
			getPlayerControlObject().ai_strategy.setTransportPassTargetPos(getPlayerControlObject().possible_target_player_data_translated.pass_target_pos);
		else if(getPlayerControlObject().possible_target_player_data_default.updated)
			getPlayerControlObject().ai_strategy.setTransportPassTargetPos(getPlayerControlObject().possible_target_player_data_default.pass_target_pos);
		else
			getPlayerControlObject().ai_strategy.setTransportPassTargetPos_FromTargetPlayer();
		
		pass_target = getPassTarget();
		// The receptor is re-read from ai_strategy, so the QuickPassData is built for whatever
		// player it holds after setTargetPlayer.
		receptor_control = getPlayerControlObject().ai_strategy.target_player_control;
		
		if(!isSafePassTarget())
			onNotSafePassTarget();
		else
			doSendPass();
		
		pass_sent = true;
	}
	
	public virtual bool isSafePassTarget()
	{
		// Only translated data that is updated but not a successful translation counts as unsafe;
		// translated data that was not updated counts as safe.
		return (!getPlayerControlObject().possible_target_player_data_translated.updated || getPlayerControlObject().possible_target_player_data_translated.isSuccessfullTranslation());
	}
	
	public virtual void onNotSafePassTarget()
	{
		if((on_not_safe_pass_target_action == AIPlayerTactic.NOT_SAFE_PASS_ACT_RESTART_FINALIZATION) && (matchControl.teamAI[team].selected_strategy.id == AITeamStrategy.FINALIZATION))
		{
			// The team AI is reset unless the target lies inside the rival goal area and its
			// squared distance from the ball exceeds MAX_QUICK_PASS_LOW_DIST squared. When both
			// hold, the code falls through to the checks below.
			if(!matchControl.pointIsInsideTeamGoalArea(pass_target, 1-team) || !((SimpleVector.magnitudePow2((pass_target.x - matchControl.ball_control.posX()), (pass_target.y - matchControl.ball_control.posY()))) > Mathf.Pow(PassData.MAX_QUICK_PASS_LOW_DIST, 2)))
			{
				matchControl.teamAI[team].resetTeamAI();
				return;
			}
		}
		
		if((on_not_safe_pass_target_action == AIPlayerTactic.NOT_SAFE_PASS_ACT_SHOOT_TO_GOAL) && (matchControl.teamAI[team].selected_strategy.id == AITeamStrategy.FINALIZATION))
		{
			// Shoots while the ball's y, multiplied by team_sign, is still below the goal-area
			// line minus 9; nearer than that, it passes anyway.
			if(((matchControl.ball_control.posY() * team_sign) < ((MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y) - 9)))
			{
				matchControl.playerAI[team].setAiStrategy(AIPlayerStrategy.NOTHING);
				matchControl.playerAI[team].setAITactic(AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET_OR_IF_FREE_ENTER);
			}
			else
				doSendPass();
		}
		else
			doSendPass();
	}
	
	public virtual void doSendPass()
	{
		QuickPassData data = null;

		data = new QuickPassData(receptor_control, pass_target);

		matchControl.addQuickPass(team, data);
	}
	
	public virtual PlayerControl getReceptorControl()
	{
		// Subclass hook. The base returns null, so action never sends a pass unless this is
		// overridden.
		return null;
	}
	
	public virtual bool needToGoForHiPass()
	{
		// The hi-pass chase applies when a lofted quick pass is loose and either was not deflected
		// or the controlled player's reception height is above ground.
		return (matchControl.ball_control.is_quick_pass_globito && (matchControl.player_with_ball == -1) && (!matchControl.ball_control.deflected || (matchControl.getTeamControlledPlayer(team).reception_data.height_id > ReceptionData.HEIGHT_ID_GROUND)));
	}
	
	public virtual bool needToGoForGroundPass()
	{
		return (matchControl.ball_control.is_quick_pass_globito && (matchControl.player_with_ball == -1) && (matchControl.ball_control.deflected && (matchControl.getTeamControlledPlayer(team).reception_data.height_id == ReceptionData.HEIGHT_ID_GROUND)));
	}
}

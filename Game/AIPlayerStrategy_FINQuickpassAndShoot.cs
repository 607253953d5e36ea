using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_FINQuickpassAndShoot : AIPlayerStrategy_FINPenetration
{
	/// <summary>
	/// Assigned in start() after base.start(). Until then it is 0, the value action() compares
	/// against.
	/// </summary>
	public int PASS_TACTIC;

	public AIPlayerStrategy_FINQuickpassAndShoot(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{}

	public override void start()
	{
		base.start();
		PASS_TACTIC = AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER;
	}

	/// <summary>
	/// Placement ignores sideways motion; both cases use the standing placement.
	/// </summary>
	public override void setTargetPos_TranslatedReceptorPlayer()
	{
		setTargetPos_StandingPlayer();
	}

	public override void setTargetPos_StandingPlayer()
	{
		SimpleVector pos = null;
		pos = GameUtils.temp_simple_vector;
		ai_controlled_player.assignPosXY(pos);
		
		// Example: pos.x 4 gives 7, and pos.x -4 gives -7, on the small-area line.
		if(pos.x > 0)
			setTargetPos(
				pos.x + 3,
				team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.SMALL_GOAL_AREA_SIZE_Y)
			);
		else
			setTargetPos(
				pos.x - 3,
				team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.SMALL_GOAL_AREA_SIZE_Y)
			);
	}

	public override void action()
	{
		SimpleVector ball_ref_pos = null;
		SimpleVector quickpass_target_pos = null;
		PlayerControl player = null;
		
		ball_ref_pos = matchControl.getBallRefPos();
		player = matchControl.getPlayerFromTeam(1 - team, 0);
		
		if(getCurrentPlayerTacticId() == AIPlayerTactic.PWB_GOTO_STRATEGY_TARGET_POINT)
		{
			if(
				(ball_ref_pos.y*team_sign > MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL - 1 &&
				 Mathf.Abs(ball_ref_pos.x) < MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X
				) ||
				(player.field_location_handler.gk_going_for_ball &&
				 Mathf.Abs(player.posY() - ball_ref_pos.y) < 6
				)
			)
			{
				if(getCurrentPlayerTacticId() == AIPlayerTactic.PWB_GOTO_STRATEGY_TARGET_POINT)
					Debug.Log("READY TO PASS: "+ball_ref_pos.x+", "+ball_ref_pos.y);

				// Aim point on the small-area line at half goal width, on the carrier's side.
				quickpass_target_pos = new SimpleVector(
					MatchControl.HALF_GOAL_WIDTH * Mathf.Sign(ai_controlled_player.posX()),
					(MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.SMALL_GOAL_AREA_SIZE_Y)*team_sign
				);
				
				if(ai_controlled_player.index != matchControl.player_with_ball)
					setTargetPlayer(ai_controlled_player);
				else
				{
					// The carrier is excluded so that the closest-player search returns a
					// teammate.
					matchControl.clearExceptList();
					matchControl.except_list[0] = ai_controlled_player.index;
					setTargetPlayer(GameUtils.getCloserPlayerIndexToRefPos(matchControl, team, quickpass_target_pos, (int)(-team_sign), true, matchControl.except_list, StateHandler.ESTADO_SEND_QUICK_PASS_R));
				}
				
				setTransportPassTargetPos_FromTargetPlayer();
				// Moves the pass point 6 units toward the attacked goal, then caps |y| at the
				// small-area line. Example: a target 2 units short of that line would end 4 units
				// past it and is pulled back to the line.
				transport_pass_target_pos.add(0, 6*team_sign);
				
				if(Mathf.Abs(transport_pass_target_pos.y) > MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.SMALL_GOAL_AREA_SIZE_Y)
					transport_pass_target_pos.y = (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.SMALL_GOAL_AREA_SIZE_Y) * team_sign;

				setPlayerTactic(PASS_TACTIC);
			}
		}
		else if(getCurrentPlayerTacticId() == PASS_TACTIC)
		{
			// No player holding the ball means the quick pass has left, so the receiver is
			// switched to shooting.
			if(matchControl.player_with_ball == -1)
				setPlayerTactic(AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET);
		}
	}
}

/*
 * Picks a finisher near the rival goal and switches the AI-controlled player between passing to
 * that finisher and finishing. start fills in the strategy ids, the weights and the timer length
 * through virtual hooks, then chooses the finisher; subclasses change behaviour by overriding
 * those hooks. Each tick, do_action first handles a deflected ball. Under the pass strategy it
 * watches for a fall back to pre-finalization, a change of ball holder, or the finisher receiving
 * the ball. Under the finish strategy it counts ai_timer down and then re-picks the finisher.
 */
using System;
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class AITeamTactic_FINPenetration: AITeamTactic {
	/// <summary>
	/// Filled by addPossibleFinisherToList in descending weight order, in step with
	/// possible_finishers_weights; possible_finishers_count is the number of used slots.
	/// </summary>
	public PlayerControl[] possible_finishers_list;
	public float[] possible_finishers_weights;
	public int possible_finishers_count;
	
	public float change_finisher_time;
	/// <summary>
	/// Base length of the finish countdown, which is decremented by matchControl.getDeltaTime.
	/// </summary>
	public float change_finisher_max_time;

	public AITeamTactic_FINPenetration( MatchControl _matchControl, int _team, int _id ) : base( _matchControl, _team, _id ){
	}

	override public void start(){
		// The flag is reset at every start and is only cleared when a finish countdown expires.
		pwb_can_be_finisher = true;
		setStrategies();
		setWeights();
		setChangeFinisherMaxTime();
		setFinisherAndPlayerStrategy();
	}

	public virtual void setFinisherAndPlayerStrategy(){
		updateAiControlledPlayer();
		// Records who held the ball when the finisher was chosen, falling back to the AI player
		// when the ball is loose. do_action uses it to notice when a third player gets the ball.
		if( matchControl.player_with_ball != -1 ) strategy_start_pwb_index = matchControl.player_with_ball;
		else strategy_start_pwb_index = ai_controlled_player.index;
		finisher_player_index = getBestFinisherPlayerIndex();
		// If the chosen finisher already holds the ball it finishes; otherwise the AI player
		// passes to the finisher, with the transport target taken from that player.
		if( finisher_player_index == matchControl.player_with_ball ) setPlayerStrategy( FINISH_STRATEGY );
		else{
			setPlayerStrategy( PASS_STRATEGY );
			getPlayerControlObject().ai_strategy.setTargetPlayer( finisher_player_index );
			getPlayerControlObject().ai_strategy.setTransportPassTargetPos_FromTargetPlayer();
		}
	}

	override public void do_action (){
		// A deflected ball takes priority. A reception above ground height means chasing a high
		// pass; anything else means a deflected ground pass.
		if( matchControl.player_with_ball != -1 && matchControl.ball_control.deflected ){
			if( matchControl.getTeamControlledPlayer( team ).reception_data.height_id > ReceptionData.HEIGHT_ID_GROUND ) setPlayerTactic( AIPlayerTactic.TWB_GOFOR_HIPASS );
			else setPlayerTactic( AIPlayerTactic.TWB_GO_FOR_DEFLECTED_GROUND_PASS );
		}
		else if( getCurrentPlayerStrategyId() == PASS_STRATEGY ){
			// The order matters: falling back to pre-finalization wins over re-picking, and
			// re-picking wins over the switch to finishing.
			if( needToReturnToPrefinalization() ) getTeamControlObject().setAiPhase( AITeamControl.PHASE_PRE_FINALIZATION );
			else
			if( matchControl.player_with_ball != -1 && matchControl.player_with_ball != strategy_start_pwb_index && matchControl.player_with_ball != finisher_player_index )setFinisherAndPlayerStrategy();
			else
			if( getCurrentPlayerTacticId() == AIPlayerTactic.NOTHING ) setFinisherAndPlayerStrategy();
			else
			if( matchControl.player_with_ball == finisher_player_index ){
				setPlayerStrategy( FINISH_STRATEGY );
				// The countdown gets up to 30% random extra. For example, a max of 4 gives between
				// 4 and 5.2.
				ai_timer = change_finisher_max_time + 0.3f * change_finisher_max_time * UnityEngine.Random.value;
			}
		}
		else if( getCurrentPlayerStrategyId() == FINISH_STRATEGY ){
			ai_timer -= matchControl.getDeltaTime();
			// The lateral-center switch is checked before the timer, so it can replace the tactic
			// even after the countdown has expired.
			if( needToChangeToLateralCenter() ) getTeamControlObject().setTeamAiTactic( AITeamTactic.FINALIZATION_LATERAL_CENTER );
			else
			if( ai_timer <= 0 ){
				// The flag is cleared before re-picking, so the new choice is made with it off.
				pwb_can_be_finisher = false;
				setFinisherAndPlayerStrategy();
				return;
			}
		}
	}

	/// <summary>
	/// Returns true only when the AI player holds the ball, the rival quick_pass_count is zero, the
	/// player is outside the rival goal area, it is running to the strategy target point, and that
	/// point is not ahead of it. For example, with team_sign 1, a player at y 30 heading for y 28
	/// gives a non-positive y and returns true.
	/// </summary>
	public virtual bool needToChangeToLateralCenter(){
		if( 
			ai_controlled_player.index == matchControl.player_with_ball
			&&
			matchControl.quick_pass_count[1-team] == 0
			&&
			!matchControl.pointIsInsideTeamGoalArea( ai_controlled_player.posX(), ai_controlled_player.posY(), 1-ai_controlled_player.team )
			&&
			getCurrentPlayerTacticId() == AIPlayerTactic.PWB_GOTO_STRATEGY_TARGET_POINT
		){
			// The shared temporary vector is overwritten here, so its earlier contents are lost.
			SimpleVector tmp_sv = GameUtils.temp_simple_vector;
			tmp_sv.setOrientationFromStartPosToEndPos( 
				ai_controlled_player.posX()
				,
				ai_controlled_player.posY()
				,
				getPlayerControlObject().ai_strategy.target_pos.x
				,
				getPlayerControlObject().ai_strategy.target_pos.y
			);
			if( tmp_sv.y * team_sign <= 0 ) return true;
		}
		return false;
	}

	/// <summary>
	/// The reference point lies on the touchline at the ball side, at penalty-point distance from
	/// the attacking goal line, and the AI player is excluded. Mathf.Sign returns 1 for 0, so x = 0
	/// picks the positive side.
	/// </summary>
	public virtual int getBestFinisherPlayerIndex(){
		int ret_player_index = 0;
		updateAiControlledPlayer();
		matchControl.clearExceptList();
		matchControl.except_list[ 0 ] = ai_controlled_player.index;
		ret_player_index = GameUtils.getCloserPlayerIndexToRefPos( 
			matchControl
			,
			team
			,
			new SimpleVector( Mathf.Sign( ai_controlled_player.posX() ) * MatchControl.getFIELD_HALF_WIDTH(), team_sign * ( MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL ) )
			,
			(int)( -team_sign )
			, 
			true
			,
			matchControl.except_list
			, 
			StateHandler.ESTADO_SEND_QUICK_PASS_R
		);
		return ret_player_index;
	}

	/// <summary>
	/// Callers must leave room for one more entry. The scan stops at the first weight that is not
	/// larger, so equal weights go after the new entry. For example, [0.9, 0.5, 0.2] plus 0.5 gives
	/// i = 1 and [0.9, 0.5(new), 0.5, 0.2].
	/// </summary>
	public virtual void addPossibleFinisherToList( PlayerControl new_finisher_control, float new_finisher_weight ){
		int i = 0;
		bool it_is_better = false;
		//mantenemos la lista ordenada por weight
		for( i = 0; i < possible_finishers_count && new_finisher_weight < possible_finishers_weights[ i ]; i++ );
		if( i < possible_finishers_count ){
			//shift the array
			for( int j = possible_finishers_count; j > i; j-- ){
				possible_finishers_list[ j ] = possible_finishers_list[ j - 1 ];
				possible_finishers_weights[ j ] = possible_finishers_weights[ j - 1 ];
			}
		}
		possible_finishers_list[ i ] = new_finisher_control;
		possible_finishers_weights[ i ] = new_finisher_weight;
		possible_finishers_count++;
	}

	/// <summary>
	/// When the deflection ends, the team goes back to pre-finalization if needed; otherwise the
	/// team AI is reset.
	/// </summary>
	override public void handleDeflectedBall_Ended(){
		if( needToReturnToPrefinalization() ) getTeamControlObject().setAiPhase( AITeamControl.PHASE_PRE_FINALIZATION );
		else getTeamControlObject().resetTeamAI();
	}

	/// <summary>
	/// With a loose ball this returns false; otherwise it checks the holder's linea against the
	/// same threshold that readyForFinalization in AITeamTactic_PRE_FINMoveToFirstMFLine uses.
	/// </summary>
	public virtual bool needToReturnToPrefinalization(){
		bool ret = ( matchControl.player_with_ball != -1 );
		if( ret ){
			ret = matchControl.getPlayer( matchControl.player_with_ball ).linea < AITeamControl.FINISH_PRE_FINALIZATION_PWB_LINE;
		}
		return ret;
	}

	public virtual void setStrategies(){
		// Direct and indirect passes share one strategy.
		PASS_STRATEGY = AIPlayerStrategy.PASS_TO_FINISHER;
		INDIRECT_PASS_STRATEGY = AIPlayerStrategy.PASS_TO_FINISHER;
		FINISH_STRATEGY = AIPlayerStrategy.FINALIZATION_PENETRATION;
	}

	public virtual void setWeights(){
		SKILL_WEIGHT = 0.5f;
		GOAL_DIST_WEIGHT = 0.3f;
		// The penalty weights are negative, so markers and blockers lower a player's score.
		RIVAL_MARKER_PENALTY_WEIGHT = -0.015f;
		RIVAL_BLOCKER_PENALTY_WEIGHT = -0.035f;
	}

	public virtual void setChangeFinisherMaxTime(){ change_finisher_max_time = 4; }
	/// <summary>
	/// For example, dribbling 0.6 and shooting 0.8 give 0.5 × 1.4 = 0.7.
	/// </summary>
	public virtual float getPlayerWeight_Skill( PlayerControl test_player ){ return SKILL_WEIGHT * ( test_player.player_stats_control.dribblingSkill() + test_player.player_stats_control.shootSkill() ); }
}

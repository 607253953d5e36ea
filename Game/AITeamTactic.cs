/*
 * Holds one team's current AI tactic and the factory that turns an integer tactic id into the
 * matching subclass. The constructor stores the match controller, team and id, marks the tactic as
 * working and calls the overridable start hook. Each tick action first handles loose deflected
 * balls, then runs do_action, unless the team's player AI is still chasing a deflection and hasn't
 * finished. The transport methods pick passing, mixed or dribbling play. Each one sets up the
 * PWB_GOTO_AND_DO player strategy on matchControl.playerAI[team] with a target position, a time
 * limit and a fallback tactic.
 */
using UnityEngine;

[System.Serializable]
public class AITeamTactic {
	
	/// <summary>
	/// Status codes returned by handleDeflectedBall and checked by action.
	/// </summary>
	public static int DEFLECTED_BALL_NO= 0;
	public static int DEFLECTED_BALL_WORKING = 1;
	public static int DEFLECTED_BALL_ENDED = 2;
	
	
	/// <summary>
	/// Values held in state; the constructor sets STATE_WORKING and setState changes it.
	/// </summary>
	public static int STATE_WORKING = 1;
	public static int STATE_DONE = 2;
	public static int STATE_GAVE_UP = 3;
	
	/// <summary>
	/// Id for which getAITeamTactic returns AITeamTactic_Nothing; it is also used to clear the team
	/// tactic after a deflection.
	/// </summary>
	public static int NOTHING = -1;
	
	/// <summary>
	/// Tactic ids passed to getAITeamTactic. An id with no branch there, such as
	/// GK_HAND_QUICKPASS_TO_CENTRAL_DEFENDER or TWB_CHECK_PASS_NOT_DEFLECTED, makes it return null.
	/// </summary>
	public static int DF_BLOCK_PWB_AVOID_CONTACT = 10;
	public static int DF_BLOCK_PWB = 20;
	public static int DF_GOTO_FIELD_POS=30;
	public static int DF_GOTO_FIELD_POS_RANDOM=35;
	public static int DF_PROTECT_CORNER=40;
	public static int PR_SALIR_POR_LA_BANDA = 1000;
	public static int PR_PASE_A_BANDA_TRESCUARTOS= 1010;
	public static int PR_PASE_A_BANDA_MEDIOCAMPO= 1020;
	public static int PR_QUICKPASS_TO_SIDE_DEFENDER_INMEDIATE=1030;
	public static int PR_QUICKPASS_TO_SIDE_MIDFIELDER_INMEDIATE=1040;
	
	public static int COBRO_CONTROLLED_PLAYER_GOTO_PWB = 1510;
	public static int COBRO_QUICKPASS_TO_CONTROLLED_PLAYER = 1520;
	public static int COBRO_CONTROLLED_PLAYER_GOTO_PENALTY_POINT = 1530;
	public static int COBRO_QUICKPASS_TO_PENALTY_POINT = 1540;
	public static int TRANSPORT = 2000;
	
	public static int GK_HAND_QUICKPASS_TO_CENTRAL_DEFENDER=2010;
	public static int TWB_QUICKPASS_TO_SIDE_DEFENDER = 2020;
	public static int TWB_QUICKPASS_TO_SIDE_MIDFIELDER= 2030;
	public static int FINALIZATION_GET_CLOSER_TO_GOAL= 2100;
	public static int FINALIZATION_SHOOT_FROM_OUTSIDE = 2110;
	public static int FINALIZATION_PENETRATION_PWB= 2120;
	public static int FINALIZATION_PENETRATION_PWB_MORTAL_PASS= 2130;
	public static int FINALIZATION_PASS_FILTERING_TO_STRATEGY_TARGET_PLAYER= 2140;
	public static int FINALIZATION_PASS_FILTERING_FIND_TARGET= 2150;
	public static int FINALIZATION_PASS_FILTERING_FIND_TARGET_FORCE= 2152;
	public static int FINALIZATION_PASS_FILTERING_FIND_TARGET_IF_NO_CLEAR_TARGET_THEN_SHOOT = 2155;
	public static int FINALIZATION_LATERAL_CENTER= 2160;
	public static int FINALIZATION_LATERAL_CENTER_WITH_PWB= 2170;
	public static int FINALIZATION_LATERAL_CENTER_WITH_STRATEGY_TARGET_PLAYER=2180;
	public static int FINALIZATION_DIAGONAL_CENTER= 2190;
	public static int FINALIZATION_DIAGONAL_CENTER_INMEDIATE= 2200;
	public static int FINALIZATION_DIAGONAL_CENTER_INMEDIATE_OR_KEEP_IF_NO_SAFE_PASS = 2210;
	public static int FINALIZATION_PASS_TO_STRATEGY_TARGET_PLAYER_AND_RESTART_FIN =2220;
	public static int PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE = 2300;
	public static int TWB_POST_KICKOFF_FIRST_PASS = 2510;
	public static int TWB_POST_KICKOFF_WAIT = 2520;
	
	public static int TWB_COBRO_SAQUE_DE_META_QUICKPASS_LONG = 4032;
	public static int TWB_COBRO_TIRO_LIBRE_SHOOT = 4040;
	public static int TWB_SEND_CORNER_CENTER_INMEDIATE = 4050;
	public static int TWB_SEND_CORNER_CENTER_2PLAYS = 4060;
	public static int TWB_CHECK_PASS_NOT_DEFLECTED = 4500;
	
	public static int TUTORIAL_PWB_GO= 8000;
	public static int 	TEST_PWB_GO	= 9000;
	
	public int strategy_start_pwb_index;
	
	public int finisher_player_index;
	
	public bool pwb_can_be_finisher = false;
	
	public int PASS_STRATEGY;
	public int INDIRECT_PASS_STRATEGY;
	public int FINISH_STRATEGY;
	
	public float SKILL_WEIGHT;
	public float GOAL_DIST_WEIGHT;
	public float RIVAL_MARKER_PENALTY_WEIGHT;
	public float RIVAL_BLOCKER_PENALTY_WEIGHT;
	
	public int id;
	public int team;
	/// <summary>
	/// +1 for team 0 and -1 for team 1. Multiplying a y coordinate by it measures progress in the
	/// team's attacking direction, and adding a multiple of it moves a point forward for that team.
	/// </summary>
	public float team_sign;
	
	public int state;

	protected MatchControl matchControl;
	
	/// <summary>
	/// Cached controlled player of this team, refreshed only by updateAiControlledPlayer. Methods
	/// that read it call that first.
	/// </summary>
	public PlayerControl ai_controlled_player;
	
	public float ai_timer;
	
	/// <summary>
	/// start() runs inside this base constructor, so an override sees its own class's field
	/// initializers but nothing its constructor body sets.
	/// </summary>
	public AITeamTactic( MatchControl _matchControl, int _team, int _id )
	{
		 matchControl = _matchControl;
		 team = _team;
		 id = _id;
		team_sign = 1 - 2*team;
		
		state = STATE_WORKING;
	
		start();
	}

	public virtual void start()
	{
		
	}

	/// <summary>
	/// Refreshes ai_controlled_player and always returns null, so callers read the field rather
	/// than the result.
	/// </summary>
	public virtual PlayerControl updateAiControlledPlayer()
	{
		ai_controlled_player = matchControl.getTeamControlledPlayer(team);
				
		return null;
	}
	
	public virtual AITeamControl getTeamControlObject()
	{
		return matchControl.teamAI[team];
	}
	
	public virtual AIPlayerControl getPlayerControlObject()
	{
		return matchControl.playerAI[team];
	}
	
	public virtual PlayerControl getAiControlledPlayer()
	{
		return matchControl.getTeamControlledPlayer(team);
	}
	
	/// <summary>
	/// If the requested id is already active, the strategy passes through AIPlayerStrategy.NOTHING
	/// first, so setAiStrategy always receives a change of id instead of a repeat.
	/// </summary>
	public virtual void setPlayerStrategy_Force(int _player_strategy_id)
	{
	
		if(getCurrentPlayerStrategyId()==_player_strategy_id)
			setPlayerStrategy(AIPlayerStrategy.NOTHING);
		
		setPlayerStrategy(_player_strategy_id);
	}
	
	
	public virtual void setPlayerStrategy(int _player_strategy_id)
	{
		getPlayerControlObject().setAiStrategy(_player_strategy_id);
	}
	
	public virtual void setPlayerTactic(int _player_tactic_id)
	{
		getPlayerControlObject().setAITactic(_player_tactic_id);
	}
	
	public virtual int getCurrentPlayerStrategyId()
	{
		return getPlayerControlObject().ai_strategy.id;
	}
	
	public virtual int getCurrentPlayerTacticId()
	{
		return getPlayerControlObject().ai_tactic.id;
	}
	
	public virtual int getCurrentPlayerStrategyTransportState()
	{
		
		return getPlayerControlObject().ai_strategy.transport_state;
	}
	
	public virtual void setState( int _state )
	{
		state = _state;
	}
	
	/// <summary>
	/// Forwards always take the pass branch. Other players get a random pick weighted by skills and
	/// the team's ai_teamwork.
	/// </summary>
	public virtual void transportStrategyToTeamTactic()
	{
		updateAiControlledPlayer();
		
		
		if(ai_controlled_player.isForward())
			transportStrategyToTeamTactic_Pass();
		
		else
		{
			float driblingP ;
			float passP;
			
			float total;
			float p;
			
			// High teamwork shifts weight from dribbling to passing; for example, skills of 0.5
			// and teamwork 0.5 give driblingP = 1.0 and passP = 1.0.
			driblingP = ai_controlled_player.player_stats_control.dribblingSkill() + ( 1-getTeamControlObject().ai_teamwork);
			passP = ai_controlled_player.player_stats_control.passSkill() + getTeamControlObject().ai_teamwork;
			
			total = driblingP + passP;
		
			p = total * UnityEngine.Random.value;
			// The value from the line above is replaced here, so p is drawn uniformly from
			// 0.75·driblingP up to total.
			p = driblingP - 0.25f*driblingP;
			p = p +  (total - p)* UnityEngine.Random.value;
			
			// Below 0.75·driblingP means dribbling. Above driblingP + 0.25·passP, or any defender,
			// means passing. Values in between mean mixed. With driblingP = passP = 1, p lies in
			// [0.75, 2], giving mixed for 0.75–1.25 and passing above 1.25.
			if(p < driblingP - 0.25f*driblingP)
			{
				p = p / (driblingP - 0.25f*driblingP);
				transportStrategyToTeamTactic_Dribbling_Debug();
			}
		
			else if(p > driblingP + 0.25f*passP || ai_controlled_player.isDefender() )
			{
				p = ( p - driblingP + 0.25f*passP ) / ( total - driblingP + 0.25f*passP);
				transportStrategyToTeamTactic_Pass();
			}
		
			else
			{
				p = (p - (driblingP - 0.25f*driblingP) ) / ( (driblingP + 0.25f*passP) - (driblingP - 0.25f*driblingP) );
				transportStrategyToTeamTactic_Mixed();
			}
		
		}
		
	}
	
	/// <summary>
	/// Forces PWB_GOTO_AND_DO with runs into rival space and sends the carrier 50 units forward.
	/// The time limit is 1000, and the strategy falls back to a defensive quick pass if it gives
	/// up.
	/// </summary>
	public virtual void transportStrategyToTeamTactic_Dribbling_Debug()
	{
		SimpleVector target_pos = null;

		UnityEngine.Debug.Log("TEAM.TACTIC.DRIBBLING -> PLAYER STRAT" );
		
		setPlayerStrategy_Force(AIPlayerStrategy.PWB_GOTO_AND_DO);
		
		getPlayerControlObject().ai_strategy.setRunToRivalSpaces(true);
		
		// Refreshes the cached player after the strategy change, before its position is used
		// below.
		updateAiControlledPlayer();
		getPlayerControlObject().ai_strategy.setTransportType( AIPlayerStrategy.TRANSPORT_TYPE_PASS);
		
		
		
		// Low-aggression teams wait before transporting: aggression 0.2 gives a delay of up to
		// 0.2·8 = 1.6.
		if( getTeamControlObject().ai_aggression < 0.25f)
			getPlayerControlObject().ai_strategy.setPreTransportTime( getTeamControlObject().ai_aggression * 8 * UnityEngine.Random.value);
		
		// SimpleVector is a reference type (it starts as null), so the edits below change the
		// strategy's own transport_target_pos object, which is then passed back through
		// setTransportTargetPos.
		target_pos = getPlayerControlObject().ai_strategy.transport_target_pos;
		
		
		
		ai_controlled_player.assignPosXY(target_pos);
		
		
		target_pos.add(0,50*team_sign);
		
		
		
		getPlayerControlObject().ai_strategy.setTransportTargetPos( target_pos, 4);
		
		
		getPlayerControlObject().ai_strategy.setTransportMaxTime(1000);
		
		getPlayerControlObject().ai_strategy.setAfterTransportGaveUpTactic(AIPlayerTactic.PWB_QUICKPASS_DEFENSIVE_INMEDIATE);
	}
	
	/// <summary>
	/// Like the pass variant, but with a larger forward offset, a longer time limit of 3 to 5, and
	/// no counter-attack jump to the rival area.
	/// </summary>
	public virtual void transportStrategyToTeamTactic_Mixed()
	{
		SimpleVector target_pos = null;

		UnityEngine.Debug.Log("TEAM.TACTIC.MIXED -> PLAYER STRAT" );
		
		setPlayerStrategy_Force(AIPlayerStrategy.PWB_GOTO_AND_DO);
		
		updateAiControlledPlayer();
		getPlayerControlObject().ai_strategy.setTransportType( AIPlayerStrategy.TRANSPORT_TYPE_PASS);
		
		
		if( getTeamControlObject().ai_aggression < 0.25f)
			getPlayerControlObject().ai_strategy.setPreTransportTime( getTeamControlObject().ai_aggression * 8 * UnityEngine.Random.value);
		
		target_pos = getPlayerControlObject().ai_strategy.transport_target_pos;
		
		
		
		ai_controlled_player.assignPosXY(target_pos);
		
		// Forward offset is 6 + 12·aggression·(1 − teamwork): aggression 0.5 and teamwork 0.5 give
		// 9 units. Forwards get no offset unless counter-attack is enabled.
		if((getTeamControlObject().counter_attack_enabled || !ai_controlled_player.isForward()) )
			target_pos.add(0,team_sign*(6 + 12*getTeamControlObject().ai_aggression*(1-getTeamControlObject().ai_teamwork) ));
		
		// Adjusts x only when counter-attack is disabled.
		setTransportTargetPosX(target_pos);
		
		getPlayerControlObject().ai_strategy.setTransportTargetPos( target_pos, 4);
		
		
		getPlayerControlObject().ai_strategy.setTransportMaxTime(3 + 2*(1-getTeamControlObject().ai_teamwork)*UnityEngine.Random.value);
		
		// On EASY or higher difficulty the fallback keeps possession through a transfer; below
		// that it is a defensive quick pass.
		if(matchControl.game_difficulty>=MatchControl.DIFFICULTY_EASY)
			getPlayerControlObject().ai_strategy.setAfterTransportGaveUpTactic(AIPlayerTactic.PWB_TRANSFER_BALL_POSESION);
		else
			getPlayerControlObject().ai_strategy.setAfterTransportGaveUpTactic(AIPlayerTactic.PWB_QUICKPASS_DEFENSIVE_INMEDIATE);
	}
	
	/// <summary>
	/// Short, quick transport: the time limit is 1 + 2·(1 − teamwork)·random, so teamwork 0.5 gives
	/// 1 to 2.
	/// </summary>
	public virtual void transportStrategyToTeamTactic_Pass()
	{
		SimpleVector target_pos = null;

		UnityEngine.Debug.Log("TEAM.TACTIC.PASS -> PLAYER STRAT" );
		
		setPlayerStrategy_Force(AIPlayerStrategy.PWB_GOTO_AND_DO);
		
		updateAiControlledPlayer();
		getPlayerControlObject().ai_strategy.setTransportType( AIPlayerStrategy.TRANSPORT_TYPE_PASS);
		
		
		if( getTeamControlObject().ai_aggression < 0.25f)
			getPlayerControlObject().ai_strategy.setPreTransportTime( getTeamControlObject().ai_aggression * 8 * UnityEngine.Random.value);
		
		target_pos = getPlayerControlObject().ai_strategy.transport_target_pos;
		
		
		
		ai_controlled_player.assignPosXY(target_pos);
		
		// On a counter-attack, a non-central-defender who hasn't yet passed half the attacking
		// half-height is aimed straight at y = team_sign·(half height − GOAL_AREA_SIZE_Y). In that
		// case no forward offset is added.
		if(getTeamControlObject().counter_attack_enabled &&
		   !ai_controlled_player.isCentralDefender() &&
		   !(ai_controlled_player.posY()*team_sign >= 0.5f*MatchControl.getFIELD_HALF_HEIGHT()))		
				target_pos.y = team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y);   
			
		
		else 
		if( getTeamControlObject().counter_attack_enabled || 
			(!ai_controlled_player.isForward()) )
			target_pos.add(0,team_sign*(6 + 6*getTeamControlObject().ai_aggression*(1-getTeamControlObject().ai_teamwork) ));
		
		setTransportTargetPosX(target_pos);
		
		getPlayerControlObject().ai_strategy.setTransportTargetPos( target_pos, 4);
		
		
		getPlayerControlObject().ai_strategy.setTransportMaxTime(1 + 2*(1-getTeamControlObject().ai_teamwork)*UnityEngine.Random.value);
		
		if(matchControl.game_difficulty>=MatchControl.DIFFICULTY_EASY)
			getPlayerControlObject().ai_strategy.setAfterTransportGaveUpTactic(AIPlayerTactic.PWB_TRANSFER_BALL_POSESION);
		else
			getPlayerControlObject().ai_strategy.setAfterTransportGaveUpTactic(AIPlayerTactic.PWB_QUICKPASS_DEFENSIVE_INMEDIATE);
	}
	
	
	/// <summary>
	/// Picks the finishing tactic when no defender blocks the ball carrier's path. The carrier
	/// qualifies for a shot if it is a ground finisher, or at max moral with a special shot for the
	/// ball's current state (air shots while flying, ground shots otherwise).
	/// </summary>
	public virtual void handleNoDFBlockingPWBPath()
	{
		if( ai_controlled_player.isGroundFinisher() ||
			
			(!matchControl.ball_control.parabolic_motion_control.isFlying() && ai_controlled_player.player_stats_control.isAtMaxMoral() && ai_controlled_player.player_stats_control.special_shoots_ground.Length > 0 ) ||
			(matchControl.ball_control.parabolic_motion_control.isFlying() && ai_controlled_player.player_stats_control.isAtMaxMoral() && ai_controlled_player.player_stats_control.special_shoots_air.Length > 0 ) )
		{
			// When the first ground special shot requires being outside the rival area, the ball's
			// position is tested against the goal area of the team without the ball. Outside it
			// means a shot from outside; inside it means the mortal pass.
			if( ai_controlled_player.player_stats_control.special_shoots_ground.Length>0 && ai_controlled_player.player_stats_control.special_shoots_ground[0].condition == PowerData.CONDITION_OUT_OF_RIVAL_AREA )
			{
				if(!matchControl.pointIsInsideTeamGoalArea_SoftBorders(matchControl.ball_control.posX(),matchControl.ball_control.posY(),matchControl.getTeamWithoutBall() ) )
					getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_SHOOT_FROM_OUTSIDE);
				else
					getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_PENETRATION_PWB_MORTAL_PASS);
			
			}
					
			else
					getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_PENETRATION_PWB);
		}	
		
		else
		{
			// A carrier that can't shoot plays the mortal-pass penetration.
			getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_PENETRATION_PWB_MORTAL_PASS);
		}
		
	}
	
	/// <summary>
	/// Adjusts only x, and does nothing during a counter-attack. Mathf.Sign returns 1 for 0, so a
	/// player exactly at x = 0 is treated as being on the positive side.
	/// </summary>
	public virtual void setTransportTargetPosX(SimpleVector _transport_target)
	{
		if(!getTeamControlObject().counter_attack_enabled)
		{	
			// Deeper than 0.3·(FIELD_HALF_WIDTH − GOAL_AREA_SIZE_Y) along the attack direction:
			// central players move 12 units toward their touchline and players very near it move
			// 12 units back. Between half width −18 and −8, x stays as already set; with half
			// width 40, x = 10 → 22, x = 35 → 23, x = 25 unchanged.
			if(ai_controlled_player.posY() * team_sign < 0.3f * (MatchControl.getFIELD_HALF_WIDTH() - MatchControl.GOAL_AREA_SIZE_Y))
			{
				
				if(Mathf.Abs(ai_controlled_player.posX())<MatchControl.getFIELD_HALF_WIDTH() - 18)
					_transport_target.x = ai_controlled_player.posX() + Mathf.Sign(ai_controlled_player.posX())*12;
				
				else if(Mathf.Abs(ai_controlled_player.posX())>MatchControl.getFIELD_HALF_WIDTH() - 8)
					_transport_target.x = ai_controlled_player.posX() - Mathf.Sign(ai_controlled_player.posX())*12;
				
				
			}
			else
			{
				// Further up, a player near the touchline is pinned 3 units inside it. Any other
				// player shifts 8–12 units to a random side, clamped to the same limit.
				if(Mathf.Abs(ai_controlled_player.posX())>MatchControl.getFIELD_HALF_WIDTH() - 8)
					_transport_target.x = Mathf.Sign(ai_controlled_player.posX())*(MatchControl.getFIELD_HALF_WIDTH() - 3);
			
				else 
				{
					_transport_target.x = ai_controlled_player.posX() + GameUtils.RandomPlusOrMinus()*(8 + UnityEngine.Random.value*4);
					if(Mathf.Abs(_transport_target.x )>MatchControl.getFIELD_HALF_WIDTH() - 3)
						_transport_target.x =  Mathf.Sign(_transport_target.x)*(MatchControl.getFIELD_HALF_WIDTH() - 3);
						
				}
				
			}
		}
		
	}
	
	/// <summary>
	/// While the player AI runs one of the three deflection tactics, do_action waits until that
	/// tactic reports STATE_DONE.
	/// </summary>
	public virtual void action()
	{
		int deflected_status;
		
		deflected_status = handleDeflectedBall();
		
		
		if(deflected_status == DEFLECTED_BALL_ENDED)
		{
			handleDeflectedBall_Ended();
			return;
		}
		
		if(deflected_status == DEFLECTED_BALL_WORKING)
			return;
		
		if( matchControl.playerAI[team].ai_tactic.id != AIPlayerTactic.TWB_GOFOR_HIPASS &&
			matchControl.playerAI[team].ai_tactic.id != AIPlayerTactic.TWB_GO_FOR_DEFLECTED_GROUND_PASS &&
			matchControl.playerAI[team].ai_tactic.id != AIPlayerTactic.DF_DEFLECT_RIVAL_HIPASS )
			
				do_action();
				
		else if( matchControl.playerAI[team].ai_tactic.state == AIPlayerTactic.STATE_DONE )
			do_action();		
		
	}
	
	public virtual void do_action()
	{
		
	}
	
	/// <summary>
	/// True only for a non-central-defender who has the ball or is about to catch a pass, and who
	/// is either wide (|x| above 0.8 of half width) or not deep in its own half. With half height
	/// 50, that means posY·team_sign greater than −25.
	/// </summary>
	public virtual bool isPostRecoverStrategyFinished()
	{
		updateAiControlledPlayer();
		if(!ai_controlled_player.isCentralDefender())
			if(ai_controlled_player.index == matchControl.player_with_ball ||
				getPlayerControlObject().playerIsAboutToCatchPass(ai_controlled_player))
					
					if(  ( Mathf.Abs(ai_controlled_player.posX()) > 0.8f* MatchControl.getFIELD_HALF_WIDTH() ) ||
						( ai_controlled_player.posY()*team_sign > -0.5f*MatchControl.getFIELD_HALF_HEIGHT() ))
					
						return true;
			
		return false;		
	}
	
	public virtual int handleDeflectedBall()
	{
		updateAiControlledPlayer();
		
		// No deflection: if the player AI is still on a deflection tactic, the chase has just
		// ended, so ENDED is reported once and handled by the caller.
		if(!matchControl.ball_control.deflected )
		{
		
			if( matchControl.playerAI[team].ai_tactic.id == AIPlayerTactic.TWB_GOFOR_HIPASS ||
				matchControl.playerAI[team].ai_tactic.id == AIPlayerTactic.TWB_GO_FOR_DEFLECTED_GROUND_PASS ||
				matchControl.playerAI[team].ai_tactic.id == AIPlayerTactic.DF_DEFLECT_RIVAL_HIPASS   )
				return DEFLECTED_BALL_ENDED;
			
			return DEFLECTED_BALL_NO;
			
		}
		
		
		
		// A deflected ball that nobody holds is chased. A high reception means a hi-pass chase,
		// otherwise a ground chase. The tactic is set again on every tick while the ball stays
		// loose.
		if(matchControl.player_with_ball==-1 && matchControl.ball_control.deflected)
		{
			if(matchControl.getTeamControlledPlayer(team).reception_data.height_id > ReceptionData.HEIGHT_ID_GROUND )
			{
				setPlayerTactic(AIPlayerTactic.TWB_GOFOR_HIPASS);
			}
			else
			{
				setPlayerTactic(AIPlayerTactic.TWB_GO_FOR_DEFLECTED_GROUND_PASS);
				
				
			}
			
			return DEFLECTED_BALL_WORKING;
			
		}
		
		// A deflected ball that someone already holds needs no chase.
		return DEFLECTED_BALL_NO;
		
	}
	/// <summary>
	/// Resumes play after a deflection chase. Defenders and players deep in their own half restart
	/// from post-recovery with a fresh strategy request. Others restart finalization if the team is
	/// in that phase, or rerun the transport choice if this tactic is TRANSPORT; any other case
	/// notifies that post-recovery has finished.
	/// </summary>
	public virtual void handleDeflectedBall_Ended()
	{
		updateAiControlledPlayer();
		
		if(ai_controlled_player.isDefender() || 
			ai_controlled_player.posY()*team_sign <-0.5f*MatchControl.getFIELD_HALF_HEIGHT())
		{
			getTeamControlObject().setAiPhase(AITeamControl.PHASE_POST_RECOVERY);
			getTeamControlObject().setNeedToSelectStrategy(true);		
		}
		else
		{
			
			if(getTeamControlObject().ai_phase == AITeamControl.PHASE_FINALIZATION)
			{
				getTeamControlObject().setTeamAiTactic(NOTHING);
				getTeamControlObject().setTeamAIStrategy(AITeamStrategy.FINALIZATION,true);
			}
			
			else if( id == TRANSPORT )
				transportStrategyToTeamTactic();
			else
				getTeamControlObject().notifyPostRecoverStrategyFinished();
			
		}
		
	}
	
	
	/// <summary>
	/// Compares the id against each branch in turn and builds the matching subclass with the same
	/// match, team and id.
	/// </summary>
	public static AITeamTactic getAITeamTactic(MatchControl _matchControl, int _team, int _tactic_id)
	{
		
		if(_tactic_id == NOTHING)
			return new AITeamTactic_Nothing(_matchControl, _team, _tactic_id);
			
		if( _tactic_id == TRANSPORT )
			return new AITeamTactic_TWBTransport( _matchControl, _team, _tactic_id );
		
		else if( _tactic_id == FINALIZATION_GET_CLOSER_TO_GOAL )
			return new AITeamTactic_FINGetCloserToGoal( _matchControl, _team, _tactic_id );
		
		else if( _tactic_id == FINALIZATION_SHOOT_FROM_OUTSIDE )
			return new AITeamTactic_FINShootFromOutside( _matchControl, _team, _tactic_id );
			
		else if( _tactic_id == FINALIZATION_PENETRATION_PWB)
			return new AITeamTactic_FINPenetrationPWB( _matchControl, _team, _tactic_id );
			
		else if( _tactic_id == FINALIZATION_PENETRATION_PWB_MORTAL_PASS)
			return new AITeamTactic_FINPenetrationPWB_MortalPass( _matchControl, _team, _tactic_id );
			
		else if( _tactic_id == FINALIZATION_PASS_FILTERING_TO_STRATEGY_TARGET_PLAYER)
			return new AITeamTactic_FINPassFiltering_ToStrategyTargetPlayer( _matchControl, _team, _tactic_id );
			
		else if( _tactic_id == FINALIZATION_PASS_FILTERING_FIND_TARGET )
			return new AITeamTactic_FINPassFiltering_FindTarget( _matchControl, _team, _tactic_id );
			
		else if( _tactic_id == FINALIZATION_PASS_FILTERING_FIND_TARGET_FORCE )
			return new AITeamTactic_FINPassFiltering_FindTarget_Force( _matchControl, _team, _tactic_id );
			
		else if(_tactic_id == FINALIZATION_PASS_FILTERING_FIND_TARGET_IF_NO_CLEAR_TARGET_THEN_SHOOT)
			return new AITeamTactic_FINPassFiltering_FindTarget_IfNoClearTargetThen_Shoot( _matchControl, _team, _tactic_id );
		
		else if( _tactic_id == FINALIZATION_PASS_TO_STRATEGY_TARGET_PLAYER_AND_RESTART_FIN)
			return new AITeamTactic_FINPassToStrategy_RestartFin( _matchControl, _team, _tactic_id );
			
		else if( _tactic_id == FINALIZATION_LATERAL_CENTER)
			return new AITeamTactic_FINLateralCenter( _matchControl, _team, _tactic_id );
			
		else if( _tactic_id == FINALIZATION_LATERAL_CENTER_WITH_PWB)
			return new AITeamTactic_FINLateralCenter_WithPWB( _matchControl, _team, _tactic_id );
			
			
			
		else if( _tactic_id == FINALIZATION_LATERAL_CENTER_WITH_STRATEGY_TARGET_PLAYER)
			return new AITeamTactic_FINLateralCenter_WithStrategyTargetPlayer( _matchControl, _team, _tactic_id );
		
		
		
		else if( _tactic_id == FINALIZATION_DIAGONAL_CENTER)
			return new AITeamTactic_FINDiagonalCenter( _matchControl, _team, _tactic_id );
			
		else if( _tactic_id == FINALIZATION_DIAGONAL_CENTER_INMEDIATE)
			return new AITeamTactic_FINDiagonalCenter_Inmediate( _matchControl, _team, _tactic_id );
			
		else if( _tactic_id == FINALIZATION_DIAGONAL_CENTER_INMEDIATE_OR_KEEP_IF_NO_SAFE_PASS)
			return new AITeamTactic_FINDiagonalCenter_Inmediate_or_KeepIfNoSafePass( _matchControl, _team, _tactic_id );
			
			
			
		else if( _tactic_id == PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE)
			return new AITeamTactic_PRE_FINMoveToFirstMFLine( _matchControl, _team, _tactic_id );
			
				
		else if( _tactic_id == TWB_POST_KICKOFF_FIRST_PASS )
			return new AITeamTactic_TWBPostKickoff_FirstPass( _matchControl, _team, _tactic_id );
		
		else if( _tactic_id == TWB_POST_KICKOFF_WAIT )
			return new AITeamTactic_TWBPostKickoff_Wait( _matchControl, _team, _tactic_id );
			
		else if( _tactic_id == PR_SALIR_POR_LA_BANDA )
			return new AITeamTactic_PRSalirPorLaBanda( _matchControl, _team, _tactic_id );
		
		else if( _tactic_id == PR_PASE_A_BANDA_TRESCUARTOS )
			return new AITeamTactic_PRPaseABandaTresCuartos( _matchControl, _team, _tactic_id );
		
		else if(_tactic_id == PR_PASE_A_BANDA_MEDIOCAMPO )
			return new AITeamTactic_PRPaseABandaMediocampo( _matchControl, _team, _tactic_id );
			
			
		else if( _tactic_id == PR_QUICKPASS_TO_SIDE_DEFENDER_INMEDIATE )
			return new AITeamTactic_PRQuickpassToSideDefender_Inmediate( _matchControl, _team, _tactic_id );
		
		else if( _tactic_id == PR_QUICKPASS_TO_SIDE_MIDFIELDER_INMEDIATE )
			return new AITeamTactic_PRQuickpassToSideMidfielder_Inmediate( _matchControl, _team, _tactic_id );

		
		else if( _tactic_id == COBRO_CONTROLLED_PLAYER_GOTO_PWB )
			return new AITeamTactic_CobroControlledPlayerGotoPWB( _matchControl, _team, _tactic_id );	
			
		else if( _tactic_id == COBRO_QUICKPASS_TO_CONTROLLED_PLAYER )
			return new AITeamTactic_CobroQuickpassToControlledPlayer( _matchControl, _team, _tactic_id );	
			
		else if( _tactic_id == COBRO_CONTROLLED_PLAYER_GOTO_PENALTY_POINT )
			return new AITeamTactic_CobroControlledPlayerGotoPenaltyPoint( _matchControl, _team, _tactic_id );	
			
		else if( _tactic_id == COBRO_QUICKPASS_TO_PENALTY_POINT )
			return new AITeamTactic_CobroQuickpassToPenaltyPoint( _matchControl, _team, _tactic_id );	
		
			
		else if( _tactic_id == TWB_COBRO_SAQUE_DE_META_QUICKPASS_LONG )
			return new AITeamTactic_TWBCobroSaqueDeMetaQuickpassLong( _matchControl, _team, _tactic_id );	
		
		
		else if( _tactic_id == TWB_SEND_CORNER_CENTER_INMEDIATE )
			return new AITeamTactic_TWBSendCornerCenterInmediate( _matchControl, _team, _tactic_id );	
		
		else if( _tactic_id == TWB_SEND_CORNER_CENTER_2PLAYS )
			return new AITeamTactic_TWBSendCornerCenter2Plays( _matchControl, _team, _tactic_id );	
		
		else if( _tactic_id == TWB_COBRO_TIRO_LIBRE_SHOOT )
			return new AITeamTactic_TWBCobroTiroLibreShoot( _matchControl, _team, _tactic_id );	
		 
		
		else if( _tactic_id == DF_BLOCK_PWB_AVOID_CONTACT)
			return new AITeamTactic_DFBlockPWB_AvoidContact( _matchControl, _team, _tactic_id );
			
		else if( _tactic_id == DF_GOTO_FIELD_POS)
			return new AITeamTactic_DFGotoFieldPos( _matchControl, _team, _tactic_id );
			
		else if( _tactic_id == DF_GOTO_FIELD_POS_RANDOM)
			return new AITeamTactic_DFGotoFieldPos_Random( _matchControl, _team, _tactic_id );
		
		else if( _tactic_id == DF_PROTECT_CORNER)
			return new AITeamTactic_DFProtectCorner( _matchControl, _team, _tactic_id );
		
		else if( _tactic_id == TWB_QUICKPASS_TO_SIDE_DEFENDER )
			return new AITeamTactic_TWBQuickpassToSideDefender( _matchControl, _team, _tactic_id );
		
		else if( _tactic_id == TWB_QUICKPASS_TO_SIDE_MIDFIELDER )
			return new AITeamTactic_TWBQuickpassToSideMidfielder( _matchControl, _team, _tactic_id );
			
		else if( _tactic_id == DF_BLOCK_PWB)
			return new AITeamTactic_DFBlockPWB( _matchControl, _team, _tactic_id );
		
		else if( _tactic_id == TUTORIAL_PWB_GO )
			return new AITeamTactic_TutorialPWBGo( _matchControl, _team, _tactic_id );
		
		else if( _tactic_id == TEST_PWB_GO )
			return new AITeamTactic_TestPWBGo( _matchControl, _team, _tactic_id );
			
		
		// Reached for any id without a branch, so callers must handle a null tactic.
		return null;
	}
	
	
}

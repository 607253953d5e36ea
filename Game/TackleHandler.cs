/*
 * Decides each tick whether this player starts a tackle, charge or turn against the rival holding
 * the ball, and keeps a delay timer between tries. action() cancels pre-tackle during set pieces,
 * settles any pending anticipation charge, counts tackle_delay down, and calls tryToStartTackle
 * when the rival team has the ball. tryToStartTackle picks the state pair and distance threshold
 * for the kind of tackle, a goalkeeper exit, a user or special tackle, or an auto tackle.
 * do_tryToStartTackle then checks distance and facing and sets the state. Rivals report
 * anticipation charges through notifyRivalIsTryingToChargeFromAnticipation, and
 * processRivalTryingToCharge acts on that report on the next tick.
 */
using UnityEngine;

[System.Serializable]
public class TackleHandler{

	
	PlayerControl player_control;
	MatchControl matchControl; 
	
	
	
	//TACKLE PARAMETERS
	public static float DIST_TO_AUTO_QUITE = Const.DIST_TO_AUTO_QUITE;
	/// <summary>
	/// Static initializers run in textual order, so each squared constant must stay below the value
	/// it squares. The squared forms are compared against squared distances, which avoids square
	/// roots.
	/// </summary>
	public static float DIST_TO_AUTO_QUITE_POW2 = DIST_TO_AUTO_QUITE * DIST_TO_AUTO_QUITE;
	public static float DIST_TO_TACKLE = Const.DIST_TO_TACKLE;
	public static float DIST_TO_TACKLE_POW2 = DIST_TO_TACKLE * DIST_TO_TACKLE;
	public static float DIST_TO_PROTECT_GOAL = 1.8f;
	public static float DIST_TO_PROTECT_GOAL_POW2 = DIST_TO_PROTECT_GOAL * DIST_TO_PROTECT_GOAL;
	public static float TACKLE_DELAY_BY_FAILED_INTERCEPTION = 2.0f;
	
	/// <summary>
	/// Set by notifyRivalIsTryingToChargeFromAnticipation and cleared by processRivalTryingToCharge
	/// once a player holds the ball.
	/// </summary>
	public bool has_rival_trying_to_charge_from_anticipation;
	public PlayerControl rival_trying_to_charge_from_anticipation;
	/// <summary>
	/// Squared speed of the stored rival, used to keep the slower of two candidates.
	/// </summary>
	public float rival_speed_pow2;
	public float tackle_delay;
	
	
	public TackleHandler(PlayerControl _player_control){
		
		player_control = _player_control;
		matchControl = player_control.matchControl;
		has_rival_trying_to_charge_from_anticipation = false;
		
	}

	/// <summary>
	/// During any set piece a pre-tackle is dropped back to normal and nothing else runs.
	/// </summary>
	public virtual void action(){
		PlayerControl pwb = null;
		int tackle_state;
		
		if(matchControl.cobro != MatchControl.COBRO_NO){	
			if(player_control.state_handler.estado == StateHandler.ESTADO_PRE_QUITE){
				player_control.state_handler.setState(StateHandler.ESTADO_NORMAL);
			}
			
			return;
		}
		
		processRivalTryingToCharge();
		
		pwb = matchControl.getTeamWithBallControlledPlayer();
		
		// When the ball holder is at least halfway through the auto-tackle contact time in a shot
		// or quick pass, the delay is cleared so a tackle can be tried at once.
		if(pwb.state_handler.estado == StateHandler.ESTADO_SHOOT_R
		   || pwb.state_handler.estado == StateHandler.ESTADO_SEND_QUICK_PASS_R)
		{
			if(pwb.state_handler.estado_contact_time >= 
			   0.5f * player_control.state_handler.getContactTimeForState(StateHandler.ESTADO_AUTO_QUITE_R))
			{		
				tackle_delay = 0;
			}
		}
		
		// Tackles are only tried on ticks where the delay has already run out, the rival team has
		// the ball, someone holds it and the ball is not attached.
		if(tackle_delay > 0){
			tackle_delay -= matchControl.getDeltaTime();
		}
		
		else if(matchControl.team_with_ball != player_control.team 
		   && matchControl.player_with_ball != -1 && !matchControl.ball_control.isAttached() 
		   ){
			tryToStartTackle_OnDistance();
		}

	}
	
	public virtual void tryToStartTackle_OnDistance(){
		tryToStartTackle(false);
	}
	
	public virtual void tryToStartTackle_OnCollision(){
		tryToStartTackle(true);
	}
	
	/// <summary>
	/// Runs only from normal or pre-tackle states unless started by a collision. &amp;&amp; binds
	/// tighter than ||, so the goalkeeper branch needs either gk_going_for_ball or a keeper with
	/// the ball inside its own goal area.
	/// </summary>
	public virtual void tryToStartTackle(bool _starting_on_collision){
	
		if((player_control.state_handler.estado == StateHandler.ESTADO_NORMAL
		   	|| player_control.state_handler.estado == StateHandler.ESTADO_PRE_QUITE
		   )
		   || _starting_on_collision
		   ){		   
		   		if(player_control.field_location_handler.gk_going_for_ball
		       || player_control.isGK() && matchControl.pointIsInsideTeamGoalArea(matchControl.ball_control.posXY(),player_control.team)){
					do_tryToStartTackle(StateHandler.ESTADO_SALIDA_GK_R, StateHandler.ESTADO_SALIDA_GK_L,DIST_TO_TACKLE_POW2,_starting_on_collision);
				}
				else if(((player_control.state_handler.estado == StateHandler.ESTADO_PRE_QUITE ||
				   player_control.state_handler.inChargeState()) && 
				   	(player_control.getUserInterface().is_trying_to_tackle)) ||
				   	(matchControl.getTeamControlledPlayerIndex(player_control.team) == player_control.index &&
				   	player_control.player_stats_control.isAtMaxMoral() && 
				   	player_control.player_stats_control.special_tackles.Length > 0))
				{
					do_tryToStartTackle(StateHandler.ESTADO_TACKLE_R, StateHandler.ESTADO_TACKLE_R,DIST_TO_TACKLE_POW2,_starting_on_collision);
				}
				else{
					do_tryToStartTackle(StateHandler.ESTADO_AUTO_QUITE_R, StateHandler.ESTADO_AUTO_QUITE_R,DIST_TO_AUTO_QUITE_POW2,_starting_on_collision);
					
				}		
		}
	}
	
	/// <summary>
	/// Gives up when the holder is not dribbling or is already tackling or intercepting. If this
	/// player faces the ball's future position it enters the tackle or charge state; if that spot
	/// is behind it, it sets a delay and may turn instead.
	/// </summary>
	public virtual void do_tryToStartTackle(int _tackle_state_r, int _tackle_state_l, float _tackle_start_dist_pow2, bool _starting_on_collision){		
		PlayerControl pwb_control = null;
		SimpleVector ball_fall = null;
		float contact_time;
		SimpleVector incoming_dir = null;
		SimpleVector incoming_dir_rel;
		int tackle_state;
		SimpleVector pwb_to_rival = null;
		bool is_trying_to_charge_from_anticipation;
		
		pwb_control = matchControl.getPlayerWithBallControl();
		
		//fast case. If not in "front tackle zone", return
		if(_starting_on_collision || inRangeToTry()){		
			
			if(pwb_control.ball_dribbling_handler.ball_control_state != BallDribblingHandler.BALL_CONTROL_DRIBBLING 
				|| pwb_control.state_handler.isInTackleState() 
				|| pwb_control.state_handler.isInInterceptionOrPreInterceptionState())
			{
				return;
			}
			
			contact_time = player_control.state_handler.getContactTimeForState(_tackle_state_r);
			ball_fall = matchControl.ball_control.trayectory_data.getBallFuturePos_ForTackle(); 
			
			is_trying_to_charge_from_anticipation = false;
			// A charge from anticipation applies only to auto tackles, when neither this player
			// nor the rival team's controlled player is already charging.
			if(_tackle_state_r != StateHandler.ESTADO_TACKLE_R
				&& _tackle_state_r != StateHandler.ESTADO_SALIDA_GK_R //not the gk handling situation
				&& _tackle_state_r != StateHandler.ESTADO_SALIDA_GK_L    
				&& matchControl.getTeamWithoutBallControlledPlayer().state_handler.estado != StateHandler.ESTADO_PRE_QUITE_CARGA_R   //not if rival is charging         
				&& matchControl.getTeamWithoutBallControlledPlayer().state_handler.estado != StateHandler.ESTADO_PRE_QUITE_CARGA_L   
				&& player_control.state_handler.estado != StateHandler.ESTADO_PRE_QUITE_CARGA_R   //not if player is charging         
				&& player_control.state_handler.estado != StateHandler.ESTADO_PRE_QUITE_CARGA_L   
				&& needToChangeToChargeState())
			{
				is_trying_to_charge_from_anticipation = true;
			}
			
			// && binds before ||, so the start test is a collision, or no anticipation and squared
			// distance to ball_fall under the threshold, or anticipation with the holder closer
			// than 1.5 units (2.25 squared).
			if(_starting_on_collision || 
			   (!is_trying_to_charge_from_anticipation &&
			   	player_control.getDistToRefPosPow2_SimpleVector(ball_fall) < _tackle_start_dist_pow2 ||
				(is_trying_to_charge_from_anticipation && pwb_control.getDistToPlayerPow2_ByControl(player_control) < 2.25f)))
			{
				incoming_dir = GameUtils.temp_simple_vector;
				incoming_dir.setOrientationFromStartPosToEndPos(player_control.posX(), player_control.posY(), ball_fall.x, ball_fall.y);
				
				// This is the same scratch object as incoming_dir, so the transform overwrites it
				// in place.
				incoming_dir_rel = incoming_dir;
				//Comprovamos si cargando por la espalda
				incoming_dir_rel.transformOrientationAnglesToOrientationSpace(player_control.anglesXY.x, player_control.anglesXY.y); 
				
				// A negative y means ball_fall lies behind the player's facing; the delay is
				// raised to at least a tenth of the pre-tackle period.
				if(incoming_dir_rel.y < 0){	
					tackle_delay = Mathf.Max(tackle_delay, 0.1f*Charge_Skill.PRE_QUITE_PERIOD);
				}
				
				//Y si tenemos la orientacion correcta...
				if(incoming_dir_rel.y >= 0){
					// With different left and right states, x equal to -1 picks the left one and
					// any other x picks the right.
					if(_tackle_state_r == _tackle_state_l){
						tackle_state = _tackle_state_r;
					}
					else if(incoming_dir_rel.x == -1){
						tackle_state = _tackle_state_l;
					}else{
						tackle_state = _tackle_state_r;
					}
					if(player_control.state_handler.estado != StateHandler.ESTADO_PRE_QUITE){
						player_control.player_stats_control.clearDefenseSkillModifier();
					}
					if(is_trying_to_charge_from_anticipation){
						player_control.state_handler.changeToChargeState();
						matchControl.setControlledPlayer(player_control.team, player_control.index);
					}
					else{
						// A charging player gains CHARGING_DF_SKILL_BONUS if it blocks the shot or
						// pass path of a holder who is shooting or passing, and loses twice that
						// bonus if not.
						if(player_control.state_handler.inChargeState() && matchControl.player_with_ball != -1){
							if(matchControl.getPlayerWithBallControl().state_handler.estado == StateHandler.ESTADO_SHOOT_R){
								if(matchControl.getPlayerWithBallControl().shootPathIsBlockedByCharginRival(player_control)){
									player_control.player_stats_control.setDefenseSkillModifier(PlayerStatsControl.CHARGING_DF_SKILL_BONUS);
								}else{
									player_control.player_stats_control.setDefenseSkillModifier(-2 * PlayerStatsControl.CHARGING_DF_SKILL_BONUS);
								}	
							}else if(matchControl.getPlayerWithBallControl().state_handler.estado == StateHandler.ESTADO_SEND_QUICK_PASS_R){
								if(matchControl.getPlayerWithBallControl().passPathIsBlockedByCharginRival(player_control)){
									player_control.player_stats_control.setDefenseSkillModifier(PlayerStatsControl.CHARGING_DF_SKILL_BONUS);
								}else{
									player_control.player_stats_control.setDefenseSkillModifier(-2 * PlayerStatsControl.CHARGING_DF_SKILL_BONUS);
								}			
							}	
						}
						
						player_control.state_handler.setState(tackle_state);
						player_control.player_stats_control.decreaseHealth_SingleAction();
					}
				}
				else if(tackle_delay <= 0 && !player_control.state_handler.inChargeState()){
					// When x is 0 the side comes from where ball_fall lies relative to this
					// player, seen in the holder's orientation; pwb_to_rival is only read when x
					// is 0, after it has been set.
					if(incoming_dir_rel.x == 0){
						
						pwb_to_rival = GameUtils.temp_simple_vector2;
						pwb_to_rival.Set(ball_fall.x - player_control.posX(),
						                 ball_fall.y - player_control.posY());
						pwb_to_rival.transformSimpleVectorToOrientationSpace(pwb_control.anglesXY);
					}
					if(incoming_dir_rel.x > 0
					   || (incoming_dir_rel.x == 0 && pwb_to_rival.x > 0)){
						player_control.state_handler.setState(StateHandler.ESTADO_RUNNING_TURN_UP_R);
					}
					else{
						player_control.state_handler.setState(StateHandler.ESTADO_RUNNING_TURN_UP_L);
					}
					
					// The delay lasts as long as estado_time holds after entering the turn state.
					tackle_delay = player_control.state_handler.estado_time;

				}
			}
		}
	}
	
	/// <summary>
	/// Squared distance under 8 means within about 2.83 units of the ball.
	/// </summary>
	public virtual bool inRangeToTry(){
		float dist;
		dist = player_control.getSquareDistToBall();
		return dist < 8;
	}
	
	/// <summary>
	/// True in normal or turning states whenever a player holds the ball. With no holder, the ball
	/// must not be a quick-pass lob or deflected.
	/// </summary>
	public virtual bool aICanCallTackle(){
		return player_control.state_handler.inEstadoNormalOrTurning()
			&& (matchControl.getTeamWithBallControlledPlayer().index == matchControl.player_with_ball
				|| (matchControl.player_with_ball != -1
			|| (matchControl.player_with_ball == -1 && !matchControl.ball_control.is_quick_pass_globito && !matchControl.ball_control.deflected && !matchControl.ball_control.shoot_deflected)));
	}
	
	public virtual void setTackleDelay(float _d){
		tackle_delay = _d;
	}
	
	public virtual bool needToChangeToChargeState(){
		if(matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL
		   && !matchControl.tutorial_flag_charge_allowed){
			return false;
		}
		
		return needToChangeToChargeState_ignoreTutorialConditions();
		
	}
	
	/// <summary>
	/// Needs no charger already on the rival team, a moving holder, and no tackle input from the
	/// user.
	/// </summary>
	public virtual bool needToChangeToChargeState_ignoreTutorialConditions(){
		PlayerControl pwb;
		SimpleVector incoming_dir_rel;
		
		
		if(matchControl.twxbHasChargingPlayer()){
			return false;
		}
		
		if(matchControl.player_with_ball == -1 ){
			return false;
		}
		
		pwb = matchControl.getPlayerWithBallControl();
		
		if(!pwb.motion_handler.isMoving()){
			return false;
		}
		
		if(player_control.getUserInterface().is_trying_to_tackle){
			return false;
		}
		
	
		// Distances are squared: this player within 2 units of the fall position when
		// anticipating, and the holder within 3 units (9).
		if(((player_control.state_handler.isInAnticipationState() && player_control.getDistToRefPosPow2_SimpleVector(matchControl.ball_control.trayectory_data.fall_pos) < 4)
		   || 
		   (!player_control.state_handler.isInAnticipationState() && 
			((player_control.getUserInterface().is_trying_to_tackle && player_control.state_handler.estado == StateHandler.ESTADO_PRE_QUITE)
			  || (player_control.player_stats_control.isAtMaxMoral() && player_control.player_stats_control.special_tackles.Length > 0))))
		   && pwb.getDistToRefPosPow2_SimpleVector(matchControl.ball_control.trayectory_data.fall_pos) < 9)
		{	
			incoming_dir_rel = GameUtils.temp_simple_vector;
			incoming_dir_rel.Set(player_control.anglesXY);
			incoming_dir_rel.transformOrientationAnglesToOrientationSpace(pwb.anglesXY.x, pwb.anglesXY.y);
			
			// The player's facing is put into the holder's orientation space; any y except -1
			// allows a charge, unless the player is in pre-tackle and within 1 unit of the holder.
			if(incoming_dir_rel.y != -1){
				if(player_control.state_handler.estado != StateHandler.ESTADO_PRE_QUITE ||
					pwb.getDistToPlayerPow2_ByControl(player_control) >= 1){
					return true;
				}
				else{
					return false;
				}
				
			}
			else 
			{
				return false;
			}
		}
		
		return false;	
	}

	

	/// <summary>
	/// A first report is always stored. After that, a rival whose first marked player is this
	/// player replaces it. A slower rival replaces it only if the stored one has no assigned marks
	/// but still lists this player first.
	/// </summary>
	public virtual void notifyRivalIsTryingToChargeFromAnticipation(PlayerControl _rival_player){
		float rps;
		if(!has_rival_trying_to_charge_from_anticipation){
			assignRivalTryingToChargeFromAnticipation(_rival_player, _rival_player.motion_handler.getSpeedXYMagnitudePow2());
		}else{
			if(_rival_player.marking_data.num_assigned_marks > 0 
			   && _rival_player.marking_data.marked_rivals[0].index == player_control.index){
				assignRivalTryingToChargeFromAnticipation(_rival_player, _rival_player.motion_handler.getSpeedXYMagnitudePow2());
			}else if(rival_trying_to_charge_from_anticipation.marking_data.num_assigned_marks <= 0
			   && rival_trying_to_charge_from_anticipation.marking_data.marked_rivals[0].index == player_control.index){
				rps = _rival_player.motion_handler.getSpeedXYMagnitudePow2();
				if(rps < rival_speed_pow2){
					assignRivalTryingToChargeFromAnticipation(_rival_player, rps);
				}
			}
		}
	}
	
	public virtual void assignRivalTryingToChargeFromAnticipation(PlayerControl _rival_player, float _rival_speed){
		Debug.Log("ASIGNANDO ANTICIPADOR CARGA: " + _rival_player.index);
		rival_trying_to_charge_from_anticipation = _rival_player;
		rival_speed_pow2 = _rival_speed;
		has_rival_trying_to_charge_from_anticipation = true;
	}
	
	/// <summary>
	/// The report is acted on only once a player holds the ball: if it is this player, the rival
	/// enters its charge state and becomes its team's controlled player. The flag is cleared either
	/// way.
	/// </summary>
	public virtual void processRivalTryingToCharge(){
		if(has_rival_trying_to_charge_from_anticipation && matchControl.player_with_ball != -1){
			if(matchControl.player_with_ball == player_control.index){
				rival_trying_to_charge_from_anticipation.state_handler.changeToChargeState();
				matchControl.setControlledPlayer(MatchControl.hlp_team_inverse(player_control.team), rival_trying_to_charge_from_anticipation.index);
			}
			has_rival_trying_to_charge_from_anticipation = false;
		}
	}
	
	/// <summary>
	/// Compares by index, so any PlayerControl with the same index matches.
	/// </summary>
	public virtual bool isTryingToChargeFromAnticipation(PlayerControl _rival){
		if(has_rival_trying_to_charge_from_anticipation){
			return rival_trying_to_charge_from_anticipation.index == _rival.index;
		}else{
			return false;
		}
	}
				
}

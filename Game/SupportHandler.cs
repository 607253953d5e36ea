/*
 * Keeps one player's off-ball positioning target: the integer mode picks how support_pos is worked
 * out each tick, and each mode's exit rule drops it back to MODE_NO. action() is the per-tick
 * entry. In tutorial games it first forces the tutorial modes, then runs checkSupportTermination
 * before calcSupportPosition, so a mode that ends this tick leaves support_pos where it was.
 * setSupportMode runs a mode's one-time config only when the mode really changes. That config
 * stores start values in time, param1, param2 or helper_support_translation, which the calc and
 * termination methods read later.
 */
using UnityEngine;

[System.Serializable]
public class SupportHandler{

	
	//MODES
	public int mode;
	/// <summary>
	/// MODE_NO has no branch in any dispatcher, so while it is active support_pos keeps its last
	/// value.
	/// </summary>
	public static int MODE_NO      = 0;
	

	
	/// <summary>
	/// Modes without a branch in calcSupportPosition leave support_pos as last set; of the block
	/// below, MODE_TWB_WAIT_FOR_CLEARING_PASS, MODE_TWB_STAND_NEAR_PWB and MODE_TWB_LATERAL_GO_FW
	/// have none here.
	/// </summary>
	public static int MODE_TWxB_BLOCK_PWB_MAIN       = 1;
	public static int MODE_TWxB_BLOCK_PWB_HELPER     = 2;
	
	public static int MODE_TWB_WAIT_FOR_CLEARING_PASS = 100;
	public static int MODE_TWB_STAND_NEAR_PWB         = 101;
	public static int MODE_TWB_LATERAL_GO_FW          = 102;
	
	public static int MODE_TWB_MIMIC_PWB_MOTION      = 200;
	public static int MODE_TWB_HELP_PWB_PENETRATION  = 201;

	
	public static int MODE_TWB_FOLLOW_PASS_TARGET    = 210;
	public static int MODE_TWB_AI_FOLLOW_FUTURE_PASS_TARGET        = 220;
	
	public static int MODE_TUTORIAL_TWB_STAND_NEAR_PWB              = 250;       
	public static int MODE_TUTORIAL_WAIT_FOR_GK_PASS                = 260;
	
	public static int MODE_DEBUG = 500;

	
	
	//CONFIG DATA
	public float time;
	

	//DATA
	public SimpleVector support_pos;
	/// <summary>
	/// Meaning depends on mode: an x offset for the block modes, reset to 0 for pass following.
	/// </summary>
	public float param1;
	/// <summary>
	/// Only the pass-following mode uses it, as a once-only latch: 0 until findMarker has run for
	/// this mode entry, then 1.
	/// </summary>
	public int param2;
	/// <summary>
	/// Offset from the controlled teammate to this player, taken once when mimic mode starts.
	/// </summary>
	public SimpleVector helper_support_translation;
	
	
	//REFERENCES
	PlayerControl player_control;
	MatchControl matchControl;

	
	
	/// <summary>
	/// support_pos is created here once and then only overwritten in place through setSupportPos,
	/// so readers may hold on to the same object.
	/// </summary>
	public SupportHandler(PlayerControl _player_control){
		player_control = _player_control;
		matchControl = player_control.matchControl;
		
		support_pos = new SimpleVector();
	}
	
	
	
	/// <summary>
	/// In tutorial games a player without the ball is pushed into a tutorial mode every tick unless
	/// it is following a pass target; setSupportMode ignores the mode when it is already set, but
	/// still resets support_pos to (0,0), which calcSupportPosition then overwrites in the same
	/// tick.
	/// </summary>
	public virtual void action(){	
		if(matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL
		   && player_control.index != matchControl.player_with_ball){
			
			// The choice turns only on whether player_with_ball equals 11.
			if(matchControl.player_with_ball != 11 && mode != MODE_TWB_FOLLOW_PASS_TARGET){	
				setSupportMode(MODE_TUTORIAL_TWB_STAND_NEAR_PWB, 0, 0);
			}
			else if(matchControl.player_with_ball == 11 && mode != MODE_TWB_FOLLOW_PASS_TARGET){
				setSupportMode(MODE_TUTORIAL_WAIT_FOR_GK_PASS, 0, 0);
			}
		}
		
		
		// Termination runs first so that a mode that ends now is not recomputed afterwards.
		checkSupportTermination();
		
		calcSupportPosition();
	}
	




	/// <summary>
	/// The position is written after the mode switch, so it replaces whatever the mode's config or
	/// calc step set.
	/// </summary>
	public virtual void setSupportMode(int _mode, float _support_pos_x, float _support_pos_y){
		setSupportMode(_mode);
		setSupportPos(_support_pos_x, _support_pos_y);
	}
	
	public virtual void setSupportMode(int _mode, SimpleVector _support_pos){
		setSupportMode(_mode);
		setSupportPos(_support_pos);
	}
	
	/// <summary>
	/// Entering the same mode again does nothing, so timers and latches set by config are not reset
	/// by repeated calls.
	/// </summary>
	public virtual void setSupportMode(int _mode){
		if(mode != _mode){
			mode = _mode;
			
			// The block modes also compute a position at once, so support_pos is valid before the
			// next action() tick.
			if(mode == MODE_TWxB_BLOCK_PWB_MAIN){
				configMode_BlockPWB_Main();
				calcSupportPosition_BlockPWB_Main();
			}
			else if(mode == MODE_TWxB_BLOCK_PWB_HELPER){
				configMode_BlockPWB_Helper();
				calcSupportPosition_BlockPWB_Helper();
			}
			else if(mode == MODE_TWB_MIMIC_PWB_MOTION){
				configMode_TWB_MimicPWBMotion();
			}
			else if(mode == MODE_TWB_FOLLOW_PASS_TARGET){
				configMode_TWB_FollowPassTarget();
			}
			else if(mode == MODE_TWB_AI_FOLLOW_FUTURE_PASS_TARGET){
				configMode_TWB_AiFollowFuturePassTarget();
			}
		}
	}
	
	
	

	
	public virtual void configMode_BlockPWB_Main(){
		param1 = 0; //displacement in x
	}
	
	/// <summary>
	/// The helper stands 5 units to one side of the blocking spot: for example, ball x 3 with base
	/// x 10 gives param1 = 5, to the right.
	/// </summary>
	public virtual void configMode_BlockPWB_Helper(){
		SimpleVector ball_pos = null;
		ball_pos = matchControl.getBallRefPos();
		
		
		if(ball_pos.x <= player_control.field_location_handler.base_field_pos_x){
			param1 = 5; //displacement in x
		}
		else{
			param1 = -5; //displacement in x
		}
	}
	
	/// <summary>
	/// Saves the current offset from the controlled teammate and a 2.5 second life that
	/// checkSupportTermination_TWB_MimicPWBMotion counts down.
	/// </summary>
	public virtual void configMode_TWB_MimicPWBMotion(){
		PlayerControl pwb_control = null;
		pwb_control = matchControl.getTeamControlledPlayer(player_control.team);
		helper_support_translation = new SimpleVector(player_control.posX() - pwb_control.posX(),
		                                              player_control.posY() - pwb_control.posY());
		
		time = 2.5f;
	}
	
	/// <summary>
	/// Resets the elapsed-time counter and the findMarker latch that
	/// calcSupportPosition_TWB_FollowPassTarget uses.
	/// </summary>
	public virtual void configMode_TWB_FollowPassTarget(){
		this.time = 0;
		this.param1 = 0;
		this.param2 = 0; //marker not already searched
	}
	
	/// <summary>
	/// Fixes the target at the player's current spot; this mode has no calc branch, so the target
	/// stays there until the mode ends.
	/// </summary>
	public virtual void configMode_TWB_AiFollowFuturePassTarget(){
		setSupportPos(player_control.posX(), player_control.posY());
	}
	
	public virtual void configMode_TWB_TutorialStandNearPWB(){
		calcSupportPosition_TWB_TutorialStandNearPWB();
	}
	
	
	/// <summary>
	/// Dispatches on mode and is called every tick from action(); unlisted modes leave support_pos
	/// as is.
	/// </summary>
	public virtual void calcSupportPosition(){	
		if(mode == MODE_TWxB_BLOCK_PWB_MAIN){
			calcSupportPosition_BlockPWB_Main();
		}
		else if(mode == MODE_TWxB_BLOCK_PWB_HELPER){
			calcSupportPosition_BlockPWB_Helper();
		}
		else if(mode == MODE_TWB_MIMIC_PWB_MOTION){
			calcSupportPosition_TWB_MimicPWBMotion();
		}
		else if(mode == MODE_TWB_HELP_PWB_PENETRATION){
			calcSupportPosition_TWB_HelpPWBPenetration();
		}
		else if(mode == MODE_TWB_FOLLOW_PASS_TARGET){
			calcSupportPosition_TWB_FollowPassTarget();
		}
		else if(mode == MODE_TUTORIAL_TWB_STAND_NEAR_PWB){
			calcSupportPosition_TWB_TutorialStandNearPWB();
		}
		else if(mode == MODE_TUTORIAL_WAIT_FOR_GK_PASS){
			calcSupportPosition_TutorialWaitForGKPass();
		}
	}
	/// <summary>
	/// Target x is ball x plus the default ball-to-goal vector's x plus param1, and target y is the
	/// player's base field y. Ball (2,10) with vector (3,-4) gives x = 5.
	/// </summary>
	public virtual void calcSupportPosition_BlockPWB_Main(){
		SimpleVector ball_pos = null;
		SimpleVector ball_to_goal_dir = null;
		
		// Both scratch vectors are shared GameUtils buffers, so their values are only valid until
		// other code reuses them.
		ball_pos = GameUtils.temp_simple_vector;
		matchControl.assignBallRefPos(ball_pos);
		ball_to_goal_dir = GameUtils.temp_simple_vector2;
		player_control.field_location_handler.calcDefaultBallToGoalVector(ball_to_goal_dir, ball_pos);
		
		setSupportPos(ball_pos.x + ball_to_goal_dir.x + param1,
		              player_control.field_location_handler.base_field_pos_y);
	}
	
	/// <summary>
	/// Takes this player's PWB block position and shifts it by param1 in x, the ±5 chosen when the
	/// mode was entered.
	/// </summary>
	public virtual void calcSupportPosition_BlockPWB_Helper(){
		SimpleVector pwb_block_pos = null;
		pwb_block_pos = GameUtils.temp_simple_vector;
		player_control.assignPWBBlockPos(pwb_block_pos);
		pwb_block_pos.x = pwb_block_pos.x + param1;
		
		setSupportPos(pwb_block_pos.x, pwb_block_pos.y);
	}
	
	
	/// <summary>
	/// Target is the teammate's position plus the stored offset: teammate at (0,10) with offset
	/// (3,-2) gives (3,8).
	/// </summary>
	public virtual void calcSupportPosition_TWB_MimicPWBMotion(){
		PlayerControl pwb_control = null;
		pwb_control = matchControl.getTeamControlledPlayer(player_control.team);
		
		setSupportPos(pwb_control.posX(), pwb_control.posY());
		this.support_pos.add(helper_support_translation);
		// Multiplying by teamSign compares along the team's own direction, so unless the teammate
		// is a central defender the target never falls behind the player's current y.
		if(!pwb_control.isCentralDefender() && this.support_pos.y * player_control.teamSign() < player_control.posY() * player_control.teamSign() ){
			this.support_pos.y = player_control.posY();
		}
		
	}
	
	/// <summary>
	/// Keeps the current x and sets y 2 units ahead of the controlled teammate in the team's
	/// direction.
	/// </summary>
	public virtual void calcSupportPosition_TWB_HelpPWBPenetration(){
		PlayerControl pwb_control = null;
		pwb_control = matchControl.getTeamControlledPlayer(player_control.team);
		setSupportPos(support_pos.x, pwb_control.posY() + 2 * player_control.teamSign());
	}
	
	/// <summary>
	/// time grows each tick. The target is the first queued quick pass's target when this player
	/// receives it, otherwise the run arrow's position.
	/// </summary>
	public virtual void calcSupportPosition_TWB_FollowPassTarget(){
		int quick_pass_index;
		quick_pass_index = matchControl.getQuickPassIndex(player_control.team, 0);
		
		time += matchControl.getDeltaTime();
		
		// The count check runs first, so the queue is only indexed when it holds a pass.
		if(matchControl.quick_pass_count[player_control.team] > 0 && matchControl.quick_pass_queue[quick_pass_index].receptor_control.index == player_control.index){
			setSupportPos(matchControl.quick_pass_queue[quick_pass_index].target_pos.x, matchControl.quick_pass_queue[quick_pass_index].target_pos.y);
		}
		else{
			setSupportPos(matchControl.player_run_arrow_control.posX(),
			              matchControl.player_run_arrow_control.posY());
		}
		
		// Once 2.5 seconds have passed, findMarker runs a single time per mode entry, because
		// param2 latches to 1.
		if(param2 == 0 && time > 2.5f){
			
			player_control.marking_data.findMarker(false);
			param2 = 1;
		}
			
	}
	
	/// <summary>
	/// Does nothing while no player holds the ball. Otherwise the target depends on the tutorial
	/// phase, and Unity's Mathf.Sign returns 1 for 0, so x = 0 counts as the positive side.
	/// </summary>
	public virtual void calcSupportPosition_TWB_TutorialStandNearPWB(){
		PlayerControl pwb_control = null;
		
		if(matchControl.player_with_ball == -1){
			return;
		}
		
		pwb_control = matchControl.getTeamControlledPlayer(player_control.team);
		
		// The target sits on the opposite side in x from the teammate, at a fixed y measured from
		// the field half height and goal area size.
		if(matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_AIR_PASS_TWB ||
		   matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_HEADUP_TWB){
			setSupportPos(-10 * Mathf.Sign(pwb_control.posX()),
			              MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y + 4);
		}
		else if(matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_HEADUP_TWXB){
			pwb_control = matchControl.getTeamWithBallControlledPlayer();
			if(player_control.team == matchControl.team_with_ball){
				setSupportPos(-0.5f * MatchControl.getFIELD_HALF_HEIGHT() * Mathf.Sign(pwb_control.posX()),
				              12);
			}else{
				setSupportPos(-0.5f * MatchControl.getFIELD_HALF_HEIGHT() * Mathf.Sign(pwb_control.posX()),
				              14);
			}
		}else{
			// Three bands of teammate y, with H the field half height. If H were 40 and the
			// teammate at (8,25): 25 is not below 20 but is below 30, so the target is (3,
			// max(25,25)) = (3,25).
			if(pwb_control.posY() < 0.5f * MatchControl.getFIELD_HALF_HEIGHT()){
				setSupportPos(pwb_control.posX() - 5 * Mathf.Sign(pwb_control.posX()),
				              pwb_control.posY() + 5);
			}else if(pwb_control.posY() < 0.75f * MatchControl.getFIELD_HALF_HEIGHT()){
				setSupportPos(pwb_control.posX() - 5 * Mathf.Sign(pwb_control.posX()),
				              Mathf.Max(pwb_control.posY(), 0.5f * MatchControl.getFIELD_HALF_HEIGHT() + 5));
				              
			}
			else{
				setSupportPos(pwb_control.posX() - 5 * Mathf.Sign(pwb_control.posX()),
				              Mathf.Max(pwb_control.posY() - 5, 0.75f * MatchControl.getFIELD_HALF_HEIGHT()));
			}
		}
	}
	
	/// <summary>
	/// A fixed spot on the player's own x side, 3 units short of the goal area line; this mode
	/// never ends through checkSupportTermination.
	/// </summary>
	public virtual void calcSupportPosition_TutorialWaitForGKPass(){
		setSupportPos(10 * Mathf.Sign(player_control.posX()),
		              MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - 3);
	}

	
	
	
	/// <summary>
	/// Each branch may set MODE_NO, which calcSupportPosition then skips.
	/// </summary>
	public virtual void checkSupportTermination(){
		if(mode == MODE_TWxB_BLOCK_PWB_MAIN || mode == MODE_TWxB_BLOCK_PWB_HELPER){
			checkSupportTermination_BlockPWB_X();
		}
		else if(mode == MODE_TWB_MIMIC_PWB_MOTION){
			checkSupportTermination_TWB_MimicPWBMotion();
		}
		else if(mode == MODE_TWB_HELP_PWB_PENETRATION){
			checkSupportTermination_TWB_HelpPWBPenetration();
		}
		else if(mode == MODE_TWB_FOLLOW_PASS_TARGET){
			checkSupportTermination_TWB_FollowPassTarget();
		}
		else if(mode == MODE_TWB_AI_FOLLOW_FUTURE_PASS_TARGET){
			checkSupportTermination_TWB_AiFollowFuturePassTarget();
		}
		else if(mode == MODE_TUTORIAL_TWB_STAND_NEAR_PWB){
			checkSupportTermination_TWB_StandNearPWB();
		}
		else if(mode == MODE_TUTORIAL_WAIT_FOR_GK_PASS){
			calcSupportTerminatioin_TutorialWaitForGKPass();
		}
	}
	
	/// <summary>
	/// Blocking stops on any set piece, any assigned mark, when the own team gains the ball, or
	/// once the ball is past the last midfield line.
	/// </summary>
	public virtual void checkSupportTermination_BlockPWB_X(){
		if(matchControl.cobro != MatchControl.COBRO_NO 
		   || player_control.marking_data.num_assigned_marks > 0
		   || matchControl.team_with_ball == player_control.team
		   || pwbIsFurtherThanLastMidfieldLine()
		   )
		{
			setSupportMode(MODE_NO);
		}
	}
	
	/// <summary>
	/// Counts down the 2.5 seconds set in config; a set piece also ends it early.
	/// </summary>
	public virtual void checkSupportTermination_TWB_MimicPWBMotion(){
		time -= matchControl.getDeltaTime();
		if(time <= 0 || matchControl.cobro != MatchControl.COBRO_NO){
			setSupportMode(MODE_NO);
		}
	}
	
	public virtual void checkSupportTermination_TWB_HelpPWBPenetration(){
		if(matchControl.cobro != MatchControl.COBRO_NO
		   || matchControl.teamSupportAI[player_control.team].needToStopHelpPWBPenetration())
		{
			setSupportMode(MODE_NO);
		}
	}
	
	/// <summary>
	/// Multiplying both sides by teamSign mirrors the comparison, so "further" means further along
	/// this team's direction on either half.
	/// </summary>
	public virtual bool pwbIsFurtherThanLastMidfieldLine(){
		int last_midfield_line_index;
		SimpleVector ball_pos = null;
		ball_pos = matchControl.getBallRefPos();
		
		last_midfield_line_index = matchControl.next_linea[7 * player_control.team + 1];
		return ball_pos.y * player_control.teamSign() > matchControl.lineaY[last_midfield_line_index] * player_control.teamSign(); 
	}
	
	
	public virtual void setSupportPos(SimpleVector _support_pos){	
		support_pos.Set(_support_pos);
	}
	
	/// <summary>
	/// Copies into the existing support_pos rather than replacing it.
	/// </summary>
	public virtual void setSupportPos(float _pos_x, float _pos_y){	
		support_pos.Set(_pos_x, _pos_y);
	}
	
	/// <summary>
	/// Ends when the team loses the ball, this player receives it, the ball is deflected, a human's
	/// tap is not an active quick pass, or a set piece has been whistled.
	/// </summary>
	public virtual void checkSupportTermination_TWB_FollowPassTarget(){
		int quick_pass_index;
		quick_pass_index = matchControl.getQuickPassIndex(player_control.team, 0);
		if(matchControl.getTeamWithBall() != player_control.team
		   || matchControl.player_with_ball == player_control.index
		   || matchControl.ball_control.deflected
		   ||(player_control.getUserInterface().controlled_by == UserInterface.CONTROL_HUMAN
		      && (matchControl.tap_handler.tap_mode != TapHandler.TAP_MODE_QUICK_PASS
		          || matchControl.tap_handler.tap_state == TapHandler.TAP_STATE_FINISHED
		          || matchControl.tap_handler.tap_state == TapHandler.TAP_STATE_DISABLED)
		     )
		   || (matchControl.cobro != MatchControl.COBRO_NO && matchControl.estado_cobro == MatchControl.ESTADO_COBRO_PITADO))
		{
			setSupportMode(MODE_NO);
		}
	} 
	
	/// <summary>
	/// Ends when the team no longer has the ball or no player holds it.
	/// </summary>
	public virtual void checkSupportTermination_TWB_AiFollowFuturePassTarget(){
		if(matchControl.getTeamWithBall() != player_control.team
		   || matchControl.player_with_ball == -1){
			setSupportMode(MODE_NO);
		}
	}
	
	/// <summary>
	/// Always returns false; its effect is only the switch to MODE_NO once this player holds the
	/// ball.
	/// </summary>
	public virtual bool checkSupportTermination_TWB_StandNearPWB(){
		if(matchControl.player_with_ball == player_control.index){
			setSupportMode(MODE_NO);
		}
		
		return false;
	}
	
	public virtual bool calcSupportTerminatioin_TutorialWaitForGKPass(){
		return false;
	}
	
	/// <summary>
	/// True only when the team's queue holds a pass whose first entry's receptor is this player; an
	/// empty queue is never indexed.
	/// </summary>
	public virtual bool hlp_quickPassToThisPlayerInQueueExists(){
		bool result;
		
		result = matchControl.quick_pass_count[player_control.team] > 0;
		if(result){
			result = matchControl.quick_pass_queue[matchControl.getQuickPassIndex(player_control.team,0)].receptor_control.index == player_control.index;
		}
		
		return result;
	}
	
	
	
	
	
	/// <summary>
	/// Only the mode changes; support_pos keeps its last value.
	/// </summary>
	public virtual void clearSupport(){
		this.setSupportMode(SupportHandler.MODE_NO);
	}
	 

	
	
	
}

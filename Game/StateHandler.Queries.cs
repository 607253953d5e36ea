/*
 * Answers questions about a player's current animation state, and starts the ball flights or ball
 * pushes tied to some states, as part of the partial StateHandler class. Most queries compare the
 * shared estado field, and sometimes next_estado, with state constants. Some list the constants
 * one by one and others test inclusive numeric ranges, so the range checks depend on how those
 * constants are numbered. The ball helpers work out a direction and a speed from ball_control or
 * player_control positions. They pass these to parabolic_motion_control or ball_dribbling_handler,
 * which carry out the motion. Timing helpers read estado_time, estado_time_list and
 * estado_contact_time_list alongside estado.
 */
using UnityEngine; 

public partial class StateHandler {

	/// <summary>
	/// Forwards unchanged to do_shootBall_DoubleBounceQuickPass; _start_pos_h is passed on as the
	/// ball's start height.
	/// </summary>
	public void shootBall_DoubleBounceQuickPass ( float pwb_to_target_dist, Vector3 _pass_target_pos, float quick_pass_time, float _start_pos_h  ) {

		do_shootBall_DoubleBounceQuickPass ( pwb_to_target_dist, _pass_target_pos, quick_pass_time, _start_pos_h );

	} // end of send_to


	/// <summary>
	/// Starts a pass that flies, bounces and keeps going, so the ball covers pwb_to_target_dist in
	/// quick_pass_time seconds in total. The first flight lasts t. By the formula, the part after
	/// the bounce lasts bounce_speed_conservation_height times t, and during it the plane speed is
	/// scaled by bounce_speed_conservation_plane.
	/// </summary>
	public void do_shootBall_DoubleBounceQuickPass ( float pwb_to_target_dist, Vector3 _pass_target_pos, float quick_pass_time, float _ball_start_height ) {

		float ball_speed = 0.0f;

		SimpleVector vector = null;


		float  t=0;

		// t·(1 + h) = quick_pass_time, so quick_pass_time - t equals h·t. Example with assumed
		// values: quick_pass_time 1.5 and h 0.5 give t = 1.0, leaving 0.5 s after the bounce.
		t = quick_pass_time / ( 1 + ParabolicMotionControl.bounce_speed_conservation_height );

		// Solves distance = speed·t + speed·p·(quick_pass_time - t) for speed. Continuing the
		// example with p = 0.8 and a 14 m distance: 14 / (1.0 + 0.4) = 10.
		ball_speed = pwb_to_target_dist / ( t + ParabolicMotionControl.bounce_speed_conservation_plane * ( quick_pass_time - t ) );

		// The direction runs from the ball's position before the clamp below to the target, and is
		// scaled to ball_speed.
		vector = GameUtils.SimpleVectorFromAnglesMagnitude( _pass_target_pos.x - ball_control.posX(), _pass_target_pos.y - ball_control.posY(), ball_speed );

		// fix to avoid ball going outside field
		if ( ball_control.posX() + BallControl.BALL_RADIUS >  MatchControl.getFIELD_HALF_WIDTH() ) {
			// Only X is corrected, leaving the ball's edge 0.01 inside the half width; Y is kept
			// as it was.
			ball_control.setPosXY( MatchControl.getFIELD_HALF_WIDTH() - BallControl.BALL_RADIUS - 0.01f,  ball_control.posY() );
		} else if ( ball_control.posX() - BallControl.BALL_RADIUS < -MatchControl.getFIELD_HALF_WIDTH() ) {
			ball_control.setPosXY( -MatchControl.getFIELD_HALF_WIDTH() + BallControl.BALL_RADIUS + 0.01f,  ball_control.posY() );
		}
		
		// The arc is defined by the first flight's duration t, starting from whatever position
		// ball_control holds after the clamp.
		ball_control.parabolic_motion_control.startParabolicMotionFromMaxTime ( vector.x, vector.y, _ball_start_height, t );
	} // end of do_shoot_ball_double_bounce


	/// <summary>
	/// Starts a long pass toward pass_target_pos with a plane speed that is always
	/// QuickPassData.DEFAULT_SPEED. The arc is shaped by a maximum height of 1.8 rather than by a
	/// flight time.
	/// </summary>
	public void do_shootBall_LongQuickPass_MaxHeight ( float pwb_to_target_dist, Vector3 pass_target_pos, float quick_pass_time, float _ball_start_height ) {

		float ball_speed = 0.0f;

		SimpleVector vector = null;

		ball_speed = QuickPassData.DEFAULT_SPEED;

		vector = GameUtils.SimpleVectorFromAnglesMagnitude( pass_target_pos.x - ball_control.posX(), pass_target_pos.y - ball_control.posY(), ball_speed );

		// Plane speed and start position are set before startParabolicMotionMaxHeight, so the arc
		// begins at the ball's current spot; slow spin and a reset bounce count then prepare the
		// new flight.
		ball_control.parabolic_motion_control.setPlaneSpeed ( vector.x, vector.y );
		ball_control.parabolic_motion_control.setPlaneStartPos ( ball_control.posX(), ball_control.posY() );
		ball_control.parabolic_motion_control.startParabolicMotionMaxHeight ( 1.8f, _ball_start_height );
		ball_control.parabolic_motion_control.setRotSpeedSlow();
		ball_control.parabolic_motion_control.resetBounceCount();
	} 


	/// <summary>
	/// Pushes the ball into a low rolling pass. The start point is one unit ahead of the player
	/// along start_angle, and the push follows the player's current facing with magnitude 8.
	/// </summary>
	public void pushBall_LowPass_Rolling() {

		float speed      = 1.0f;		 
		float low_pass_mag = 8;

		SimpleVector	 low_push  = null;
		SimpleVector     low_push_start_pos = null;

		// Here speed 1 acts as a length: it scales the start_angle direction into a one-unit
		// offset. Both angles are truncated to int before use.
		low_push = GameUtils.SimpleVectorFromDirAnglesMagnitude( (int)player_control.state_handler.start_angle.x, (int)player_control.state_handler.start_angle.y, speed );
			
		low_push_start_pos  = new SimpleVector ( player_control.posX(), player_control.posY() );
		low_push_start_pos.x   +=  low_push.x;
		low_push_start_pos.y   +=  low_push.y;
			
			// The start point and the push direction come from different angles: start_angle
			// places the ball and anglesXY aims it.
			player_control.ball_dribbling_handler.playerPushByAngleSpeed_FromStartPos (  low_push_start_pos.x, 
			                                                                             low_push_start_pos.y,
			                                                                             player_control.anglesXY.x, 
			                                                                             player_control.anglesXY.y, 
			                                                                             low_pass_mag );
		

} // end of push_ball_low_pass_rolling



	/// <summary>
	/// Places the ball for kick-off. It rotates the negated estado_contact_pos from the player's
	/// local frame into world space by the player's facing, adds the player's position, and then
	/// pushes the ball with magnitude 2.
	/// </summary>
	public void pushBall_StartKickOff() {

		float low_pass_mag = 2;
	

		Vector3              low_push_rot;
		low_push_rot = new Vector3();
		low_push_rot = GameUtils.rotatePointFromDirAngles( estado_contact_pos * (-1) , (int) player_control.anglesXY.x, (int) player_control.anglesXY.y );  // a las cordenadas locales del player le aplico su rotación
		
			Vector2 low_push_start_pos;
		low_push_start_pos = new Vector2 ( low_push_rot.x + player_control.posX(), low_push_rot.y + player_control.posY() );
			
			// The push direction is (teamSign, 0) rather than the player's facing, so it depends
			// only on the team sign.
			player_control.ball_dribbling_handler.playerPushByAngleSpeed_FromStartPos (  low_push_start_pos.x, low_push_start_pos.y, (float) player_control.teamSign(), 0, low_pass_mag );

} // end of push_ball_low_pass


	/// <summary>
	/// Returns estado_time_list[estado] minus estado_time, counted in units of FRAME_TIME and not
	/// rounded. With assumed values of 0.5 and 0.2 and a FRAME_TIME of 0.02, it gives 15.
	/// </summary>
	public float getAnimFrameCount() {

		return ( estado_time_list[estado] - estado_time ) / FRAME_TIME  ;

	} // end of get_anim_frame_count



	/// <summary>
	/// True only for ESTADO_PRE_QUITE_CARGA_R or ESTADO_PRE_QUITE_CARGA_L.
	/// </summary>
	public bool  inChargeState() {
		return estado == ESTADO_PRE_QUITE_CARGA_R || estado == ESTADO_PRE_QUITE_CARGA_L;

	} // end of inChargeState

	/// <summary>
	/// Adds ESTADO_PRE_QUITE to the two states accepted by inChargeState.
	/// </summary>
	public bool  inPreQuiteOrChargState() {
		return estado == ESTADO_PRE_QUITE  ||  inChargeState();

	} // end of inPreQuiteOrChargState


	/// <summary>
	/// Covers the eight standing angled mini dribble states plus every skill dribble state. Unlike
	/// inMiniDribleState, it leaves out PUSH_FW and all running and start-run variants.
	/// </summary>
	public bool  inTrickRivalState() {

		return ( estado == ESTADO_MINI_DRIBLE_45_UP_L            ||
		          estado == ESTADO_MINI_DRIBLE_45_UP_R            ||
		          estado == ESTADO_MINI_DRIBLE_90_UP_R            ||
		          estado == ESTADO_MINI_DRIBLE_90_UP_L            ||
		          estado == ESTADO_MINI_DRIBLE_135_UP_R           ||
		          estado == ESTADO_MINI_DRIBLE_135_UP_L           ||
		          estado == ESTADO_MINI_DRIBLE_180_UP_R           ||
		          estado == ESTADO_MINI_DRIBLE_180_UP_L           ||
		         isSkillDribbling() );

	} // end of inTrickRivalState

	
	
	/// <summary>
	/// Lists each state explicitly, so it does not depend on constant numbering. It accepts the
	/// same states as inAngleDribleState plus ESTADO_MINI_DRIBLE_PUSH_FW.
	/// </summary>
	public bool  inMiniDribleState() {

		return ( estado == ESTADO_MINI_DRIBLE_PUSH_FW            ||
		          estado == ESTADO_MINI_DRIBLE_45_UP_R            ||
		          estado == ESTADO_MINI_DRIBLE_45_UP_L            ||
		          estado == ESTADO_MINI_DRIBLE_90_UP_R            ||
		          estado == ESTADO_MINI_DRIBLE_90_UP_L            ||
		          estado == ESTADO_MINI_DRIBLE_135_UP_R           ||
		          estado == ESTADO_MINI_DRIBLE_135_UP_L           ||
		          estado == ESTADO_MINI_DRIBLE_180_UP_R           ||
		          estado == ESTADO_MINI_DRIBLE_180_UP_L           ||
		          estado == ESTADO_MINI_DRIBLE_RUNNING_45_UP_R    ||
		          estado == ESTADO_MINI_DRIBLE_RUNNING_45_UP_L    ||
		          estado == ESTADO_MINI_DRIBLE_RUNNING_90_UP_R    ||
		          estado == ESTADO_MINI_DRIBLE_RUNNING_90_UP_L    ||
		          estado == ESTADO_MINI_DRIBLE_START_RUN          ||
		 		  estado == ESTADO_MINI_DRIBLE_START_RUN_45_UP_R  ||
		  		  estado == ESTADO_MINI_DRIBLE_START_RUN_45_UP_L  ||
		  		  estado == ESTADO_MINI_DRIBLE_START_RUN_90_UP_R  ||
		  		  estado == ESTADO_MINI_DRIBLE_START_RUN_90_UP_L  || 
		          estado == ESTADO_MINI_DRIBLE_START_RUN_135_UP_R ||
		  		  estado == ESTADO_MINI_DRIBLE_START_RUN_135_UP_L ||
		  		  estado == ESTADO_MINI_DRIBLE_START_RUN_180_UP_R ||
			  	  estado == ESTADO_MINI_DRIBLE_START_RUN_180_UP_L );

	} // end of in_mini_driblerunduino state


	/// <summary>
	/// Same list as inMiniDribleState without ESTADO_MINI_DRIBLE_PUSH_FW;
	/// ESTADO_MINI_DRIBLE_START_RUN is still included although it carries no angle in its name.
	/// </summary>
	public bool  inAngleDribleState() {

		return ( estado == ESTADO_MINI_DRIBLE_45_UP_R            ||
		          estado == ESTADO_MINI_DRIBLE_45_UP_L            ||
		          estado == ESTADO_MINI_DRIBLE_90_UP_R            ||
		          estado == ESTADO_MINI_DRIBLE_90_UP_L            ||
		          estado == ESTADO_MINI_DRIBLE_135_UP_R           ||
		          estado == ESTADO_MINI_DRIBLE_135_UP_L           ||
		          estado == ESTADO_MINI_DRIBLE_180_UP_R           ||
		          estado == ESTADO_MINI_DRIBLE_180_UP_L           ||
		          estado == ESTADO_MINI_DRIBLE_RUNNING_45_UP_R    ||
		          estado == ESTADO_MINI_DRIBLE_RUNNING_45_UP_L    ||
		          estado == ESTADO_MINI_DRIBLE_RUNNING_90_UP_R    ||
		          estado == ESTADO_MINI_DRIBLE_RUNNING_90_UP_L    ||
		          estado == ESTADO_MINI_DRIBLE_START_RUN          ||
		          estado == ESTADO_MINI_DRIBLE_START_RUN_45_UP_R  ||
		          estado == ESTADO_MINI_DRIBLE_START_RUN_45_UP_L  ||
		          estado == ESTADO_MINI_DRIBLE_START_RUN_90_UP_R  ||
		          estado == ESTADO_MINI_DRIBLE_START_RUN_90_UP_L  || 
		          estado == ESTADO_MINI_DRIBLE_START_RUN_135_UP_R ||
		          estado == ESTADO_MINI_DRIBLE_START_RUN_135_UP_L ||
		          estado == ESTADO_MINI_DRIBLE_START_RUN_180_UP_R ||
		          estado == ESTADO_MINI_DRIBLE_START_RUN_180_UP_L );
		
	} // end of in_mini_driblerunduino state

	
	/// <summary>
	/// Returns 0 when tactical_persistence is exactly 0, and the current estado_time otherwise.
	/// </summary>
	public float  getInterceptionWaitTime(){

		if ( tactical_persistence == 0  ) {

			return 0;
		} else {

			return estado_time;
		}
	} // end of get_interception_wait_time



	/// <summary>
	/// Starts a sideways blocking walk. (_x_dir, 0) is an intention in the player's own orientation
	/// space; it is turned into world space by anglesXY and passed on as raw angular motion. The
	/// sign of _x_dir picks the side, and 0 gives a zero intention.
	/// </summary>
	public void setBlockingWalkSpeed( int _x_dir ) {
		SimpleVector wtransformed_intention = null; 
		
		wtransformed_intention = GameUtils.transformOrientationAnglesFromOrientationSpaceToWorldSpace( new SimpleVector ( _x_dir, 0 )  , new SimpleVector ( player_control.anglesXY.x, player_control.anglesXY.y ) );
		
		player_control.motion_handler.startRawAngularMotion( wtransformed_intention.x, wtransformed_intention.y, -1 );


	} // end of set_blocking_walk_speed



	/// <summary>
	/// Sets the speed for the forward dribble push. The player covers the distance to where the
	/// ball will be at estado_contact_time, less the 0.55 gained on the state's first frame, within
	/// that time. estado_contact_time must be above zero for a finite result.
	/// </summary>
	private void calcDriblePushFwStartSpeed() {

		
		Vector3      future_ball_position;
		future_ball_position = new Vector3();
		Vector2      line;
		line = new Vector2 ();
		
		float translation_dist = 0.55f; // distancia que se avanza en el frame del inicio del estado, por eso es una un poco mayor que el x offset del idle state

		float speed; // calculada iterativamente para obtener una velocidad al llegar a la posicion del balon ( aun no esta ) de l mismo modulo que la velocidad de este
		speed = 0;

		future_ball_position = ball_control.trayectory_data.getBallFuturePos ( estado_contact_time );
		line =  new Vector2 ( future_ball_position.x - player_control.posX(), future_ball_position.y - player_control.posY() );

		// Example: if the ball will be 2.55 away at contact and the contact time is 0.5, the speed
		// is (2.55 - 0.55) / 0.5 = 4.
		speed = (line.magnitude - translation_dist) / estado_contact_time;

		// When the ball will already be within 0.55, the result would be negative, so it is held
		// at 0 instead.
		if ( speed < 0  ) speed = 0;

		player_control.motion_handler.setSpeedMagnitude ( speed );


	} // end of calc_drible_fw_start_walk_speed



	/// <summary>
	/// Builds the default aim for a mini dribble state as an offset rotated by start_angle. It uses
	/// (1,1) for the 45 right states, (1,0) for 90 right, (1,-1) for 135 right, mirrored X for the
	/// left states, and (0,-1) for the rest.
	/// </summary>
	private SimpleVector getDefaultMiniDribleIntention() {

		SimpleVector _intention = null;

		// de momento son variaciones de la intentionion default por fuera de estado
		if (  estado == ESTADO_MINI_DRIBLE_START_RUN || estado == ESTADO_MINI_DRIBLE_PUSH_FW ) {

			// PUSH_FW and START_RUN keep the player's current facing instead of rotating from
			// start_angle.
			_intention = new SimpleVector ( player_control.anglesXY.x , player_control.anglesXY.y  ); // intention to continue normal
		} else if ( estado ==  ESTADO_MINI_DRIBLE_45_UP_R  ||  estado == ESTADO_MINI_DRIBLE_RUNNING_45_UP_R  ||  estado == ESTADO_MINI_DRIBLE_START_RUN_45_UP_R  ) {

			_intention = GameUtils.rotateOrientationVectorFromDirAngles( new SimpleVector ( 1, 1 ), (int) start_angle.x, (int) start_angle.y );
		} else if ( estado ==  ESTADO_MINI_DRIBLE_45_UP_L  ||  estado == ESTADO_MINI_DRIBLE_RUNNING_45_UP_L  ||  estado == ESTADO_MINI_DRIBLE_START_RUN_45_UP_L  ) {

			_intention = GameUtils.rotateOrientationVectorFromDirAngles( new SimpleVector ( -1, 1 ), (int) start_angle.x, (int) start_angle.y );
		} else if ( estado ==  ESTADO_MINI_DRIBLE_90_UP_R   ||  estado == ESTADO_MINI_DRIBLE_RUNNING_90_UP_R   ||  estado == ESTADO_MINI_DRIBLE_START_RUN_90_UP_R ||
		            estado ==  MINI_DRIBLE_180_QUICK_R      ||  estado == ESTADO_MINI_DRIBLE_PRE_PASS_R || estado == ESTADO_RUNNING_TURN_UP_R ) {

			// Besides the 90 states, the quick 180, pre-pass and running-turn states on the right
			// also aim along (1, 0); the next branch mirrors this with (-1, 0) for the left.
			_intention = GameUtils.rotateOrientationVectorFromDirAngles( new SimpleVector ( 1, 0 ), (int) start_angle.x, (int) start_angle.y );
		} else if ( estado ==  ESTADO_MINI_DRIBLE_90_UP_L   ||  estado == ESTADO_MINI_DRIBLE_RUNNING_90_UP_L   ||  estado == ESTADO_MINI_DRIBLE_START_RUN_90_UP_L ||
		            estado ==  MINI_DRIBLE_180_QUICK_L      ||  estado == ESTADO_MINI_DRIBLE_PRE_PASS_L  || estado == ESTADO_RUNNING_TURN_UP_L ) {

			_intention = GameUtils.rotateOrientationVectorFromDirAngles( new SimpleVector ( -1, 0 ), (int) start_angle.x, (int) start_angle.y );
		} else if ( estado ==  ESTADO_MINI_DRIBLE_135_UP_R  ||  estado == ESTADO_MINI_DRIBLE_START_RUN_135_UP_R  ) {

			_intention = GameUtils.rotateOrientationVectorFromDirAngles( new SimpleVector (  1, -1 ), (int) start_angle.x, (int) start_angle.y );
		} else if ( estado ==  ESTADO_MINI_DRIBLE_135_UP_L  ||  estado == ESTADO_MINI_DRIBLE_START_RUN_135_UP_L  ) {

			_intention = GameUtils.rotateOrientationVectorFromDirAngles( new SimpleVector ( -1, -1 ), (int) start_angle.x, (int) start_angle.y );
		} else {

			// Fallback for the 180 states and for any state not matched above, including states
			// that are not mini dribbles at all.
			_intention = GameUtils.rotateOrientationVectorFromDirAngles ( new SimpleVector ( 0, -1 ), (int) start_angle.x, (int) start_angle.y );
		}
		
		return _intention;

	} // end of get default_mini_drible_intention


	// ##################################################  STATES END  ########################################################################
    public bool  isInEndGameState() {

		// Inclusive range check: any state constant numbered between these two bounds counts as
		// end game.
		return estado >= ESTADO_ENDGAME_CELEBRA && estado <= ESTADO_ENDGAME_CAMPEON_FREE;

	} // end of is_in_celebration



	/// <summary>
	/// True only while in an air interception state, when the stats allow winning the duel or
	/// cutting the ball, and when reception range_mode is neither of the two out-of-range values.
	/// </summary>
	public bool  isInSuccessfullAirInterception() {

		return  isInAirInterceptionState()         &&
				( player_control.player_stats_control.win_next_take_ball_duel || player_control.player_stats_control.canCutBall() ) &&
				player_control.reception_data.range_mode != ReceptionData.OUT_OF_RANGE &&
				player_control.reception_data.range_mode != ReceptionData.OUT_OF_RANGE_TEST_MODE_TOO_FAR;

	} // end of is_in_successfull_air_interception



	public bool  isInTackleOrPreTackleState() {
		return isInPreTackleState()  ||  isInTackleState();

	} // end of in_tackle_state

	/// <summary>
	/// Combines isInPlayerTackleState and isInGKTackleState; isInTackleOrPreTackleState widens this
	/// with the pre-tackle states.
	/// </summary>
	public bool  isInTackleState() {
		return isInPlayerTackleState()  ||  isInGKTackleState();

	} // end of in_tackle_state

	public bool  isInPlayerTackleState() {
		
		return  estado == ESTADO_AUTO_QUITE_R  || 
				estado == ESTADO_TACKLE_R;
		
	} // end of is_in_player-tackle_state

	
	public bool  isInGKTackleState() {
		
		return  estado == ESTADO_SALIDA_GK_R ||
				estado == ESTADO_SALIDA_GK_L;
	

	} // end of is_in_tackle_state


	public bool  isInPreTackleState() {
		
		return  estado == ESTADO_PRE_QUITE ||
				estado == ESTADO_PRE_TACKLE ;
		
	} // end of is_in_preTackle_state



	/// <summary>
	/// Judges failure by stats: it requires a tackle state, state_post_contacted set, and
	/// canTakeBallFromRival returning false. inTackleFailedState checks who holds the ball instead.
	/// </summary>
	public bool  isInFailedTackleState() {

		return  isInTackleState() && 
				state_post_contacted  && 
				!player_control.player_stats_control.canTakeBallFromRival();

	} // end of is_in_failed_tackle_state

	
	/// <summary>
	/// An explicit list of nine states; inBadState_LongTime builds on it.
	/// </summary>
	public bool  isInBadState() {
		return ( estado == ESTADO_DESEQUILIBRADO_QUITE  ||
		         estado == ESTADO_WAIT_A_SEC             ||  
		         estado == ESTADO_WAIT_A_SEC_SHORT       ||  
		         estado == ESTADO_DESEQUILIBRADO_QUITE_FAILED  || 
		         estado == ESTADO_ATAJADA_GETUP_DEFLECTED      ||
		         estado == ESTADO_AUTO_QUITE_FAILED            ||
		         estado == ESTADO_DESEQUILIBRADO_POST_CARGA_R  ||
		         estado == ESTADO_DESEQUILIBRADO_POST_CARGA_L  ||   
		         estado == ESTADO_TACKLED ) ;

	} // end of in_bad_state


	
	/// <summary>
	/// True when the player is in a bad state whose elapsed time, or that time plus the queued
	/// next_estado's duration, exceeds long_time.
	/// </summary>
	public bool  inBadState_LongTime() {

		float long_time;
		long_time = 0;
	
		//long time aprox para hacer un pase y que el sea el pasador
		long_time = 1.5f*(estado_contact_time_list[ESTADO_SEND_QUICK_PASS_R] + estado_contact_time_list[ESTADO_CATCH_QUICK_PASS_R] ) + 0.75f*player_control.getSquareDistToBall() / PassData.GROUND_PASS_MAX_SPEED;
		// long_time is 1.5 times the sum of the send and catch quick-pass contact times, plus 0.75
		// times the squared distance to the ball divided by GROUND_PASS_MAX_SPEED. With assumed
		// values 0.2 and 0.3, a squared distance of 16 and a max speed of 20, it is 0.75 + 0.6 =
		// 1.35. The next state only counts when it is not ESTADO_NORMAL.
		if ( isInBadState() && 
			 (estado_time > long_time || (next_estado != ESTADO_NORMAL &&  (estado_time + getTimeForState( next_estado ) > long_time )) ) ) {

			return true;
		} else {
			
			return false;
		}
	} // end of in_bad_state

	
	/// <summary>
	/// True in any tackle state with state_post_contacted set, if the ball now belongs to another
	/// player, whatever the stats say.
	/// </summary>
	public bool inTackleFailedState() {
		
		return ( 
				isInTackleState()                 &&
				state_post_contacted              &&
				matchControl.player_with_ball != player_control.index
		);
	} // end of in_tackle_failed_state


	
	/// <summary>
	/// Same check for the atajada and pre-atajada range: state_post_contacted is set and another
	/// player has the ball.
	/// </summary>
	public bool inAtajadaFailedState() {
		return ( isInAtajadaOrPreAtajadaState() && state_post_contacted==true && matchControl.player_with_ball != player_control.index );

	} // end of in_atajada_failed_state



	/// <summary>
	/// Inclusive range from ESTADO_MINI_DRIBLE_PUSH_FW to ESTADO_MINI_DRIBLE_180_UP_L, so it
	/// accepts whatever constants are numbered in between.
	/// </summary>
	public bool isInTurningMiniDribblingState() { // los estado_mini_drible_turn

		return estado >= ESTADO_MINI_DRIBLE_PUSH_FW && estado <= ESTADO_MINI_DRIBLE_180_UP_L;

	} // end of is_in_turning_mini_drible_state



	/// <summary>
	/// Inclusive range over the start-run constants, from ESTADO_MINI_DRIBLE_START_RUN to its 180
	/// left variant.
	/// </summary>
	public bool isInStartingMiniDribblingState() { // los estado_mini_drible_start

		return estado >= ESTADO_MINI_DRIBLE_START_RUN && estado <= ESTADO_MINI_DRIBLE_START_RUN_180_UP_L;
		
	} // end of is_in_starting_mini_drible_state



	public bool isInTurningOrStartingMiniDribblingState() { // los estado_mini_drible

		return ( isInTurningMiniDribblingState() || isInStartingMiniDribblingState() );

	} // end of is_in_mini_driblerunduino_state



	public bool isInAutoRollDribblingState() { // los estado_mini_drible

		return (estado == ESTADO_DRIBLE_AUTO_ROLL_R || estado == ESTADO_DRIBLE_AUTO_ROLL_L);

	} // end of is_in_mini_driblerunduino_state



	/// <summary>
	/// Shares its lower bound with isInAtajadaState and its upper bound with isInPreAtajadaState.
	/// </summary>
	public bool isInAtajadaOrPreAtajadaState() {

		return estado >= ESTADO_ATAJADA_DESESPERADA_R  &&  estado <= ESTADO_PRE_ATAJADA_EASY_L;

	} // end of is_in_atajada_state

	
	public bool isInPreInterceptionState() {

		return estado == ESTADO_PRE_INTERCEPTION;

	} // end of is_in_interception_state


	/// <summary>
	/// Shares its upper bound with isInAirInterceptionState, which starts later at
	/// ESTADO_CATCH_DEFLECTED_PASS_GROUND.
	/// </summary>
	public bool isInInterceptionState() {

		return estado >= ESTADO_ANTICIPATION_LOW_R  &&  estado <= ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND_BACK;

	} // end of is_in_interception_state


	public bool isInAnticipationState() {
		
		return estado == ESTADO_ANTICIPATION_LOW_R || estado == ESTADO_ANTICIPATION_LOW_L  ;
		
	} // end of is_in_anticipation_state

	
	public bool isInAirInterceptionState() {
		
		return estado >= ESTADO_CATCH_DEFLECTED_PASS_GROUND  &&  estado <= ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND_BACK  ;
		
	} // end of is_in_air_interception_state
	

	public bool isInInterceptionOrPreInterceptionState() {
		
		return isInPreInterceptionState()  ||  isInInterceptionState() ;
		
	} // end of is_in_interception_state


	// ###############   BARRERA     ########
	public bool isInBarreraState() {
		
		// Inclusive range from the standing barrera state to the failed barrera jump.
		return estado >= ESTADO_BARRERA_STANDING  &&  estado <= ESTADO_BARRERA_JUMP_FAILED;

	} // end of is_in_barrera_state

	
	public bool isInPreCatchState() {

		return estado >= ESTADO_PRE_CATCH_QUICK_PASS  &&  estado <= ESTADO_PRE_CATCH_QUICK_PASS_TRANSLATED;


	} // end of is_in_precatch_state

	
	public bool isInPreAtajadaState() {

		return estado >= ESTADO_PRE_ATAJADA_R  &&  estado <= ESTADO_PRE_ATAJADA_EASY_L;


	} // end of is_in_precatch_state


	public bool isInCatchState() {

		return estado >= ESTADO_CATCH_QUICK_PASS_R  &&  estado <= ESTADO_CATCH_QUICK_PASS_PECHO_TRANSLATED;

	} // end of is_in_catch_state

	
	public bool isInAtajadaState() {

		return estado >= ESTADO_ATAJADA_DESESPERADA_R  &&  estado <= ESTADO_ATAJADA_HI_SUPER_L;

	} // end of is_in_catch_state



	public bool isSkillDribbling() { // ESTADO_DRIBLE_SKILL_SAQUE_R, ESTADO_DRIBLE_SKILL_SOMBRERITO

		return estado >= ESTADO_DRIBLE_SKILL_SAQUE_R  &&  estado <= ESTADO_DRIBLE_SKILL_SOMBRERITO;

	} // end of is_skill_dribbling



	public bool isGroundPassingOrPrePassing() {

		return isGroundPrePassing()  ||   isGroundPassing();

	} // end of is_passing_or_pre_passing_state



	public bool isGroundPrePassing() {


		return estado == ESTADO_MINI_DRIBLE_PRE_PASS_R   ||   estado == ESTADO_MINI_DRIBLE_PRE_PASS_L;

	} // end of is_passing_or_pre_passing_state



	public bool isGroundPassing() {

		// A right quick pass counts as a ground pass unless the ball is deflected and the
		// reception height is something other than HEIGHT_ID_GROUND.
		return estado == ESTADO_SEND_QUICK_PASS_R   && ( !ball_control.deflected  || ( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_GROUND ) );

	} // end of is_passing_or_pre_passing_state


	public bool isGroundPassCatching() {


		// Ends at ESTADO_CATCH_QUICK_PASS_TRANSLATED, while isInCatchState continues up to
		// ESTADO_CATCH_QUICK_PASS_PECHO_TRANSLATED.
		return estado >= ESTADO_CATCH_QUICK_PASS_R  &&  estado <= ESTADO_CATCH_QUICK_PASS_TRANSLATED  ;


	} // end of is_catching_pass_ground_state


	public bool inMiniDribbleState() {

		// A range check from 45_UP_R through RUNNING_90_UP_L; the similarly named
		// inMiniDribleState lists its states explicitly and accepts a wider set.
		return estado >= ESTADO_MINI_DRIBLE_45_UP_R &&  estado <= ESTADO_MINI_DRIBLE_RUNNING_90_UP_L;

	} // end of is_in_mini_drible_turn_state



	public bool isShooting() {
		
		return isAirShooting()  ||  isGroundShooting();
		
	} // end of is_shooting



	/// <summary>
	/// Pre-shooting is only detected for air shots, through next_estado; ground shots count only
	/// once their own state is active.
	/// </summary>
	public bool isShootingOrPreShooting() {

		return isAirShooting()  ||  isAirPreShooting()  ||  isGroundShooting();

	} // end of is_shooting



	public bool  isAirShooting() {

		
		return   estado == ESTADO_SHOOT_CABEZAZO          // air shooting
				||  estado == ESTADO_SHOOT_CABEZAZO_PALOMITA
				||  estado == ESTADO_SHOOT_TIJERA
				||  estado == ESTADO_SHOOT_CHILENA;
		
	} // end of is_air_shooting


	public bool isAirPreShooting() {


		return   next_estado == ESTADO_SHOOT_CABEZAZO        // air shooting
				||   next_estado == ESTADO_SHOOT_CABEZAZO_PALOMITA
				||   next_estado == ESTADO_SHOOT_TIJERA
				||   next_estado == ESTADO_SHOOT_CHILENA;
		
	} // end of is_air_shooting



	public bool  isGroundShooting() {
		// ESTADO_CATCH_QUICK_PASS_VOLEA counts as a ground shot alongside ESTADO_SHOOT_R.
		return estado == ESTADO_SHOOT_R  	           ||  // ground shooting
				   estado == ESTADO_CATCH_QUICK_PASS_VOLEA ; 
		
	} // end of is_air_shooting

	

	public bool  inEstadoNormalOrTurning() {

		// The running turns and ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_NO_BALL are treated the same
		// as ESTADO_NORMAL here.
		return   estado == ESTADO_RUNNING_TURN_UP_L
			||   estado == ESTADO_RUNNING_TURN_UP_R          //  en el caso del gk estado_normal_on_gk == estado_normal (0)  
			||   estado == ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_NO_BALL
			||   estado == ESTADO_NORMAL;                   
	}

	public bool  inEstadoNormalOrTurningOrTackling() {

		return inEstadoNormalOrTurning() || isInTackleOrPreTackleState();
	}

	public bool  isAboutToFinishState() {
	
		// True once estado_time is at most matchControl.getDeltaTime() times Time.timeScale. For
		// example, a delta of 0.02 at timeScale 0.5 sets the threshold to 0.01.
		return !( estado_time > (matchControl.getDeltaTime()  * Time.timeScale ) );
	
	} // end of is_about_to_finish_state
	

} // end of StateHandler

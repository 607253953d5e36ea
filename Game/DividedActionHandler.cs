/*
 * Steers one player through a divided-ball duel: start fixes the ball height, resets the per-duel
 * flags and enters the follow state. setState stores the new state and then aims the player at a
 * final point near where the ball comes down, setting speed, range mode and animation.
 * followFinalPoint is then called over and over and moves the player between states by distance to
 * that point, time left and ball height, reporting a low-bounce winner or asking the shared duel
 * handler to solve a goalkeeper catch. Goalkeepers may aim for a grab-height contact point in
 * their own goal area, which also changes how the time to resolution is measured.
 */
using UnityEngine;

[System.Serializable]
public class DividedActionHandler {
	public int state;
	/// <summary>
	/// Has no initializer, so it is 0; setState with it only stores the value, and
	/// inActiveDuelState then returns false.
	/// </summary>
	[System.NonSerialized] public static int STATE_DISABLED;
	/// <summary>
	/// Written by calcRangeData and read by fixPlayerSpeedFromRangeData and
	/// do_followFinalPoint_NormalBounce.
	/// </summary>
	public int range_mode;
	/// <summary>
	/// Also 0 by default, so it shares a value with STATE_DISABLED but is only ever compared with
	/// range_mode.
	/// </summary>
	[System.NonSerialized] public static int IN_RANGE;
	/// <summary>
	/// Any value other than PowerData.HEIGHT_GROUND lets calcRangeData mark the player out of range
	/// while the ball is still in the air.
	/// </summary>
	public int height;

	public SimpleVector final_point;
	/// <summary>
	/// Squared planar distance to final_point, refreshed by updateDistToFinalPoint_Pow2 so that
	/// comparisons need no square root.
	/// </summary>
	public float dist_to_final_point_pow2;

	public int player_termination_state; // win or lose

	/// <summary>
	/// Squared radius inside which a low-bounce follower is reported as winner; set only by
	/// calcLowBounceWinStateCatchDistPow2.
	/// </summary>
	public float low_bounce_win_state_catch_dist_pow2;

	/// <summary>
	/// Makes isBackReception a one-shot test per start; later calls return false.
	/// </summary>
	public bool back_reception_checked;
	public bool executing_bodycatch;

	public SimpleVector gk_contact_point;
	/// <summary>
	/// While true, getCurrentTimeToDuelResolution counts time to the keeper's grab height rather
	/// than asking the duel handler.
	/// </summary>
	public bool gk_only_catch_height;
	public float gk_ball_time_from_ground_to_contact_height;

	private PlayerControl player_control;	
	private BallControl ball_control;

	// CONSTANTS
	[System.NonSerialized] public static float HI_BOUNCE_RECEPTION_DIST = 0.65f * PlayerStatsControl.BASE_SPEED * StateHandler.AIR_STATE_CONTACT_TIME;		

	[System.NonSerialized] public static float CLOSER_RECEPTION_DIST = 0.05f;		// just big enough to avoid oscillations

	[System.NonSerialized] public static float PLAYER_TO_FINAL_POINT_DIST_ERROR = 0.5f;
	/// <summary>
	/// 0.25, so the squared-distance tests below mean "within 0.5 units".
	/// </summary>
	[System.NonSerialized] public static float PLAYER_TO_FINAL_POINT_DIST_ERROR_POW2 = PLAYER_TO_FINAL_POINT_DIST_ERROR * PLAYER_TO_FINAL_POINT_DIST_ERROR;

	[System.NonSerialized] public static int STATE_FOLLOW = 2;
	[System.NonSerialized] static int STATE_ON_TARGET = 3;
	[System.NonSerialized] static int STATE_ON_TARGET_AVOID_BACK_RECEPTION = 4;
	[System.NonSerialized] static int STATE_ON_TARGET_GET_CLOSER = 5;
	[System.NonSerialized] static int STATE_FOLLOW_NEXT_BOUNCE = 6;
	[System.NonSerialized] static int STATE_STAY_NEARBY = 7;

	[System.NonSerialized] public static int IN_RANGE_RUNNING = 1;
	[System.NonSerialized] public static int OUT_OF_RANGE = 2;

	public DividedActionHandler( PlayerControl _player_control ) {
		player_control = _player_control;
		ball_control = player_control.matchControl.ball_control;
	}

	public virtual void followFinalPoint() {
		// The keeper branch ends once its grab-height time runs out: the duel handler solves it
		// and the flag is cleared, so later calls use the normal duel time.
		if ( gk_only_catch_height && getCurrentTimeToDuelResolution() <= 0 ) {
			player_control.matchControl.divided_ball_duel_handler.gkSolve();
			gk_only_catch_height = false;
		}
		else {
			if ( ball_control.trayectory_data.mode == TrayectoryData.MODE_LOW_BOUNCE ) {
				do_followFinalPoint_LowBounce();
			}
			else {
				do_followFinalPoint_NormalBounce();
			}
		}
	}

	public virtual void do_followFinalPoint_LowBounce() {
		// Only the follow state is handled for low bounces; the final point is recomputed on every
		// call because it tracks the ball's future position.
		if ( state == STATE_FOLLOW ) {
			updateStateFollow_LowBounce();
			updateDistToFinalPoint_Pow2();
			// The catch-distance test comes before the body-catch test, so a player inside the
			// catch radius is reported without setting executing_bodycatch.
			if ( dist_to_final_point_pow2 < low_bounce_win_state_catch_dist_pow2 ) {	// The player is close enough to the final point...
				Debug.Log( "p (" + player_control.index + ") NOTIFY L.BOUNCE.WINNER: " + dist_to_final_point_pow2 + " < " + low_bounce_win_state_catch_dist_pow2 );
				player_control.matchControl.divided_ball_duel_handler.notifyLowBounceWinner( player_control.index );
			}
			else if ( canStartBodyCatch() ) {		// Condition to really count with the player as Final.Winner
				Debug.Log( "p (" + player_control.index + ") NOTIFY L.BOUNCE.WINNER: dist: " + player_control.getDistToBallPow2() );
				executing_bodycatch = true;
				player_control.matchControl.divided_ball_duel_handler.notifyLowBounceWinner( player_control.index );
			}
		}
	}

	public virtual void do_followFinalPoint_NormalBounce() {
		if ( state == STATE_FOLLOW ) {
			updateDistToFinalPoint_Pow2();

			// Once within 0.5 units of the final point one next state is chosen, in priority
			// order. Because of the && short-circuit, canAvoidBackReception runs only when
			// isBackReception is true, and isBackReception is true at most once per start.
			if ( dist_to_final_point_pow2 < PLAYER_TO_FINAL_POINT_DIST_ERROR_POW2 ) {
				// box was solved or was out of range... no reason to improve the distance to the box contact
				if ( player_control.matchControl.divided_ball_duel_handler.solved || range_mode == OUT_OF_RANGE ) {
					setState( STATE_FOLLOW_NEXT_BOUNCE );					
				}
				else if ( isBackReception() && canAvoidBackReception() ) {	// Back reception and there is still time to move (at least 0.25seg of sliding)
					setState( STATE_ON_TARGET_AVOID_BACK_RECEPTION );
				}
				else if ( canMoveToCloserReceptionPoint() ) {				// There is still time to move and go closer to the catching point...
					setState( STATE_ON_TARGET_GET_CLOSER );
				}
				else {	// Otherwise, just stay on target...
					setState( STATE_ON_TARGET );
				}
			}
			else {
				if ( canStartBodyCatch() ) {	// If the player managed to come near the final point and has been solved as the winner, start a bodycatch attempt						
					Debug.Log( "p (" + player_control.index + ") NOTIFY L.BOUNCE.WINNER: dist: " + player_control.getDistToBallPow2() );
					executing_bodycatch = true;
					player_control.matchControl.divided_ball_duel_handler.notifyLowBounceWinner( player_control.index );
				}
			}
		}
		else if ( state == STATE_ON_TARGET_GET_CLOSER ||
				  state == STATE_ON_TARGET_AVOID_BACK_RECEPTION ||
				  state == STATE_FOLLOW_NEXT_BOUNCE ) {
			// These three states head for a new final point; reaching it within 0.5 units stops
			// the player and settles on STATE_ON_TARGET.
			updateDistToFinalPoint_Pow2();
			if ( dist_to_final_point_pow2 < PLAYER_TO_FINAL_POINT_DIST_ERROR_POW2 ) {
				stayOnTarget();
				setState( STATE_ON_TARGET );
			}

			// Rechecked after the switch above, so a player who just reached the next bounce point
			// does not also try a body catch on the same call.
			if ( state == STATE_FOLLOW_NEXT_BOUNCE ) {
				if ( canStartBodyCatch() ) {
					// Condition to really count with the player as Final.Winner
					Debug.Log( "p (" + player_control.index + ") NOTIFY L.BOUNCE.WINNER: dist: " + player_control.getDistToBallPow2() );
					executing_bodycatch = true;
					player_control.matchControl.divided_ball_duel_handler.notifyLowBounceWinner( player_control.index );					
				}
			}
		}
	}
		

	public virtual void start( int _height ) {	// Start the player action, after calculations.
		height = _height;
		back_reception_checked = false;
		executing_bodycatch = false;
		// Goes last so that setState configures movement with height and both flags already reset.
		setState( STATE_FOLLOW );
	}


	public virtual void setState( int _state ) {
		// Stored before configuring because setPlayerSpeedToFinalPoint reads state to pick its
		// time budget. STATE_DISABLED and STATE_STAY_NEARBY only store the value.
		state = _state;
		if ( state == STATE_FOLLOW ) {
			if ( player_control.isGK() ) configState_Follow_GK();
			else configState_Follow();
		}
		else if ( state == STATE_ON_TARGET_AVOID_BACK_RECEPTION ) {
			configState_OnTargetAvoidBackReception();
		}
		else if ( state == STATE_ON_TARGET_GET_CLOSER ) {
			configState_OnTargetGetCloser();
		}
		else if ( state == STATE_FOLLOW_NEXT_BOUNCE ) {
			configState_FollowNextBounce();
		}
		else if ( state == STATE_ON_TARGET ) {
			stayOnTarget();
		}
	}
		
	public virtual void configState_Follow() {		
		// Order matters: calcRangeData reads the speed that setPlayerSpeedToFinalPoint has just
		// set, and fixPlayerSpeedFromRangeData then overrides that speed.
		final_point = getFinalPointFromDistToContactPoint( HI_BOUNCE_RECEPTION_DIST );
		setPlayerSpeedToFinalPoint();
		calcRangeData();
		fixPlayerSpeedFromRangeData();
		configRunningAnimation();
		calcLowBounceWinStateCatchDistPow2();
	}

	public virtual void configState_Follow_GK() {		
		bool catch_height_configured = false;
		// Set before any timing call so that setPlayerSpeedToFinalPoint and calcRangeData measure
		// time to the grab height. The value is then rewritten to say whether this setup
		// succeeded.
		gk_only_catch_height = true;

		Debug.Log( "configState_Follow_GK.1" );

		if ( player_control.isGK() ) {
			// Keeper grab setup needs three things: the ball rises at least to grab height, the
			// contact point at that height lies in the keeper's own goal area, and the player is
			// not out of range.
			if ( ball_control.trayectory_data.getMaxHeight() >= PassData.PASS_GK_GRAB_HEIGHT ) {
				Debug.Log( "configState_Follow_GK.2" );

				gk_contact_point = ball_control.trayectory_data.getContactPosForHPos( PassData.PASS_GK_GRAB_HEIGHT );

				if ( player_control.matchControl.pointIsInsideTeamGoalArea( gk_contact_point, player_control.team ) ) {
					gk_ball_time_from_ground_to_contact_height = ball_control.trayectory_data.getTimeFromGroundTo_XHeight( PassData.PASS_GK_GRAB_HEIGHT );
					final_point = getFinalPointFromDistToGKContactPoint( HI_BOUNCE_RECEPTION_DIST );
					setPlayerSpeedToFinalPoint();
					calcRangeData();
					if ( range_mode != OUT_OF_RANGE ) {
						Debug.Log( "configState_Follow_GK.3" );
						fixPlayerSpeedFromRangeData();
						configRunningAnimation();
						catch_height_configured = true;
					}
				}
			}
		}

		gk_only_catch_height = catch_height_configured;

		if ( !gk_only_catch_height ) { // catch height could not be used... follow normal bounce pos.
			// On fallback the flag is already false, so configState_Follow uses the duel handler's
			// time toward the normal falling contact point.
			gk_contact_point = ball_control.trayectory_data.getFallingContactPos();
			configState_Follow();
		}
	}

	public virtual void updateStateFollow_LowBounce() {
		// Aims at the ball's position after the catch-state time and runs at full speed, with no
		// timing against arrival.
		final_point = getFinalPointFromPlayerActionContactTime();
		setPlayerSpeedToFinalPoint_MaxSpeed();
		configRunningAnimation();
	}

	public virtual void configState_OnTargetAvoidBackReception() {
		// The new target lies past the contact point along the ball's path, so the player meets
		// the ball from the side it is coming from.
		final_point = getFinalPoint_AvoidBackReception();
		setPlayerSpeedToFinalPoint_BaseSpeed();
		configRunningAnimation();
	}

	public virtual void configState_OnTargetGetCloser() {
		final_point = getFinalPointFromDistToContactPoint( CLOSER_RECEPTION_DIST );
		setPlayerSpeedToFinalPoint();
		// Raises the speed to at least half the base speed, because the remaining 0.05 units over
		// a long time would give a near-zero speed.
		fixPlayerSpeedFromMinSpeed( 0.5f * PlayerStatsControl.BASE_SPEED ); // not too little speed...
		configRunningAnimation();
	}

	public virtual void configState_FollowNextBounce() {
		final_point = ball_control.trayectory_data.getNextBounceFallPos();
		setPlayerSpeedToFinalPoint();
		calcRangeData();
		fixPlayerSpeedFromRangeData();
		configRunningAnimation();
	}



	//getting final point...

	public virtual SimpleVector getFinalPointFromDistToContactPoint( float _dist_to_contact_point ) {
		SimpleVector contact_point = null, final_point = null;
		contact_point = ball_control.trayectory_data.getFallingContactPos();
		// The final point is the contact point shifted toward the player's current position by the
		// given distance, so the player stops short of the contact point rather than on it.
		final_point = contact_point.clone();
		final_point.add( GameUtils.SimpleVectorFromStartPosToEndPosMagnitude( contact_point, new SimpleVector(player_control.posX(),player_control.posY()), _dist_to_contact_point ) );
		return final_point;
	}

	public virtual SimpleVector getFinalPointFromDistToGKContactPoint( float _dist_to_contact_point ) {
		SimpleVector final_point = null;
		final_point = gk_contact_point.clone();
		final_point.add( GameUtils.SimpleVectorFromStartPosToEndPosMagnitude( gk_contact_point, new SimpleVector(player_control.posX(),player_control.posY()), _dist_to_contact_point ) );
		return final_point;
	}

	public virtual SimpleVector getFinalPointFromPlayerActionContactTime() {
		float t;
		t = StateHandler.LOW_BOUNCE_COMPATIBLE_CATCH_STATE_TIME;
		// Only the ball's XY and height go into the result.
		return SimpleVector.fromVector3XYH( ball_control.trayectory_data.getBallFuturePos( t ) );
	}



	// positioning player

	public virtual void setPlayerSpeedToFinalPoint() {
		Vector2 displacement = new Vector2(); float time; float magnitude;  SimpleVector speed = null;

		// Speed is chosen so that arrival matches the time budget: a displacement of (3,4) over 2
		// s gives magnitude 5/2 = 2.5.
		displacement.Set( final_point.x - player_control.posX(), final_point.y - player_control.posY() );
		if ( state == STATE_FOLLOW_NEXT_BOUNCE ) {
			// For the next bounce the player aims to arrive 0.75 s before the ball.
			time = ball_control.trayectory_data.getCurrentTimeToNextBouncePos() - 0.75f;
		}
		else {
			time = getCurrentTimeToDuelResolution();
		}
		// Float division does not throw: a zero time gives an infinite magnitude, which
		// calcRangeData marks as out of range.
		magnitude = displacement.magnitude / time;
		speed = GameUtils.SimpleVectorFromAnglesMagnitude( displacement.x, displacement.y, magnitude );
		player_control.motion_handler.startRawAngularMotion( speed.x, speed.y, -1 );
	}

	public virtual void setPlayerSpeedToFinalPoint_MaxSpeed() {
		setPlayerSpeedToFinalPoint( player_control.player_stats_control.getRunningMaxSpeed() );
	}

	public virtual void setPlayerSpeedToFinalPoint_BaseSpeed() {
		setPlayerSpeedToFinalPoint( player_control.player_stats_control.getBaseSpeed() );
	}

	public virtual void setPlayerSpeedToFinalPoint( float _speed_magnitude ) {
		Vector2 displacement; SimpleVector speed = null;

		displacement = new Vector2( final_point.x - player_control.posX() , final_point.y - player_control.posY() );

		// Direction comes from the displacement, while the magnitude is the fixed speed passed in,
		// not one timed to arrive.
		speed = GameUtils.SimpleVectorFromAnglesMagnitude( displacement.x, displacement.y, _speed_magnitude );

		player_control.motion_handler.startRawAngularMotion( speed.x, speed.y, -1 );
	}

	public virtual void stayOnTarget() {
		player_control.motion_handler.stop();
		player_control.animation_handler.startAnimation( LanguageHandler.ANIM_ID_BLOCKING_STAND, 0.25f );
	}

	// Utility methods

	public virtual void calcRangeData() {
		float speed_magnitude;
		float running_max_speed;
		float base_speed;
		float time;

		time = getCurrentTimeToDuelResolution();

		speed_magnitude = Mathf.Sqrt( player_control.motion_handler.getSpeedXYMagnitudePow2() );
		running_max_speed = player_control.player_stats_control.getRunningMaxSpeed();
		base_speed = player_control.player_stats_control.getBaseSpeed();

		if ( speed_magnitude > running_max_speed ) {
			range_mode = OUT_OF_RANGE;
		}
		else {
			// A ball still in the air whose remaining time is shorter than the player's contact
			// time also counts as out of range, whatever the needed speed.
			if ( height != PowerData.HEIGHT_GROUND && time < ball_control.trayectory_data.getPlayerContactTime_FromCurrentMode() ) { // ball is still moving... no point in running right now, as ball and player will collide
				range_mode = OUT_OF_RANGE;
			}
			else {
				if ( speed_magnitude < base_speed ) {
					range_mode = IN_RANGE;
				}
				else {
					range_mode = IN_RANGE_RUNNING;
				}
			}
		}
	}

	public virtual void fixPlayerSpeedFromMinSpeed( float _min_speed ) {
		float speed_magnitude;

		speed_magnitude = Mathf.Sqrt( player_control.motion_handler.getSpeedXYMagnitudePow2() );
		if ( speed_magnitude < _min_speed ) {
			player_control.motion_handler.setSpeedMagnitude( _min_speed );
		}
	}

	public virtual void fixPlayerSpeedFromRangeData() {
		if ( range_mode == OUT_OF_RANGE ) {
			// Out of range means sprint at running max; in range means raise the speed to base so
			// the player arrives early. In range running keeps the timed speed unchanged.
			player_control.motion_handler.setSpeedMagnitude( player_control.player_stats_control.getRunningMaxSpeed() );
		}
		else if ( range_mode == IN_RANGE ) {
			player_control.motion_handler.setSpeedMagnitude( player_control.player_stats_control.getBaseSpeed() );
		}
	}

	public virtual void configRunningAnimation() {
		// Low bounces let the angular motion handler pick animation and rotation; other modes
		// refresh rotation, ball facing and the run animation.
		if ( ball_control.trayectory_data.mode == TrayectoryData.MODE_LOW_BOUNCE ) {
			player_control.motion_handler.angular_motion_handler.setAngularMotionAnimationAndRotationIfNeeded();
		}
		else {
			player_control.setRotationTweenFromSpeed();
			player_control.face_ball_handler.calcData();
			player_control.animation_handler.startAngularMotionRunAnimation();
		}
	}

	public virtual void calcLowBounceWinStateCatchDistPow2() {
		float time; float base_speed;

		time = StateHandler.LOW_BOUNCE_COMPATIBLE_CATCH_STATE_TIME;
		base_speed = player_control.player_stats_control.getBaseSpeed();
		// The distance reachable at base speed during the catch-state time plus the catch range,
		// squared to match dist_to_final_point_pow2.
		low_bounce_win_state_catch_dist_pow2 = Mathf.Pow( StateHandler.LOW_BOUNCE_COMPATIBLE_CATCH_STATE_RANGE + base_speed * time, 2 );
	}

	// bodycatch...
	public virtual bool canStartBodyCatch() {
		float dist_to_ball_pow2;
		dist_to_ball_pow2 = player_control.getDistToBallPow2();
		// Needs the ball within 0.5 units (squared 0.25) and below 1.4 in height.
		return 	  	!( dist_to_ball_pow2 >= 0.25f ) &&
			 	!( ball_control.posH() >= 1.4f );	// not if higher than head at least...
	}

	// moving closer...
	public virtual bool canMoveToCloserReceptionPoint() {
		float time_to_catch;
		time_to_catch = getCurrentTimeToDuelResolution();
		// Getting closer is allowed only while more than 0.5 s remain before resolution.
		return 	!( time_to_catch <= 0.5f );		// time to catch > 0.5f
	}

	// back reception and avoid...
	public virtual bool isBackReception() { 
		if ( back_reception_checked ) {
			return false;
		}
		else {
			back_reception_checked = true;

			SimpleVector player_facing_orientation = null;
			player_facing_orientation = new SimpleVector( player_control.anglesXY.x, player_control.anglesXY.y );

			// Refreshes player_to_ball_orientation before it is read below.
			player_control.face_ball_handler.calcData();

			SimpleVector player_to_ball_in_facing_space;
			player_to_ball_in_facing_space = GameUtils.transformOrientationAnglesToOrientationSpace( player_facing_orientation, player_control.face_ball_handler.player_to_ball_orientation );

			// The player-to-ball direction is expressed in the player's facing space; anything
			// other than a y of exactly 1 counts as a back reception.
			return !(player_to_ball_in_facing_space.y == 1);
		}
	}

	public virtual bool canAvoidBackReception() {	
		float time_to_catch;		
		float avoidance_movement_magnitude;
		float avoidance_movement_time;
		float min_slide_time = 0.25f;

		time_to_catch = getCurrentTimeToDuelResolution();
		avoidance_movement_magnitude = getAvoidBackReceptionTranslationMagnitude();
		avoidance_movement_time = avoidance_movement_magnitude / player_control.player_stats_control.getBaseSpeed(); // movement at base speed, going back to the final point...

		// Example: a 2-unit move at base speed 4 takes 0.5 s; with 1.0 s to catch, 0.5 < 0.75
		// allows it, but with 0.7 s, 0.5 < 0.45 does not.
		return !( avoidance_movement_time >= (time_to_catch - min_slide_time) ); // Provides at least 0.25 of sliding time...
	}

	public virtual SimpleVector getFinalPoint_AvoidBackReception() {
		SimpleVector contact_point = null;

		Vector2 to_contact_orientation;
		float avoidance_movement_magnitude;

		contact_point = ball_control.trayectory_data.getFallingContactPos();							// back reception is always refering to falling ball...

		avoidance_movement_magnitude = 1;

		// The unit direction from the ball's current XY to the contact point; Unity's Normalize
		// turns a near-zero vector into zero, which leaves the target on the contact point.
		to_contact_orientation = new Vector2( contact_point.x - ball_control.posX() , contact_point.y - ball_control.posY() );
		to_contact_orientation.Normalize();
		to_contact_orientation *= avoidance_movement_magnitude; 

		return new SimpleVector( contact_point.x + to_contact_orientation.x , contact_point.y + to_contact_orientation.y );
	}

	public virtual float getAvoidBackReceptionTranslationMagnitude() {
		// Reads dist_to_final_point_pow2, so it must follow updateDistToFinalPoint_Pow2 and come
		// before final_point is replaced.
		return Mathf.Sqrt( dist_to_final_point_pow2 ) + AngularMotionHandler.MIN_STEP_DIST;	// Base dist + some error...
	}
		
	public virtual void updateDistToFinalPoint_Pow2() { 
		float r1; float r2;
		r1 = final_point.x - player_control.posX();
		r2 = final_point.y - player_control.posY();
		// Planar only: offsets of (3,4) store 25.
		dist_to_final_point_pow2 = r1*r1 + r2*r2;
	}

	//TERMINATION METHODS

	public virtual void terminate_win() {
		terminate();
	}

	public virtual void terminate_teamwin() {	// not used here...
		
	}

	public virtual void terminate_lose() {	// not used here...
		
	}

	public virtual void terminate() {
		// STATE_DISABLED has no config branch, so movement is stopped below only in the normal
		// state and only for the team's controlled player.
		setState( STATE_DISABLED );
		if ( player_control.state_handler.estado == StateHandler.ESTADO_NORMAL ) {
			if ( player_control.matchControl.getTeamControlledPlayerIndex(player_control.team) == player_control.index ) {
				player_control.stopWithStopAnimIfNeeded();	
			}
		}
	}

	public virtual int getPlayerTerminationState_Win() {
		return 0;
	}

	public virtual float getCurrentTimeToDuelResolution() {
		if ( !gk_only_catch_height ) {
			return player_control.matchControl.divided_ball_duel_handler.getCurrentTimeToDuelResolution(); 	
		}
		else {
			// Remaining time to bounce end, less the ball's ground-to-grab-height time and the
			// player's contact time; for example 1.5 - 0.3 - 0.4 = 0.8 s. followFinalPoint
			// triggers gkSolve once this reaches 0.
			return ball_control.parabolic_motion_control.getTimeToBounceEnd() - gk_ball_time_from_ground_to_contact_height - ball_control.trayectory_data.getPlayerContactTime_FromCurrentMode(); // time to reach the gk contact height	
		}
	}



	public virtual bool inActiveDuelState() {
		// Only the disabled and stay-nearby states count as out of the duel.
		return state != STATE_DISABLED && state != STATE_STAY_NEARBY;
	}
}

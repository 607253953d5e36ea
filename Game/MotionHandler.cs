/*
 * Moves one player across the field each frame and decides the speed vector that drives that
 * movement. The public start and follow methods turn a target point or an intention into a speed,
 * mostly through the owned AngularMotionHandler. action() then steps the position by speed times
 * delta time and pulls the player back into allowed areas: off the Cobro radius for defenders, or
 * inside the goal area for a goalkeeper holding the ball. Every speed change passes through
 * setSpeedXY, which also writes a replay record. The two static scratch vectors are shared by all
 * instances, so values written into them are read back only within the same call.
 */
using System;
using UnityEngine;
[System.Serializable]
public class MotionHandler {

	/// <summary>
	/// Velocity per axis; action() multiplies it by the match delta time to get this frame's
	/// displacement.
	/// </summary>
	public float speed_x,speed_y;
	public bool is_running;
	
	// this flag determines what layer of movement are we using to move the player
	public int current_motion_mode;
	
	[NonSerialized]  public static int MOTION_MODE_NO=0;
	[NonSerialized]  public static int MOTION_MODE_ANGULAR=1;
	[NonSerialized]  public static int MOTION_MODE_DIRECT=2;
	
	// MOTION OF PLAYER WHEN HE IS WALKING ( PRESSING UP/DOWN/LEFT/RIGHT )
	public AngularMotionHandler angular_motion_handler;
	
	public float follow_speed_xy;
	public float follow_angle;
	

	/// <summary>
	/// Per-axis component of a diagonal move at base speed: sqrt(B*B/2) = B/sqrt(2). For B = 4 this
	/// is about 2.83.
	/// </summary>
	[NonSerialized]  public static float HALF_DIAGONAL_BASE_SPEED = Mathf.Sqrt(PlayerStatsControl.BASE_SPEED*PlayerStatsControl.BASE_SPEED/2);
	/// <summary>
	/// Shared scratch objects: any call that writes one overwrites what another caller stored
	/// there.
	/// </summary>
	[NonSerialized]  public static SimpleVector temp_simple_vector = new SimpleVector();
	[NonSerialized]  public static SimpleVector temp_simple_vector2 = new SimpleVector();
	
	private MatchControl matchControl;
	private PlayerControl player_control;
	
	public MotionHandler(PlayerControl _player_control){
		player_control = _player_control;
		// Cached once at construction, so player_control must already have its matchControl set.
		matchControl = player_control.matchControl;
		angular_motion_handler = new AngularMotionHandler(player_control);
	}
	
	public virtual  void  action (){
		SimpleVector last_pos_xy = null;
		
		// INCLUDES ALL ACTIONS ASSOCIATED WITH THIS PLAYER
		
		// 1. WALK-RUN ACTIONS
		angular_motion_handler.action();
					
		if (speed_x!=0 || speed_y!=0){ // if we have a move to do
			if(needToAvoidPlayerTooCloseToCobro()){
				// ENCONTRAR UBICACIÓN MÁS ALLA DE LOS 9.15 RESPECTO AL BALÓN
				// usamos esto para calcular la trayectoria a la que nos desviamos por pliegue
				// en la función avoidPlayerTooCloseToCobro
				last_pos_xy = GameUtils.temp_simple_vector2;
				// Passed to assignPosXY before incPosXY moves the player;
				// avoidPlayerTooCloseToCobro later uses it as the start point of the travel
				// direction.
				player_control.assignPosXY(last_pos_xy);
			}
			// Example: speed (4, 0) with delta time 0.02 moves the player 0.08 along x.
			player_control.incPosXY(speed_x*matchControl.getDeltaTime(),speed_y*matchControl.getDeltaTime());
			// next, if need be avoid player too close to cobro position, when state of cobro == ESTADO_COBRO_PREPARADO
			if(needToAvoidPlayerTooCloseToCobro()){
				// The Cobro correction takes priority, so the goalkeeper clamps run only when it
				// does not apply.
				avoidPlayerTooCloseToCobro(last_pos_xy);
			}			
			else if (isGKAndHasBallInHands()){
				avoidGKBallHandsEnterOwnGoal();
				avoidGKBallHandsAccidentallyLeavesGoalArea();
			}
		}						
	}
	
	// THIS FIXES SITUATIONS WHERE GK IS ENTERTAINED TRYING TO COLLECT THE BALL AND GOES FORWARD INADVERTENTLY
	public virtual  void  avoidGKBallHandsEnterOwnGoal (){
		// Keeps Y at least 0.5 inside either end line; with a half height of 50, Y is clamped to
		// the range -49.5 to 49.5.
		if(player_control.posY() > (MatchControl.getFIELD_HALF_HEIGHT()-0.5f)){
			player_control.setPosXY(player_control.posX(),MatchControl.getFIELD_HALF_HEIGHT()-0.5f);
		}
		else if(player_control.posY() < (-MatchControl.getFIELD_HALF_HEIGHT()+0.5f)){
			player_control.setPosXY(player_control.posX(),-MatchControl.getFIELD_HALF_HEIGHT()+0.5f);
		}		
	}
	
	// THIS FIXES SITUATIONS WHERE GK GETS ENTERTAINED AT THE SAVE AND GOES FORWARD INADVERTENTLY
	public virtual  void  avoidGKBallHandsAccidentallyLeavesGoalArea (){
		// Clamping applies only while the player is in a state other than ESTADO_NORMAL.
		if(player_control.state_handler.estado != StateHandler.ESTADO_NORMAL){
			// avoid GK leaves Y LINE
			if(player_control.posY() * player_control.teamSign() 
					> ((-MatchControl.getFIELD_HALF_HEIGHT()+MatchControl.GOAL_AREA_SIZE_Y))){
				player_control.setPosXY(player_control.posX(), 
						player_control.teamSign() * (-MatchControl.getFIELD_HALF_HEIGHT()+MatchControl.GOAL_AREA_SIZE_Y));
			}
			
			// avoid GK leaves X LINE
			if(Mathf.Abs(player_control.posX()) > (MatchControl.GOAL_AREA_HALF_SIZE_X)){
				// Keeps the sign of X, so the player is pushed to the nearer side edge of the goal
				// area.
				player_control.setPosXY(Mathf.Sign(player_control.posX())*MatchControl.GOAL_AREA_HALF_SIZE_X
					,player_control.posY());
			}
		}
	}
	
	// NORMALIZED VERSION OF COS VECTOR
	public virtual  float  cosBetweenNormalizedVectors (Vector2 v1, Vector2 v2){
		float cos;	
		// The plain dot product; it equals the cosine, within -1 to 1, only when both inputs are
		// unit length.
		cos = v1.x*v2.x + v1.y*v2.y;
		return cos;
	}
	
	// THIS (TRIGONOMETRIC) HACK FIXES THE PROBLEM OF PLAYERS TOO CLOSE TO THE BALLCONTROLLER
	// AND THUS MAKING HIM FORGET THAT MESSAGE INTERACT IN ITS SUBSEQUENT MOVES, THUS FIXING IT
	public virtual  void  avoidPlayerTooCloseToCobro (SimpleVector _last_pos_xy){
		SimpleVector point_outside_radius = null ;
		SimpleVector player_to_ball = null ;
		Vector2 v1_avoid ;
		Vector2 v2_avoid ;
		Vector2 v3_avoid ;
		float cos1 ;
		float cos2 ;
		SimpleVector choosen_avoid_motion = null ;
		BallControl ball_control = null ;
		float magnitude ;
		
		// Does nothing unless the squared distance to the ball is below the squared Cobro radius.
		if(player_control.getDistToBallPow2() < (MatchControl.COBRO_DEFENDER_TEAM_DIST_POW2)){
			
			ball_control = matchControl.ball_control;
			point_outside_radius = ball_control.posXY();
			player_control.posXYToTemp();
			// Adds a vector pointing from the ball toward the player with length radius plus
			// 0.001, projecting the player radially to a point just beyond the circle rather than
			// on it.
			point_outside_radius.add(GameUtils.SimpleVectorFromStartPosToEndPosMagnitude(ball_control.posXY()
					,player_control.temp_pos_xy,(MatchControl.COBRO_DEFENDER_TEAM_DIST+0.001f)));
			
			// Direction of travel, from the position recorded before the step to the projected
			// point.
			v1_avoid = new Vector2(point_outside_radius.x - _last_pos_xy.x,
					point_outside_radius.y - _last_pos_xy.y);
			v1_avoid.Normalize();
			
			player_to_ball = new SimpleVector(point_outside_radius.x - ball_control.posX(),point_outside_radius.y - ball_control.posY());
			
			// v2 and v3 are the two tangents to the circle at the projected point, perpendicular
			// to the ball-to-point radial in opposite senses.
			v2_avoid = new Vector2(player_to_ball.y,-player_to_ball.x);
			v2_avoid.Normalize();
			v3_avoid = new Vector2(-player_to_ball.y,player_to_ball.x);
			v3_avoid.Normalize();
			
			cos1 = cosBetweenNormalizedVectors(v1_avoid,v2_avoid);
			cos2 = cosBetweenNormalizedVectors(v1_avoid,v3_avoid);
			
			// Picks the tangent closer to the travel direction; a tie picks v3. Example: radial
			// (1,0) gives v2 (0,-1) and v3 (0,1); a player moving up has cos2 greater than cos1,
			// so v3 is chosen.
			if(cos1 > cos2){
				choosen_avoid_motion = new SimpleVector(v2_avoid.x,v2_avoid.y);
			}
			else {
				choosen_avoid_motion = new SimpleVector(v3_avoid.x,v3_avoid.y);
			}				
			
			// Read before setSpeedXY replaces the speed, so the player keeps its previous speed
			// but slides along the circle.
			magnitude = Mathf.Sqrt(getSpeedXYMagnitudePow2());
			player_control.setPosXY(point_outside_radius);
			setSpeedXY(choosen_avoid_motion.x,choosen_avoid_motion.y);
			setSpeedMagnitude(magnitude);
			player_control.setRotationTweenFromSpeed();
		}
	}
	
	public virtual  bool  needToAvoidPlayerTooCloseToCobro (){
		bool need_to_avoid = true;
		// True only when a Cobro is set, it is not COBRO_SAQUE_DE_BANDA, its state is
		// ESTADO_COBRO_PREPARADO, and this player's team does not have the ball.
		need_to_avoid = need_to_avoid && (matchControl.cobro!=0);
		need_to_avoid = need_to_avoid && (matchControl.cobro!=MatchControl.COBRO_SAQUE_DE_BANDA);
		need_to_avoid = need_to_avoid && (matchControl.estado_cobro==MatchControl.ESTADO_COBRO_PREPARADO);
		need_to_avoid = need_to_avoid && (matchControl.team_with_ball!=player_control.team);
		return need_to_avoid;
	}
	
	public virtual  bool  isGKAndHasBallInHands (){
		bool is_gk_and_has_ball_in_hands = true;
		is_gk_and_has_ball_in_hands = is_gk_and_has_ball_in_hands && player_control.isGK();
		// Requires all three: goalkeeper, the match's ball holder, and the ball attached.
		is_gk_and_has_ball_in_hands = is_gk_and_has_ball_in_hands && (player_control.index == matchControl.player_with_ball) ;
		is_gk_and_has_ball_in_hands = is_gk_and_has_ball_in_hands &&  matchControl.ball_control.isAttached();
		return is_gk_and_has_ball_in_hands;
	}
	
	public virtual  void  startWalkingAngularMotion_FromIntention (){
		angular_motion_handler.startWalkingAngularMotion_FromIntention();
	}
	
	public virtual  void  startWalkingAngularMotion_FromPlayerAngles (){
		angular_motion_handler.startWalkingAngularMotion_FromPlayerAngles();
	}
	
	public virtual  void  startWalkingAngularMotion_FromSpeed_Inmediate (float _speed_x,float _speed_y,bool _runIntention){
		angular_motion_handler.startWalkingAngularMotion_FromSpeed_Inmediate(_speed_x,_speed_y,_runIntention);
	}
	
	public virtual  void  startRawAngularMotion (SimpleVector _speed,float _move_time){
		startRawAngularMotion(_speed.x,_speed.y,_move_time);
	}
	
	public virtual  void  startRawAngularMotion (float speed_x,float speed_y,float _move_time){
		angular_motion_handler.startRawAngularMotion(speed_x,speed_y,_move_time);
	}
	
	public virtual  void  startRawAngularMotion_FromPlayerDirAngles (float _speed_magnitude,float _move_time){
		angular_motion_handler.startRawAngularMotion_FromPlayerDirAngles(_speed_magnitude,_move_time);
	}
	
	public virtual  void  startRawAngularMotionToTargetPoint_OnTime (float _time_to_target){
		Vector2 speed_v = new Vector2(player_control.target_point.x - player_control.posX(),
				player_control.target_point.y - player_control.posY());
		// Speed is displacement over time; a target 10 units away with time 2 gives a speed of 5.
		speed_v = speed_v/_time_to_target;
		player_control.motion_handler.startRawAngularMotion(speed_v.x,speed_v.y,-1f);
	}
	
	public virtual  void  startRawAngularMotionToTargetPoint_FromMagnitude (float _speed_magnitude){
		// Builds a vector from the player toward target_point with the requested length as the
		// speed.
		SimpleVector speed_v = GameUtils.SimpleVectorFromStartPosToEndPosMagnitude(
				new SimpleVector(player_control.posX(),player_control.posY()),
				player_control.target_point,_speed_magnitude);
		player_control.motion_handler.startRawAngularMotion(speed_v.x,speed_v.y,-1f);
	}
	
	// WE COME HERE IF THERE IS NO KEYBOARD INVOLVED
	public virtual  void  followFieldPosXY_Direct_OptimizeSpeed (float _field_pos_x,float _field_pos_y){
		followFieldPosXY_Direct(_field_pos_x,_field_pos_y,true);
	}
	
	public virtual  void  followFieldPosXY_Direct (SimpleVector _field_pos){
		followFieldPosXY_Direct(_field_pos.x,_field_pos.y);
	}
	public virtual  void  followFieldPosXY_Direct (float _field_pos_x,float _field_pos_y){
		followFieldPosXY_Direct(_field_pos_x,_field_pos_y,false);
	}
	public virtual  void  followFieldPosXY_Direct (float _field_pos_x,float _field_pos_y,bool _optimize){
		SimpleVector target_dir = null ;
		SimpleVector target_dir_T = null ;
		float target_dir_magnitude_pow2 ;
		float move_time = .5f ;
		float player_speed_magnitude ;
		
		
		// Max speed only with run intention and while the Cobro state is not ESTADO_COBRO_PITADO;
		// otherwise base speed.
		if(player_control.runIntention && matchControl.estado_cobro!=MatchControl.ESTADO_COBRO_PITADO){
			player_speed_magnitude = player_control.player_stats_control.getCurrentMaxSpeed();
		}
		else {
			player_speed_magnitude = player_control.player_stats_control.getCurrentBaseSpeed();	
		}
		
		// is_running follows runIntention even when a whistled Cobro forces base speed.
		player_control.motion_handler.setIsRunning(player_control.runIntention);
		
		// target_dir aliases the shared scratch vector, so it is valid only during this call.
		target_dir = temp_simple_vector;
		target_dir.Set(_field_pos_x - player_control.posX(),_field_pos_y - player_control.posY());
		
		if (!_optimize){
			// A new motion starts only when the current one ends within this frame or is not a
			// walking motion; otherwise the momentum in progress is left alone.
			if(angular_motion_handler.move_time <= matchControl.getDeltaTime() 
					|| angular_motion_handler.angular_motion_type!=AngularMotionHandler.ANGULAR_MOTION_TYPE_WALKING){
				// not already momentum && walking direction
				player_control.motion_handler.startRawAngularMotion(target_dir.x,target_dir.y,
						AngularMotionHandler.MAX_MOVE_TIME);
				player_control.motion_handler.setSpeedMagnitude(player_speed_magnitude);
			}
		}
		else if(angular_motion_handler.move_time <= matchControl.getDeltaTime() 
			|| angular_motion_handler.angular_motion_type!=AngularMotionHandler.ANGULAR_MOTION_TYPE_WALKING){
			// Targets within 0.5 on both axes start no new motion.
			if(Mathf.Abs(target_dir.x) > 0.5f || Mathf.Abs(target_dir.y) > 0.5f){
				target_dir_T = target_dir;
				// Aims to arrive in move_time seconds: a target 2 away on x gives speed 4, which
				// is cut to the player's speed (for example 3) by the check below.
				target_dir_T.Set(target_dir_T.x/move_time,target_dir_T.y/move_time);
				target_dir_magnitude_pow2 = target_dir_T.magnitudePow2();
				if(target_dir_magnitude_pow2 > player_speed_magnitude*player_speed_magnitude){
					target_dir_T.setMagnitude(player_speed_magnitude);
				}
				player_control.motion_handler.startRawAngularMotion(target_dir_T.x,
						target_dir_T.y,move_time);						
			}
		}
		// Runs on every path, including when no new motion was started.
		player_control.motion_handler.angular_motion_handler.setAngularMotionAnimationAndRotationIfNeeded();
	}
	
	// THIS GENERATES AN ANGULAR MOTION TOWARDS A TARGET POINT
	public virtual  void  followFieldPosXY_AngularMotion (SimpleVector _field_pos){
		followFieldPosXY_AngularMotion(_field_pos.x,_field_pos.y);
	}
	
	public virtual  void  followFieldPosXY_AngularMotion (float _field_pos_x,float _field_pos_y){
		followFieldPosXY_AngularMotion_NoAnim(_field_pos_x,_field_pos_y);
		player_control.motion_handler.angular_motion_handler.setWalkingAngularMotionAnimationAndRotationIfNeeded();
	}
	
	// THIS GENERATES AN ANGULAR MOTION TOWARDS A TARGET POINT WITHOUT ANIMATION
	// PLUS ROTATES THE PLAYER TOWARDS THE NEW MOVEMENT
	public virtual  void  followFieldPosXY_AngularMotion_RotationNoAnim (SimpleVector _field_pos_xy){
		followFieldPosXY_AngularMotion_RotationNoAnim(_field_pos_xy.x,_field_pos_xy.y);
	}
	
	public virtual  void  followFieldPosXY_AngularMotion_RotationNoAnim (float _field_pos_x,float _field_pos_y){
		SimpleVector player_angles = null;
		followFieldPosXY_AngularMotion_NoAnim(_field_pos_x,_field_pos_y);
		// Rotates only when the angular handler reports that the direction changed, facing the new
		// speed over 0.3.
		if(angular_motion_handler.changed_angle){
			player_angles = GameUtils.getOrientationFromDirXY(speed_x,speed_y);
			player_control.rotation_handler.rotatePlayerToAngles(player_angles.x,player_angles.y,.3f,0);
		}
	}
	
	
	public virtual  void  followFieldPosXY_AngularMotion_NoAnim (float _field_pos_x,float _field_pos_y){
		followFieldPosXY_AngularMotion_NoAnim(_field_pos_x,_field_pos_y,true,true);
	}
	
	public virtual  void  followFieldPosXY_AngularMotion_NoAnim (float _field_pos_x,float _field_pos_y,bool _start_motion,bool _optimize_speed){
		MotionHandler motion_handler = this;
		float dX;
		float dY;
		
		dX = _field_pos_x - player_control.posX();
		dY = _field_pos_y - player_control.posY();
		
		// A 0.8 dead zone per axis maps the offset to an intention of -1, 0 or 1; dX = 0.5 gives 0
		// and dX = -2 gives -1.
		if(dX > 0.8f){
			player_control.setIntentionX(1);
		}
		else if(dX < -0.8f){
			player_control.setIntentionX(-1);
		}
		else {
			player_control.setIntentionX(0);
		}
		
		if(dY > 0.8f){
			player_control.setIntentionY(1);
		}
		else if(dY < -0.8f){
			player_control.setIntentionY(-1);
		}
		else {
			player_control.setIntentionY(0);
		}
			
		if(matchControl.estado_cobro!=MatchControl.ESTADO_COBRO_PITADO){
			// Runs toward its own goal area when more than 2 away (squared 4). Otherwise, on easy
			// or higher difficulty or under non-AI control, it runs when health is above 25 and
			// the distance exceeds 8 (squared 64). Run intention is only ever switched on here; a
			// previous true stays.
			if(matchControl.pointIsInsideTeamGoalArea(_field_pos_x,_field_pos_y,player_control.team) && !(dX*dX+dY*dY<=4)){
				player_control.setRunIntention(true);
			}
			else if (matchControl.game_difficulty >= MatchControl.DIFFICULTY_EASY 
					|| matchControl.user_interface[player_control.team].controlled_by!=UserInterface.CONTROL_AI){
				if(!(player_control.player_stats_control.currentHealth() <= 25) && !(dX*dX+dY*dY<=64)){
					player_control.setRunIntention(true);
				}					
			}
		}
		

		if(_start_motion){
			// Called first so the state check below sees any running turn this call may have
			// started; during a turn the walking motion is not restarted.
			player_control.ball_dribbling_handler.startRunningTurnOrStopIfNeeded();
			if(player_control.state_handler.estado!=StateHandler.ESTADO_RUNNING_TURN_UP_R 
				&& player_control.state_handler.estado!=StateHandler.ESTADO_RUNNING_TURN_UP_L){
					// no needed for now this function, because it calls angular_motion_handler
				player_control.motion_handler.startWalkingAngularMotion_FromIntention();
			}
		}
		
		// Runs after the motion is started, so it trims the speed just set; it is skipped while
		// running.
		if(_optimize_speed && !is_running){
			motion_handler.optimizeSpeedX_FromTargetDist(dX);
			motion_handler.optimizeSpeedY_FromTargetDist(dY);
		}
	}
	
	private void optimizeSpeedY_FromTargetDist(float target_dY){
		float optimized_speed_y;
		// Skipped when already on the target line or when no move time is left.
		if(target_dY==0 || player_control.motion_handler.angular_motion_handler.move_time==0){
				// no target OR no followXY move time
			return;
		}
		
		// Near the target on this axis, a component above the diagonal share is lowered: to half
		// the base speed when moving on Y only, else to the diagonal share. With base 4, a lone Y
		// speed of 4 becomes 2.
		if(Mathf.Abs(target_dY) < AngularMotionHandler.MIN_STEP_DIST && Mathf.Abs(speed_y) > HALF_DIAGONAL_BASE_SPEED){
			if(speed_x==0){
				optimized_speed_y = PlayerStatsControl.BASE_SPEED/2;
			}
			else {
				optimized_speed_y = HALF_DIAGONAL_BASE_SPEED;
			}
			player_control.motion_handler.setSpeedXY(speed_x,Mathf.Sign(speed_y)*optimized_speed_y);
		}
	}
	
	private void optimizeSpeedX_FromTargetDist(float target_dX){
		float optimized_speed_x;
		if(target_dX==0 || player_control.motion_handler.angular_motion_handler.move_time==0){
				// no target OR no followXY move time
			return;
		}
		
		// Same rule for X: with base 4, a lone X speed of 4 becomes 2; with Y also moving, it
		// becomes about 2.83.
		if(Mathf.Abs(target_dX) < AngularMotionHandler.MIN_STEP_DIST && Mathf.Abs(speed_x) > HALF_DIAGONAL_BASE_SPEED){
			if(speed_y==0){
				optimized_speed_x = PlayerStatsControl.BASE_SPEED/2;
			}
			else {
				optimized_speed_x = HALF_DIAGONAL_BASE_SPEED;
			}
			setSpeedXY(Mathf.Sign(speed_x)*optimized_speed_x,speed_y);
		}
	}
	
	public virtual  void  setMotionMode (int _mode){
		current_motion_mode = _mode;
	}
	
	public virtual  void  stop (){
		// When already stationary, mode, running flag and move time are left unchanged.
		if (isMoving()){
			setSpeedXY(0,0);
			setIsRunning(false);
			setMotionMode(MOTION_MODE_NO);
			angular_motion_handler.setMoveTime(0);
			angular_motion_handler.setAngularMotionType(AngularMotionHandler.ANGULAR_MOTION_TYPE_NO);
		}
	}
	
	public virtual  void  setSpeedXY (float _speed_x,float _speed_y){
		speed_x = _speed_x;
		speed_y = _speed_y;
		// NaN components, such as those from normalizing a zero vector, are stored as 0.
		if(float.IsNaN(speed_x)){
			speed_x = 0;
		}
		if(float.IsNaN(speed_y)){
			speed_y = 0;
		}
		
		// Every speed change, including scaling and magnitude changes, adds a replay record with
		// the current position and the new speed.
		player_control.replay_data_handler.addReplayPositionRecord(ReplaySpeedData.ORDER_SET_SPEED
				,player_control,player_control.posX(),player_control.posY(),speed_x,speed_y,false);
	}
	
	public virtual  bool  isMoving (){
		return (speed_x!=0 || speed_y!=0)?(true):(false);
	}
	
	public virtual  void  setIsRunning (bool _is_running){
		is_running = _is_running;
	}
	
	public virtual  void  setSpeedMagnitude (float _speed){
		SimpleVector speed_vector = null ;
		speed_vector = temp_simple_vector2;
		// A stationary player gets its direction from its facing angles, so a magnitude can be set
		// even from zero speed.
		if(speed_x!=0 || speed_y!=0){
			speed_vector.Set(speed_x,speed_y);
		}
		else {
			speed_vector.Set(player_control.anglesXY.x,player_control.anglesXY.y);
		}
		
		speed_vector.setMagnitude(_speed);
		setSpeedXY(speed_vector.x,speed_vector.y);
	}
	
	public virtual  void  scaleSpeedXY (float _scale_factor){
		setSpeedXY(_scale_factor*speed_x,_scale_factor*speed_y);
	}
	
	public virtual  float  getSpeedXYMagnitudePow2 (){
		return speed_x*speed_x + speed_y*speed_y;
	}
	
	public virtual  SimpleVector  getSpeedXY (){
		// Returns a new object, so the caller may modify it without touching the handler's speed.
		return new SimpleVector(speed_x,speed_y);
	}
	
	// THIS FUNCTION USE NORMAL ANGLES AND DOES NOT ROTATES THE PLAYER
	// JUST SETS NEW SPEED VECTOR KEEPING ITS MAGNITUDE
	public virtual  SimpleVector  setSpeedFromPlayerAngles_KeepMagnitude (){
		SimpleVector speed_from_player_angles = getSpeedVectorFromPlayerAngles_KeepMagnitude();
		setSpeedXY(speed_from_player_angles.x,speed_from_player_angles.y);
		return null;	
	}
	
	public virtual  SimpleVector  getSpeedVectorFromPlayerAngles_KeepMagnitude (){
		float speed_vector_magnitude = Mathf.Sqrt(getSpeedXYMagnitudePow2());
		// Angles are truncated to whole numbers before the direction is built; 45.7 becomes 45.
		return GameUtils.SimpleVectorFromDirAnglesMagnitude((int)(player_control.anglesXY.x)
				,(int)(player_control.anglesXY.y),speed_vector_magnitude);
	}
}

using UnityEngine;

/// <summary>
/// Per-player dribbling logic. It owns the push timer that moves the ball ahead of the player, the
/// delay that limits how often the dribble angle can change, and the penalty stats that build up
/// while rivals try to take the ball. Being serializable lets Unity show the public timers in the
/// inspector.
/// </summary>
[System.Serializable]
public class BallDribblingHandler{

	public static float BALL_STOP_DIST = 0.5f;

	public static int BALL_CONTROL_NO = 0;
	public static int BALL_CONTROL_DRIBBLING = 1;
	public static int BALL_CONTROL_GRAB_HAND = 2;
	public static int BALL_CONTROL_SAQUE_DE_BANDA = 3;
	public static int BALL_CONTROL_PREPARING_COBRO = 4;
	public static int BALL_CONTROL_FREE = 5;
	
	public int ball_control_state = BALL_CONTROL_NO;
	public float current_push_ball_time;
	public float current_dribbling_skill = 0.0f;
	public float current_dribbling_skill_penalty = 0.0f;
	public int evaded_rivals_count = 0;
	public float max_angle_dribbling_delay =0.0f;
	public float angle_dribbling_delay =0.0f;
	public float angle_dribbling_time =0.0f;
	public float reset_dribbling_stats_delay =0.0f;
	public float auto_protect_ball_time = 0.0f;
	
	private MatchControl matchControl;
	private PlayerControl player_control;
	private BallControl ball_control;

	public BallDribblingHandler( PlayerControl _player_control ){
		player_control = _player_control;
		matchControl = (MatchControl) Camera.main.GetComponent ( typeof(MatchControl) );
		ball_control = matchControl.getBallControl();
		// Start with no penalty and no evaded rivals. This needs Camera.main to carry a
		// MatchControl when the handler is built.
		restartDribblingStats();
	}

	public virtual void action () {
		// Each timer only counts down while positive and may end slightly below zero. Every check
		// uses > 0 or <= 0, never equality.
		if (auto_protect_ball_time > 0) auto_protect_ball_time -= matchControl.getDeltaTime();
		if (reset_dribbling_stats_delay > 0 ) reset_dribbling_stats_delay -= matchControl.getDeltaTime();
		if (angle_dribbling_delay > 0 ) angle_dribbling_delay -= matchControl.getDeltaTime();
		if (angle_dribbling_time > 0 ) angle_dribbling_time -= matchControl.getDeltaTime();
		
		// en este caso solo es posible el disparo mientras se este 
		// en este estado de dribleo especial (micro dribble) seria para 
		// que el player no "regate" el campo en automatico, ya que el balon "camina" con 
		// el player ya que lo esta dribleando..
		if ( matchControl.cameraControl.focus_mode == CameraControl.FOCUS_MODE_SPECIAL_DRIBBLING 
			&& player_control.index == matchControl.player_with_ball 
			&& !player_control.state_handler.inEstadoNormalOrTurning() 
			&& player_control.state_handler.estado_time < 0.30f ){
			
			matchControl.setCamGroundMode();
		}
	}
	
	public virtual void fixCurrentPushBallTime_WalkingToRunning(){
		// Halving the remaining time makes the next push come sooner once the player speeds up
		// from walking to running, so the ball does not fall behind.
		current_push_ball_time *= 0.50f;
	}

	public virtual void handleBallPush () {
		if ( ball_control_state != BALL_CONTROL_DRIBBLING) return;

		// revisa si es tiempo de empujar el balon
		if ( current_push_ball_time > 0 ){
			// si es asi le resta tiempo al contador
			current_push_ball_time -= matchControl.getDeltaTime();
			// Clamp to exactly 0, because the push below checks for equality with 0. A timer left
			// slightly negative would never equal 0, and the ball would never be pushed again.
			if ( current_push_ball_time <= 0) current_push_ball_time = 0;
		}
		
		// en este caso ha llegado el momento de empujar el balon.
		if ( player_control.state_handler.estado == StateHandler.ESTADO_NORMAL && player_control.motion_handler.angular_motion_handler.move_time > 0 && current_push_ball_time == 0 )
			playerDribblingPushDefault ();

	}

	/// <summary>
	/// True only in the last frame before the timer runs out. For example, with a 1/60 s delta it
	/// is true once the timer is at or below about 0.0167 s, so the next handleBallPush call will
	/// push the ball.
	/// </summary>
	public virtual bool isAboutToPushBall(){
		return player_control.state_handler.estado == StateHandler.ESTADO_NORMAL 
			&& player_control.motion_handler.isMoving() 
			&& current_push_ball_time > 0 
			&& current_push_ball_time <= matchControl.getDeltaTime(); 
	}

	public virtual bool isAboutToFinishDribbling (){
		// Delta is scaled by timeScale here, so during slow motion the "about to finish" window
		// shrinks along with the game speed.
		return angle_dribbling_delay <= matchControl.getDeltaTime() * Time.timeScale;
	}
	
	public virtual void checkAngleDrible(){
		int state;
		int new_state;
		SimpleVector temp_vector;
		
		// si el balon no esta dribleandose el metodo termina.
		if (  ball_control_state != BALL_CONTROL_DRIBBLING ) return;

		// si el player esta en angle dribbling delay entonces termina el metodo
		if ( angle_dribbling_delay > 0 ) return;

		// si el player esta en un estado de mini drible termina el metodo.
		if ( player_control.state_handler.inMiniDribleState() && !player_control.state_handler.state_post_contacted ) return;

		// si el player no quiere cambiar de angulo el metodo termina.
		if (player_control.intentionX == 0 && player_control.intentionY == 0) return;

		// obtiene el estado para el id de estado correspondiente 
		// a los angulos de los inputs del jugador (intencion) y el estado actual del jugador.
		new_state = BallDribblingHandler.getDribleIdFromAnglesIntention_MiniDribble( (int)player_control.anglesXY.x, (int)player_control.anglesXY.y, player_control.intentionX, player_control.intentionY );
		
		// guarda el estado del player (quite) que esta a cargo del balon
		state = matchControl.getTeamWithoutBallControlledPlayer().state_handler.estado;

		// hot-fix para el estado a usar en el drible de 45 /-90 grados durante la quite/carga.
		// el estado es dle player3 (quite/carga).
		if ( state == StateHandler.ESTADO_PRE_QUITE_CARGA_R ){
			if ( new_state == StateHandler.ESTADO_MINI_DRIBLE_45_UP_L || new_state == StateHandler.ESTADO_MINI_DRIBLE_90_UP_L ){
				// While that rival is preparing a tackle on one side, a dribble toward that side
				// only sets the delay and returns. The state is not changed, so a new angle cannot
				// be requested for that long.
				angle_dribbling_delay = player_control.state_handler.getTimeForState( StateHandler.ESTADO_MINI_DRIBLE_45_UP_L );
				return;
			}
		}else if ( state == StateHandler.ESTADO_PRE_QUITE_CARGA_L ){
			if ( new_state == StateHandler.ESTADO_MINI_DRIBLE_45_UP_R || new_state == StateHandler.ESTADO_MINI_DRIBLE_90_UP_R ){
				angle_dribbling_delay = player_control.state_handler.getTimeForState( StateHandler.ESTADO_MINI_DRIBLE_45_UP_L );
				return;
			}
		}

		// si el nuevo estado indica push forward (-180/180 grados)
		if ( new_state == StateHandler.ESTADO_MINI_DRIBLE_PUSH_FW)
			// y el estado actual indica que el player esta yendo hacia fw, 
			// entonces el metodo termina.
			if ( player_control.state_handler.estado == StateHandler.ESTADO_NORMAL || player_control.state_handler.inMiniDribleState() ) return;
		
		// el estado actual del player es diferente al nuevo estado
		// significa que habido cambio de angulo.
		// el player cambio el angulo del dribleo.
		if (player_control.state_handler.estado != new_state){
			// configura el nuevo estado.
			player_control.state_handler.setState( new_state );
		}
	}
	
	public virtual void checkStartDrible () {
		int new_state;
		
		// obtiene el estado para el id de estado correspondiente 
		// a los angulos de los inputs del jugador (intencion) y el estado actual del jugador.
		new_state = BallDribblingHandler.getDribleIdFromAnglesIntention_Start( (int)player_control.anglesXY.x, (int)player_control.anglesXY.y, player_control.intentionX, player_control.intentionY );
		
		// estado actual nono es igual que el nuevo estado.
		// significa que habido cambio de angulo y la player quiere comenzar el dribleo.
		if (player_control.state_handler.estado != new_state){
			// configura el nuevo estado.
			player_control.state_handler.setState( new_state );
			// configura la skill de dribleo y las stats de dribleo para ese momento.
			configDribblingSkillAndStats();
		}
	}
	
	public virtual void configDribblingSkillAndStats(){
		float additional_delay;
		
		// comprueba si el player todavia esta en el delay de dribleo,
		// si es asi el metodo termina.
		if ( angle_dribbling_delay > 0 ) return;
		
		// guarda la skill de dribbling actual
		current_dribbling_skill = player_control.player_stats_control.dribblingSkill_NoBoost();

		// para aumentar la precision del drible y que este emparejado al 60fps
		// y a 24/30 fps el alquipo ha decidido configurar un tiempo para 
		// comenzar el dribbling (la configuracion del angulo de la skill de dribbling actual).
		// con este tiempo se logra dar facilidad al jugador para poder manejar con precision y tambien
		// lograr que haya una buena sensacion, ya que el jugador notara que desde el comienzo de la finta 
		// a el comienzo del dribleo hay un delay igual en todos los framerates.
		angle_dribbling_time = player_control.state_handler.estado_contact_time;

		// obtiene el delay de dribleo para las animaciones
		additional_delay = getDribblingAdditionalDelay();

		// inicia el tiempo al maximo.
		max_angle_dribbling_delay = angle_dribbling_time + additional_delay;

		// comprueba si el player esta corriendo/trotando (porque no esta en el limite de tiempo 
		// de caminar y todavia no pasa al estado de correr.
		if (player_control.motion_handler.is_running)
			// entonces añade un tiempo extra para poder correr (para dribbling) 
			max_angle_dribbling_delay += 0.125f; 

		// configura el delay al maximo.
		angle_dribbling_delay = max_angle_dribbling_delay;
		
		// comprueba si se puede reinicar el hecho de esquive y el delay de esquive fall//
		if ( reset_dribbling_stats_delay <= 0 ) restartDribblingStats();
	}
	
	public virtual void restartDribblingStats(){
		current_dribbling_skill_penalty = 0;
		evaded_rivals_count = 0;
	}

	public virtual void startRunningTurnOrStopIfNeeded() {
		// With no input, the player switches to the no-ball slowdown only near the end of the
		// running motion. Earlier frames keep the current motion.
		if ( player_control.intentionX == 0 && player_control.intentionY == 0 ){
			if ( player_control.motion_handler.angular_motion_handler.isAboutToFinishRunning() )
				player_control.state_handler.setState( StateHandler.ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_NO_BALL );
		}else{
			startRunningTurnIfNeeded ();
		}
	}

	public virtual void startRunningTurnIfNeeded() {
		// The input check repeats the caller's test, so the method is also safe to call directly
		// with no input.
		if ( player_control.intentionX != 0 || player_control.intentionY != 0 )
			if ( player_control.state_handler.estado == StateHandler.ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_NO_BALL || player_control.motion_handler.angular_motion_handler.isAboutToFinishRunning() )
				checkRunningTurn ();
	}
	
	public virtual void checkRunningTurn(){
		int new_state;
		new_state = BallDribblingHandler.getDribleIdFromAnglesIntention_Turn( (int)player_control.anglesXY.x, (int)player_control.anglesXY.y, player_control.intentionX, player_control.intentionY);
		// 0 means the input was within 45 degrees of the facing, so no turn is started.
		if ( new_state != 0 )
			player_control.state_handler.setState( (new_state) );
	}
	
	public virtual void checkStopDrible(){
		if ( needToStartDribleStop () ){
			player_control.state_handler.setState (StateHandler.ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_STOP_BALL);
		}
	}

	private bool needToStartDribleStop(){
		// A stop starts only for the ball holder in the normal state, with no input, when the
		// walking motion is about to end.
		return player_control.state_handler.estado == StateHandler.ESTADO_NORMAL && matchControl.player_with_ball == player_control.index && player_control.intentionX == 0 && player_control.intentionY == 0 && player_control.motion_handler.angular_motion_handler.walkingAngularMotionAboutToEnd ();
	}

	public virtual void stopBall(){
		// GameUtils.temp_simple_vector is a shared scratch vector. Its value must be used before
		// any other call writes into it.
		SimpleVector stop_dist_temp = GameUtils.temp_simple_vector;
		// The ball is stopped BALL_STOP_DIST (0.5) ahead of the player along the facing direction.
		stop_dist_temp.SetFromOrientationMagnitude( player_control.anglesXY, BALL_STOP_DIST );
		
		ball_control.parabolic_motion_control.stop( player_control.posX() + stop_dist_temp.x, player_control.posY() + stop_dist_temp.y);
		
		// fija el shadow del balon en el suelo, esto es necesario porque el balon para de rolar hacia un lado y 
		// de manera comun queda arriba del suelo.
		ball_control.locate_shadow();
	}
	
	public virtual void playerDribblingPushDefault (){
		float magnitude = 0.5f;
		SimpleVector speed_temp;
		SimpleVector start_pos_temp;
		SimpleVector end_pos_temp;
		
		// tiempo para empujar el balon: 4 veces el tiempo de la motion con mas tiempo del player.
		current_push_ball_time = 4 * player_control.motion_handler.angular_motion_handler.getMaxAngularMoveTime();
		
		// caulcula la posicion a donde movera el balon.
		speed_temp = GameUtils.temp_simple_vector;
		speed_temp.SetFromOrientationMagnitude( player_control.anglesXY, magnitude );
		start_pos_temp = new SimpleVector( player_control.posX(), player_control.posY() ); 
		start_pos_temp.x += speed_temp.x;
		start_pos_temp.y += speed_temp.y;
		
		// calcula la posicion de destino del balon.
		end_pos_temp = new SimpleVector( player_control.posX(), player_control.posY() );
		// The target is where the player will be after the push time, plus the 0.5 lead. Example:
		// speed_x 3 and 0.4 s give 1.2 + 0.5 ahead on x, so the ball stays in front of the running
		// player.
		end_pos_temp.x += ( current_push_ball_time * player_control.motion_handler.speed_x + speed_temp.x );
		end_pos_temp.y += ( current_push_ball_time * player_control.motion_handler.speed_y + speed_temp.y );
		
		ball_control.playerPushFromPosToTargetTime( start_pos_temp.x, start_pos_temp.y, end_pos_temp.x, end_pos_temp.y, current_push_ball_time );
	}
	
	public virtual void playerTackledPushDefault (){
		SimpleVector speed_temp;
		SimpleVector current_pos_temp;
		float magnitude = 6;
		float init_delta = 0.5f;
		
		// calcula la posicion a donde movera el balon.
		speed_temp = GameUtils.temp_simple_vector;
		speed_temp.SetFromOrientationMagnitude( player_control.anglesXY, init_delta );
		current_pos_temp = new SimpleVector( player_control.posX(), player_control.posY() );
		current_pos_temp.x += speed_temp.x;
		current_pos_temp.y += speed_temp.y;
		
		playerPushByAngleSpeed_FromStartPos( current_pos_temp.x, current_pos_temp.y, player_control.anglesXY.x, player_control.anglesXY.y, magnitude );
	}
	
	public virtual void playerTurnPush90_Running(){
		float fw_length = 0.5f;
		float end_pos_length = 0.5f;
		
		SimpleVector fw_temp;
		SimpleVector start_pos_temp;
		SimpleVector end_pos_temp;
		Vector3 rotated_temp;
		
		current_push_ball_time = player_control.state_handler.estado_time + 0.15f;
		
		start_pos_temp = GameUtils.temp_simple_vector;
		player_control.assignPosXY ( start_pos_temp );
		// The contact point is defined for the state and is rotated into the player's current
		// facing.
		rotated_temp = GameUtils.rotatePointFromDirAngles( player_control.state_handler.estado_contact_pos, (int)player_control.anglesXY.x, (int)player_control.anglesXY.y );
		start_pos_temp.add( rotated_temp.x, rotated_temp.y );
		
		// Start, end and orientation each use a different shared scratch vector, so none
		// overwrites another before the push call.
		end_pos_temp = GameUtils.temp_simple_vector2;
		player_control.assignPosXY ( end_pos_temp );
		// The end point is 1.75 times the distance the player covers during the state, plus 2.5
		// along the facing.
		end_pos_temp.add( 1.75f * player_control.state_handler.estado_time * player_control.motion_handler.speed_x, 1.75f * player_control.state_handler.estado_time * player_control.motion_handler.speed_y );
		GameUtils.temp_simple_vector3.SetFromOrientationMagnitude( player_control.anglesXY, 2.5f );
		end_pos_temp.add( GameUtils.temp_simple_vector3 );
		
		ball_control.playerPushFromPosToTargetTime( start_pos_temp.x, start_pos_temp.y, end_pos_temp.x, end_pos_temp.y, current_push_ball_time );
	}
	
	public virtual void playerTurnPush_MiniDribble(){
		this.playerTurnPush_MiniDribble (true);
	}

	public virtual void playerTurnPush_MiniDribble( bool _fix_start_position ){
		SimpleVector start_pos_temp;
		SimpleVector end_pos_temp;
		
		SimpleVector fw_temp;
		
		float fw_length = 0.4f;
		float end_pos_length = 0.5f;
		
		float contact_time;
		
		// The contact time of the 180 right state is used as the push duration and drift time for
		// every mini-dribble turn.
		contact_time = player_control.state_handler.getContactTimeForState(StateHandler.ESTADO_MINI_DRIBLE_180_UP_R);
		
		// start pos
		if (_fix_start_position) start_pos_temp = new SimpleVector( player_control.posX(), player_control.posY() );
		else start_pos_temp = new SimpleVector( ball_control.posX(), ball_control.posY() );

		fw_temp = GameUtils.temp_simple_vector;
		// The start offset uses start_angle (the facing when the state began), while the end
		// offset uses the current facing.
		fw_temp.SetFromOrientationMagnitude( (int)player_control.state_handler.start_angle.x, (int)player_control.state_handler.start_angle.y, fw_length );
		start_pos_temp.x += fw_temp.x;
		start_pos_temp.y += fw_temp.y;

		// end pos
		end_pos_temp = GameUtils.temp_simple_vector2;
		player_control.assignPosXY(end_pos_temp);
		
		// When both components are nonzero (a diagonal), they are scaled by COS45 so the offset
		// length stays end_pos_length. Example: (1,1) gives about 0.354 on each axis, which is a
		// length of 0.5.
		if ( player_control.anglesXY.x != 0 && player_control.anglesXY.y != 0 )
			end_pos_temp.add( end_pos_length * GameUtils.COS45 * player_control.anglesXY.x, end_pos_length * GameUtils.COS45 * player_control.anglesXY.y );
		else
			end_pos_temp.add( end_pos_length * player_control.anglesXY.x, end_pos_length * player_control.anglesXY.y );
		
		end_pos_temp.add( contact_time * player_control.motion_handler.speed_x, contact_time * player_control.motion_handler.speed_y );
		
		ball_control.playerPushFromPosToTargetTime( start_pos_temp.x, start_pos_temp.y, end_pos_temp.x, end_pos_temp.y, contact_time );

		// The rolling start is recorded after the push so a replay can reproduce it.
		ball_control.replay_data_handler.addReplayStartRollingMotionRecord();
	}
	
	public virtual void playerTurnPushRunning45(){
		float fw_length = 0.5f;
		float end_pos_length = 3;
		
		SimpleVector fw_temp;
		SimpleVector start_pos_temp;
		SimpleVector end_pos_temp;
		
		// Running 45 turn: state time + 0.3 s, ending 3 ahead in the new facing.
		current_push_ball_time = player_control.state_handler.estado_time + 0.3f;
		
		// start pos
		fw_temp = GameUtils.SimpleVectorFromDirAnglesMagnitude( (int)player_control.state_handler.start_angle.x, (int)player_control.state_handler.start_angle.y, fw_length);
		start_pos_temp = new SimpleVector( player_control.posX(), player_control.posY() );
		start_pos_temp.x += fw_temp.x;
		start_pos_temp.y += fw_temp.y;
		// end pos
		fw_temp = GameUtils.SimpleVectorFromDirAnglesMagnitude( (int)player_control.anglesXY.x, (int)player_control.anglesXY.y, end_pos_length);
		end_pos_temp = new SimpleVector( player_control.posX(), player_control.posY() );
		end_pos_temp.x += fw_temp.x;
		end_pos_temp.y += fw_temp.y;
		
		ball_control.playerPushFromPosToTargetTime( start_pos_temp.x, start_pos_temp.y, end_pos_temp.x, end_pos_temp.y, current_push_ball_time );
	}

	public virtual void playerDribleFWPushRunning(){
		float fw_length = 0.5f;
		float end_pos_length = 3.2f;
		
		SimpleVector fw_temp;
		SimpleVector start_pos_temp;
		SimpleVector end_pos_temp;
		
		// Forward running push: state time + 0.3 s, ending 3.2 ahead.
		current_push_ball_time = player_control.state_handler.estado_time + 0.3f;
		
		// start pos
		fw_temp = GameUtils.SimpleVectorFromDirAnglesMagnitude( (int)player_control.state_handler.start_angle.x, (int)player_control.state_handler.start_angle.y, fw_length);
		start_pos_temp = new SimpleVector( player_control.posX(), player_control.posY() );
		start_pos_temp.x += fw_temp.x;
		start_pos_temp.y += fw_temp.y;
		// end pos
		fw_temp = GameUtils.SimpleVectorFromDirAnglesMagnitude( (int)player_control.anglesXY.x, (int)player_control.anglesXY.y, end_pos_length);
		end_pos_temp = new SimpleVector( player_control.posX(), player_control.posY() );
		end_pos_temp.x += fw_temp.x;
		end_pos_temp.y += fw_temp.y;
		
		ball_control.playerPushFromPosToTargetTime( start_pos_temp.x, start_pos_temp.y, end_pos_temp.x, end_pos_temp.y, current_push_ball_time );
	}

	public virtual void playerStartPush(){
		current_push_ball_time = player_control.state_handler.estado_time + 0.20f;
		// Rolls from the ball's current position rather than from the player's, with magnitude 4.
		// The 180 start uses 6.
		playerPushByAngleSpeed_FromStartPos( ball_control.posX(), ball_control.posY(), player_control.anglesXY.x, player_control.anglesXY.y, 4 );
	}

	public virtual void playerStartPush45(){
		float fw_length = 0.5f;
		float end_pos_length = 2;
		
		SimpleVector fw_temp;
		SimpleVector start_pos_temp;
		SimpleVector end_pos_temp;
		
		// Start 45: state time + 0.2 s, ending 2 ahead.
		current_push_ball_time = player_control.state_handler.estado_time + 0.20f;
		
		// start pos
		fw_temp = GameUtils.SimpleVectorFromDirAnglesMagnitude( (int)player_control.state_handler.start_angle.x, (int)player_control.state_handler.start_angle.y, fw_length);
		start_pos_temp = new SimpleVector( player_control.posX(), player_control.posY() );
		start_pos_temp.x += fw_temp.x;
		start_pos_temp.y += fw_temp.y;
		// end pos
		fw_temp = GameUtils.SimpleVectorFromDirAnglesMagnitude( (int)player_control.anglesXY.x, (int)player_control.anglesXY.y, end_pos_length);
		end_pos_temp = new SimpleVector( player_control.posX(), player_control.posY() );
		end_pos_temp.x += fw_temp.x;
		end_pos_temp.y += fw_temp.y;
		
		ball_control.playerPushFromPosToTargetTime( start_pos_temp.x, start_pos_temp.y, end_pos_temp.x, end_pos_temp.y, current_push_ball_time );
	}

	public virtual void playerStartPush90(){
		float fw_length = 0.5f;
		float end_pos_length = 3;
		
		SimpleVector fw_temp;
		SimpleVector start_pos_temp;
		SimpleVector end_pos_temp;
		
		// Start 90: state time + 0.5 s, ending 3 ahead.
		current_push_ball_time = player_control.state_handler.estado_time + 0.50f;
		
		// start pos
		fw_temp = GameUtils.SimpleVectorFromDirAnglesMagnitude( (int)player_control.state_handler.start_angle.x, (int)player_control.state_handler.start_angle.y, fw_length);
		start_pos_temp = new SimpleVector( player_control.posX(), player_control.posY() );
		start_pos_temp.x += fw_temp.x;
		start_pos_temp.y += fw_temp.y;
		// end pos
		fw_temp = GameUtils.SimpleVectorFromDirAnglesMagnitude( (int)player_control.anglesXY.x, (int)player_control.anglesXY.y, end_pos_length);
		end_pos_temp = new SimpleVector( player_control.posX(), player_control.posY() );
		end_pos_temp.x += fw_temp.x;
		end_pos_temp.y += fw_temp.y;
		
		ball_control.playerPushFromPosToTargetTime( start_pos_temp.x, start_pos_temp.y, end_pos_temp.x, end_pos_temp.y, current_push_ball_time );
	}	
	
	public virtual void playerStartPush135(){
		float fw_length = 0.5f;
		float end_pos_length_1 = 0.5f;
		float end_pos_length_2 = 4;
		
		SimpleVector fw_temp;
		SimpleVector start_pos_temp;
		SimpleVector end_pos_temp;
		SimpleVector end_pos_temp_aux;
		
		// Start 135: state time + 0.7 s. Both end offsets point the same way, so the ball ends 0.5
		// + 4 = 4.5 ahead.
		current_push_ball_time = player_control.state_handler.estado_time + 0.70f;
		
		// start pos
		fw_temp = GameUtils.SimpleVectorFromDirAnglesMagnitude( (int)player_control.state_handler.start_angle.x, (int)player_control.state_handler.start_angle.y, fw_length);
		start_pos_temp = new SimpleVector( player_control.posX(), player_control.posY() );
		start_pos_temp.x += fw_temp.x;
		start_pos_temp.y += fw_temp.y;
		// end pos
		fw_temp = GameUtils.SimpleVectorFromDirAnglesMagnitude( (int)player_control.anglesXY.x, (int)player_control.anglesXY.y, end_pos_length_1);
		end_pos_temp = new SimpleVector( player_control.posX(), player_control.posY() );
		
		end_pos_temp_aux = GameUtils.SimpleVectorFromDirAnglesMagnitude( (int)player_control.anglesXY.x, (int)player_control.anglesXY.y, end_pos_length_2);
		end_pos_temp.x += (fw_temp.x + end_pos_temp_aux.x);
		end_pos_temp.y += (fw_temp.y + end_pos_temp_aux.y);
		
		ball_control.playerPushFromPosToTargetTime( start_pos_temp.x, start_pos_temp.y, end_pos_temp.x, end_pos_temp.y, current_push_ball_time );
	}

	public virtual void playerStartPush180(){
		current_push_ball_time = player_control.state_handler.estado_time + 0.20f;
		playerPushByAngleSpeed_FromStartPos( ball_control.posX(), ball_control.posY(), player_control.anglesXY.x, player_control.anglesXY.y, 6 );
	}

	public virtual void pushToPlayerDirFromCurrentPos( float _speed_magnitude ){
		playerPushByAngleSpeed_FromStartPos( ball_control.posX(), ball_control.posY(), player_control.anglesXY.x, player_control.anglesXY.y, _speed_magnitude );
	}
	
	public virtual void playerPushByAngleSpeed_FromStartPos( float _posX0, float _posY0, float _speed_angleX, float _speed_angleY, float _speed_magnitude ){
		Vector2 target_pos_temp = new Vector2();
	
		// The last two arguments are the facing scaled to _speed_magnitude. They are a direction
		// vector, not an absolute position.
		target_pos_temp = GameUtils.VectorFromAnglesMagnitude( target_pos_temp, _speed_angleX, _speed_angleY, _speed_magnitude );
		ball_control.parabolic_motion_control.startRollingMotion( _posX0, _posY0, target_pos_temp.x, target_pos_temp.y );
	}
	
	public static int getDribleIdFromAnglesIntention_MiniDribble_PrePase( int _angleX, int _angleY, int _intentionX, int _intentionY ){
		float player_angle, intention_angle, angle_difference;
		
		player_angle = RotationHandler.dirXY_to_RotationAngle( _angleX, _angleY);
		intention_angle = RotationHandler.dirXY_to_RotationAngle( _intentionX, _intentionY);
		angle_difference = RotationHandler.getAnglesDifference_Normalized( player_angle, intention_angle );

		// Only exact multiples of 45 match. Any other difference falls through to 0.
		if ( angle_difference == 0 ) return StateHandler.ESTADO_MINI_DRIBLE_PUSH_FW;
		else if ( angle_difference == 45) return StateHandler.ESTADO_MINI_DRIBLE_PRE_PASS_R;
		else if ( angle_difference == -45) return StateHandler.ESTADO_MINI_DRIBLE_PRE_PASS_L;
		else if ( angle_difference == 90) return StateHandler.ESTADO_MINI_DRIBLE_PRE_PASS_R;
		else if ( angle_difference == -90) return StateHandler.ESTADO_MINI_DRIBLE_PRE_PASS_L;
		else if ( angle_difference == 135) return StateHandler.ESTADO_MINI_DRIBLE_PRE_PASS_R;
		else if ( angle_difference == -135) return StateHandler.ESTADO_MINI_DRIBLE_PRE_PASS_L;
		else if ( angle_difference == 180) return StateHandler.ESTADO_MINI_DRIBLE_180_UP_R;
		else if ( angle_difference == -180) return StateHandler.ESTADO_MINI_DRIBLE_180_UP_L;
		
		// 0 means no dribble state for this input.
		return 0;
	}
	
	public static int getDribleIdFromAnglesIntention_MiniDribble( int _angleX, int _angleY, int _intentionX, int _intentionY ){
		float player_angle, intention_angle, angle_difference;
		
		player_angle = RotationHandler.dirXY_to_RotationAngle( _angleX, _angleY);
		intention_angle = RotationHandler.dirXY_to_RotationAngle( _intentionX, _intentionY);
		angle_difference = RotationHandler.getAnglesDifference_Normalized( player_angle, intention_angle );
		
		if ( angle_difference == 0 ) return StateHandler.ESTADO_MINI_DRIBLE_PUSH_FW;
		else if ( angle_difference == 45) return StateHandler.ESTADO_MINI_DRIBLE_45_UP_R;
		else if ( angle_difference == -45) return StateHandler.ESTADO_MINI_DRIBLE_45_UP_L;
		else if ( angle_difference == 90) return StateHandler.ESTADO_MINI_DRIBLE_90_UP_R;
		else if ( angle_difference == -90) return StateHandler.ESTADO_MINI_DRIBLE_90_UP_L;
		else if ( angle_difference == 135) return StateHandler.ESTADO_MINI_DRIBLE_135_UP_R;
		else if ( angle_difference == -135) return StateHandler.ESTADO_MINI_DRIBLE_135_UP_L;
		else if ( angle_difference == 180) return StateHandler.ESTADO_MINI_DRIBLE_180_UP_R;
		else if ( angle_difference == -180) return StateHandler.ESTADO_MINI_DRIBLE_180_UP_L;
		
		return 0;
	}

	public static int getDribleIdFromAnglesIntention_Running( int _angleX, int _angleY, int _intentionX, int _intentionY ){
		float player_angle, intention_angle, angle_difference;
		
		player_angle = RotationHandler.dirXY_to_RotationAngle( _angleX, _angleY);
		intention_angle = RotationHandler.dirXY_to_RotationAngle( _intentionX, _intentionY);
		angle_difference = RotationHandler.getAnglesDifference_Normalized( player_angle, intention_angle );
		
		if ( angle_difference == 0 ) return StateHandler.ESTADO_MINI_DRIBLE_PUSH_FW;
		else if ( angle_difference == 45) return StateHandler.ESTADO_MINI_DRIBLE_RUNNING_45_UP_R;
		else if ( angle_difference == -45) return StateHandler.ESTADO_MINI_DRIBLE_RUNNING_45_UP_L;
		else if ( angle_difference == 90) return StateHandler.ESTADO_MINI_DRIBLE_RUNNING_90_UP_R;
		else if ( angle_difference == -90) return StateHandler.ESTADO_MINI_DRIBLE_RUNNING_90_UP_L;
		else if ( angle_difference == 135) return StateHandler.ESTADO_MINI_DRIBLE_135_UP_R;
		else if ( angle_difference == -135) return StateHandler.ESTADO_MINI_DRIBLE_135_UP_L;
		else if ( angle_difference == 180) return StateHandler.ESTADO_MINI_DRIBLE_180_UP_R;
		else if ( angle_difference == -180) return StateHandler.ESTADO_MINI_DRIBLE_180_UP_L;
		
		return 0;
	}

	public static int getDribleIdFromAnglesIntention_Start( int _angleX, int _angleY, int _intentionX, int _intentionY ){
		float player_angle, intention_angle, angle_difference;
		
		player_angle = RotationHandler.dirXY_to_RotationAngle( _angleX, _angleY);
		intention_angle = RotationHandler.dirXY_to_RotationAngle( _intentionX, _intentionY);
		angle_difference = RotationHandler.getAnglesDifference_Normalized( player_angle, intention_angle );
		
		if ( angle_difference == 45) return StateHandler.ESTADO_MINI_DRIBLE_START_RUN_45_UP_R;
		else if ( angle_difference == -45) return StateHandler.ESTADO_MINI_DRIBLE_START_RUN_45_UP_L;
		else if ( angle_difference == 90) return StateHandler.ESTADO_MINI_DRIBLE_START_RUN_90_UP_R;
		else if ( angle_difference == -90) return StateHandler.ESTADO_MINI_DRIBLE_START_RUN_90_UP_L;
		else if ( angle_difference == 135) return StateHandler.ESTADO_MINI_DRIBLE_START_RUN_135_UP_R;
		else if ( angle_difference == -135) return StateHandler.ESTADO_MINI_DRIBLE_START_RUN_135_UP_L;
		else if ( angle_difference == 180) return StateHandler.ESTADO_MINI_DRIBLE_START_RUN_180_UP_R;
		else if ( angle_difference == -180) return StateHandler.ESTADO_MINI_DRIBLE_START_RUN_180_UP_L;
		
		// A difference of 0, or any unmatched one, starts a plain forward run. This mapping never
		// returns 0.
		return StateHandler.ESTADO_MINI_DRIBLE_START_RUN;
	}
	
	public static int getDribleIdFromAnglesIntention_Turn( int _angleX, int _angleY, int _intentionX, int _intentionY){
		float player_angle, intention_angle, angle_difference;
		
		player_angle = RotationHandler.dirXY_to_RotationAngle( _angleX, _angleY);
		intention_angle = RotationHandler.dirXY_to_RotationAngle( _intentionX, _intentionY);
		angle_difference = RotationHandler.getAnglesDifference_Normalized( player_angle, intention_angle );
		
		// Differences of 45 degrees or less do not turn. Beyond that, the sign picks the side.
		if ( Mathf.Abs(angle_difference) <= 45 ) return 0;

		if ( angle_difference > 0) return StateHandler.ESTADO_RUNNING_TURN_UP_R;
		else if ( angle_difference < 0) return StateHandler.ESTADO_RUNNING_TURN_UP_L;
		
		return 0;
	}
	
	public virtual bool isEstadoNormalOrStopBall () {
		return player_control.state_handler.estado == StateHandler.ESTADO_NORMAL 
			|| player_control.state_handler.estado == StateHandler.ESTADO_MINI_DRIBLE_PUSH_FW
			|| player_control.state_handler.estado == StateHandler.ESTADO_MINI_DRIBLE_STOP_BALL
			|| player_control.state_handler.estado == StateHandler.ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_STOP_BALL;			
	}
	
	public virtual void setBallControlState( int _state ){
		ball_control_state = _state;

		// Dribbling hides the ball trail.
		if ( ball_control_state == BALL_CONTROL_DRIBBLING )
			ball_control.disableTrailRendering ();
		
		// Any controlled state clears the deflection and lob flags. BALL_CONTROL_NO leaves them as
		// they are.
		if ( ball_control_state != BALL_CONTROL_NO ){
			ball_control.deflected = false;
			ball_control.shoot_deflected = false;
			ball_control.is_quick_pass_globito = false;
		}
	}

	public virtual void notifyRivalTryingToTakeBall( PlayerControl rival_player ){
		float rival_defense = rival_player.player_stats_control.getDefenseSkill ();

		// aumenta la penalidad en base a la habilidad defensiva del rival
		current_dribbling_skill_penalty += 0.75f * rival_defense;

		// revisa si el player se esta metiendo a cambiar el balon
		if ( rival_player.state_handler.estado == StateHandler.ESTADO_SALIDA_GK_R || rival_player.state_handler.estado == StateHandler.ESTADO_SALIDA_GK_L)
			current_dribbling_skill_penalty += 0.4f * PowerData.GK_SALIDA_TACKLE_BONUS; 
		
		// Each attempt also counts as an evaded rival, so it costs health and restarts the 5.5 s
		// window.
		notifyRivalEvaded();
	}

	public virtual void notifyRivalEvaded() {
		player_control.player_stats_control.decreaseHealth_SingleAction();
		evaded_rivals_count ++;
		// For 5.5 s the penalty and count are not reset by configDribblingSkillAndStats.
		reset_dribbling_stats_delay = 5.50f;
	}

	public virtual float getDribblingAdditionalDelay() {
		float result, a;
		a = StateHandler.FRAME_TIME * 8;
		result = player_control.player_stats_control.dribblingSkill();
		if ( player_control.player_stats_control.isAtMaxMoral() )
			if ( player_control.player_stats_control.special_dribbling.Length > 0 ) result = result + player_control.player_stats_control.special_dribbling[0].simple_skill_bonus;
		// The result is 8 frames scaled by (1 - skill). Example: skill 0.25 gives 6 frames. A
		// skill of 1 or more gives 0, and the Max keeps the result from going negative.
		return Mathf.Max( 0, a - (a * result));
	}

	public virtual float getCurrentDribblingSkill(){
		// This can go negative once the penalty exceeds the snapshot plus the boost.
		return current_dribbling_skill - current_dribbling_skill_penalty + player_control.player_stats_control.attack_boost_ammount;
	}
	
	public virtual void startAutoProtectBallTime() {
		// Protection lasts 18 frames.
		auto_protect_ball_time = StateHandler.FRAME_TIME * 18;
	}

	public virtual void clearAutoProtectBallTime() {
		auto_protect_ball_time = 0;
	}

	public virtual void notifyRivalIsTryingToTakeBallFail ( PlayerControl _rival_player){
		notifyRivalIsTryingToTakeBallFail( _rival_player, false );
	}

	public virtual void notifyRivalIsTryingToTakeBallFail ( PlayerControl _rival_player, bool _use_special_skill ){
		SimpleVector rival_to_my_self_dir_temp;
		SimpleVector my_self_to_rival_pos_temp;
		int special_state_temp;
		int normal_state_temp;

		if ( _use_special_skill ){
			// This branch requires special_dribbling to have an entry, because [0] is read without
			// a length check. The alt state replaces the normal-side state only when it is
			// nonzero.
			special_state_temp = player_control.player_stats_control.special_dribbling[0].special_state;
			if ( player_control.player_stats_control.special_dribbling[0].special_state_alt != 0 ) normal_state_temp = player_control.player_stats_control.special_dribbling[0].special_state_alt;
			else normal_state_temp = player_control.player_stats_control.special_dribbling[0].special_state;
			matchControl.globalSoundControl.playPowerActivatedFX();
		}else{
			special_state_temp = StateHandler.ESTADO_DRIBLE_AUTO_ROLL_R;
			normal_state_temp = StateHandler.ESTADO_DRIBLE_AUTO_ROLL_L;
		}

		if ( player_control.player_stats_control.isAtMaxMoral() )
			if ( player_control.player_stats_control.special_dribbling.Length > 0 )
				matchControl.ball_control.enableGlowEmission_Dribbling();
		
		// A turn or mini-dribble start already past 0.7 s is left to finish, and no dodge state is
		// set.
		if ( player_control.state_handler.isInTurningOrStartingMiniDribblingState() && player_control.state_handler.estado_time > 0.7f ){
			// do nothing
		}else if ( !player_control.state_handler.isSkillDribbling() 
			&& !(player_control.state_handler.estado == StateHandler.ESTADO_DRIBLE_AUTO_ROLL_R || player_control.state_handler.estado == StateHandler.ESTADO_DRIBLE_AUTO_ROLL_L )
			&& !(player_control.state_handler.estado == StateHandler.ESTADO_SEND_QUICK_PASS_R)
			&& !(player_control.state_handler.estado == StateHandler.ESTADO_SHOOT_R) ){
			
			// calculo de angulos-pos para vectores, angulos del jugador y la posicion para 
			// elegir si el bumper mueve rapido al player a la izq o a la der.
			rival_to_my_self_dir_temp = GameUtils.temp_simple_vector;
			rival_to_my_self_dir_temp.setOrientationFromStartPosToEndPos( player_control.posX(), player_control.posY(), _rival_player.posX(), _rival_player.posY() );
			// After the transform, x of exactly -1 or 1 means the rival is straight to one side.
			// -1 picks the special state and 1 picks the normal one.
			rival_to_my_self_dir_temp.transformOrientationAnglesToOrientationSpace ( player_control.anglesXY );
			
			// caso especial cuando es simplemente a un lado o al otro.
			if (rival_to_my_self_dir_temp.x == -1 ) 
				player_control.state_handler.setState( special_state_temp );
			else if ( rival_to_my_self_dir_temp.x == 1 ) 
				player_control.state_handler.setState( normal_state_temp );
			else{
				// Reusing the scratch vector is fine here, because the direction's x has already
				// been read.
				my_self_to_rival_pos_temp = GameUtils.temp_simple_vector;
				_rival_player.assignPosXY ( my_self_to_rival_pos_temp );
				my_self_to_rival_pos_temp.sub( player_control.posX(), player_control.posY() );
				my_self_to_rival_pos_temp.transformSimpleVectorToOrientationSpace ( player_control.anglesXY );

				if ( my_self_to_rival_pos_temp.x < 0  )
					player_control.state_handler.setState( special_state_temp );
				else
					player_control.state_handler.setState( normal_state_temp );
			}
		}

		
		// si la player metio una bumper pasando un rival entonces es 1 punto extra.
		if ( matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA && player_control.team == 0 && player_control.getPlayerIndexForStats() == 14 &&
			matchControl.user_character.field_position == PlayerStats.FIELD_POSITION_FW ) {
			matchControl.user_character.incCurrentMatchSpecStat03( matchControl );
		}

		// Slow motion needs a roll or trick state lasting more than 12 frames, max moral, a
		// special dribble, and a position past the defense or inside the area.
		if ( ( player_control.state_handler.estado == StateHandler.ESTADO_DRIBLE_AUTO_ROLL_R || player_control.state_handler.estado == StateHandler.ESTADO_DRIBLE_AUTO_ROLL_L || player_control.state_handler.inTrickRivalState() ) 
			&& player_control.state_handler.estado_time > 12 * StateHandler.FRAME_TIME && player_control.player_stats_control.isAtMaxMoral() && player_control.player_stats_control.special_dribbling.Length > 0
			&& playerIsInsideAreaOrBreakingRivalDFLines()
			){
			// comienza slomow motion y camera zoom.
			matchControl.cameraControl.setFocusMode( CameraControl.FOCUS_MODE_SPECIAL_DRIBBLING );
			matchControl.startSlowMotion_InsideAreaDribblingFX();
		}
	}

	public virtual bool playerIsInsideAreaOrBreakingRivalDFLines(){
		SimpleVector player_pos_temp;
		// teamSign flips the comparison for both attacking directions. Example: sign +1 and a
		// rival line at 30 give true above 28.5; sign -1 and a line at -30 give true below -28.5.
		if ( player_control.posY() *  player_control.teamSign() > ( matchControl.offside_line[ 1 - player_control.team ] - 1.5f ) *  player_control.teamSign() ){
			return true;
		}else{
			player_pos_temp = GameUtils.temp_simple_vector;
			player_control.assignPosXY( player_pos_temp );
			// Otherwise the rival team's goal area decides the result.
			return matchControl.pointIsInsideTeamGoalArea( player_pos_temp, ( 1 - player_control.team ) );
		}
	}
}

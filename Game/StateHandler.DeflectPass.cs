using UnityEngine;

//Clase de apoyo de PlayerControl que maneja los distintos estados de un jugador y las transiciones entre estados
public partial class StateHandler {

    //descripcion: hace todos los calculos para poder realizar un pase desviado a otro jugador ( o que lo intercepte ) o si se va fuera de la cancha ( goal kick o saque de esquina ó fuera de banda )
        //realiza los estados necesarios para que la jugada quede guardada, y tambien prepara al jugador mas cercano y al contrario, para que puedan atrapar o interceptar el balon respectivamente
    //parametros: _mode: modo del pase  ( ver abajo ) 
        //[0:USAR_SPEED_XY]
        //[1:USAR_MOV_MEMORY]
        //[2:USAR_BALL_BASE_SPEED_XY]
        //[3:GOAL_SHOOT]
        //[4:CORNER SHOOT]
        //[ 20:atajada ]
        //[30: pase torpe ]
    public virtual void sendDeflectPass_Free(int _mode){
    	// The kick direction lives in GameUtils.temp_simple_vector2 and the ball plane speed in
    	// GameUtils.temp_simple_vector. Later steps reuse temp_simple_vector3 to 5 as scratch, so
    	// each shared vector must be finished with before the next user writes it.
    	SimpleVector kick_vector = null;          //Vector con la direccion de salida del pase
    	SimpleVector stund_vector = null;
    	float base_h0;          //velocidad en altura inicial del pase base
    	float base_low_h0;      //pase con velocidad a ras de cancha
    	float base_high_h0;     //pase con velocidad en alto
    	float base_low_t_to_stund; //tiempo que se demora en llegar al stop del rodado el balon 
    	SimpleVector landing_pos;       //posicion en x e y donde el balon base cae al suelo
    	bool is_goal_shoot;     //is a goal shoot? TRUE/FALSE
    	bool is_corner_shoot;   //is a corner shoot?  TRUE/FALSE


    	//variables de apoyo
    	SimpleVector self_landing_pose;
    	SimpleVector deflected_landing_pos;
    	SimpleVector t_speed;
    	bool receiver_is_in_range;
    	bool interceptor_is_in_range;
    	SimpleVector cam_point;
    	SimpleVector cam_speed;

    	SimpleVector try_cam_land_pos; //temporal
    	SimpleVector try_point;
    	float try_cam_time;		//temporal
    	SimpleVector final_deflect_pose;
    	SimpleVector speed;
    	SimpleVector aux_pos = null;
    	SimpleVector aux_pos2;
    	SimpleVector new_ball_pos;
    	float total_estado_time;
    	float total_airtime;
    	bool parabolic_pass = false;
    	bool is_deflect_pass = false;
    	bool max_iteractions_reached = false;
    	float aux1 = 0;
    	float aux2;
    	int deflect_height_id;
    	int min_deflect_height_id;
    	int max_deflect_height_id;
    	int max_gk_deflect_height;
    	int max_gk_deflect_id;
    	int closest_receptor_index;
    	int closest_interceptor_index;
    	float temp_contact_time;
    	float temp_dist;
    	float new_estado_time;
    	bool send_is_cam_flying;
    	BaseChanger b_changer=null;
    	float temp_aux_t;

    	float base_h_speed;
    	kick_vector = GameUtils.temp_simple_vector2;
    	cam_speed = GameUtils.temp_simple_vector;
    	
    	ball_control.parabolic_motion_control.getCurrentPlaneSpeed( cam_speed );
        base_h0 = ball_control.parabolic_motion_control.getSpeedH();
	    // The base speed is the full 3D speed of the ball, so a ball arriving high still gives a
	    // strong deflection. Example: plane speed (3,4) with no vertical speed is 5, which the
	    // clamp raises to 6.5.
	    base_h_speed = Mathf.Sqrt( cam_speed.x*cam_speed.x + cam_speed.y*cam_speed.y + base_h0*base_h0 );
	    base_h_speed = Mathf.Clamp( base_h_speed, 6.5f, 7.5f );
        
        // The plane part uses the COS60 factor and the vertical part the COS30 factor, both taken
        // from the same clamped speed.
        base_low_h0 = GameUtils.COS60 * base_h_speed;
    	base_high_h0 = GameUtils.COS30 * base_h_speed;

    	if( _mode==1 ){
    		kick_vector.Set( cam_speed );
    		// When the player is moving, only the y component of the ball's plane speed is
    		// mirrored. When still, the mirrored unit direction is added to the unit player
    		// velocity, and the sum points between the two.
    		if( player_control.motion_handler.isMoving() ){
    			kick_vector.y = - kick_vector.y ;
    		} else {
	    		kick_vector.normalize();
	    		kick_vector.y = - kick_vector.y;
	    		GameUtils.temp_simple_vector3.Set( player_control.motion_handler.speed_x, player_control.motion_handler.speed_y );
	    		GameUtils.temp_simple_vector3.normalize();
	    		kick_vector.add( GameUtils.temp_simple_vector3 );
	    	}
	    	// Adding two unit vectors changes the length, so the magnitude is set again after any
	    	// direction change.
	    	kick_vector.setMagnitude( base_low_h0 );
    	} else if( _mode==2 ){
    		if( cam_speed.x!=0 || cam_speed.y!=0 ){
    			kick_vector.Set( cam_speed );
    			kick_vector.setMagnitude( base_low_h0 );
    		} else {
    			// A ball with no plane speed has no direction to reuse, so mode 2 falls through to
    			// the mode 0 block below. That block must stay after this chain.
    			_mode=0;
    		}
    	} else if( _mode==3 ){
	    	// The ball is wide, past 0.66 of the half goal width, and the player runs toward that
	    	// same side. The ball is then sent toward a point 1.5 outside the post on the nearest
	    	// end line.
	    	if( Mathf.Abs( ball_control.posX () ) > 0.66f*MatchControl.HALF_GOAL_WIDTH && Mathf.Sign( player_control.motion_handler.speed_x )==Mathf.Sign( ball_control.posX() ) ){
	    		kick_vector.Set( Mathf.Sign( ball_control.posX() )*(MatchControl.HALF_GOAL_WIDTH + 1.5f ) - ball_control.posX() , Mathf.Sign( ball_control.posY() )*MatchControl.getFIELD_HALF_HEIGHT () - ball_control.posY() );
    			kick_vector.setMagnitude( base_low_h0 );
	    		// Switching to 30 keeps the end-line timing block below for mode 3 from running on
	    		// this path.
	    		_mode = 30;
	    	} else {
		    	kick_vector.Set( cam_speed );
		    	kick_vector.add( player_control.motion_handler.speed_x, player_control.motion_handler.speed_y );
		    	kick_vector.setMagnitude( base_low_h0 );
		    }
    	} else if( _mode==4 ){
    		// With no plane speed in corner mode, the method returns before any ball state has
    		// been changed.
    		if( cam_speed.x!=0 || cam_speed.y!=0 ){
	    		kick_vector.Set( cam_speed );
		    	kick_vector.setMagnitude( base_low_h0 );
		    	// A mostly sideways ball (|x| above half of |y|), on the same side as its kick
		    	// position, has x mirrored and is placed just outside the post line. Otherwise y
		    	// is mirrored and the ball is placed just inside the end line. In both cases 0.005
		    	// is left beyond the ball radius.
		    	if( Mathf.Abs(kick_vector.x)> 0.5f*Mathf.Abs(kick_vector.y) && Mathf.Sign( ball_control.trayectory_data.kick_pos.x )==Mathf.Sign( ball_control.posX () ) ){
		    		kick_vector.x = - kick_vector.x;
		    		ball_control.setPosXY( ( MatchControl.HALF_GOAL_WIDTH + BallControl.BALL_RADIUS + 0.005f ) * Mathf.Sign( ball_control.posX() ), ball_control.posY () );
		    	} else {
		    		kick_vector.y = - kick_vector.y;
		    		ball_control.setPosXY( ball_control.posX(), ( MatchControl.getFIELD_HALF_HEIGHT () - BallControl.BALL_RADIUS - 0.005f )*Mathf.Sign( ball_control.posY() ) );
		    	}
		    } else {
		    	return;
		    }
		}

		if( _mode==0 ){
			if( player_control.motion_handler.isMoving() ){
				kick_vector.Set( player_control.motion_handler.speed_x, player_control.motion_handler.speed_y );
				kick_vector.setMagnitude( base_low_h0 );
			} else {
				kick_vector.SetFromOrientationMagnitude( player_control.anglesXY, base_low_h0 );
			}
		}



		// Mode 3 times the flight to the end line instead of using a fixed vertical speed. A zero
		// y speed would divide by zero, so it takes the generic branch.
		if( _mode==3 && kick_vector.y != 0 ){
			float y_speed;
			// Despite its name, this is a time. Example: half height 50, ball at y 40 and |vy| 5
			// give (50-40)/5 = 2 s to reach the end line.
			y_speed = ( MatchControl.getFIELD_HALF_HEIGHT () - Mathf.Abs( ball_control.posY() ) ) / Mathf.Abs( kick_vector.y );
			if( ball_control.parabolic_motion_control.isFlying() ){
    			parabolic_pass = true;
				// Both branches make the same call. The flying branch also marks parabolic_pass so
				// that the first bounce check uses the real flight data.
				ball_control.parabolic_motion_control.startParabolicMotionToHeightFromTime( kick_vector.x, kick_vector.y , y_speed , ball_control.posH (), MatchControl.GOAL_HEIGHT + 0.5f );
			} else {
				ball_control.parabolic_motion_control.startParabolicMotionToHeightFromTime( kick_vector.x, kick_vector.y , y_speed , ball_control.posH (), MatchControl.GOAL_HEIGHT + 0.5f );
			}
		} else {
			if( ball_control.parabolic_motion_control.isFlying() ){
	    		parabolic_pass = true;
				ball_control.parabolic_motion_control.startParabolicMotion( kick_vector.x, kick_vector.y , base_high_h0 , ball_control.posH () );
				} else {
	    		ball_control.parabolic_motion_control.setPlaneSpeed( kick_vector.x, kick_vector.y  );
	    		ball_control.parabolic_motion_control.setPlaneStartPos( ball_control.posX() , ball_control.posY() );
				ball_control.parabolic_motion_control.startParabolicMotion_GROUND( base_high_h0 );
			}
		}

		// Start point of the first flight segment. Each later bounce moves it to the previous
		// landing point.
		self_landing_pose = new SimpleVector( ball_control.parabolic_motion_control.pos_x0, ball_control.parabolic_motion_control.pos_y0 );
		matchControl.clearShootData( player_control.team );
		matchControl.clearShootData( 1-player_control.team );
		matchControl.shoot_target_control.finishTargeting();
        ball_control.setIsQuickPassGlobito( true );

		ball_control.deflected = true;
		landing_pos = ball_control.parabolic_motion_control.getNextBouncePos();


		matchControl.ball_control.trayectory_data.start_GeneralBounce( ball_control.posXY() , landing_pos );
		ball_control.disableGlowEmission();
		ball_control.disableWindEmission();
		
		// A corner deflection does not change the last player to touch the ball.
		if( _mode!=4 )
			matchControl.setLastPlayerToTouchBall( player_control.index );

		ball_control.setShootAim( BallControl.SHOOT_AIM_GOAL_NO );

		// This copy is moved forward bounce by bounce, while landing_pos keeps the first landing
		// point.
		deflected_landing_pos = GameUtils.temp_simple_vector3;
		deflected_landing_pos.Set( landing_pos );

		total_airtime = ball_control.parabolic_motion_control.t_back_to_ground;
		// The state time is counted from now: total flight time minus the time already flown.
		total_estado_time = total_airtime - ball_control.parabolic_motion_control.time;

		ball_control.checkGoal( landing_pos.x, landing_pos.y, kick_vector.x , kick_vector.y, ball_control.parabolic_motion_control.t_back_to_ground , ball_control.parabolic_motion_control.speed_h0 , false );
		ball_control.replay_data_handler.addReplayStartParabolicMotionRecord();

		float desv_discriminante;
		float desv_sqrt_discriminante;
		float desv_r1;
		float desv_r2;
		// Solves R + v t - g t²/2 = HEIGHT_HI for t. A negative discriminant means the ball never
		// rises to HEIGHT_HI, so there is no high contact point. Example: v 5, g 10 and HEIGHT_HI
		// - R = 1 give discr 5 and a smaller root near 0.276 s.
		desv_discriminante = ball_control.parabolic_motion_control.speed_h0*ball_control.parabolic_motion_control.speed_h0 + 2*MatchControl.GRAVITY*( BallControl.BALL_RADIUS - ReceptionData.HEIGHT_HI );
		if( desv_discriminante >=0 ){
			desv_sqrt_discriminante = Mathf.Sqrt( desv_discriminante );
			desv_r1 = ( ball_control.parabolic_motion_control.speed_h0 - desv_sqrt_discriminante  ) / MatchControl.GRAVITY;
			desv_r2 = ( ball_control.parabolic_motion_control.speed_h0 + desv_sqrt_discriminante  ) / MatchControl.GRAVITY;

			// The flight is symmetric, so the smaller root (time to rise to HEIGHT_HI) is also the
			// time from the falling crossing to landing. Stepping back from the landing point by
			// that time gives the falling crossing point.
			aux1 = Mathf.Min( desv_r1, desv_r2 );
	    	aux_pos = GameUtils.temp_simple_vector4;
	    	aux_pos.Set( deflected_landing_pos );
			aux_pos.x = aux_pos.x - kick_vector.x*aux1 ;
			aux_pos.y = aux_pos.y - kick_vector.y*aux1 ;
			receiver_is_in_range = true;
		} else {
			receiver_is_in_range = false;
		}

		max_gk_deflect_height = ReceptionData.HEIGHT_ID_HI_SUPER;

		// The landing half picks the team that gets receive priority. The keeper checked is the
		// other team's, at index 11 times that team.
		if( landing_pos.y <= 0 ){
			max_gk_deflect_id = 1;
		} else {
			max_gk_deflect_id = 0;
		}

		// Every bounce only scales the kick vector and never turns it, so one base built here
		// stays valid for all segments.
		b_changer = new BaseChanger(  new Vector2( kick_vector.x, kick_vector.y  ) );
		
		// Each pass of this loop models one flight segment between bounces, from high contact, to
		// ground contact, to the next bounce. It stops at the first segment where a receptor is
		// found, or when the bounce gets too weak.
		while( ! is_deflect_pass && ! max_iteractions_reached ){

			if( receiver_is_in_range ){
				is_deflect_pass = tryToFindDeflectReceptor_OnContactPoint( max_gk_deflect_id ,aux_pos , total_estado_time-aux1 , PassData.PASS_AIR_HEIGHT , ReceptionData.HEIGHT_ID_HI, false );
	    		// The returned height id is passed back in on the next bounce. After it becomes
	    		// -1, because the keeper was assigned or no height can be reached, later calls
	    		// skip the keeper.
	    		max_gk_deflect_height = tryToSetAirDeflectGKInterceptor( 1 - max_gk_deflect_id , deflected_landing_pos , kick_vector, total_estado_time , base_high_h0 , max_gk_deflect_height );
	    	} 
			if( ! is_deflect_pass ){
				if( ! receiver_is_in_range ){
					float contact_point_speed_h0;
					float bounce_height_time;

					// The real parabolic data is used only on the first segment. It is cleared
					// below so later segments use the simulated bounce speeds.
					if( parabolic_pass ){ //if the pass started with parabolic motion, the first time we check it , we do it with the original parabolic data ( to do a more accurate check )
						bounce_height_time = ball_control.parabolic_motion_control.time;
						contact_point_speed_h0 = ball_control.parabolic_motion_control.speed_h0;
					} else {
						bounce_height_time = 0;
						contact_point_speed_h0 = base_high_h0;
					}
					is_deflect_pass = tryToFindDeflectReceptor_OnBallLine( max_gk_deflect_id , contact_point_speed_h0 , kick_vector , self_landing_pose , deflected_landing_pos , bounce_height_time , total_estado_time , b_changer );
				} else {
		    		is_deflect_pass = tryToFindDeflectReceptor_OnContactPoint( max_gk_deflect_id , deflected_landing_pos , total_estado_time , BallControl.BALL_RADIUS , ReceptionData.HEIGHT_ID_GROUND, false );
				}
				tryToSetGroundDeflectGKInterceptor( 1 - max_gk_deflect_id , deflected_landing_pos , total_estado_time , false );
	    		parabolic_pass = false;
	    	} 
	    	if( ! is_deflect_pass){
				// One bounce: the plane and vertical speeds lose energy by their conservation
				// factors. Below min_speed_h0 the ball is treated as rolling.
				kick_vector.x = kick_vector.x * ParabolicMotionControl.bounce_speed_conservation_plane;
				kick_vector.y = kick_vector.y * ParabolicMotionControl.bounce_speed_conservation_plane;
				base_high_h0 = base_high_h0 * ParabolicMotionControl.bounce_speed_conservation_height;

				if( base_high_h0 < ParabolicMotionControl.min_speed_h0 ){
					max_iteractions_reached = true;
				} else {

					// Flight time of the next hop from the ground is 2·h0/g, and its landing point
					// moves ahead by plane speed times that time.
					temp_aux_t = 2*base_high_h0 / MatchControl.GRAVITY;
					self_landing_pose.Set( deflected_landing_pos );
					deflected_landing_pos.x = deflected_landing_pos.x + kick_vector.x*temp_aux_t;
					deflected_landing_pos.y = deflected_landing_pos.y + kick_vector.y*temp_aux_t;
					total_estado_time += temp_aux_t;
					

					// Only the first predicted goal is kept, because a set shoot aim stops later
					// checks.
					if( ball_control.shoot_aim==BallControl.SHOOT_AIM_GOAL_NO ) ball_control.checkGoal( deflected_landing_pos.x, deflected_landing_pos.y, kick_vector.x , kick_vector.y, temp_aux_t , base_high_h0 , false ); //check if the next bounce produces a GOAL
					if( receiver_is_in_range ){ // if the receiver position can catch the ball before this next bounce
						// The same HEIGHT_HI crossing as above, redone for the weaker hop. It
						// stays off for all later hops once one cannot reach that height.
						desv_discriminante = base_high_h0*base_high_h0 + 2*MatchControl.GRAVITY*( BallControl.BALL_RADIUS - ReceptionData.HEIGHT_HI );
						if( desv_discriminante >=0 ){
							desv_sqrt_discriminante = Mathf.Sqrt( desv_discriminante );
							desv_r1 = ( base_high_h0 - desv_sqrt_discriminante  ) / MatchControl.GRAVITY;
							desv_r2 = ( base_high_h0 + desv_sqrt_discriminante  ) / MatchControl.GRAVITY;

							aux1 = Mathf.Min( desv_r1, desv_r2 );
							aux_pos.Set( deflected_landing_pos );
							aux_pos.x = aux_pos.x - kick_vector.x*aux1 ;
							aux_pos.y = aux_pos.y - kick_vector.y*aux1 ;
						} else {
							receiver_is_in_range = false;
						}
					}


				}
	    	}
	    }
		if( ! is_deflect_pass ){		//rolling

			// Time for the roll to stop under constant deceleration. Example: speed 4 and
			// deceleration 2 give 2 s and 4·2 - 0.5·2·4 = 4 units of travel.
			temp_aux_t = kick_vector.magnitude() / ParabolicMotionControl.roll_speed_deaccel;

			// Reuses temp_simple_vector4, the former aux_pos. This is only valid because the
			// bounce loop, which needed aux_pos, has ended.
			t_speed = GameUtils.temp_simple_vector4;
			t_speed.Set( kick_vector );
			t_speed.setMagnitude( ParabolicMotionControl.roll_speed_deaccel );
			try_point = GameUtils.temp_simple_vector5;
			//physics formula -> x(t)= x0 + v0*t - 0.5*a*t^2   in a frictionless environment, this would be v0*t
			try_point.x = deflected_landing_pos.x + kick_vector.x * temp_aux_t - 0.5f*t_speed.x*temp_aux_t*temp_aux_t;
			try_point.y = deflected_landing_pos.y + kick_vector.y * temp_aux_t - 0.5f*t_speed.y*temp_aux_t*temp_aux_t;

			// With rolling set, this call always assigns a catcher and interceptor at the stop
			// point, so its result is not needed.
			tryToFindDeflectReceptor_OnContactPoint( max_gk_deflect_id , try_point , total_estado_time + temp_aux_t , BallControl.BALL_RADIUS , ReceptionData.HEIGHT_ID_GROUND, true );
			tryToSetGroundDeflectGKInterceptor( 1 - max_gk_deflect_id , try_point , total_estado_time + temp_aux_t , true );
			if( ball_control.shoot_aim==BallControl.SHOOT_AIM_GOAL_NO )ball_control.checkGoal( try_point.x, try_point.y, kick_vector.x , kick_vector.y, temp_aux_t , base_high_h0 , true );

		}

		matchControl.setCamFlyMode();
	}


	/// <summary>
	/// Estimates whether a player can run to the target within _time. Players who are busy start
	/// from their future position and carry their remaining state delay as extra distance. Example:
	/// 6 units plus a 0.5 s delay at a run speed of 6 gives 9/6 = 1.5 s. An index of -1 always
	/// returns false.
	/// </summary>
	public virtual bool isTestReceptorInRange( int _p_index , SimpleVector _target_pos , float _time ){
				
		PlayerControl p_control = null;
		float dist;
		float temp_time = 0;
		bool is_in_range;

		if( _p_index==-1) return false;

		

		p_control = matchControl.players[ _p_index ];
		if( p_control.state_handler.inEstadoNormalOrTurning () ){
			p_control.posXYToTemp();
		} else {
 			p_control.assignFuturePosXY( p_control.temp_pos_xy , p_control.state_handler.estado_time );
			temp_time = p_control.state_handler.getBadStateHandycapTime();
		}

		dist = Mathf.Sqrt( p_control.temp_pos_xy.distPow2To( _target_pos ) );
		dist += p_control.state_handler.badStateDelayToHandycapDist();
		is_in_range =  ( (dist/PlayerStatsControl.RUN_SPEED ) <= _time ) ;

		return is_in_range;
	}

	/// <summary>
	/// Converts the delay of a busy player into the distance he could have run at RUN_SPEED, so
	/// delays and distances can be compared on one scale.
	/// </summary>
	public virtual float badStateDelayToHandycapDist(){
		float running_speed;
		float delay_t;
		float handy = 0;

		if( ! player_control.state_handler.inEstadoNormalOrTurning() ){
			running_speed = PlayerStatsControl.RUN_SPEED;
			delay_t = getBadStateHandycapTime();
			handy = running_speed * delay_t;
		}
		return handy;
	}

	public virtual float getBadStateHandycapTime(){
		float badstate_handy;
		// The remaining time in this state, plus the whole next state unless that next state is
		// the normal one.
		badstate_handy = estado_time;
		if( next_estado != ESTADO_NORMAL )
			badstate_handy += getTimeForState( next_estado );
		return badstate_handy;
	}
	


	





	//descripcion: busca un receptor y un interceptor dentro de la linea de la pelota, simulando el movimiento que tendrá la pelota en un plano 2d
		//this only simulates the deflected pass, the main funciton calls another one that meassures very accurately the movement of the ball in the parabolic path.
	//parametros: _first_search_team = equipo que tiene la prioridad de ser el receptor del balon 
	//parametros: _ball_speed = velocidad que tendra el balon cuando toque el suelo, con salida en la pelota desviada
	//parametros: _bounce_start_pos = posicion que tendrá el balon despues bote
	//parametros: _bounce_fall_pos = posicion del cuarto sombreado que tendra el balon al caer
	//parametros: _bounce_current_time = dentro del estado, tiempo en el que se produjo el bote a la salida de la desviacion;
	//parametros: _total_time_to_next_bounce = tiempo que se demora el balon en llegar al cuarto sombreado
	//parametros: _b_changer = cambiador de base 
	//retorna: true en caso de encontrar un receptor/interceptor
	public virtual bool tryToFindDeflectReceptor_OnBallLine( int _first_search_team , float _ball_speed_h0 , SimpleVector _ball_speed , SimpleVector _bounce_start_pos , SimpleVector _bounce_fall_pos , float _bounce_current_time , float _total_time_to_next_bounce , BaseChanger _b_changer ){
		int closest_receptor_index;
		int closest_interceptor_index; 
		float closest_receptor_time;
		float closest_interceptor_time;
		bool found_receptor;
		bool found_interceptor;

		int team_sw;
		int i;
		PlayerControl p_control=null;
		float temp_receptor_time;
		PlayerControl temp_receptor_control=null;
		float temp_receptor_final_estado_time;

		bool contact;
		float relative_speed_x;
		float relative_speed_y;
		float relative_speed_2;
		float relative_speed;
		float a;
		float b;
		float c;
		float discr;
		float sqrt;
		float t0;
		float t1;
		float max_t;
		SimpleVector dummy_speed = new SimpleVector();
		SimpleVector rp_pos = new SimpleVector();
		float before_bounce_relative_time;
		float bounce_height_time;
		float h_fall_speed;
		float h_pos;
		int height_id;
		int deflect_receptor_index;
		int deflect_interceptor_index;
		float total_estado_time;

		closest_receptor_index = -1;
		closest_interceptor_index = -1;

		closest_receptor_time = float.MaxValue;
		closest_interceptor_time = float.MaxValue;

		//Calculate time for ball to come back to the ground
		bounce_height_time = 2*_ball_speed_h0 / MatchControl.GRAVITY;

		relative_speed = SimpleVector.magnitude( _ball_speed.x , _ball_speed.y );
		// State time at which this flight segment starts, so a hit time t on the segment becomes
		// max_t + t in state time.
		max_t = _total_time_to_next_bounce - bounce_height_time + _bounce_current_time;


		for( team_sw = 0 ; team_sw < 2 ; team_sw++ ){
			temp_receptor_time = float.MaxValue;
			found_receptor = false;
			// Only indices 1 to 10 of each team are tried, so index 0, used as keeper at 11·team
			// elsewhere, is never picked here.
			for( i=1;i<11;i++ ){
				p_control = matchControl.getPlayerFromTeam( team_sw , i );
				if( p_control.card != PlayerControl.RED_CARD ){
					if( p_control.state_handler.inEstadoNormalOrTurning() ){
						p_control.assignPosXY( dummy_speed );
						// Despite the names, relative_speed_x holds the run time the player
						// already has before the segment starts, and relative_speed_y his state
						// delay.
						relative_speed_x = max_t;
						relative_speed_y = 0;
					} else {
						p_control.assignFuturePosXY( dummy_speed , p_control.state_handler.estado_time );
						relative_speed_y = p_control.state_handler.getBadStateHandycapTime();
						relative_speed_x = max_t - relative_speed_y;
					}

					if( relative_speed_y < _total_time_to_next_bounce ){
						dummy_speed.sub( _bounce_start_pos );

						_b_changer.convertToB( dummy_speed );
						//Calculo cuanto se demora en tocarlo una linea que represents a la pelota en ?tiempo? con una circunferencia que represents a un jugador en ?t? 

						a = PlayerStatsControl.RUN_SPEED*PlayerStatsControl.RUN_SPEED - relative_speed*relative_speed;
						// In the base the ball runs along +x at relative_speed from the bounce
						// start, and the player covers a circle of radius RUN_SPEED·(t +
						// relative_speed_x). Setting that radius equal to the player's distance to
						// the ball gives this quadratic in t.
						b = 2*( PlayerStatsControl.RUN_SPEED*PlayerStatsControl.RUN_SPEED*relative_speed_x + relative_speed * dummy_speed.x );
						c = PlayerStatsControl.RUN_SPEED*PlayerStatsControl.RUN_SPEED*relative_speed_x*relative_speed_x - dummy_speed.x*dummy_speed.x - dummy_speed.y*dummy_speed.y;
						discr = b*b - 4*a*c;
						if( discr >= 0 ){
							sqrt = Mathf.Sqrt( discr );

							t0 = ( - b + sqrt ) / ( 2*a );								
							t1 = ( - b - sqrt ) / ( 2*a );
							// The smallest positive root is chosen. It must leave more than two
							// contact times of total state time and come after the player's state
							// delay. The continue skips the t1 test once t0 is chosen.
							if( t0 > 0 && t0 + max_t > 2*INTERCEPTION_CONTACT_TIME ){
								if( t0 < t1 || t1 < 0 ){
									if( t0 < temp_receptor_time && relative_speed_y < t0 ){

										temp_receptor_time = t0;
										temp_receptor_control = p_control;
										found_receptor = true;
									}
									continue;
								}
							}
							if( t1 > 0 && t1 + max_t > 2*INTERCEPTION_CONTACT_TIME ){
								if( t1 < t0 || t0 < 0 ){
									if( t1 < temp_receptor_time && relative_speed_y < t1 ){
										temp_receptor_time = t1;
										temp_receptor_control = p_control;
										found_receptor = true;
									}
								}
							}
						}
					}
				}
			}
			// Players from the priority team become receptors, and the other team's become
			// interceptors.
			if( team_sw == _first_search_team ){
				if( found_receptor ){
					closest_receptor_index = temp_receptor_control.index;
					closest_receptor_time = temp_receptor_time;

				}
			} else {
				if( found_receptor ){
					closest_interceptor_index = temp_receptor_control.index;
					closest_interceptor_time = temp_receptor_time;
				}
			}
		}

		if( closest_receptor_index == -1 && closest_interceptor_index == -1 ) return false;

		if( closest_receptor_time < closest_interceptor_time ){
			deflect_receptor_index = _first_search_team;
			total_estado_time = closest_receptor_time + max_t;
		} else {
			deflect_receptor_index = 1 - _first_search_team;
			total_estado_time = closest_interceptor_time + max_t;
		}

		// A contact later than the next bounce belongs to a later segment, so false lets the
		// caller move on to that bounce.
		if( total_estado_time > _total_time_to_next_bounce ) return false;
		
		//solo timea al equipo que va a recibir el pase desviado
		rp_pos.Set( _bounce_fall_pos.x - ( _total_time_to_next_bounce - total_estado_time ) * _ball_speed.x , _bounce_fall_pos.y - ( _total_time_to_next_bounce - total_estado_time ) * _ball_speed.y ); //Assign current ball pos
		matchControl.setTeamWithBall( _first_search_team );

		// If only one side found a contact on the ball line, the other side gets the closest
		// player that is not its keeper, taking state delay into account.
		if( closest_receptor_index == -1 ){
			matchControl.clearExceptList();
			matchControl.except_list[0] = 11*_first_search_team;
			closest_receptor_index = GameUtils.getClosestPlayerIndexFromRefPos_CalcBadStateDelay( matchControl , _first_search_team ,rp_pos , matchControl.except_list ); //get the "first" searching team player valid search to raise to the ball ( usually the defending team last player )
		}

		if( closest_interceptor_index == -1 ){
			matchControl.clearExceptList();
			matchControl.except_list[0] = 11*(1-_first_search_team);
			closest_interceptor_index = GameUtils.getClosestPlayerIndexFromRefPos_CalcBadStateDelay( matchControl, (1-_first_search_team) , rp_pos , matchControl.except_list );        //get the attacker team closest player to the ball to explode it ( it would act as the "second" instance of this same function )
		}

		// Time since this hop left the ground, used to find the ball height at contact and its
		// height band.
		h_fall_speed = bounce_height_time - ( _total_time_to_next_bounce - total_estado_time );
		h_pos = BallControl.BALL_RADIUS + ( _ball_speed_h0 * h_fall_speed - 0.5f * MatchControl.GRAVITY * ( h_fall_speed ) * ( h_fall_speed ) );

		if( h_pos <= ReceptionData.HEIGHT_GROUND ) height_id = ReceptionData.HEIGHT_ID_GROUND;
		else if( h_pos <= ReceptionData.HEIGHT_LOW ) height_id = ReceptionData.HEIGHT_ID_LOW;
		else if( h_pos <= ReceptionData.HEIGHT_MID ) height_id = ReceptionData.HEIGHT_ID_MID;
		else if( h_pos <= ReceptionData.HEIGHT_MID_HI ) height_id = ReceptionData.HEIGHT_ID_MID_HI;
		else height_id = ReceptionData.HEIGHT_ID_HI;

		setDeflectPassCatcher( closest_receptor_index , rp_pos , total_estado_time , h_pos , height_id , false, false );//pase desviado
		setDeflectPassInterceptor( closest_interceptor_index , rp_pos , total_estado_time , h_pos , height_id , false, false );//pase desviado

		if( deflect_receptor_index == _first_search_team ){
			matchControl.players[closest_receptor_index].reception_data.range_mode = ReceptionData.IN_RANGE_CATCH;
			// The side that arrives first catches. The other side stays in range only if it
			// arrives within half a contact time of the first.
			if( closest_receptor_time + 0.5f*INTERCEPTION_CONTACT_TIME < closest_interceptor_time ){
				matchControl.players[closest_interceptor_index].reception_data.range_mode = ReceptionData.OUT_OF_RANGE;
			} else {
				matchControl.players[closest_interceptor_index].reception_data.range_mode = ReceptionData.IN_RANGE_CATCH;
			}
		} else {
			matchControl.players[closest_interceptor_index].reception_data.range_mode = ReceptionData.IN_RANGE_CATCH;
			if( closest_interceptor_time + 0.5f*INTERCEPTION_CONTACT_TIME < closest_receptor_time ){
				matchControl.players[closest_receptor_index].reception_data.range_mode = ReceptionData.OUT_OF_RANGE;
			} else {
				matchControl.players[closest_receptor_index].reception_data.range_mode = ReceptionData.IN_RANGE_CATCH;
			}
		}
		return true;

	}


	//descripcion: busca el receptor y interceptor más cercano en un área delimitada por una circunferencia con el centro en la posicion final de la desviación
	//			   el equipo a favor de la desviación tiene la prioridad de elegir al receptor.
	//parametros:  _first_search_team = equipo a favor de la desviacion
	//parametros:  _contact_point= punto de contacto del pase desviado
	//parametros:  _contact_time=tiempo despues del rebote;
	//parametros:  _ball_contact_height = altura de la bola cuando cae al suelo;
	//parametros:  _height_id = id de la altura ( si es lowpass, midpass, highpass)
	//parametros:  _rolling = if its rolling, extend the range ( range mode flag change to in_range false )
	//retorna: true en caso de encontrar un receptor/interceptor
	public virtual bool tryToFindDeflectReceptor_OnContactPoint( int _first_search_team , SimpleVector _contact_point , float _contact_time , float _ball_contact_height , int _height_id , bool _rolling ){
		int receptor_index;
		int interceptor_index;
		bool receptor_would_hit;
		bool interceptor_would_hit;


		// The except list holds each team's keeper index, so keepers are never picked as the
		// nearest player here.
		matchControl.clearExceptList();
		matchControl.except_list[0] = 11*_first_search_team;
		receptor_index = GameUtils.getClosestPlayerIndexFromRefPos_CalcBadStateDelay( matchControl , _first_search_team ,_contact_point , matchControl.except_list ); 
		matchControl.except_list[0] = 11*(1-_first_search_team);
		interceptor_index = GameUtils.getClosestPlayerIndexFromRefPos_CalcBadStateDelay( matchControl , (1-_first_search_team) , _contact_point , matchControl.except_list );        //get the attacker team closest player to the ball to explode pass
		receptor_would_hit = isTestReceptorInRange( receptor_index , _contact_point , _contact_time );
		interceptor_would_hit = isTestReceptorInRange( interceptor_index , _contact_point , _contact_time );

		// A rolling ball always gets a receptor and an interceptor, even when neither can reach
		// the contact point in time.
		if( _rolling || receptor_would_hit || interceptor_would_hit ){
		//then a receptor (WHETHER HE CAN CATCH IT OR NOT)
			matchControl.setTeamWithBall( _first_search_team );

			setDeflectPassCatcher( receptor_index , _contact_point , _contact_time , _ball_contact_height , _height_id , _rolling , receptor_would_hit );
			setDeflectPassInterceptor( interceptor_index , _contact_point , _contact_time , _ball_contact_height , _height_id , _rolling , interceptor_would_hit );

			if( _rolling )setRollingCatchersOutOfRangeIfNeeded( _contact_point , false );

			return true;
		} else {
			return false;
		}
	}

	public virtual void setRollingCatchersOutOfRangeIfNeeded( SimpleVector _contact_point , bool _post_state_call ){
		PlayerControl p_control_1 = null;
		PlayerControl p_control_2 = null;
		float dist_to_rp1;
		float dist_to_rp2;
		p_control_1 = matchControl.getTeamControlledPlayer( 0);
		p_control_2 = matchControl.getTeamControlledPlayer( 1);
		// Both controlled players start in range. Those not in pre-interception are then taken
		// out. If both are in it, only one more than 1.2 units farther than the other is taken
		// out, so both do not stop for the ball.
		p_control_1.reception_data.range_mode = ReceptionData.IN_RANGE_CATCH;
		p_control_2.reception_data.range_mode = ReceptionData.IN_RANGE_CATCH;

		// With _post_state_call set, team 0's player being outside pre-interception does not by
		// itself send the code into the first branch.
		if( ( ! _post_state_call && ! p_control_1.state_handler.isInPreInterceptionState() ) || ! p_control_2.state_handler.isInPreInterceptionState() ){
			if( ! p_control_1.state_handler.isInPreInterceptionState() )
				p_control_1.reception_data.range_mode = ReceptionData.OUT_OF_RANGE;
			if( ! p_control_2.state_handler.isInPreInterceptionState() )
				p_control_2.reception_data.range_mode = ReceptionData.OUT_OF_RANGE;
		} else {  //then set the one closer so that it can only receive it so that both dont stop
			dist_to_rp1 = Mathf.Sqrt( p_control_1.getDistToRefPosPow2_SimpleVector( _contact_point ) );
			dist_to_rp2 = Mathf.Sqrt( p_control_2.getDistToRefPosPow2_SimpleVector( _contact_point ) );
			if( dist_to_rp1 > dist_to_rp2+1.2f ){
				p_control_1.reception_data.range_mode = ReceptionData.OUT_OF_RANGE;
			} else if( dist_to_rp2 > dist_to_rp1+1.2f ){
				p_control_2.reception_data.range_mode = ReceptionData.OUT_OF_RANGE;
			}
		}
	}



	//descripcion: si el jugador esta disponible, le modifica su estado para que atrape un balon desviado ( si baja la intensidad o si llega a hacer una atajada desesperada )
	//parametros: _p_index = posicion del jugador en la lista de jugadores ( jugador receptor )
	//parametros: _contact_point = posicion del punto de contacto que tendrá el balon con el suelo a la salida desviada
	//parametros: _contact_time = tiempo que tardara la pelota en llegar a caer al suelo ( con la desviacion )
	//parametros: _ball_contact_h_pos = posicion en altura del balon cuando llega al suelo
	//parametros: _height_id = id de la altura
	//parametros: _rolling = pass is rolling dirty 
	//retorna: void
	public virtual void setDeflectPassCatcher( int _p_index , SimpleVector _contact_point , float _contact_time , float _ball_contact_h_pos , int _height_id , bool _rolling , bool _receptor_is_in_range){

		PlayerControl p_control=null;
		bool is_away;
		float dist;
		bool range_fixed;
		Vector2 vector;
		float receiver_dist;
		bool in_catch_state = false;
		bool interception_is_stopped;
		bool running_is_faster;
		float catch_running_time;
		float rp_speed;


		// Unlike the interceptor setter, this has no check for -1, so _p_index must be a valid
		// player.
		p_control = matchControl.players[ _p_index ];
		matchControl.setControlledPlayer( p_control.team , p_control.index );

		if( p_control.state_handler.estado == POST_CATCH_DEFLECT_PASS ) in_catch_state = true;

		//if NOT in normal/dribbling state -> create the POST CATCH DEFLECT PASS state setting the estado to ESTADO_PARADO and post estado to POST_STATE_CATCH..
		if( ! p_control.state_handler.inEstadoNormalOrTurning() && ! in_catch_state ){
			
			// A busy player only stores the reception for his post state. Its time is the contact
			// time minus his delay, and temp_val03 packs rolling as 1 and in range as 10, giving
			// 0, 1, 10 or 11.
			p_control.state_handler.post_estado = POST_CATCH_DEFLECT_PASS;
	    	p_control.state_handler.temp_vector3.Set( _contact_point.x , _contact_point.y, 0 );

            p_control.state_handler.temp_val01 = _contact_time - p_control.state_handler.getBadStateHandycapTime();
	    	p_control.state_handler.temp_val02 = _height_id;
	    	if( _rolling ) p_control.state_handler.temp_val03 = 1;
	    	else p_control.state_handler.temp_val03 = 0;
	    	if( _receptor_is_in_range ) p_control.state_handler.temp_val03 = p_control.state_handler.temp_val03 + 10;

			p_control.reception_data.range_mode = ReceptionData.OUT_OF_RANGE; //players with higher state should not get the ball, it has low priority


		//Si esta en estado normalo estado de regate ->ver que tan lejos esta y que tanto podria demorarse en hacer la atajada 
		} else {
			vector = new Vector2( _contact_point.x - p_control.posX() , _contact_point.y - p_control.posY() );
			receiver_dist = vector.magnitude;

			running_is_faster=false;


			// Balls at mid height or lower can be reached from INTERCEPTION_LOW_LENGTH away, so
			// that reach is taken off the distance.
			if( _height_id <= ReceptionData.HEIGHT_ID_MID ) receiver_dist = receiver_dist - INTERCEPTION_LOW_LENGTH;

			catch_running_time = receiver_dist / PlayerStatsControl.BASE_SPEED;

			// running_is_faster is set when walking at BASE_SPEED would arrive too late.
			if( ! ( catch_running_time <= _contact_time ) ){
				running_is_faster=true;
			}
			p_control.reception_data.range_mode = ReceptionData.IN_RANGE_CATCH;

			catch_running_time = receiver_dist / PlayerStatsControl.RUN_SPEED;

			// If even running is too late, the contact time is moved out to the run time. The
			// player is marked out of range unless the ball is rolling.
			if( ! ( catch_running_time <= _contact_time ) ){
				
				_contact_time = catch_running_time;
				if( ! _rolling ) p_control.reception_data.range_mode = ReceptionData.OUT_OF_RANGE;
			}
			
			p_control.reception_data.ball_contact_point.Set( _contact_point.x , _contact_point.y, 0 );

			p_control.state_handler.prepareReception( running_is_faster , _contact_point , receiver_dist , vector , _contact_time , _ball_contact_h_pos , _height_id , 0 );

			if( _rolling ){
				if( in_catch_state ) setRollingCatchersOutOfRangeIfNeeded( _contact_point , in_catch_state );
			}					
		}
	}

	//descripcion: si el jugador esta disponible, le modifica su estado para que atrape un balon desviado ( si baja la intensidad o si llega a hacer una interceptada))
	//parametros: _p_index = posicion del jugador en la lista de jugadores ( jugador receptor )
	//parametros: _contact_point = posicion del punto de contacto que tendrá el balon con el suelo a la salida desviada
	//parametros: _contact_time = tiempo que tardara la pelota en llegar a caer al suelo ( con la desviacion )
	//parametros: _ball_contact_h_pos = posicion en altura del balon cuando llega al suelo
	//parametros: _height_id = id de la altura
	//parametros: _rolling = pass is rolling dirty 
	//retorna: void
	public virtual void setDeflectPassInterceptor( int _p_index , SimpleVector _contact_point , float _contact_time , float _ball_contact_h_pos , int _height_id , bool _rolling , bool _receptor_is_in_range){

		PlayerControl p_control=null;
		float interceptor_dist;
		bool is_away;
		bool range_fixed;


		// An index of -1, meaning no interceptor, is ignored.
		if( _p_index == -1 ) return;

		
		bool receiver_dist;
		bool in_catch_state = false;
		Vector2 vector;
		float speed_mag;
		float running_speed;

		p_control = matchControl.players[ _p_index ];


		//if NOT in normal/dribbling state -> create the POST INTERCEPT DEFLECT PASS state setting the estado to ESTADO_PARADO and post estado to POST_STATE_INTERCEPT..
		if( p_control.state_handler.estado == POST_INTERCEPT_DEFLECT_PASS ) in_catch_state = true;

        if( ! p_control.state_handler.inEstadoNormalOrTurning() && ! in_catch_state ){
			p_control.state_handler.post_estado = POST_INTERCEPT_DEFLECT_PASS;
	    	p_control.state_handler.temp_vector3.Set( _contact_point.x, _contact_point.y , 0 );


            // The same stored post-state data as for the catcher, with the time reduced by the
            // player's state delay and the flags packed as 1 and 10.
            p_control.state_handler.temp_val01 = _contact_time - p_control.state_handler.getBadStateHandycapTime();
	    	p_control.state_handler.temp_val02 = _height_id;
	    	if( _rolling ) p_control.state_handler.temp_val03 = 1;
	    	else p_control.state_handler.temp_val03 = 0;
	    	if( _receptor_is_in_range ) p_control.state_handler.temp_val03 = p_control.state_handler.temp_val03 + 10;

			p_control.reception_data.range_mode = ReceptionData.OUT_OF_RANGE; //without stopping it


		//if normal state -> check for desperated interception , handle state variables if correct, and calc distances and times until interception ( upgrade state falags etc ) 
		//if OKAY, set  ESTADO_PRE_INTERCEPTION , and try to change the player to reception state depending on the path direction
		} else {
			p_control.reception_data.calcData_Interception_Globito( true, _contact_point , _contact_time , _ball_contact_h_pos , _height_id );

			if( _rolling ){
				speed_mag = Mathf.Sqrt( p_control.motion_handler.getSpeedXYMagnitudePow2() );

				// Despite its name, this is a time: the time to reach the contact point at the
				// current speed, minus one contact time. It can only raise estado_time, never
				// lower it.
				running_speed = ( p_control.reception_data.player_dist_to_contact_point - INTERCEPTION_LOW_LENGTH ) / speed_mag - INTERCEPTION_CONTACT_TIME;
				if( ! (  running_speed <= p_control.state_handler.estado_time ) ) p_control.state_handler.estado_time = running_speed;

				p_control.reception_data.range_mode = ReceptionData.IN_RANGE_CATCH;
			}

			if( p_control.state_handler.estado == ESTADO_PRE_INTERCEPTION ) {
				// Only ground, low and mid contacts change next_estado here. Higher contacts keep
				// what the interception data set.
				if( _height_id == ReceptionData.HEIGHT_ID_MID || _height_id == ReceptionData.HEIGHT_ID_LOW ) p_control.state_handler.next_estado = ESTADO_CATCH_DEFLECTED_PASS_LOW_TO_MID;
				else if( _height_id == ReceptionData.HEIGHT_ID_GROUND ) p_control.state_handler.next_estado = ESTADO_CATCH_DEFLECTED_PASS_GROUND;
			}

			matchControl.setControlledPlayer( p_control.team , p_control.index );
			if( _rolling ){
				if( in_catch_state ) setRollingCatchersOutOfRangeIfNeeded( _contact_point , in_catch_state );
			}
		}
	}

	
	//descripcion: Comprueba si es que es bueno tratar de hacer un cambio ( en caso que el guardian este disponible ) para que pueda atrapar tranquilamente el balon a salir desviado
	//parametros: _gk_team = equipo guardian
	//parametros: _deflect_fall_pos = posicion de la caida del balon desviado cuando se tocara con el guardian
	//parametros: _contact_time = tiempo que tarda el balon desviado en tocar la posicion de arriba
	//retorna: void
	public virtual void tryToSetGroundDeflectGKInterceptor( int _gk_team , SimpleVector _deflect_fall_pos , float _contact_time , bool _rolling ){
		PlayerControl gkcontrol = null;
		float gk_dist;
		float time;
		PlayerControl rival_gk_control = null;
		float gk_distance_to_bp;

		gkcontrol = matchControl.players[ 11*_gk_team ];
		// Only a keeper in the normal state can be redirected to the ball.
		if( gkcontrol.state_handler.estado != ESTADO_NORMAL ) return;
		
		if( _rolling ){
			gk_dist = Mathf.Sqrt( gkcontrol.getDistToRefPosPow2_SimpleVector( _deflect_fall_pos ) ) + gkcontrol.state_handler.getContactPosForState( ESTADO_INTERCEPTION_HANDS_LOW_GK ).y;
			// A keeper who is still is timed at RUN_SPEED. A moving keeper is timed at his current
			// speed, and the contact time can only be pushed later.
			time = gkcontrol.motion_handler.getSpeedXYMagnitudePow2() > 0 ? gk_dist / Mathf.Sqrt( gkcontrol.motion_handler.getSpeedXYMagnitudePow2() ) : gk_dist / PlayerStatsControl.RUN_SPEED;
			if( ! ( time <= _contact_time ) ){
				_contact_time = time;
			}
			rival_gk_control = matchControl.getTeamControlledPlayer( 1-_gk_team );

			gk_distance_to_bp = Mathf.Sqrt( rival_gk_control.getDistToRefPosPow2_SimpleVector( _deflect_fall_pos ) ) - INTERCEPTION_LOW_LENGTH; //in esta condición, el inicio es la posicion del otro jugador 

			// The keeper gives up a rolling ball when he is more than 1.2 farther from it than the
			// rival controlled player, whose distance is reduced by the low reach.
			if( gk_dist > gk_distance_to_bp + 1.2f ) return;
		}

		gkcontrol.reception_data.calcData_FreeDeflect_Interception_GK( _deflect_fall_pos , _contact_time , ReceptionData.HEIGHT_ID_GROUND );

	}

	//descripcion: Comprueba si el GK esta disponible para atrapar un pase que va por aire
	//parametros: Parametros: _gk_team ( indice del guardian ) 
	//parametros: _base_deflect_fall_pose 	( posicion de caida de la pelota despues desvio )
	//parametros: _base_deflect_speed ( vector direccion del balon ) 
	//parametros: _base_contact_time ( tiempo del estado desde 0 al contacto del suelo )
	//parametros: _deflect_air_speed_magnitude ( magnitud de la velocidad de la pelota cuando sale despedida ) 
	//retorna: id de la altura maxima a revisar ( -1 si el guardian ya va a interceptar, 0 si no esta disponible )
	public virtual int tryToSetAirDeflectGKInterceptor( int _gk_team , SimpleVector _base_deflect_fall_pos , SimpleVector _base_deflect_speed , float _base_contact_time, float _deflect_air_speed_magnitude , int _max_check_gk_height_id ){
		PlayerControl gk_control = null;
		float temp_discriminante;
		float temp_sqrt_discriminante;
		float temp_time1;
		float temp_time2;
		float min_time;
		SimpleVector temp_pos;
		bool is_available_gk;
		int height_id;
		float ball_desv_t_start_height;

		// Returns 0 when the keeper is busy, -1 once the keeper has taken the ball, and otherwise
		// the highest height id that may still be reachable.
		gk_control = matchControl.players[ 11 * _gk_team ];
		if( gk_control.state_handler.estado != ESTADO_NORMAL ){
			return 0;
		}
		height_id = _max_check_gk_height_id;
		// At most two heights are tried, HI_SUPER and then MID, each at the point where the ball
		// falls through that height on its way down.
		while( height_id != -1  ){
	    	if( height_id == ReceptionData.HEIGHT_ID_HI_SUPER ) ball_desv_t_start_height = ReceptionData.HEIGHT_HI_SUPER;
	    	else ball_desv_t_start_height = ReceptionData.HEIGHT_MID;

			temp_discriminante = _deflect_air_speed_magnitude*_deflect_air_speed_magnitude + 2*MatchControl.GRAVITY*( BallControl.BALL_RADIUS - ball_desv_t_start_height );
			if( temp_discriminante >= 0 ){
				temp_sqrt_discriminante = Mathf.Sqrt( temp_discriminante );
				temp_time1 = ( _deflect_air_speed_magnitude - temp_sqrt_discriminante  ) / MatchControl.GRAVITY;
				temp_time2 = ( _deflect_air_speed_magnitude + temp_sqrt_discriminante  ) / MatchControl.GRAVITY;

				min_time = Mathf.Min( temp_time1, temp_time2 );
		    	temp_pos = GameUtils.temp_simple_vector5;
		    	temp_pos.Set( _base_deflect_fall_pos );
				temp_pos.x = temp_pos.x - _base_deflect_speed.x*min_time ;
				temp_pos.y = temp_pos.y - _base_deflect_speed.y*min_time ;

				gk_control.reception_data.calcData_FreeDeflect_Interception_GK( temp_pos , _base_contact_time - min_time , height_id );
				// Leaving the normal state shows the interception data accepted this contact.
				if( gk_control.state_handler.estado != ESTADO_NORMAL ) return -1;
			} else {
				// An unreachable height lowers the maximum for later bounces. HI_SUPER drops to
				// MID, and MID drops to -1, which stops all later checks.
				if( height_id == ReceptionData.HEIGHT_ID_HI_SUPER )
					_max_check_gk_height_id = ReceptionData.HEIGHT_ID_MID;
				else
					_max_check_gk_height_id = -1;
			}
			height_id = ( height_id == ReceptionData.HEIGHT_ID_HI_SUPER ) ? ReceptionData.HEIGHT_ID_MID : -1;
		}

		return _max_check_gk_height_id;
	}

	//descripcion: atrapa o no el balon si la magnitud en el eje xy, es menor a la magnitud neta con con respecto al eje z 
	public virtual void sendDeflectPass_Atajada(){
		sendDeflectPass_Atajada( false );
	}

}

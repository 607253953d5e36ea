using UnityEngine;

public partial class StateHandler{
	public virtual void  selectSecondaryCelebrationAnimation_Standing( int _num_celebration_animations  ){
		int anim_id;
		
		// Random.Range with ints excludes the max, so the ids run from SECOND01 to SECOND01 + n -
		// 1.
		anim_id = (LanguageHandler.ANIM_ID_CELEBRA_SECOND01+Random.Range(0, _num_celebration_animations));
		while(anim_id == player_control.animation_handler.last_animation_name_id) anim_id = (LanguageHandler.ANIM_ID_CELEBRA_SECOND01+Random.Range(0, _num_celebration_animations)); //evitamos repetir las animaciones
		player_control.animation_handler.startAnimation(anim_id, 0.3f); //hacemos celebracion FB
		
		// The state lasts the animation's length in frames; an id past SECOND06 leaves estado_time
		// unchanged.
		if(anim_id == (LanguageHandler.ANIM_ID_CELEBRA_SECOND01)) estado_time = 60*FRAME_TIME;
		else if(anim_id == (LanguageHandler.ANIM_ID_CELEBRA_SECOND02)) estado_time = 60*FRAME_TIME;
		else if(anim_id == (LanguageHandler.ANIM_ID_CELEBRA_SECOND03)) estado_time = 48*FRAME_TIME;
		else if(anim_id == (LanguageHandler.ANIM_ID_CELEBRA_SECOND04)) estado_time = 36*FRAME_TIME;
		else if(anim_id == (LanguageHandler.ANIM_ID_CELEBRA_SECOND05)) estado_time = 31*FRAME_TIME;
		else if(anim_id == (LanguageHandler.ANIM_ID_CELEBRA_SECOND06)) estado_time = 24*FRAME_TIME;

	}
	public virtual void  configureCatch_ToPlayerFuturePosTackle(){
		PlayerControl ply;
		SimpleVector ball_contact_pos;

		ply = matchControl.getPlayerWithBallControl();
		ply.assignFuturePosXY(ply.temp_pos_xy, getContactTimeForCurrentState() );
		configureCatch_Translated(ply.temp_pos_xy);
	}
	public virtual void  configureCatch_ToBallFuturePosTackle(){
		SimpleVector ball_contact_pos;
		
		ball_contact_pos = ball_control.trayectory_data.getBallFuturePos_ForTackle();
		configureCatch_Translated(ball_contact_pos);
	}

	public virtual void  configureCatch_Translated( SimpleVector _ball_contact_pos ){configureCatch_Translated( _ball_contact_pos.x, _ball_contact_pos.y );}
	public virtual void  configureCatch_Translated( Vector2 _ball_contact_pos ){configureCatch_Translated( _ball_contact_pos.x, _ball_contact_pos.y );}
	public virtual void  configureCatch_Translated( Vector3 _ball_contact_pos ){configureCatch_Translated( _ball_contact_pos.x, _ball_contact_pos.y );}
	/// <summary>
	/// This drags the goalkeeper toward the contact point over estado_contact_time. The distance is
	/// stretched by estado_contact_pos.y. For distance 3, offset 1 and contact time 0.5, the drag
	/// speed is 8.
	/// </summary>
	public virtual void  configureCatch_Translated( float _ball_contact_pos_x, float _ball_contact_pos_y ){ //para la atajada del portero
		Vector2 vec;
		float vec_mag;

		SimpleVector vec_unit;
		
		vec.x = _ball_contact_pos_x - player_control.posX();
		vec.y = _ball_contact_pos_y - player_control.posY();
		vec_mag = vec.magnitude;
		vec_mag += estado_contact_pos.y;
		vec.Normalize();
		// At zero or negative length Normalize leaves a zero or tiny vector, and this keeps the
		// drag to a minimal push.
		if(vec_mag>0) vec *= vec_mag;
		else vec *= 0.05f; //para que no salga volando por culpa de una ecuacion muy rara que tenemos luego para el cobro del saque de porteria
		
		vec_unit = new SimpleVector(vec.x/estado_contact_time, vec.y/estado_contact_time);
		player_control.motion_handler.startRawAngularMotion(vec_unit.x, vec_unit.y, -1 ); //lo arrastramos hacia la posicion de la pelota
		
	}
	public virtual void  configureBallDividedCatch_Success(){configureBallDividedCatch( true );}
	public virtual void  configureBallDividedCatch_Failed(){configureBallDividedCatch( false );}
	public virtual void  configureBallDividedCatch( bool _success ){//con esto controlamos hacia donde se abalanza el portero cuando se lanza a por la segunda posicion pelota. Por ejemplo, si la segunda pos es mas alta, se inclina hacia arriba, si es por la derecha se inclina le derecha, etc...
		SimpleVector orientation, ball_pos;
		Vector2 vec, vec_unit;
		
		ball_pos = matchControl.ball_control.trayectory_data.getFallingContactPos();
		orientation = GameUtils.getOrientationFromStartPosToEndPos( new SimpleVector(player_control.posX(), player_control.posY()), ball_pos );
		player_control.rotation_handler.rotatePlayerToAngles( orientation.x, orientation.y, 0.3f, 0 );
		
		// The catch state's contact offset is rotated to the player's current facing, with angles
		// truncated to int, and added to the ball's landing point.
		temp_vector3 = GameUtils.rotatePointFromDirAngles(estado_contact_pos, (int)player_control.anglesXY.x, (int)player_control.anglesXY.y);
		
		vec.x = ball_pos.x + temp_vector3.x - player_control.posX();
		vec.y = ball_pos.y + temp_vector3.y - player_control.posY();
		vec_unit = new Vector2( vec.x/estado_contact_time, vec.y/estado_contact_time);
		player_control.motion_handler.startRawAngularMotion(vec_unit.x, vec_unit.y, -1); //lo arrastramos hacia la posicion de la pelota
		// On a failed catch the drag is capped to BASE_SPEED, so the keeper falls short of the
		// ball.
		if(_success == false && vec_unit.sqrMagnitude > PlayerStatsControl.BASE_SPEED) player_control.motion_handler.setSpeedMagnitude(PlayerStatsControl.BASE_SPEED);
	}
	public virtual void  configurePreCobroRunToBall(){

		float pwb_to_target_speed;
		SimpleVector ppwb_to_ball_speed_vector;
		float pwb_to_ball_dist, pwb_to_ball_final_dist;
		
		pwb_to_target_speed = PlayerStatsControl.BASE_SPEED;
		player_control.posXYToTemp();
		ppwb_to_ball_speed_vector = GameUtils.SimpleVectorFromStartPosToEndPosMagnitude(player_control.temp_pos_xy, ball_control.posXY(), pwb_to_target_speed);
		player_control.motion_handler.startRawAngularMotion(ppwb_to_ball_speed_vector.x, ppwb_to_ball_speed_vector.y, -1 );
		
			
		// The 1.45 covered by the animation is left out of the run, so the state ends when the
		// animation must start. At distance 5.45, and if BASE_SPEED were 4, that is 1 s. Within
		// 1.45 the time is zero or negative.
		pwb_to_ball_dist = Mathf.Sqrt(player_control.getDistToBallPow2());
		pwb_to_ball_final_dist = pwb_to_ball_dist-1.45f; //restamos la distancia que recorre haciendo la animacion
		estado_time = pwb_to_ball_final_dist / pwb_to_target_speed;
	}
	public virtual void  configAtajadaHiSuper(){
		SimpleVector ball_orientation_angles;
		SimpleVector ball_orientation_in_player_space;
		
		player_control.posXYToTemp();
		ball_orientation_angles = GameUtils.getOrientationFromStartPosToEndPos( player_control.temp_pos_xy, SimpleVector.fromVector3XYH(player_control.reception_data.ball_contact_point) );
		ball_orientation_in_player_space = GameUtils.transformOrientationAnglesToOrientationSpace(ball_orientation_angles, player_control.anglesXY);
		// The R and L super states force the one-handed animations. Otherwise x <= 0 in player
		// space picks the right side.
		if(this.estado == ESTADO_ATAJADA_HI_SUPER_R) player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_SHIR_1h_SUCCESS, 0.25f);
		else if(this.estado == ESTADO_ATAJADA_HI_SUPER_L) player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_SHIL_1h_SUCCESS, 0.25f);
		else if(ball_orientation_in_player_space.x<=0) player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_SHIR_SUCCESS, 0.25f);
		else player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_SHIL_SUCCESS, 0.25f);
		// Over two frames he turns to face along y in his team's direction.
		player_control.rotation_handler.rotatePlayerToAngles( 0, player_control.teamSign(), 2*FRAME_TIME, 0);
	}
	public virtual void  prepareKickoffQuickpass(){ //cuando el de Touch tiene perdida unos instantes, le hacemos el quick pass al jugador del equipo local que se ha quedado libre de marca
		PlayerControl receptor_control;
		QuickPassData quick_pass_data;
		float quick_pass_time;
		
		quick_pass_data = matchControl.getCurrentQuickPass( player_control.team );
		// With no pending quick pass for the team nothing is set up.
		if(quick_pass_data == null) return;
		
		receptor_control = quick_pass_data.receptor_control;
		
		player_control.setTargetPoint( quick_pass_data.target_pos );
		receptor_control.state_handler.setState( ESTADO_PRE_CATCH_QUICK_PASS_LOW_SPEED );
		receptor_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_PRE_CATCH_KICKOFF_STAND, 0.25f); //hacemos la animacion de selecccion para mandar el pase - esta animacion nos da el tiempo para ejecutar el pase
			
		// Only the x distance counts here: a gap of 10 at a KICKOFF_SPEED of 20 takes 0.5.
		quick_pass_time = Mathf.Abs(receptor_control.posX()-ball_control.posX())/QuickPassData.KICKOFF_SPEED;
		
		// The sender's temp fields carry the pass for its send step: x offset, distance, time and
		// receptor index.
		temp_vector3.Set(receptor_control.posX() - ball_control.posX(), 0, 0);
		temp_val01 = Mathf.Abs(receptor_control.posX() - ball_control.posX());
		temp_val02 = quick_pass_time;
		temp_val03 = quick_pass_data.receptor_control.index;
		
		receptor_control.state_handler.setNextState( ESTADO_CATCH_QUICK_PASS_R );
		// Only the time and index matter to the receptor; the other temp values are zeroed.
		receptor_control.state_handler.temp_vector3.Set(0, 0, 0);
		receptor_control.state_handler.temp_val01 = 0;
		receptor_control.state_handler.temp_val02 = quick_pass_time;
		receptor_control.state_handler.temp_val03 = quick_pass_data.receptor_control.index;
		receptor_control.state_handler.estado_contact_time = estado_contact_time;
		
		// The receptor waits for the pass time plus the sender's contact time, minus its own catch
		// state's contact time, so its contact frame lands when the ball arrives. With 0.5 + 0.2 -
		// 0.3 it waits 0.4.
		receptor_control.state_handler.estado_time = quick_pass_time + estado_contact_time - getContactTimeForState( receptor_control.state_handler.next_estado );
	}
	public virtual void prepareRealTimeQuickPass_NotBackPass(bool _deflect, bool _is_air_pass){ //esto es para utilizarlo cuando hay que comprobar que el objetivo que le pasamos no es un pase atras - se usa en el deflect
		QuickPassData quick_pass_data;
		SimpleVector pwb_to_target_orientation_in_pwb_space;
		float dist_from_x_axis;
		
		quick_pass_data = matchControl.getCurrentQuickPass( player_control.team );
		if(quick_pass_data == null) return;
		
		// GameUtils.temp_simple_vector is a shared scratch instance that
		// shootBall_DeflectToCatchInterception also writes, so it must not be reused before this
		// block has finished with it.
		pwb_to_target_orientation_in_pwb_space = GameUtils.temp_simple_vector;
		pwb_to_target_orientation_in_pwb_space.Set(quick_pass_data.target_pos);
		pwb_to_target_orientation_in_pwb_space.sub(matchControl.ball_control.trayectory_data.fall_pos);
		pwb_to_target_orientation_in_pwb_space.transformSimpleVectorToOrientationSpace(player_control.anglesXY);
		// A pass is backward when the target, seen from the ball's landing point in the passer's
		// frame, has y <= 0. It is then laid onto the sideways axis, keeping its length and side:
		// local (-3,-4) becomes (-5,0). Mathf.Sign(0) is 1, so a pass straight back goes to +x.
		if(pwb_to_target_orientation_in_pwb_space.y <= 0){ //es un pase atras - tenemos que cambiar el valor del pase para que sea un pase parel
			dist_from_x_axis = pwb_to_target_orientation_in_pwb_space.magnitude();
			pwb_to_target_orientation_in_pwb_space.y = 0;
			pwb_to_target_orientation_in_pwb_space.x = Mathf.Sign(pwb_to_target_orientation_in_pwb_space.x) * dist_from_x_axis;
			pwb_to_target_orientation_in_pwb_space.transformSimpleVectorFromOrientationSpaceToWorldSpace(player_control.anglesXY);
			// This overwrites the shared quick-pass target in place, so prepareRealTimeQuickPass
			// below reads the adjusted point. It is measured from fall_pos, not from the player.
			quick_pass_data.target_pos.Set(
				matchControl.ball_control.trayectory_data.fall_pos.x + pwb_to_target_orientation_in_pwb_space.x,
				matchControl.ball_control.trayectory_data.fall_pos.y + pwb_to_target_orientation_in_pwb_space.y
			);
		}
		
		prepareRealTimeQuickPass(_deflect, _is_air_pass);
	}
	public virtual void prepareRealTimeQuickPass(bool _deflect, bool _is_air_pass){ //jugador que manda el pase -this is the one sending the quick pass...
		PlayerControl receptor_control;
		QuickPassData quick_pass_data;
		Vector3 ball_pos_predicted;
		Vector2 ball_to_target_vector;
		float ball_to_target_dist;
		float quick_pass_time;
		Vector2 receptor_to_target_vector;
		float receptor_to_target_dist;
		float receptor_speed;
		bool need_quick_pass_globito;
		bool should_run_receive;
		
		quick_pass_data = matchControl.getCurrentQuickPass(player_control.team);
		if(quick_pass_data == null) return;

		// Distances are measured from where the ball will be at the passer's contact moment, not
		// from where it is now.
		ball_pos_predicted = ball_control.trayectory_data.getBallFuturePos(this.estado_contact_time);
		// The except list is emptied so the nearest-player search considers every teammate.
		matchControl.clearExceptList();
		if(_is_air_pass){ //buscamos que siempre el jugador mas cercano reciba este pase
			temp_val03 = GameUtils.getCloserPlayerIndexToRefPos(matchControl, player_control.team, quick_pass_data.target_pos, player_control.teamSign(), true, matchControl.except_list, -1);
			// -1 means no player was found, and the receptor chosen earlier stays.
			if(temp_val03 != -1) quick_pass_data.receptor_control = matchControl.players[temp_val03];
		}
		receptor_control = quick_pass_data.receptor_control;
		
		ball_to_target_vector = new Vector2(quick_pass_data.target_pos.x - ball_pos_predicted.x, quick_pass_data.target_pos.y - ball_pos_predicted.y);
		ball_to_target_dist = ball_to_target_vector.magnitude;

		need_quick_pass_globito = QuickPassData.needToStartQuickPassGlobito(matchControl, ball_pos_predicted.x, quick_pass_data.target_pos, ball_to_target_dist);

		if(_deflect){
			quick_pass_time = ball_to_target_dist/QuickPassData.DEFLECT_SPEED; //calculamos el tiempo en que el pase va a recorrer la distancia
			// A deflection always gets at least 1.3 s, however close the target.
			if(quick_pass_time<1.3f) quick_pass_time = 1.3f; //si el rebote es muy cercano, le damos tiempo suficiente a que llegue el otro pase
		}else{
			quick_pass_time = ball_to_target_dist/QuickPassData.getQuickpassSpeedFromPassTravelDist(matchControl, ball_to_target_dist, need_quick_pass_globito); //calculamos el tiempo en que el pase va a recorrer la distancia
			// This is extra slow time for a long pass into the rival goal area that starts outside
			// that area. Past 14 units before the area line it adds the full 0.75. Closer in, it
			// adds a linear share: starting 7 before the line adds 0.375.
			if(ball_to_target_dist > PassData.MAX_QUICK_PASS_LOW_DIST && matchControl.pointIsInsideTeamGoalArea(quick_pass_data.target_pos, matchControl.getTeamWithoutBall()) && ball_pos_predicted.y*player_control.teamSign() < (MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.GOAL_AREA_SIZE_Y) ){ //si es un pase a presion que 1) sea fuerte 2) vaya hacia la zona de la porteria 3) no empiece en la zona de la porteria
				float MAX_DIST_TO_GOAL_AREA = 14;
				float EXTRA_TIME_SLOW = 0.75f;
				if(ball_pos_predicted.y*player_control.teamSign() < (MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.GOAL_AREA_SIZE_Y-MAX_DIST_TO_GOAL_AREA)) quick_pass_time += EXTRA_TIME_SLOW;
				else quick_pass_time += EXTRA_TIME_SLOW*((MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.GOAL_AREA_SIZE_Y)-ball_pos_predicted.y*player_control.teamSign())/MAX_DIST_TO_GOAL_AREA;
			}
		}
		
		
		//calculamos el movimiento del receptor
		receptor_to_target_vector = new Vector2(quick_pass_data.target_pos.x - receptor_control.posX(), quick_pass_data.target_pos.y - receptor_control.posY());
		receptor_to_target_dist = receptor_to_target_vector.magnitude;
		receptor_speed = receptor_to_target_dist/PlayerStatsControl.BASE_SPEED;
		should_run_receive = false;
		// This receptor_speed is a time (distance / BASE_SPEED). If he can't walk there before the
		// ball and it is more than 1 away, he runs instead.
		if(receptor_to_target_dist > 1 && receptor_speed > quick_pass_time){ //si el punto al que va a llegar el receptor es lejano, lo mandamos corriendo
			receptor_to_target_dist -= -estado_contact_pos_list[ESTADO_CATCH_QUICK_PASS_TRANSLATED].y; //le quitamos la distancia que recorre cuando para la pelota
			receptor_speed = receptor_to_target_dist/PlayerStatsControl.RUN_SPEED;
			// The pass is stretched to the running time so the ball never arrives before the
			// receptor.
			if(receptor_speed > quick_pass_time) quick_pass_time = receptor_speed; //actualizamos para que se nos ajuste al tiempo de respuesta
			should_run_receive = true;
		}
		// A deflection always sends the receptor running, even when he is near.
		if(_deflect) should_run_receive = true; //para que nos corra hacia el segundo cobro en un rebote. Mientras tanto la pelota se sigue moviendo, con lo que el receptor tiene que succionarse la pelota
		
		// These fields hand over to sendRealTimeQuickPass on this handler: target, distance, time
		// and receptor index.
		temp_vector3.x = quick_pass_data.target_pos.x;
		temp_vector3.y = quick_pass_data.target_pos.y;
		temp_vector3.z = 0;
		temp_val01 = ball_to_target_dist;
		temp_val02 = quick_pass_time;
		temp_val03 = quick_pass_data.receptor_control.index;

		float catch_height;
		int altura_pelota_final;
		// A lob is caught high at PASS_AIR_HEIGHT; any other pass is caught on the ground at
		// ball-radius height.
		if(need_quick_pass_globito){
			altura_pelota_final = ReceptionData.HEIGHT_ID_HI;
			catch_height = PassData.PASS_AIR_HEIGHT;
		}else{
			altura_pelota_final = ReceptionData.HEIGHT_ID_GROUND;
			catch_height = BallControl.BALL_RADIUS;
		}
		receptor_control.state_handler.prepareReception(should_run_receive, quick_pass_data.target_pos,  receptor_to_target_dist, receptor_to_target_vector, quick_pass_time, catch_height, altura_pelota_final, estado_contact_time );
	}
	public virtual void  prepareReception(bool is_running_catch, SimpleVector pass_target_pos, float receptor_to_target_dist, Vector2 receptor_to_target_vector, float quick_pass_time, float ball_contact_h_pos, int height_id, float sender_contact_time){ //ponemos al receptor a la espera de la q.p.
		Vector2 receptor_to_target_speed_vector;
		float receptor_to_target_speed;
		
		SimpleVector receptor_to_target_orientation_in_receptor_space;
		SimpleVector receptor_to_target_orientation;
		float receptor_rotation_angle;
		float catch_side;
		int catch_state;
		
		SimpleVector ball_to_conctact_pos_vector;
		
		if(is_running_catch){
			// Running catch speed is distance / time: 6 over 1.5 gives 4.
			receptor_to_target_speed = receptor_to_target_dist/quick_pass_time;
			receptor_to_target_speed_vector = new Vector2(receptor_to_target_vector.x, receptor_to_target_vector.y);
			receptor_to_target_speed_vector.Normalize();
			receptor_to_target_speed_vector *= receptor_to_target_speed;
			prepareRealTimePassReception_RunningCatch(receptor_to_target_speed_vector, receptor_to_target_speed, pass_target_pos, quick_pass_time, sender_contact_time, ball_contact_h_pos, height_id);
		}else{
			receptor_to_target_orientation_in_receptor_space = GameUtils.transformSimpleVectorToOrientationSpace( SimpleVector.fromVector2(receptor_to_target_vector),  player_control.anglesXY);
			receptor_to_target_orientation = GameUtils.getOrientationFromDirXY(receptor_to_target_orientation_in_receptor_space);
			// A nonzero orientation x gives the side directly. Otherwise the sign of the rotation
			// angle decides, and an angle of 0 counts as right.
			if(receptor_to_target_orientation.x != 0) catch_side = receptor_to_target_orientation.x; //si los angulos tienen una orientacion definida (respecto a x o y ) lo utilizamos
			else {//si no, tenemos que sacar si efectivamente esta a la izquierda o a la derecha
				receptor_rotation_angle = GameUtils.getRotationAngleFromDirXY(receptor_to_target_orientation_in_receptor_space);
				if(receptor_rotation_angle < 0) catch_side = -1;
				else catch_side = 1;
			}

			// A keeper catching a deflection inside his own area uses his hands, whichever side
			// the ball comes from.
			if(player_control.isGK() && (ball_control.deflected || ball_control.shoot_deflected) && matchControl.pointIsInsideTeamGoalArea(pass_target_pos, player_control.team) ) catch_state = ESTADO_CATCH_QUICK_PASS_GK_HANDS; //si esta dentro del area y ha venido en un rebote, para el balon de manos
			else if(catch_side == 1) catch_state = ESTADO_CATCH_QUICK_PASS_R;
			else catch_state = ESTADO_CATCH_QUICK_PASS_L;

						
			// He aims at the target plus the catch state's rotated contact offset, so the ball
			// meets his contact point rather than his origin.
			ball_to_conctact_pos_vector = pass_target_pos.clone();
			ball_to_conctact_pos_vector.add( SimpleVector.fromVector3XYH(  GameUtils.rotatePointFromDirAngles( this.getContactPosForState(catch_state), (int)player_control.anglesXY.x, (int)player_control.anglesXY.y) )  );
			
			// Vector2 is a struct passed by value, so reassigning it here leaves the caller's
			// vector unchanged.
			receptor_to_target_vector.Set(ball_to_conctact_pos_vector.x - player_control.posX(), ball_to_conctact_pos_vector.y - player_control.posY());
			receptor_to_target_dist = receptor_to_target_vector.magnitude;
			receptor_to_target_speed = receptor_to_target_dist/quick_pass_time; //velocidad a la que se tiene que mover el jugador
			receptor_to_target_speed_vector = new Vector2(receptor_to_target_vector.x, receptor_to_target_vector.y);
			receptor_to_target_speed_vector.Normalize();
			receptor_to_target_speed_vector *= receptor_to_target_speed;
			prepareRealTimePassReception_LowSpeedCatch(receptor_to_target_speed_vector, receptor_to_target_speed, receptor_to_target_orientation, catch_side, catch_state, pass_target_pos, quick_pass_time, sender_contact_time, ball_contact_h_pos, height_id);
		}
		
		// The receptor's team equals the sender's, so this clears the pass that
		// prepareRealTimeQuickPass read.
		matchControl.consumeQuickPass( player_control.team );//ya puedo poner a nulo el valor en el matchControl
	}
	public virtual void  prepareRealTimePassReception_LowSpeedCatch(Vector2 receptor_to_target_speed_vector, float receptor_to_target_speed, SimpleVector receptor_to_target_orientation_in_receptor_space, float catch_side, int catch_state, SimpleVector pass_target_pos, float quick_pass_time, float sender_contact_time, float ball_contact_h_pos, int height_id){ //jugador receptor del pase del compañero
		//configuramos el tipo de cobro que le vamos a dar
		player_control.setTargetPoint( pass_target_pos ); //le digo a donde va a ir la pelota
		this.setState( ESTADO_PRE_CATCH_QUICK_PASS_LOW_SPEED ); //le pongo en modo cuick pass
		if(matchControl.cobro == MatchControl.COBRO_SAQUE_INICIAL || matchControl.cobro == MatchControl.COBRO_SAQUE_GOAL) player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_PRE_CATCH_KICKOFF_STAND, 0.25f); //hacemos la animacion de selecccion
		else if(catch_side == 1) player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_BLOCKING_WALK_R, 0.25f); //hacemos la animacion de selecccion
		else player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_BLOCKING_WALK_L, 0.25f); //hacemos la animacion de selecccion
		
		
		setNextState( catch_state ); //le configuro cual va a ser el cobro
		
		temp_vector3 = new Vector3(receptor_to_target_speed_vector.x, receptor_to_target_speed_vector.y, 0);
		temp_val01 = receptor_to_target_speed;
		temp_val02 = quick_pass_time;
		temp_val03 = -1;
		estado_contact_time = sender_contact_time;
		// Same timing rule as the kickoff case: the catch state's contact time is subtracted so
		// the contact frame matches the ball's arrival.
		estado_time = quick_pass_time + sender_contact_time - this.getContactTimeForState( this.next_estado );
		
		// With a nonzero sender contact time, no motion is started here.
		if(estado_contact_time == 0) player_control.motion_handler.startRawAngularMotion(temp_vector3.x, temp_vector3.y, -1); //lo arrastramos hacia la posicion de la pelota
		player_control.reception_data.ball_contact_h_pos = ball_contact_h_pos;
		player_control.reception_data.height_id = height_id;
	}
	public virtual void  prepareRealTimePassReception_RunningCatch(Vector2 receptor_to_target_speed_vector, float receptor_to_target_speed, SimpleVector pass_target_pos, float quick_pass_time, float sender_contact_time, float ball_contact_h_pos, int height_id){ //jugador receptor del pase del compañero - es un pase al hueco basico
		player_control.setTargetPoint( pass_target_pos ); //le digo a donde va a ir la pelota
		this.setState( ESTADO_PRE_CATCH_QUICK_PASS_TRANSLATED ); //le pongo en modo cuick pass
		if(player_control.isGK() && (ball_control.deflected || ball_control.shoot_deflected) && matchControl.pointIsInsideTeamGoalArea(pass_target_pos, player_control.team) ) this.setNextState( ESTADO_CATCH_QUICK_PASS_GK_HANDS ); //si esta dentro del area y ha venido en un rebote, para el balon de manos
		else this.setNextState( ESTADO_CATCH_QUICK_PASS_TRANSLATED ); //configuro cual va a ser el cobro
		
		temp_vector3 = new Vector3(receptor_to_target_speed_vector.x, receptor_to_target_speed_vector.y, 0);
		temp_val01 = receptor_to_target_speed;
		temp_val02 = quick_pass_time;
		temp_val03 = -1;
		estado_contact_time = sender_contact_time;
		estado_time = quick_pass_time + sender_contact_time - this.getContactTimeForState( this.next_estado );
		
		// As in the low-speed case, the pre-catch contact step runs immediately only when the
		// sender has no contact time.
		if(estado_contact_time == 0) do_preCatchQuickPassTranslated_StateContacted();
		player_control.reception_data.ball_contact_h_pos = ball_contact_h_pos;
		player_control.reception_data.height_id = height_id;
	}
	
	public virtual void  sendRealTimeQuickPass(){ //Mandamos la quick pass del player al receptor
		SimpleVector target_pos;
		PlayerControl player_ctrl;
		
		// The lob flag is cleared first; only the globito branch sets it back, and sendQuickPass
		// below reads it.
		ball_control.setIsQuickPassGlobito(false);
		target_pos = new SimpleVector(temp_vector3.x, temp_vector3.y);
				
		// Headers, or a deflected ball met above ground, go out on a parabola and are received on
		// the ground.
		if( this.estado == ESTADO_SEND_QUICK_PASS_CABEZAZO || this.estado == ESTADO_SEND_QUICK_PASS_INTERCEPTION_CABEZAZO || (ball_control.deflected && player_control.reception_data.height_id != ReceptionData.HEIGHT_ID_GROUND)){//que sea el saque de banda o si es que el jugador está en el aire y el pase ha venido en ese estado
			shootBall_ParabolicQuickPass( this.temp_val01, temp_vector3, this.temp_val02 );
			// temp_val03 must hold the receptor index written by the prepare step.
			matchControl.players[temp_val03].reception_data.height_id = ReceptionData.HEIGHT_ID_GROUND;
		}else if( QuickPassData.needToStartQuickPassGlobito(matchControl, ball_control.posX(), target_pos, this.temp_val01) ){
			shootBall_LongQuickPass_Globito( this.temp_val01, temp_vector3, this.temp_val02 );
			matchControl.players[temp_val03].reception_data.height_id = ReceptionData.HEIGHT_ID_HI;
		}else{ //que sea un quick pass corto
			pushBall_RealTimeQuickPass( this.temp_val01, temp_vector3, this.temp_val02 );
			matchControl.players[temp_val03].reception_data.height_id = ReceptionData.HEIGHT_ID_GROUND;
		}

		ball_control.sendQuickPass( player_control, new SimpleVector(ball_control.posX(), ball_control.posY()), target_pos, temp_val02, ball_control.is_quick_pass_globito );
		
		// When the ball lands beyond 30% of the way from halfway to the rival area line, teammates
		// are told. With a half height of 50 and an area of 16.5 the threshold is 10.05. The
		// passer, red-carded players and the controlled player are skipped, and the notice carries
		// the pass time minus 1.
		if( ball_control.trayectory_data.fall_pos.y * player_control.teamSign() > 0.3f*(MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.GOAL_AREA_SIZE_Y) ){ //si el pase es practicamente hasta el area de la porteria, notificamos a todos los companyeros para que la estudien
			// This assumes 11 slots per team.
			for(int j=0; j<11; j++){
				player_ctrl = matchControl.getPlayerFromTeam( player_control.team, j);
				if(player_ctrl.index != player_control.index && player_ctrl.card != PlayerControl.RED_CARD && player_ctrl.index != matchControl.getTeamWithBallControlledPlayerIndex()) player_ctrl.marking_data.notifyTWBAI_PassSentNearToRivalArea(temp_val02-1);
			}
		}
		// Support mimicking is set only in open play and never for a keeper.
		if(matchControl.estado_cobro == MatchControl.ESTADO_COBRO_NO && !player_control.isGK() ) {
			player_control.support_handler.setSupportMode( SupportHandler.MODE_TWB_MIMIC_PWB_MOTION );
		}
		
		// This runs after sendQuickPass so the set piece closes once the ball is away.
		matchControl.finalizeCobro();

	}
	public virtual void  sendBallDividedQuickPass(){ //Mandamos la quick pass del player al receptor - que caiga botando

		SimpleVector target_pos;
		// Longer passes fall bouncing twice; shorter ones go as a single parabola.
		if( temp_val01 > PassData.HI_DIVBALL_QUICK_PASS_DIST_MID) shootBall_DoubleBounceQuickPass( this.temp_val01, temp_vector3, this.temp_val02 );
		else shootBall_ParabolicQuickPass( this.temp_val01, temp_vector3, this.temp_val02 );

		target_pos = new SimpleVector(temp_vector3.x, temp_vector3.y);
		
		ball_control.sendQuickPass( player_control, new SimpleVector(ball_control.posX(), ball_control.posY()), target_pos, temp_val02, BallControl.IS_AIR_PASS );
		// Teams are 0 and 1, so 1-team is the rival, whose catch attempts and quick pass are
		// dropped.
		ball_control.cancelActiveCatchings(1-player_control.team);
		matchControl.resetQuickPassData(1-player_control.team);
		
		if( !player_control.isGK() ) player_control.support_handler.setSupportMode( SupportHandler.MODE_TWB_MIMIC_PWB_MOTION );
	}
	public virtual void  sendSaqueDeBandaQuickPass(){ //Mandamos la quick pass del player al receptor - que caiga botando
		SimpleVector target_pos;
		if( temp_val01 > PassData.HI_DIVBALL_QUICK_PASS_DIST_MID) shootBall_DoubleBounceQuickPass_SaqueDeBanda( this.temp_val01, temp_vector3, this.temp_val02 );
		else shootBall_ParabolicQuickPass_SaqueDeBanda( this.temp_val01, temp_vector3, this.temp_val02 );

		target_pos = new SimpleVector(temp_vector3.x, temp_vector3.y);

		ball_control.sendQuickPass( player_control, new SimpleVector(ball_control.posX(), ball_control.posY()), target_pos , temp_val02, !BallControl.IS_AIR_PASS );
		matchControl.finalizeCobro();
	}
	public virtual void  shootBall_LongQuickPass( float pwb_to_target_dist, Vector2 pwb_to_target_vector, float quick_pass_time){//calculamos el movimiento de la pelota - es un pase largo. pasada pwb_to_target_dist, pwb_to_target_vector
		float pwb_to_target_speed;
		SimpleVector pwb_to_target_speed_vector;
		
		pwb_to_target_speed = pwb_to_target_dist/quick_pass_time;
		pwb_to_target_speed_vector = GameUtils.SimpleVectorFromAnglesMagnitude( pwb_to_target_vector.x, pwb_to_target_vector.y, pwb_to_target_speed );
		ball_control.parabolic_motion_control.setPlaneSpeed(pwb_to_target_speed_vector.x, pwb_to_target_speed_vector.y);
		ball_control.parabolic_motion_control.setPlaneStartPos(ball_control.posX(), ball_control.posY());
		// The ball travels at distance / time in the plane, peaks at PASS_MID_HEIGHT and lands
		// when quick_pass_time runs out.
		ball_control.parabolic_motion_control.startParabolicMotionToHeightFromTime_GROUND(quick_pass_time, PassData.PASS_MID_HEIGHT);
		ball_control.parabolic_motion_control.setRotSpeedSlow();
		ball_control.parabolic_motion_control.resetBounceCount();
	}
	public virtual void  pushBall_RealTimeQuickPass(float pwb_to_target_dist, Vector3  _pass_target_pos, float quick_pass_time){//calculamos el movimiento de la pelota cuando llegamos a interceptarle el pase a alguien
		float roll_speed;
		SimpleVector roll_speed_vector;
		
		// Start speed for a roll that decelerates steadily and covers the distance in exactly
		// quick_pass_time: v0 = (d + ½·a·t²)/t. With d=10, a=2, t=2 this gives 7.
		roll_speed = (pwb_to_target_dist + 0.5f*ParabolicMotionControl.roll_speed_deaccel*quick_pass_time*quick_pass_time)/quick_pass_time;
		roll_speed_vector = GameUtils.SimpleVectorFromAnglesMagnitude(_pass_target_pos.x-ball_control.posX(), _pass_target_pos.y-ball_control.posY(), roll_speed);
		ball_control.parabolic_motion_control.startRollingMotion(ball_control.posX(), ball_control.posY(), roll_speed_vector.x, roll_speed_vector.y);
	}
	public virtual void  shootBall_ParabolicQuickPass( float pwb_to_target_dist, Vector3 pass_target_pos,  float quick_pass_time){
		float ball_start_height;
		
		// A header starts at PASS_AIR_HEIGHT, a ground reception at the ball radius, and otherwise
		// at the height where the ball was received.
		if( this.estado == ESTADO_SEND_QUICK_PASS_CABEZAZO || this.estado == ESTADO_SEND_QUICK_PASS_INTERCEPTION_CABEZAZO) ball_start_height = PassData.PASS_AIR_HEIGHT;
		else if(player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_GROUND) ball_start_height = BallControl.BALL_RADIUS;
		else ball_start_height = player_control.reception_data.ball_contact_h_pos;
		do_shootBall_ParabolicQuickPass(pwb_to_target_dist, pass_target_pos, quick_pass_time, ball_start_height);
	}
	public virtual void  shootBall_ParabolicQuickPass_SaqueDeBanda( float pwb_to_target_dist, Vector3 pass_target_pos,  float quick_pass_time){
		float ball_start_height;
		
		// A throw-in starts at the height of the state's contact point.
		ball_start_height = estado_contact_pos.z;
		do_shootBall_ParabolicQuickPass(pwb_to_target_dist, pass_target_pos, quick_pass_time, ball_start_height);
	}
	public virtual void  shootBall_DeflectToCatchInterception(){
		float pwb_to_target_speed;
		float pwb_to_target_dist;
		SimpleVector target_speed_simple_vector;
		float quick_pass_time;
		
		// Distance the ball must cover: the current speed over estado_time, plus the follow and
		// catch phases at the mean of run and base speed, plus the catch state's contact offset y.
		pwb_to_target_dist = estado_time*Mathf.Sqrt( player_control.motion_handler.getSpeedXYMagnitudePow2() ) + (estado_time_list[ESTADO_FOLLOW_DEFLECTED_INTERCEPTION]+estado_contact_time_list[ESTADO_CATCH_DEFLECTED_INTERCEPTION])*0.5f*(PlayerStatsControl.RUN_SPEED+PlayerStatsControl.BASE_SPEED) + estado_contact_pos_list[ESTADO_CATCH_DEFLECTED_INTERCEPTION].y;
		// The flight time spans the same three phases, so the ball meets the interceptor at his
		// catch contact.
		quick_pass_time = estado_time + estado_time_list[ESTADO_FOLLOW_DEFLECTED_INTERCEPTION] + estado_contact_time_list[ESTADO_CATCH_DEFLECTED_INTERCEPTION];
		
		pwb_to_target_speed = pwb_to_target_dist/quick_pass_time;
		
		target_speed_simple_vector = GameUtils.temp_simple_vector;
		// A stopped player passes in the direction he is facing.
		if(player_control.motion_handler.speed_x != 0 || player_control.motion_handler.speed_y != 0) target_speed_simple_vector.Set(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y);
		else target_speed_simple_vector.Set(player_control.anglesXY);
		target_speed_simple_vector.setMagnitude(pwb_to_target_speed);
		
		ball_control.parabolic_motion_control.startParabolicMotionFromMaxTime(target_speed_simple_vector.x, target_speed_simple_vector.y, BallControl.BALL_RADIUS, quick_pass_time);
		
		ball_control.replay_data_handler.addReplayStartParabolicMotionRecord();
	}
	public virtual void  do_shootBall_ParabolicQuickPass( float pwb_to_target_dist, Vector3 pass_target_pos, float quick_pass_time , float _ball_start_height){
		float pwb_to_target_speed;
		SimpleVector pwb_to_target_speed_vector;

		pwb_to_target_speed = pwb_to_target_dist/quick_pass_time;
		pwb_to_target_speed_vector = GameUtils.SimpleVectorFromAnglesMagnitude( pass_target_pos.x - ball_control.posX(), pass_target_pos.y - ball_control.posY(), pwb_to_target_speed );
		// The ball is pulled just inside the sideline, 0.01 past its radius, before launch.
		if(ball_control.posX()+BallControl.BALL_RADIUS>MatchControl.getFIELD_HALF_WIDTH()) ball_control.setPosXY(MatchControl.getFIELD_HALF_WIDTH()-BallControl.BALL_RADIUS-0.01f, ball_control.posY());
		else if(ball_control.posX()-BallControl.BALL_RADIUS<-MatchControl.getFIELD_HALF_WIDTH()) ball_control.setPosXY(-MatchControl.getFIELD_HALF_WIDTH()+BallControl.BALL_RADIUS+0.01f, ball_control.posY());
		
		ball_control.parabolic_motion_control.startParabolicMotionFromMaxTime( pwb_to_target_speed_vector.x, pwb_to_target_speed_vector.y, _ball_start_height, quick_pass_time);
	}
	public virtual void  do_shootBall_ParabolicHiQuickPass( float pwb_to_target_dist, Vector3 pass_target_pos, float quick_pass_time , float _ball_start_height){
		float pwb_to_target_speed;
		SimpleVector pwb_to_target_speed_vector;
		
		pwb_to_target_speed = pwb_to_target_dist/quick_pass_time;
		pwb_to_target_speed_vector = GameUtils.SimpleVectorFromAnglesMagnitude( pass_target_pos.x - ball_control.posX(), pass_target_pos.y - ball_control.posY(), pwb_to_target_speed );
		if(ball_control.posX()+BallControl.BALL_RADIUS>MatchControl.getFIELD_HALF_WIDTH()) ball_control.setPosXY(MatchControl.getFIELD_HALF_WIDTH()-BallControl.BALL_RADIUS-0.01f, ball_control.posY());
		else if(ball_control.posX()-BallControl.BALL_RADIUS<-MatchControl.getFIELD_HALF_WIDTH()) ball_control.setPosXY(-MatchControl.getFIELD_HALF_WIDTH()+BallControl.BALL_RADIUS+0.01f, ball_control.posY());
		
		ball_control.parabolic_motion_control.setPlaneSpeed( pwb_to_target_speed_vector.x, pwb_to_target_speed_vector.y);
		ball_control.parabolic_motion_control.setPlaneStartPos( ball_control.posX(), ball_control.posY());
		ball_control.parabolic_motion_control.startParabolicMotionToHeightFromTime_GROUND( quick_pass_time, PassData.PASS_AIR_HEIGHT );
	}
	
	
	public virtual void  shootBall_DoubleBounceQuickPass_SaqueDeBanda( float pwb_to_target_dist, Vector3 pass_target_pos, float quick_pass_time){//calculamos el movimiento de la pelota - es un pase largo. pasada pwb_to_target_dist, pwb_to_target_vector, y que cae botando
		float ball_start_height;
		
		ball_start_height = estado_contact_pos.z;
		do_shootBall_DoubleBounceQuickPass(pwb_to_target_dist, pass_target_pos,  quick_pass_time, ball_start_height);
	}
	public virtual void  shootBall_LongQuickPass_Globito( float pwb_to_target_dist, Vector3 pass_target_pos, float quick_pass_time){ //el pase va a ser al aire
		float ball_start_height;
		PlayerControl other_player;
		float ball_travel_time_ms;
		
		ball_start_height = ball_control.trayectory_data.getHPos_FromCurrentMode();
		do_shootBall_ParabolicHiQuickPass( pwb_to_target_dist, pass_target_pos,  quick_pass_time, ball_start_height);
		
		ball_control.parabolic_motion_control.setRotSpeedAirPass();
		ball_control.parabolic_motion_control.resetBounceCount();
		
		ball_control.setIsQuickPassGlobito(true);
	}
	public virtual void  shootBall_LongQuickPass_MaxHeight( float pwb_to_target_dist, Vector3 pass_target_pos, float quick_pass_time){ //pase muy muy alto
		float ball_start_height;
		PlayerControl other_player;
		float ball_travel_time_ms;
		
		if( this.estado == ESTADO_SEND_QUICK_PASS_CABEZAZO || this.estado == ESTADO_SEND_QUICK_PASS_INTERCEPTION_CABEZAZO) ball_start_height = PassData.PASS_AIR_HEIGHT;
		else ball_start_height = ball_control.trayectory_data.getHPos_FromCurrentMode(); 
		do_shootBall_LongQuickPass_MaxHeight( pwb_to_target_dist, pass_target_pos,  quick_pass_time, ball_start_height);
		
		// This re-times the receptor to the ball's real travel time. In PRE_CATCH the travel time
		// replaces temp_val02. In the low-speed and translated states estado_time shifts by the
		// difference, so planned 1.2 and actual 1.5 add 0.3.
		other_player = matchControl.getPlayer( temp_val03 );
		ball_travel_time_ms = ball_control.trayectory_data.getBallTimeToTravelDist( pwb_to_target_dist );
		if(other_player.state_handler.estado == ESTADO_PRE_CATCH_QUICK_PASS) other_player.state_handler.temp_val02 = ball_travel_time_ms;
		else if(other_player.state_handler.estado == ESTADO_PRE_CATCH_QUICK_PASS_LOW_SPEED || other_player.state_handler.estado == ESTADO_PRE_CATCH_QUICK_PASS_TRANSLATED) other_player.state_handler.estado_time += -quick_pass_time+ball_travel_time_ms;
		
	}
	public virtual void  shootBall_DoubleBounceQuickPass( float pwb_to_target_dist, Vector3  _pass_target_pos, float quick_pass_time){//calculamos el movimiento de la pelota - pase al hueco que tiene que cortar el interceptor yendo hacia delante basicamente - lo que es un deflect playerA - player      at - player          B - target
		float ball_start_height;
		
		ball_start_height = ball_control.trayectory_data.getHPos_FromCurrentMode();
		shootBall_DoubleBounceQuickPass(pwb_to_target_dist, _pass_target_pos, quick_pass_time, ball_start_height);
	}
}

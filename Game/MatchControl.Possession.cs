/*
 * Decides which team and which player hold the ball, and keeps possession time, offside flags,
 * substitutions, camera mode and slow motion in step with that. Each frame, getInterfacesIntention
 * runs the AI for both teams and turns user input into the controlled player's intention. The
 * players array holds team 0 in slots 0–10 and team 1 in slots 11–21. Bench players sit from slot
 * 22 up, five per team. setPlayerWithBall is the hub: it releases the old holder, records the new
 * one and then calls setTeamWithBall, which adds up possession time before switching teams. A
 * substitution either runs at once or waits in a per-team queue of three slots until
 * consumeSubstitutionsQueue runs it through executeSubstitution.
 */
using UnityEngine;

public partial class MatchControl : MonoBehaviour
{
	public virtual void updatePlayerFieldJoystickDir_Default()
	{
		SimpleVector input_intention_player_angles = null;
		SimpleVector input_intention_angles = null;
		SimpleVector real_angles = null;

		input_intention_angles = new SimpleVector( (float)this.user_interface[this.user_controlled_team].intentionX, (float)this.user_interface[this.user_controlled_team].intentionY);
		
		// The (int) casts truncate toward zero before the conversion with magnitude 0.5, so a
		// component of 0.9 reaches the helper as 0. This vector is built from the raw values,
		// before either vector goes through orientationInSelectedCamPerspective.
		input_intention_player_angles = GameUtils.SimpleVectorFromDirAnglesMagnitude((int)input_intention_angles.x, (int)input_intention_angles.y, 0.5f );
		
		// Both vectors go through orientationInSelectedCamPerspective, so the joystick gets
		// directions relative to the selected camera, not to the field.
		input_intention_angles =  this.orientationInSelectedCamPerspective(input_intention_angles);
		input_intention_player_angles = this.orientationInSelectedCamPerspective(input_intention_player_angles);
		
		this.player_field_joystick.setUserDirection( input_intention_player_angles, input_intention_angles );		
				
	}
	
	
	/// <summary>
	/// The three cobro types are tested before the tutorial check, so they clear offside flags even
	/// in the tutorial. In any other tutorial state the flags are left as they are.
	/// </summary>
	public virtual void checkOffsidePosition()
	{
		int p = 0;
		
		if( this.cobro == COBRO_TIRO_DE_ESQUINA || 
			this.cobro == COBRO_SAQUE_DE_BANDA ||
			this.cobro == COBRO_PENALTY )
		{
			this.clearOffsidePosition();
		}
		else if ( this.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL ) return;
		else
		{
			// Only the 22 on-field slots are checked; bench slots from 22 up are skipped.
			for(p = 0 ; p < 22 ; ++p )
				this.players[p].checkOffsidePosition();
		}
		
		
		
	}
	
	public virtual void clearOffsidePosition()
	{
		int p = 0;
		
		for(p = 0 ; p < 22 ; ++p )
			this.players[p].clearOffsidePosition();
	}
	
	/// <summary>
	/// Offside triggers only if all of these hold: the receiver is flagged, a pass sender is
	/// recorded, the sender is on the receiver's own team, and no cobro is in progress. A ball
	/// received from a rival's pass never triggers it. The cobro is placed at the receiver's
	/// position with the receiver's team.
	/// </summary>
	public virtual void checkOffsideCobro( int receiver_id )
	{
		PlayerControl receiver = players[receiver_id];
		
		if (receiver.in_offside) {
			if ( this.has_last_pass_sender )
				if ( this.last_pass_sender.team == receiver.team )
					if (estado_cobro == ESTADO_COBRO_NO)
							this.activateCobro(receiver.posX(), receiver.posY(), receiver.getTeam(), COBRO_OFFSIDE );
		}
		
	}
	
	public virtual void getInterfacesIntention()
	{
		// While a cobro is being whistled or a cinematic plays, neither team's AI nor input runs
		// that frame. Otherwise home is processed before away.
		if( estado_cobro == ESTADO_COBRO_PITADO || this.cinematic_handler.cinematic_id != CinematicHandler.CINEMATIC_ID_NONE ) return;
		
		getInterfaceIntention( UserInterface.TEAM_HOME );
		getInterfaceIntention( UserInterface.TEAM_AWAY );
	}
	
	
	/// <summary>
	/// Both branches end by copying playerAI's intentionX/intentionY/runPressed into the controlled
	/// player, so playerAI is the only source of that player's movement. The user branch still runs
	/// support and team AI, and only swaps in user input as the source of playerAI's decision.
	/// </summary>
	public virtual void getInterfaceIntention( int _team )
	{		
		if ( this.user_interface[_team].controlled_by == UserInterface.CONTROL_AI )
		{
			this.teamSupportAI[_team].action();
			this.teamAI[_team].action();
			this.playerAI[_team].action();
			
			if ( interfaceCanMoveControlledPlayer(_team) )
				this.players[ this.user_interface[_team].controlled_player ].setInterfaceIntention( (float)this.playerAI[_team].intentionX, (float)this.playerAI[_team].intentionY, this.playerAI[_team].runPressed);
		}
		else
		{
			this.teamSupportAI[_team].action();
			this.teamAI[_team].action();
			
			// Input is refreshed with the current team_with_ball before processUserInput reads it,
			// so playerAI acts on this frame's input.
			this.user_interface[_team].updateInputData( this.team_with_ball );
			
			this.playerAI[_team].processUserInput( this.user_interface[_team] );
			
			this.playerAI[_team].action();
			
			if ( interfaceCanMoveControlledPlayer(_team) )
				this.players[ this.user_interface[_team].controlled_player ].setInterfaceIntention( (float)this.playerAI[_team].intentionX, (float)this.playerAI[_team].intentionY, this.playerAI[_team].runPressed);
		}
	}


	/// <summary>
	/// Because &amp;&amp; binds tighter than ||, the movement lock applies in each of these cases:
	/// a SAQUE_INICIAL or SAQUE_GOAL; any cobro where the controlled player holds the ball or
	/// stands in the barrera; a penalty where the controlled player is slot 11*(1 -
	/// team_with_ball). For example, with team 0 kicking that slot is 11, the first slot of team 1.
	/// </summary>
	public virtual  bool interfaceCanMoveControlledPlayer( int _team )
	{
		int canMove = 0;
		
		if ( this.cobro == COBRO_SAQUE_INICIAL ||
			this.cobro == COBRO_SAQUE_GOAL || 
			(this.cobro != COBRO_NO && this.user_interface[_team].controlled_player == this.player_with_ball
				|| ( this.cobro != COBRO_NO && this.players[this.user_interface[_team].controlled_player].field_location_handler.in_barrera )
					|| this.cobro == COBRO_PENALTY && this.user_interface[_team].controlled_player == 11 * (1-this.team_with_ball) ) )
		{
			canMove = 0;
		}
		else
		{
			canMove = 1;
		}
		
		return canMove != 0;
	}
	
	
	public virtual void clearLastCyclePlayerIntentions()
	{	
		this.clearLastCyclePlayerIntention_ForTeam( UserInterface.TEAM_HOME );
		this.clearLastCyclePlayerIntention_ForTeam( UserInterface.TEAM_AWAY );
	}
	
	/// <summary>
	/// Covers only slots 11*_team through 11*_team+10, so bench players keep their intentions.
	/// </summary>
	public virtual void clearLastCyclePlayerIntention_ForTeam( int _team )
	{
		int p = 0;
		
		for( p = 0; p < 11; p++ ) this.players[11 * _team + p].clearIntention();
	}

	
	/// <summary>
	/// Each realtime focus mode maps to its FLYING_BALL counterpart. Any other selection falls back
	/// to SIDE_WIDE_FLYING_BALL. Inversion is applied before the focus change, and light shafts are
	/// reconfigured after it.
	/// </summary>
	public virtual void setCamFlyMode()
	{
		if ( this.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL ) return;
			
		this.cameraControl.setInvert( this.selected_cam_invert );
		
		if ( this.selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_BACK )
			this.cameraControl.setFocusMode_Smooth( CameraControl.FOCUS_MODE_REALTIME_BACK_FLYING_BALL );
		else if ( this.selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_BACK_TOP )
			this.cameraControl.setFocusMode_Smooth( CameraControl.FOCUS_MODE_REALTIME_BACK_TOP_FLYING_BALL );
		else if ( this.selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_SIDE )
			this.cameraControl.setFocusMode_Smooth( CameraControl.FOCUS_MODE_REALTIME_SIDE_FLYING_BALL );
		else 
			this.cameraControl.setFocusMode_Smooth( CameraControl.FOCUS_MODE_REALTIME_SIDE_WIDE_FLYING_BALL );
		
		this.configureLightShaftsVisibility();
	}
	
	/// <summary>
	/// Restores the user's own focus mode at once; setCamGroundMode_Smooth does the same through
	/// the smooth transition.
	/// </summary>
	public virtual void setCamGroundMode()
	{
		this.cameraControl.setInvert( this.selected_cam_invert );
		this.cameraControl.setFocusMode( this.selected_cam_focus_mode );
		this.configureLightShaftsVisibility();
	}
	
	public virtual void setCamGroundMode_Smooth()
	{
		this.cameraControl.setInvert( this.selected_cam_invert );
		this.cameraControl.setFocusMode_Smooth( this.selected_cam_focus_mode );
		this.configureLightShaftsVisibility();
	}		
	
	
	/// <summary>
	/// Time.timeScale 0.25 makes Unity game time run at a quarter of real time. slow_motion_time is
	/// loaded with the matching limit. The four starters differ only in scale (0.25 or 0.2) and in
	/// which limit constant they load.
	/// </summary>
	public virtual void startSlowMotion_ReturnToRealTime()
	{
		Time.timeScale = 0.25f;
		this.slow_motion_time = SLOW_MOTION_MAX_TIME_STEAL_BALL;
	}
	
	public virtual void startSlowMotion_SpecialShootFX()
	{
		Time.timeScale = 0.25f;
		this.slow_motion_time = SLOW_MOTION_MAX_TIME_SHOOT;
	}

	
	public virtual void startSlowMotion_SpecialTackleSuccessFX()
	{
		Time.timeScale = 0.2f;
		this.slow_motion_time = SLOW_MOTION_MAX_TIME_SPECIAL_TACKLE_SUCCESS;
	}
	
	public virtual void startSlowMotion_InsideAreaDribblingFX()
	{
		Time.timeScale = 0.2f;
		this.slow_motion_time = SLOW_MOTION_MAX_TIME_INSIDE_AREA_DRIBBLING;
	}
	
	
	
	/// <summary>
	/// Returns true only when the cobro is prepared, delay_to_cobro is zero or negative, someone
	/// holds the ball, and that holder is in NORMAL, COBRO_PRE_STANDING or SAQUE_DE_BANDA_PRE
	/// state. The empty branch leaves cond at 0, which means true.
	/// </summary>
	public virtual bool canKickBallAfterCobro()
	{
		int cond = 0;

		if ( this.estado_cobro == ESTADO_COBRO_PREPARADO && 
			!(delay_to_cobro > 0) &&
			this.player_with_ball != -1 &&
			( this.players[this.player_with_ball].state_handler.estado == StateHandler.ESTADO_NORMAL ||
				this.players[this.player_with_ball].state_handler.estado == StateHandler.ESTADO_COBRO_PRE_STANDING ||
				this.players[this.player_with_ball].state_handler.estado == StateHandler.ESTADO_SAQUE_DE_BANDA_PRE )
				)
			
		{
		}
		else
		{
			cond = 1;
		}
		
		return cond == 0;
	}
	
	
	
	
	/// <summary>
	/// The null check on dpad_penalty means only one D-pad exists at a time. canKickBallAfterCobro
	/// guarantees a ball holder, so getPlayerWithBallControl is non-null here. configure must run
	/// before start, which receives the holder's number of penalty options.
	/// </summary>
	public virtual void showDpadPenalty_IfNeeded()
	{
		PowerData most_suitable_power = null;

		if ( this.canKickBallAfterCobro() && 
			this.cobro == COBRO_PENALTY &&
			this.estado_cobro == ESTADO_COBRO_PREPARADO &&
			this.dpad_penalty == null )
		{
			this.dpad_penalty = ( (GameObject)GameObject.Instantiate( this.prefab_dpad_penalty ) ).GetComponent( typeof ( TouchDPADPenalty ) ) as TouchDPADPenalty;
			this.dpad_penalty.configure( this );

			this.dpad_penalty.start( this.getPlayerWithBallControl().player_stats_control.getNumPenaltyOptions() );
			
			this.gameControl.hideOnscreenJoystick();
			
		}
	}
	
	public virtual void destroyDpadPenalty()
	{
		// Nulling the field lets showDpadPenalty_IfNeeded create a fresh instance for the next
		// penalty.
		if ( this.dpad_penalty != null )
		{
			GameObject.Destroy( this.dpad_penalty.gameObject );
			this.dpad_penalty = null;
		}
	}
	
	
	public virtual void activateCobroChangePlayer_IfNeeded()
	{
		// Each press toggles selection mode, but only while needToShowCobroChangePlayerButton
		// allows the button.
		if ( this.needToShowCobroChangePlayerButton() && this.user_interface[this.user_controlled_team].changePlayerJustPressed )
			this.setUserIsSelectingControlledPlayer( !this.user_is_selecting_cobro_controlled_player );
		
	}
	
	public virtual bool needToShowCobroChangePlayerButton()
	{
		int cond = 0;
		
		// True only outside the tutorial, during a prepared cobro that is not SAQUE_INICIAL,
		// SAQUE_GOAL or PENALTY, and only when the user's team has the ball.
		if ( this.gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL &&
			this.cobro != COBRO_NO &&
			this.cobro != COBRO_SAQUE_INICIAL &&
			this.cobro != COBRO_SAQUE_GOAL &&
			this.cobro != COBRO_PENALTY &&
			this.estado_cobro == ESTADO_COBRO_PREPARADO &&
			this.team_with_ball == this.user_controlled_team )
				cond = 1;
			
		
		return cond != 0;
	}
	
	public virtual void setUserIsSelectingControlledPlayer( bool _is_selecting )
	{
		
		this.user_is_selecting_cobro_controlled_player = _is_selecting;

		// joystick_element[1] is the same element that onscreenChangePlayerButton_SetVisible
		// enables. Its texture switches between the activated and default look to show the mode.
		if ( this.gameControl.hasOnscreenJoystick() )
			if ( this.user_is_selecting_cobro_controlled_player )
				this.user_interface[this.user_controlled_team].user_input.getTouchJoystickScript().joystick_element[1].gui_texture.texture = this.button_select_cobro_controlled_player_activated_texture;
			else
				this.user_interface[this.user_controlled_team].user_input.getTouchJoystickScript().joystick_element[1].gui_texture.texture = this.button_select_cobro_controlled_player_default_texture;
			
	}
	
	
	public virtual void onscreenChangePlayerButton_SetVisible( bool _visible )
	{
		if ( this.gameControl.hasOnscreenJoystick() )
			this.user_interface[this.user_controlled_team].user_input.getTouchJoystickScript().joystick_element[1].setEnabled( _visible );		
	}
	
	
	public virtual void startKickoffIfNeeded()
	{
		PlayerControl near_player = null;

		// The nested ifs require a SAQUE_INICIAL or SAQUE_GOAL, a holder ready to kick, and a
		// touch that passes the cooldown in screenTouchedOrClicked.
		if ( this.cobro == COBRO_SAQUE_INICIAL || this.cobro == COBRO_SAQUE_GOAL )
		if ( this.canKickBallAfterCobro() )
		if ( this.screenTouchedOrClicked() )
		{
			this.globalSoundControl.playApplause_Hi();
			this.globalSoundControl.playWhistleShort();
			
			this.globalSoundControl.goal_fader.fadeOut();
			
			// The holder goes into the except list so the closest-player search cannot return the
			// holder itself. posXYToTemp must run before temp_pos_xy is read as the reference
			// point. The nearest teammate then gets a quick pass queued.
			this.clearExceptList();
			this.except_list[0] = this.player_with_ball;
			
			this.getPlayerWithBallControl().posXYToTemp();
			near_player = this.players[ GameUtils.getClosestPlayerIndexFromRefPos( this, this.team_with_ball, this.getPlayerWithBallControl().temp_pos_xy, this.except_list) ];
			near_player.posXYToTemp();
			this.addQuickPass( this.team_with_ball, new QuickPassData( near_player, near_player.temp_pos_xy ) );
			
			
			this.startRecordingReplay();
			
			// Both teams enter their post-kickoff phase with strategy selection turned off. The
			// team with the ball gets the TWB phase and the other team the TWXB phase.
			this.teamAI[this.team_with_ball].setAiPhase(AITeamControl.PHASE_POST_KICKOFF_TWB );
			this.teamAI[this.team_with_ball].setNeedToSelectStrategy(false);

			this.teamAI[1-this.team_with_ball].setAiPhase(AITeamControl.PHASE_POST_KICKOFF_TWXB );
			this.teamAI[1-this.team_with_ball].setNeedToSelectStrategy(false);

			this.destroyReplayBanner();
		}
		
	}
	
	public virtual bool screenTouchedOrClicked()
	{
		// The cooldown uses realtimeSinceStartup, so slow motion's timeScale does not stretch it.
		// The frame check blocks a second accept in the same frame. A mouse press or exactly one
		// touch counts, but not over the pause button.
		if ( UnityEngine.Time.realtimeSinceStartup > this.next_touch_allowed_time )
		if ( Time.frameCount != this.last_touch_frame )
		if ( ClicHandler.mouseButtonJustDown() && !this.clic_handler.clickIsOverPauseButton( Input.mousePosition ) || Input.touchCount == 1 && !this.clic_handler.clickIsOverPauseButton( Input.mousePosition ) )
		{
			this.setNextTouchAllowedTime();
			return true;
		}
		
		return false;
	}
	
	
	public virtual void setNextTouchAllowedTime()
	{
		// Example: a touch accepted at real time 10.2 blocks new touches until after 11.2.
		this.last_touch_frame = Time.frameCount;
		this.next_touch_allowed_time = UnityEngine.Time.realtimeSinceStartup + 1;
	}
	
	
	public virtual void handlePassTargeting( UserInterface user_interface )
	{
		
	}
	
	public virtual void setCamRadarInvert( int _invert )
	{
		// The radar takes camera_invert read back from the camera, so it follows whatever value
		// the camera ended up with rather than the raw argument.
		this.cameraControl.setInvert(_invert);
		this.radar_handler.setInvert_Inmediate( this.cameraControl.camera_invert );
	}
	
	public virtual void setTeamOnFinalizationZone( int _team )
	{
		this.team_on_finalization_zone = _team;
	}
	
	
	public virtual void updateBallPosesionTime()
	{
		// The reference time advances even during a cobro, so time spent in a cobro is dropped
		// rather than credited later. Example: last change at 30, now 42, no cobro: 12 is added to
		// the current team.
		if ( this.estado_cobro == ESTADO_COBRO_NO ) //Si hay cobro, no se cuenta la posesion del jugador anterior ni del que va a cobrara
			this.ball_posesion_time[this.team_with_ball] += this.match_time - this.last_ball_posesion_change_time;

		this.last_ball_posesion_change_time = this.match_time;
	}
	
	public virtual int getBallPosesionTimePercent( int _team )
	{
		float total = 0;
	
		total = this.ball_posesion_time[0] + this.ball_posesion_time[1];
		
		// Returns 0 when no possession has been recorded, which avoids dividing by zero. Example:
		// totals 30 and 10 give 75 for team 0 and 25 for team 1.
		if ( total != 0 ) return (int)Mathf.Round( 100.0f * this.ball_posesion_time[_team] / total );
		
		return 0;
	}

	
	public virtual void setTeamWithBall( int _new_team_with_ball )
	{
		int old_team = 0;
		
		// Ignored while a cobro is being whistled. Otherwise elapsed time must be banked before
		// team_with_ball changes, so that it goes to the previous team.
		if ( this.estado_cobro == ESTADO_COBRO_PITADO ) return;
		
		this.updateBallPosesionTime();
		
		old_team = this.team_with_ball;
		this.team_with_ball = _new_team_with_ball;
		
		// Passing the current team only banks time. Targeting ends and marking data is rebuilt
		// only on a real change of team.
		if ( old_team != _new_team_with_ball )
		{
			
			this.shoot_target_control.finishTargeting();
			this.initializePlayersMarkingData();	
		}


		
	}
	
	
	public virtual void setPlayerWithBall_ifNotInCobro( int _player, int _control_state )
	{
		// Forwards to the two-argument overload, so the controlled player is updated as well.
		this.setPlayerWithBall( _player, _control_state );	
	}
	
	public virtual void setPlayerWithBall( int _player, int _control_state )
	{
		this.setPlayerWithBall( _player, _control_state, true );
	}
	
	public virtual void setPlayerWithBall_DontUpdateInterface( int _player, int _control_state )
	{

		this.setPlayerWithBall( _player, _control_state, false );
	}
	
	/// <summary>
	/// -1 as _player means nobody holds the ball. The old holder's control state is cleared before
	/// the index changes, so at most one player keeps a control state.
	/// </summary>
	public virtual void setPlayerWithBall( int _player, int _control_state, bool _update_interface )
	{
		int last_pwb = this.last_player_to_touch_ball;
		int old_pwb = this.player_with_ball;
		
		if ( this.player_with_ball != -1)
		{
			this.players[this.player_with_ball].ball_dribbling_handler.setBallControlState( BallDribblingHandler.BALL_CONTROL_NO );
			this.delay_to_exchange_player_to_attack_ball = 0;
		}
		
		this.assignPlayerWithBallIndex( _player );
		
		
		if ( this.player_with_ball != -1)
		{
			this.setLastPlayerToTouchBall( this.player_with_ball );
			this.players[this.player_with_ball].ball_dribbling_handler.setBallControlState( _control_state );
			
			if ( this.players[this.player_with_ball].isGK() )
				this.players[this.player_with_ball].field_location_handler.setGkGoingForBall(false);

			// With _update_interface false, as from setPlayerWithBall_DontUpdateInterface, the
			// team's controlled player is left as it was.
			if ( _update_interface )
			this.setControlledPlayer( this.players[this.player_with_ball].getTeam(), this.player_with_ball );
			
			this.players[this.player_with_ball].ball_dribbling_handler.configDribblingSkillAndStats();
			
			// When the ball is won from a rival's pass by a player assigned to a line, that line's
			// Y moves to the player, and entry 7*team is recomputed from it. Example: posY 20 and
			// dist_lineaY 15 give lineaY[7*team] = 5.
			if ( this.has_last_pass_sender && this.last_pass_sender.team != this.players[this.player_with_ball].team && this.players[this.player_with_ball].getLinea() != -1 )
			{
				this.lineaY[this.players[this.player_with_ball].getLineaGlobal()] = this.players[this.player_with_ball].posY();
				
				this.lineaY[0 + 7*this.players[this.player_with_ball].getTeam()] = this.lineaY[this.players[this.player_with_ball].getLineaGlobal()] - dist_lineaY[this.players[this.player_with_ball].getLineaGlobal()];
			}
			
			// team_with_ball still holds the previous team here, so pass data and shoot targeting
			// are cleared only on a turnover.
			if ( this.team_with_ball != this.players[this.player_with_ball].team )
			{
				this.clearAllPassData();
				this.shoot_target_control.finishTargeting();
			}
			
			// The order matters. clearTackleData uses the previous team_with_ball, while
			// cancelActiveCatchings runs after setTeamWithBall and uses the new one. Example: team
			// 0 had the ball and a team 1 player takes it: tackle data for team 1 is cleared,
			// catchings for team 0 are cancelled. If setTeamWithBall returns early during a
			// whistled cobro, both calls see the same team.
			this.clearTackleData( 1 - this.team_with_ball );
			this.setTeamWithBall( this.players[this.player_with_ball].getTeam() );
			this.ball_control.cancelActiveCatchings( 1 - this.team_with_ball );
			this.ball_control.trayectory_data.finish();

			// An AI-controlled new holder gets a fresh defensive-pass delay for its team.
			if ( this.players[this.player_with_ball].getUserInterface().controlled_by == UserInterface.CONTROL_AI )
			{
				this.clearDelayToExchangePlayerToAttackBall();
				this.playerAI[this.team_with_ball].calcDelayToSendDefensivePass();
			}
			
			// The camera refocuses only when match_half is not 4, no cobro is active and the game
			// is not in the tutorial.
			if ( this.match_half != 4 && this.estado_cobro == ESTADO_COBRO_NO && gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL ) this.cameraControl.setFocusMode_Smooth( this.selected_cam_focus_mode );
			this.ball_control.disableGlowEmission();
			this.ball_control.disableWindEmission();
			this.ball_control.setIsQuickPassGlobito(false);
			this.player_run_arrow_control.hideIfAttachedToPWB();
			
			this.pass_target_control.finishTargeting();
			this.quick_pass_target_control.finishTargeting();
		}
		
		
		// With no holder, every on-field player drops the defense skill modifier.
		if ( this.player_with_ball == -1 )
		{// si no hay ningun equipo con balon, todos se pueden especializar en defensa normalmente 
		
			int i;
			for(i = 0; i < 22; ++i) 		
				this.players[i].player_stats_control.clearDefenseSkillModifier();
		}
	}
	
	public virtual bool isQuickPassOrInterceptionReception( int _last_pwb )
	{
		// True only when there was no previous holder and no divided-ball duel is active. Any
		// previous holder makes it false.
		bool b = _last_pwb == -1;
		if ( _last_pwb == -1 )
			b = this.divided_ball_duel_handler.state == DividedBallDuelHandler.STATE_DISABLED;
		
		return b;
	}
	
	public virtual bool tookBallFromRival( int _last_pwb )
	{
		return _last_pwb != -1;
	}
	
	public virtual bool tookBallFromRivalGK( int _last_pwb )
	{
		// True only when a previous holder exists and is a goalkeeper.
		bool b = _last_pwb != -1;
		if ( b )
			b = this.players[_last_pwb].isGK();
		
		return b;
	}
	
	public virtual void assignPlayerWithBallIndex( int _player )
	{
		this.player_with_ball = _player;
	}
	
	public virtual void switchIngameFieldPositions_ByIndex( int _player1_index, int _player2_index )
	{
		this.switchIngameFieldPositions( this.players[_player1_index], this.players[_player2_index] );
	}
	
	public virtual void switchIngameFieldPositions( PlayerControl _player1, PlayerControl _player2 )
	{
		int t;
		int l;
		int lado;
		PlayerControl player_with_ball_original = null;
		int playerCtrl;
		int _player1_index;
		int _player2_index;
		
		// Swapping a player with himself, or swapping a goalkeeper, is refused.
		if ( _player1.index != _player2.index &&
			!_player1.isGK() && !_player2.isGK() )
		{
			// The holder object and the controlled slot are captured before the swap, because the
			// swap changes the players' indices.
			if ( this.player_with_ball != -1 ) player_with_ball_original = this.getPlayerWithBallControl();
			playerCtrl = this.getTeamControlledPlayerIndex( _player1.team );
			
			_player1_index = _player1.index;
			_player2_index = _player2.index;
			
			
			// setFormationData exchanges index, linea and lado. Each object is then stored at its
			// new index, so players[i].index == i still holds.
			t = _player1.index;
			l = _player1.linea;
			lado = _player1.lado;
			_player1.setFormationData( _player2.index, _player2.linea, _player2.lado );
			_player2.setFormationData( t, l, lado );
			
			this.players[_player1.index] = _player1;
			this.players[_player2.index] = _player2;
			
			if ( this.last_player_to_touch_ball == _player1_index ) this.last_player_to_touch_ball = _player2_index;
			else if ( this.last_player_to_touch_ball == _player2_index ) this.last_player_to_touch_ball = _player1_index;
			
			// A holder, if present, is found again by object and becomes the controlled player.
			// Otherwise control follows the person. Example: swapping slots 3 and 5 with control
			// on 5: after the swap _player1.index is 5, so control moves to 3, where the former
			// slot-5 player now sits.
			if ( this.player_with_ball != -1 )
			{
				this.assignPlayerWithBallIndex( player_with_ball_original.index );
				this.setControlledPlayer( player_with_ball_original.team, player_with_ball_original.index );
			}
			else if ( playerCtrl == _player1.index ) this.setControlledPlayer( _player1.team, _player2.index );
			else if ( playerCtrl == _player2.index ) this.setControlledPlayer( _player1.team, _player1.index );
		}
	}
	
	
	public virtual void clearPlayersHealthPenalty()
	{
		int t = 0;
		int p = 0;
		
		// Local indices 0–10 only, so bench players keep their health penalty.
		for( t=0; t < 2; t++ )
			for( p=0; p<11; p++ )	this.getPlayerFromTeam( t, p ).player_stats_control.clearHealthPenalty();
		
	}
	
	public virtual void consumeSubstitutionsQueue()
	{
		int t = 0;
		int i = 0;
		
		for( t=0; t < 2; t++ )
		{
			// Queued entries live at 3*t + i and run in queue order. The count resets afterward,
			// while substitutions_left stays as it was reduced when each entry was queued.
			for ( i=0; i < this.substitution_queue_count[t]; i++ )
			{		
				this.executeSubstitution( this.substitution_data[ 3*t + i ] );
				
			}
			this.substitution_queue_count[t] = 0;
		}
		
	}
	
	
	public virtual void callSubstitution( int _team, int _p1_default_local_index, int _p2_default_local_index )
	{
		PlayerControl p1 = null;
		PlayerControl p2 = null;
		SimpleVector3 data = null;
		int tmp = 0;
		
		// Indices are ordered so p1 has the lower one. With a field and a bench player, p1 is the
		// one on the field.
		if(_p1_default_local_index > _p2_default_local_index)
		{
			tmp = _p1_default_local_index;
			_p1_default_local_index = _p2_default_local_index;
			_p2_default_local_index = tmp;
		}
		
		p1 = this.getPlayerFromTeamControl_DefaultIndex(_team, _p1_default_local_index);
		p2 = this.getPlayerFromTeamControl_DefaultIndex(_team, _p2_default_local_index);
		
		data = new SimpleVector3( _team, _p1_default_local_index, _p2_default_local_index );
		
		if ( this.gameControl.training_mode )
		{
			this.executeSubstitution( data );
		}
		else if ( this.preGameSubstitution() || this.inFieldSubstitution(_p1_default_local_index, _p2_default_local_index) || this.inBenchSubstitution(_p1_default_local_index, _p2_default_local_index))
		{
			this.updateSubstitutionQueueFromNewInfieldSubstitution( data );
			this.executeSubstitution( data );
		}
		else if ( this.substitution_queue_count[_team] < 3 && this.substitutions_left[_team] > 0 )
		{
			if ( p1.substitution_mark != PlayerControl.SUBSTITUTION_MARK_NO || p2.substitution_mark != PlayerControl.SUBSTITUTION_MARK_NO) return;
			if ( p1.card == PlayerControl.RED_CARD || p2.card == PlayerControl.RED_CARD ) return;
			
			this.substitution_data[3*_team + this.substitution_queue_count[_team]] = data;
			
			this.substitution_queue_count[_team] = this.substitution_queue_count[_team] + 1;
			this.substitutions_left[_team] = this.substitutions_left[_team] - 1;
			
			if ( _team == UserInterface.TEAM_HOME ) this.cinematic_handler.addPendingCinematic( CinematicHandler.CINEMATIC_ID_CAMBIO_TEAM_0 );
			else this.cinematic_handler.addPendingCinematic( CinematicHandler.CINEMATIC_ID_CAMBIO_TEAM_1 );
			
			if ( _team == UserInterface.TEAM_HOME ) this.updateUserTeamSubstitutionsMsg();
			
			// Example: queuing (0, 4, 13) marks the player at default index 4 OUT and the one at
			// 13 IN.
			p1.setSubstitutionMark( PlayerControl.SUBSTITUTION_MARK_OUT );
			p2.setSubstitutionMark( PlayerControl.SUBSTITUTION_MARK_IN );
		}
	}
	
	
	/// <summary>
	/// x is the team and y/h are the two default indices. After an immediate swap, a queued entry
	/// that named one player must name the other. The else-if chain rewrites at most one field per
	/// entry. Example: queue (0,4,13) and new (0,4,7) give (0,7,13).
	/// </summary>
	public virtual void updateSubstitutionQueueFromNewInfieldSubstitution( SimpleVector3 new_substitution )
	{
		int i = 0;
		
		for(i = 0 ; i < this.substitution_queue_count[(int)new_substitution.x] ; ++i )
		{
			if ( this.substitution_data[(int)(3*new_substitution.x + i)].y == new_substitution.y ) this.substitution_data[(int)(3*new_substitution.x + i)].y = new_substitution.h;
			else if ( this.substitution_data[(int)(3*new_substitution.x + i)].y == new_substitution.h ) this.substitution_data[(int)(3*new_substitution.x + i)].y = new_substitution.y;
			else if ( this.substitution_data[(int)(3*new_substitution.x + i)].h == new_substitution.y ) this.substitution_data[(int)(3*new_substitution.x + i)].h = new_substitution.h;
			else if ( this.substitution_data[(int)(3*new_substitution.x + i)].h == new_substitution.h ) this.substitution_data[(int)(3*new_substitution.x + i)].h = new_substitution.y;
		}
	}
	
	/// <summary>
	/// Returns the partner from the first queued entry that names the player. i reaches the count
	/// only when no entry matched, and then the index itself is returned. Example: with queue
	/// (0,4,13), asking for 13 gives 4 and asking for 6 gives 6.
	/// </summary>
	public virtual int getPlayerSubstitution_DefaultIndex( int _team, int _player_default_index )
	{
		int i;
		int new_index = 0;
		
		for(i = 0 ; i < this.substitution_queue_count[_team] ; ++i )
		{
			if ( this.substitution_data[3*_team + i].y == _player_default_index )
			{
				new_index = (int)this.substitution_data[3*_team + i].h;
				break;
			}
			else if ( this.substitution_data[3*_team + i].h == _player_default_index )
			{
				new_index = (int)this.substitution_data[3*_team + i].y;
				break;
			}
		}
		
		
		
		if ( i == this.substitution_queue_count[_team] ) new_index = _player_default_index;
		
		
		return new_index;
	}
	
	public virtual PlayerControl getPlayerSubstitution_DefaultIndexControl( int _team, int _player_default_index )
	{
		int index = 0;
		
		index = this.getPlayerSubstitution_DefaultIndex( _team, _player_default_index );
		
		return this.getPlayerFromTeamControl_DefaultIndex( _team, index );
	}
	
	
	
	
	
	public virtual bool executeSubstitution( SimpleVector3 substitution)
	{
		PlayerControl p1 = null;
		PlayerControl p2 = null;
		SimpleVector aux = null;
		SimpleVector using_hand_name = null;
		int tmp;
		
		
		// The method stops only when the pair is mixed field/bench and the team has fewer than
		// zero substitutions left.
		if ( !this.inFieldSubstitution( (int)substitution.y, (int)substitution.h ) &&
			!this.inBenchSubstitution( (int)substitution.y, (int)substitution.h ) &&
			this.substitutions_left[(int)substitution.x] < 0 ) return false;//avoid runtime error bacause the player may have been substitued already (by use or AI) when
		
		p1 = this.getPlayerFromTeamControl_DefaultIndex( (int)substitution.x, (int)substitution.y );
		p2 = this.getPlayerFromTeamControl_DefaultIndex( (int)substitution.x, (int)substitution.h );
		
		// In training, the active mode's loading order swaps the two entries, keyed by the
		// players' indices before the exchange.
		if ( this.gameControl.training_mode )
		{
			if ( this.gameControl.game_mode == GameControl.GAME_MODE_CARRERA )
			{
				tmp = this.carrera.players_loading_order[p1.index];
				this.carrera.players_loading_order[p1.index] = this.carrera.players_loading_order[p2.index];
				this.carrera.players_loading_order[p2.index] = tmp;
			}
			else if ( this.gameControl.game_mode == GameControl.GAME_MODE_LATAM2015 )
			{
				tmp = this.latam2015.players_loading_order[p1.index];
				this.latam2015.players_loading_order[p1.index] = this.latam2015.players_loading_order[p2.index];
				this.latam2015.players_loading_order[p2.index] = tmp;
			}
			else if ( this.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018 )
			{
				tmp = this.qualifiers2018.players_loading_order[p1.index];
				this.qualifiers2018.players_loading_order[p1.index] = this.qualifiers2018.players_loading_order[p2.index];
				this.qualifiers2018.players_loading_order[p2.index] = tmp;
			}
			else if ( this.gameControl.game_mode == GameControl.GAME_MODE_CAMPAIGN )
			{
				tmp = this.campaign_players_loading_order[p1.index];
				this.campaign_players_loading_order[p1.index] = this.campaign_players_loading_order[p2.index];
				this.campaign_players_loading_order[p2.index] = tmp;
			}
		}
		
		p1.exchangeTeamPosition( p2 );
		
		// After exchangeTeamPosition each object is stored at its own index. Outside training,
		// players_default is also updated by default_index.
		this.players[p1.index] = p1;
		this.players[p2.index] = p2;
		if ( !this.gameControl.training_mode )
		{
			this.players_default[p1.default_index] = p1;
			this.players_default[p2.default_index] = p2;
		}
		
		if ( this.player_with_ball == p1.index ) this.player_with_ball = p2.index;
		else if ( this.player_with_ball == p2.index ) this.player_with_ball = p1.index;
		
		if ( this.app_state == MatchControl.APP_STATE_INGAME )
		{
			// During play, the team's controlled slot moves to the partner's index when it pointed
			// at either player.
			if ( this.getTeamControlledPlayerIndex( p1.team ) == p1.index ) this.setControlledPlayer( p1.team, p2.index );
			else if ( this.getTeamControlledPlayerIndex( p1.team ) == p2.index ) this.setControlledPlayer( p1.team, p1.index );

			// During half time, pregame or a prepared cobro the two players trade places and
			// facing. p1's position and angles are saved in GameUtils scratch vectors first. Zero
			// angles become (0, 1-2*team), which is +1 for team 0 and -1 for team 1.
			if ( this.halfTimeSubstitution() || this.preGameSubstitution()  || this.cobro != MatchControl.COBRO_NO && this.estado_cobro == MatchControl.ESTADO_COBRO_PREPARADO )
			{
				aux = GameUtils.temp_simple_vector;
				p1.assignPosXY( aux );
				using_hand_name = GameUtils.temp_simple_vector2;
				using_hand_name.Set( p1.anglesXY );
				
				if ( using_hand_name.equals( 0, 0 ) )
					using_hand_name.y = 1-2*substitution.x;//facing arco
				
				p1.setPosXYCobro( p2.posX(), p2.posY() );
				if ( p2.anglesXY.equals(0,0) ) p2.setAngles( 0, 1-2*substitution.x );
				p1.setAngles_SyncRotation( p2.anglesXY );
				
				p2.setPosXYCobro( aux.x, aux.y );
				p2.setAngles_SyncRotation( using_hand_name.x, using_hand_name.y );
				
				
				if ( p2.substitution_mark == PlayerControl.SUBSTITUTION_MARK_IN ) p2.setSubstitutionMark(PlayerControl.SUBSTITUTION_MARK_NO);
				
				if ( p1.index != 0 && p2.index != 0 && !this.inFieldSubstitution( (int)substitution.y, (int)substitution.h ) && !this.inBenchSubstitution( (int)substitution.y, (int)substitution.h ) ) //DONT CHANGE INMEDIATE TEAM POSITION IF SUBSTITUTION IS INFIELD
				{
					// The incoming player gets a base position on its global line's axis plus its
					// own offset, at p1's base Y.
					p2.field_location_handler.setBaseFieldPosXY( this.getEjeX(p2.linea_global) + p2.getEjeX_dist(), p1.field_location_handler.base_field_pos_y );
					p1.setPosXYCobro( 100, 0 );//sacarlo rapido del campo cuando haga el cambio
				}
				
			}
		}
		
		// In career mode, a field-to-bench change outside pregame turns off after-match health
		// recovery for both players.
		if ( this.gameControl.game_mode == GameControl.GAME_MODE_CARRERA &&
			!this.preGameSubstitution() &&
			!this.inFieldSubstitution( (int)substitution.y, (int)substitution.h ) && 
			!this.inBenchSubstitution( (int)substitution.y, (int)substitution.h ) )
		{
			this.carrera.current_competition.after_current_match_recover_health[p1.getPlayerIndexForStats()] = false;
			this.carrera.current_competition.after_current_match_recover_health[p2.getPlayerIndexForStats()] = false;
		}
		
		return false;
	}
	
	

	public virtual bool inFieldSubstitution( int _p1_local_index, int _p2_local_index )
	{
		// Both indices below 11 means a field swap and both 11 or above a bench swap. A mixed pair
		// is neither.
		return (_p1_local_index < 11 && _p2_local_index < 11 ? 1 : 0) != 0;
	}

	public virtual bool inBenchSubstitution( int _p1_local_index, int _p2_local_index )
	{
		return (_p1_local_index >= 11 && _p2_local_index >= 11 ? 1 : 0) != 0;
	}
	
	public virtual bool preGameSubstitution()
	{
		// preGameSubstitution requires half 0. halfTimeSubstitution accepts any half in the
		// PREGAME phase, so the first implies the second.
		return (this.match_phase == MatchControl.MATCH_PHASE_PREGAME && this.match_half == 0 ? 1 : 0) != 0;
	}
	
	public virtual bool halfTimeSubstitution()
	{
		return this.match_phase == MatchControl.MATCH_PHASE_PREGAME;
	}
	
	
	public virtual void setControlledPlayer( int _team, int player_id )
	{
			// Also updates the on-field name display. setInterfacesControlledPlayer derives the
			// team from the player and skips the display.
			this.user_interface[_team].setControlledPlayer( player_id );
			this.field_player_names[_team].setPlayer( this.players[player_id] );
	}

	public virtual void setInterfacesControlledPlayer( int _p )
	{
		int t;
		t = this.players[_p].getTeam();
		
		this.user_interface[t].setControlledPlayer( _p );
	}
	
	
	public virtual UserInterface getUserInterface( int _i )
	{
		return this.user_interface[_i];
	}
	
	public virtual void setLastPassSender( PlayerControl _sender )
	{
		// The flag is only set here, and the sender also becomes the last player to touch the
		// ball.
		this.last_pass_sender = _sender;
		this.has_last_pass_sender = true;
		
		this.setLastPlayerToTouchBall( this.last_pass_sender.index );
	}
	
	public virtual void setChargingPlayer( PlayerControl _charger )
	{
		this.charging_player = _charger;
		this.has_charging_player = true;
	}
	
	public virtual bool twxbHasChargingPlayer()
	{
		// A recorded charger counts only while its state handler reports a charge state.
		bool b = this.has_charging_player;
		if ( b )	
			b = this.charging_player.state_handler.inChargeState();
		
		return b;
	}
	
	public virtual bool clearChargingPlayer()
	{
		this.has_charging_player = false;
		
		return false;
	}
	
	public virtual void setLastPlayerToTouchBall(int _toucher)
	{
		this.last_player_to_touch_ball = _toucher;
	}
	
	public virtual int getLastPlayerToTouchBall()
	{
		return this.last_player_to_touch_ball;
	}
	
	public virtual PlayerControl getLastPlayerToTouchBallControl()
	{
		return this.last_player_to_touch_ball != -1 ? this.players[last_player_to_touch_ball] : null;
	}

	public virtual BallControl getBallControl()
	{
		return this. ball_control;
	}
	
	public virtual PlayerControl getPlayer( int _id )
	{
		return this.players[_id];
	}
	
	
	public virtual PlayerControl getPlayerFromTeam( int _team, int _player_local_index )
	{
		// Local indices above 16 return null. Others map through getPlayerFromTeam_Index.
		if ( _player_local_index > 16 )//bench players of each team
		{
			return null;
		}


		PlayerControl pc = this.players[this.getPlayerFromTeam_Index(_team, _player_local_index )];
		return pc;
		
	}


	public virtual int getPlayerFromTeam_Index( int _team, int _player_local_index )
	{
		// Example: team 1, local 3 gives slot 14. Team 1, local 12 gives 22+5+1 = 28.
		return _player_local_index >= 11 ? 22 + 5*_team + (_player_local_index - 11) : _player_local_index + 11*_team; 

	}
	
	public virtual PlayerControl getPlayerControl_DefaultIndex( int _player_default_index )
	{
		PlayerControl pc;
		
		int t;
		int i;
		
		// Scans local 0–15 of both teams and returns null when no player has that default_index.
		for(t = 0 ; t < 2 ; ++t )
		for(i = 0 ; i < 16 ; ++i )
		{
			pc = this.getPlayerFromTeam( t, i );
			if ( pc.default_index == _player_default_index ) return pc;
		}
		return null;
	}
	
	public virtual PlayerControl getPlayerFromTeamControl_DefaultIndex( int _team, int _player_default_index )
	{
		PlayerControl pc = null;
		
		int default_local_index;
		
		int i;
		
		pc = this.getPlayerFromTeam( _team, _player_default_index ); //en modo normal el default_Index = local_index

		
		
		// The expected default index matches the slot layout. Example: team 1, bench local 12
		// gives 11+5+12 = 28, the same as slot 28 from getPlayerFromTeam_Index.
		if ( _player_default_index < 11 )
		default_local_index = 11*_team + _player_default_index;
		else
		default_local_index = 11 + 5*_team + _player_default_index;

		// Fast path: the player still sits in his default local slot. Otherwise the other fifteen
		// local slots of the team are scanned.
		if ( pc.default_index == default_local_index ) return pc;
		
		for(i = 0 ; i < 16 ; ++i )
		if( i != _player_default_index )
		{
			pc = this.getPlayerFromTeam( _team, i );
			
			if ( pc.default_index == default_local_index ) return pc;
		}
		return null;
	}
	
	public virtual int getCobroTeamSign()
	{
		// Team 0 gives +1 and team 1 gives -1. The sign helpers below use the same mapping, and
		// the without-ball variant negates it.
		return 1 - 2*this.cobro_team;
	}

	public virtual int getTeamWithBall()
	{
		return this.team_with_ball;
	}
	
	public virtual int getTeamWithBallSign()
	{
		return 1 - 2*this.team_with_ball;
	}
	
	public virtual int getTeamWithoutBall()
	{
		return 1 - this.team_with_ball;
	}
	
	public virtual int getTeamWithoutBallSign()
	{
		return -1 + 2*this.team_with_ball;
	}
	
	public virtual int getTeamSign(int _team)
	{
		return 1 - 2*_team;
	}


	public virtual int getUserControlledTeamSign()
	{
		return 1 - 2*this.user_controlled_team;
	}
	
	public virtual bool isPlayerWithBall( int _index )
	{
		return (_index != this.player_with_ball ? 0 : 1) != 0;
	}
	
	public virtual PlayerControl getVRFocusedPlayer()
	{
		// The holder when team 0 has the ball, otherwise team 0's controlled player.
		return (this.team_with_ball == 0 && this.player_with_ball != -1 ? this.getPlayerWithBallControl() : this.getTeamControlledPlayer( 0 ));
	}
	
	public virtual PlayerControl getPlayerWithBallControl()
	{
		return this.player_with_ball != -1 ?  this.players[this.player_with_ball]:null ;
	}
	
	public virtual PlayerControl getUserTeamControlledPlayer()
	{
		return this.getTeamControlledPlayer( this.user_controlled_team );
	}
	
	public virtual int getUserTeamControlledPlayer_Index()
	{
		return this.getTeamControlledPlayerIndex( this.user_controlled_team );
	}
	
	public virtual PlayerControl getTeamWithBallControlledPlayer()
	{
		return this.getTeamControlledPlayer( this.team_with_ball );
	}
	
	public virtual PlayerControl getTeamWithoutBallControlledPlayer()
	{
		return this.getTeamControlledPlayer( 1 - this.team_with_ball );
	}
	
	public virtual PlayerControl getTeamControlledPlayer( int _team )
	{
			// Looks the player up through the interface's controlled_player index.
			return this.players[this.user_interface[_team].controlled_player];
	}
	
	public virtual int getTeamWithBallControlledPlayerIndex()
	{
		return this.getTeamControlledPlayerIndex( this.team_with_ball );
	}
	
	public virtual int getTeamWithoutBallControlledPlayerIndex()
	{
		return this.getTeamControlledPlayerIndex( 1 - this.team_with_ball );
	}
	
	public virtual int getTeamControlledPlayerIndex( int _team )
	{
		return this.user_interface[_team].controlled_player;
	}
	
	public virtual bool isTWBControlledByAI()
	{
		return this.isTeamControlledByAI( this.team_with_ball );
	}
	
	public virtual bool isTWxBControlledByAI()
	{
		return this.isTeamControlledByAI( 1 - this.team_with_ball );
	}
	
	public virtual bool isTeamControlledByAI( int _team )
	{
		return this.user_interface[_team].controlled_by == UserInterface.CONTROL_AI;
	}
	
	public virtual bool isTWBControlledByUser()
	{
		return this.isTeamControlledByUser( this.team_with_ball );
	}
}

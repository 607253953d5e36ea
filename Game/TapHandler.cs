/*
 * Turns one tracked touch into football commands. Each frame action() refreshes the touch list
 * from the touch joystick, then picks or keeps one "successful" touch. When a tap starts, it sorts
 * what that touch first hit (a user-driven player, an AI-driven player, the goal or the field)
 * into a tap mode. After that, processTap and checkTapTermination run every frame until the mode's
 * termination rule fires. Modes can switch mid-gesture, for example an undefined tap turning into
 * a quick pass, dribble or long clear, and confirmations hand pass, shot or control data to
 * MatchControl. The tap_* fields, which startTap resets, and the tracked Touch, matched across
 * frames by fingerId, are the shared state; setTouchJoystickControl must be called before the
 * first action().
 */
using UnityEngine;

[System.Serializable]
public class TapHandler
{
	/// <summary>
	/// Longest pass vector, in world units, allowed for hi passes; the _POW2 copy lets
	/// limitTapWorldTranslation_Pass compare against sqrMagnitude without taking a square root.
	/// </summary>
	public static float HIPASS_PLAYER_TO_TARGET_MAX_ALLOWED_DIST = 16.0f;
	public static float HIPASS_PLAYER_TO_TARGET_MAX_ALLOWED_DIST_POW2 = HIPASS_PLAYER_TO_TARGET_MAX_ALLOWED_DIST * HIPASS_PLAYER_TO_TARGET_MAX_ALLOWED_DIST;
	/// <summary>
	/// Scale of the circular pass target when its loading effect begins; it shrinks to the final
	/// scale over QUICK_TO_HI_PASS_TAP_TIME seconds.
	/// </summary>
	public static float HI_PASS_TARGET_START_SCALE = 3;
	public static float HI_PASS_TARGET_FINAL_SCALE = 0.5f;
	public static float HI_PASS_TARGET_DIF_SCALE = HI_PASS_TARGET_START_SCALE - HI_PASS_TARGET_FINAL_SCALE;
	public static float HI_PASS_SCROLLING_ADITIONAL_DELAY = 0.3f;
	
	/// <summary>
	/// Used doubled as the cap on a head-up pass target, and as the offset length from the ball's
	/// fall position in confirmTap_QuickPass.
	/// </summary>
	public static float HEADUP_PASS_DEFAULT_DIST = 10.0f;
	
	/// <summary>
	/// Seconds during which a quick pass tap may still turn into a dribble and may still raycast
	/// onto the ball carrier; also the hold time after which a dribble tap confirms.
	/// </summary>
	public static float TAP_DRIBBLING_TIME = 0.3f;
	public static float QUICK_TO_HI_PASS_TAP_TIME = 0.45f;
	
	/// <summary>
	/// tap_state moves from DISABLED to STARTED to FINISHED, or from STARTED straight back to
	/// DISABLED on cancel; FINISHED lasts only until the next action() call.
	/// </summary>
	public static int TAP_STATE_STARTED = 1;
	public static int TAP_STATE_FINISHED = 2;
	
	
	/// <summary>
	/// Values stored in tap_mode; processTap and checkTapTermination dispatch on them through
	/// if/else chains, so a mode absent from a chain gets no work there.
	/// </summary>
	public static int TAP_MODE_QUICK_PASS = 1;
	public static int TAP_MODE_HI_PASS = 3;
	public static int TAP_MODE_SHOOT = 4;
	public static int TAP_MODE_DRIBBLING = 5;
	public static int TAP_MODE_FIELD_UNDEFINED = 6;
	public static int TAP_MODE_LONG_CLEAR = 7;
	public static int TAP_MODE_FIELD_UNDEFINED_TWXB = 8;
	public static int TAP_MODE_TACKLE = 9;
	public static int TAP_MODE_CHANGE_PLAYER = 10;
	
	public int tap_state;
	public static int TAP_STATE_DISABLED = 0;
	public int tap_mode;
	public static int TAP_MODE_NO = 0;
	
	/// <summary>
	/// Realtime seconds at tap start; every timing threshold is measured from here, and
	/// tap_additional_delay postpones when pass targeting appears.
	/// </summary>
	public float tap_start_time = 0;
	public float tap_additional_delay = 0;
	
	/// <summary>
	/// Screen positions of the tracked touch at start, on the previous update and now, shifted
	/// along by updateMousePosition.
	/// </summary>
	public Vector3 tap_start_mouse_position;
	public Vector3 tap_last_mouse_position;
	public Vector3 tap_mouse_position;
	
	/// <summary>
	/// Field points stored as x = world x and y = world z (height dropped), with z left at 0;
	/// tap_world_translation is the pass vector from the receiver, or from the start point when
	/// there is none, to the final point.
	/// </summary>
	public Vector3 tap_start_world_position;
	public Vector3 tap_world_translation;
	public Vector3 tap_final_world_position;
	
	/// <summary>
	/// Player the pass is aimed at or control is switched to; null means no chosen receiver, which
	/// several checks test for.
	/// </summary>
	public PlayerControl tapped_player_control;
	
	/// <summary>
	/// Latched true once the touch drifts more than 5 pixels on either axis; only startTap clears
	/// it.
	/// </summary>
	public bool tap_moved;
	public static float TAP_MOVED_ADDITIONAL_DELAY = 0.15f;
	
	/// <summary>
	/// Fallback tolerance of 2% of screen width at construction, used by swappedOverPWB; the
	/// constructor replaces it with an inch-based value when a screen scale exists.
	/// </summary>
	public float swap_over_pwb_error_margin_pixels = 0.02f * Screen.width;
	
	/// <summary>
	/// Half-extents, in pixels, of the screen box around the ball carrier that counts as near; the
	/// rival version is half as large on each axis.
	/// </summary>
	public SimpleVector tap_is_near_pwb_dist_pixels;
	public SimpleVector tap_is_near_rival_pwb_dist_pixels;
	/// <summary>
	/// Width and height of the band along each screen edge that tapIsNearScreenBorder treats as
	/// border.
	/// </summary>
	public SimpleVector tap_is_near_screen_border_pixels;
	public bool tap_started_near_pwb;
	
	public float hipass_scrolling_additional_delay;
	public bool hipass_scrolling_enabled;
	
	/// <summary>
	/// Vector2 and Vector3 are structs, so assigning these to locals copies them; they only supply
	/// starting values.
	/// </summary>
	static Vector2 temp_vector2 = new Vector2();
	static Vector3 temp_vector3 = new Vector3();
	
	MatchControl matchControl;
	
	/// <summary>
	/// Source of the filtered touch list; action() reads it every frame, so it must be set before
	/// the first call.
	/// </summary>
	public TouchJoystick touch_joystick_control;
	
	/// <summary>
	/// Holds a reference to the joystick's own array, not a copy; only the first
	/// valid_unassigned_touch_count entries are read.
	/// </summary>
	public Touch[] valid_unassigned_touch_list;
	public int valid_unassigned_touch_count = 0;
	
	/// <summary>
	/// The one touch this handler follows. Touch is a struct, so this is a snapshot that
	/// updateSuccessfullTouchInfo refreshes each frame; after release it keeps the last position
	/// seen.
	/// </summary>
	public Touch successfull_touch;
	public bool successfull_touch_still_valid = false;
	
	/// <summary>
	/// Sets screen-fraction defaults first, then, when the game reports a non-zero screen scale,
	/// replaces them with sizes given in inches and converted to pixels through ScreenUtils.
	/// </summary>
	public TapHandler( MatchControl _matchControl )
	{
		matchControl = _matchControl;
		
		tap_state = TAP_STATE_DISABLED;
		tap_mode = TAP_MODE_NO;
		
		tap_mouse_position = new Vector3();
		tap_last_mouse_position = new Vector3();
		tap_start_mouse_position = new Vector3();
		tap_start_world_position = new Vector3();
		tap_final_world_position = new Vector3();
		tap_world_translation = new Vector3();
		
		tap_moved = false;
		hipass_scrolling_enabled = false;
		
		// Example: on a 1000-pixel-wide screen the near box is 130 by 390 pixels and the rival box
		// 65 by 195.
		tap_is_near_pwb_dist_pixels = new SimpleVector( 0.13f * Screen.width, 0.39f * Screen.width );
		tap_is_near_rival_pwb_dist_pixels = new SimpleVector( 0.5f * tap_is_near_pwb_dist_pixels.x, 0.5f * tap_is_near_pwb_dist_pixels.y );
		
		tap_is_near_screen_border_pixels = new SimpleVector( 0.17f * Screen.width, 0.17f * Screen.height );
		
		if ( matchControl.gameControl.getScreenScale() != 0 )
		{
			swap_over_pwb_error_margin_pixels = ScreenUtils.inchesToPixels( 0.78f );
			
			tap_is_near_pwb_dist_pixels.x = ScreenUtils.inchesToPixels( 0.162f );
			tap_is_near_pwb_dist_pixels.y = ScreenUtils.inchesToPixels( 0.487f );
			
			tap_is_near_rival_pwb_dist_pixels.x = 0.5f * tap_is_near_pwb_dist_pixels.x;
			tap_is_near_rival_pwb_dist_pixels.y = 0.5f * tap_is_near_pwb_dist_pixels.y;
			
			// If the inch conversion yields zero, a 20-pixel rival box is used, because a zero box
			// can never pass the strict comparison in isScreenPointNearPWB.
			if( tap_is_near_rival_pwb_dist_pixels.x == 0 )
			{
				tap_is_near_rival_pwb_dist_pixels.x = 20;
				tap_is_near_rival_pwb_dist_pixels.y = 20;
			}
			
			// Border band is 20% of the screen size in inches, floored at 0.125 inch; a 5 by 3
			// inch screen gives 1 by 0.6 inch, converted back to pixels.
			SimpleVector temp_screen_percent = new SimpleVector( 0.2f * ScreenUtils.pixelsToInches( Screen.width ), 0.2f * ScreenUtils.pixelsToInches( Screen.height ) );
			
			if( temp_screen_percent.x <  0.125f ) temp_screen_percent.x = 0.125f;
			if( temp_screen_percent.y <  0.125f ) temp_screen_percent.y = 0.125f;
			
			tap_is_near_screen_border_pixels.x = ScreenUtils.inchesToPixels( temp_screen_percent.x );
			tap_is_near_screen_border_pixels.y = ScreenUtils.inchesToPixels( temp_screen_percent.y );
		}
	}
	
	/// <summary>
	/// Per-frame driver. A new tap starts only while no touch is tracked, and processTap then runs
	/// in the same frame so the new mode is updated at once. A started tap gets processTap before
	/// checkTapTermination, an order that matters because the termination checks read the positions
	/// and raycast result refreshed by processing.
	/// </summary>
	public virtual void action()
	{
		// Nothing is handled after the final whistle or during the special shoot, tackle and
		// dribbling camera focuses; a tap in progress pauses with its state kept.
		if ( matchControl.cobro == MatchControl.COBRO_FIN_PARTIDO || matchControl.cobro == MatchControl.COBRO_POSTFIN_PARTIDO )
			return;
		
		if ( matchControl.cameraControl.focus_mode == CameraControl.FOCUS_MODE_SPECIAL_SHOOT || matchControl.cameraControl.focus_mode == CameraControl.FOCUS_MODE_SPECIAL_TACKLE || matchControl.cameraControl.focus_mode == CameraControl.FOCUS_MODE_SPECIAL_DRIBBLING )
			return;
		
		// A finished tap stays FINISHED only until this next call, which clears it before any new
		// tap may start.
		if ( tap_state == TAP_STATE_FINISHED )
			tap_state = TAP_STATE_DISABLED;
		
		// The list must be refreshed first so the tracked touch is looked up among this frame's
		// touches; a lifted finger clears successfull_touch_still_valid here.
		getValidUnassignedTouchList();
		updateSuccessfullTouchInfo();
		
		if ( tap_state == TAP_STATE_DISABLED )
		{
			// Starts are blocked while a touch is still tracked, during kickoffs, goal kicks and
			// penalties, and while a set piece is under way with the user-controlled team on the
			// ball and the ball not yet kickable.
			if ( touchOrMouseButtonJustDown() )
			if ( matchControl.estado_cobro == MatchControl.ESTADO_COBRO_NO || matchControl.team_with_ball != matchControl.user_controlled_team || matchControl.canKickBallAfterCobro() )
			if ( matchControl.cobro != MatchControl.COBRO_SAQUE_INICIAL && matchControl.cobro != MatchControl.COBRO_SAQUE_GOAL && matchControl.cobro != MatchControl.COBRO_PENALTY )
			{
				// May pick a new tracked touch: the first listed touch not over the joystick,
				// pause or tutorial buttons whose raycast hits.
				checkRayCastHitFromMouseOrTouch_IgnoreTouchesOverJoystick();
				
				if ( notTouchScreen_or_hasSuccessfullTouch() )
				if ( matchControl.clic_handler.clickedOrTouchedOnPlayer() )
				{
					// Routing depends on whether the touched player's team is user-driven, not on
					// which team has the ball.
					PlayerControl auxPlayerControl = matchControl.clic_handler.clicked_player;
					
					if ( matchControl.user_interface[ auxPlayerControl.team ].controlled_by != UserInterface.CONTROL_AI )
					{
						// The two else branches below bind to different ifs. An undefined tap
						// starts only when there is a lobbed quick pass or deflected shot and the
						// controlled player of the team without the ball is in pre-interception.
						// Every other touch on a user-driven player goes to
						// handleClicOnUserTeamPlayer.
						if ( matchControl.ball_control.is_quick_pass_globito || matchControl.ball_control.shoot_deflected )
						if ( matchControl.getTeamWithoutBallControlledPlayer().state_handler.estado == StateHandler.ESTADO_PRE_INTERCEPTION )
						{
							startTap_Undefined();
						}
						else
						{
							handleClicOnUserTeamPlayer( auxPlayerControl );
						}
						else
						{
							handleClicOnUserTeamPlayer( auxPlayerControl );
						}
					}
					else
					{
						handleClicOnAITeamPlayer( auxPlayerControl );
					}
				}
				else
				if ( matchControl.user_interface[ matchControl.team_with_ball ].controlled_by != UserInterface.CONTROL_AI )
				{
					// Reached when the touch hit no player and the team with the ball is
					// user-driven.
					if ( matchControl.clic_handler.clickedOrTouchedOnGoal() )
					{
						startTap_Shoot();
					}
					else if ( matchControl.clic_handler.clickedOrTouchedOnField() )
					{
						// During set-piece player selection a field touch picks a teammate. In
						// open play, a touch within 1.1 times the goal area half width of centre,
						// and past the line half a small area short of the attacked goal line,
						// counts as a shot; the team sign flips z so only the attacked end
						// qualifies.
						if ( matchControl.user_is_selecting_cobro_controlled_player )
							startTap_TWBChangePlayer_Cobro();
						else if ( matchControl.cobro == MatchControl.COBRO_NO 
							 		&& Mathf.Abs( matchControl.clic_handler.clic_position3D.x ) < 1.1f * MatchControl.GOAL_AREA_HALF_SIZE_X 
							 		&& matchControl.clic_handler.clic_position3D.z * matchControl.getTeamWithBallSign() > MatchControl.getFIELD_HALF_HEIGHT() - 0.5f * MatchControl.SMALL_GOAL_AREA_SIZE_Y )
							startTap_Shoot();
						else
						{
							// No undefined tap starts while the ball side's controlled player is
							// in either of these two states.
							if ( matchControl.getTeamWithBallControlledPlayer().state_handler.estado != StateHandler.ESTADO_AUTO_QUITE_R && matchControl.getTeamWithBallControlledPlayer().state_handler.estado != StateHandler.ESTADO_TACKLE_R )
								startTap_Undefined();
						}
					}
				}
				else if ( matchControl.ball_control.is_quick_pass_globito || matchControl.ball_control.shoot_deflected )
				{
					// Here the ball side is AI-driven. During a lobbed quick pass or deflected
					// shot, a touch starts an undefined tap only while the controlled player of
					// the team without the ball is in pre-interception.
					if ( matchControl.getTeamWithoutBallControlledPlayer().state_handler.estado == StateHandler.ESTADO_PRE_INTERCEPTION )
						startTap_Undefined();
				}
				else
				{
					if ( matchControl.clic_handler.clickedOrTouchedOnField() )
					{
						// Otherwise a field touch while the AI side has the ball becomes a
						// defending undefined tap.
						startTap_Undefined_TWxB();
					}
				}
			}
			
			// Runs the first frame of a tap that was just started.
			if ( tap_state != TAP_STATE_DISABLED )
			{
				processTap();
			}
		}
		else if ( tap_state == TAP_STATE_STARTED )
		{
			processTap();
			checkTapTermination();
		}
	}
	
	/// <summary>
	/// A touch on a teammate of the ball side passes to them, and a touch on the carrier dribbles
	/// (outside set pieces only). During set-piece selection, or when the touched player is on the
	/// side without the ball, control switches to that player instead.
	/// </summary>
	public virtual void handleClicOnUserTeamPlayer( PlayerControl _clicked_player )
	{
		if ( _clicked_player.team == matchControl.team_with_ball )
		{
			if ( matchControl.user_is_selecting_cobro_controlled_player )
				startTap_ChangePlayer( _clicked_player );
			else if ( _clicked_player.index == matchControl.player_with_ball )
			{
				if ( matchControl.estado_cobro == MatchControl.ESTADO_COBRO_NO )
					startTap_Dribbling();
			}
			else
				startTap_QuickPass( _clicked_player );
		}
		else
			startTap_ChangePlayer( _clicked_player );
	}
	
	/// <summary>
	/// &amp;&amp; binds tighter than ||. A tackle starts when the touched AI player has the ball,
	/// or when he is the ball side's controlled player and the ball is not in a lobbed quick pass,
	/// shot or deflection; set pieces block both cases.
	/// </summary>
	public virtual void handleClicOnAITeamPlayer( PlayerControl _clicked_player )
	{
			if ( _clicked_player.index == matchControl.player_with_ball || _clicked_player.index == matchControl.getTeamWithBallControlledPlayerIndex() && !matchControl.ball_control.is_quick_pass_globito && !matchControl.ball_control.is_shoot && !matchControl.ball_control.deflected )
			{
				if ( matchControl.estado_cobro == MatchControl.ESTADO_COBRO_NO )
					startTap_Tackle();
			}
	}
	
	/// <summary>
	/// With a receiver, the vector runs from that player's current field position to the final
	/// point, so final = player + translation; this lets the limit methods clamp around the player.
	/// Without a receiver it runs from the start point.
	/// </summary>
	public virtual void calcTapWorldTranslation()
	{
		if ( tapped_player_control != null )
		{
			tapped_player_control.posXYToTemp();
			
			GameUtils.temp_vector3.Set( tapped_player_control.temp_pos_xy.x, tapped_player_control.temp_pos_xy.y, 0 );
			tap_world_translation = tap_final_world_position - GameUtils.temp_vector3;
		}
		else
		{
			tap_world_translation = tap_final_world_position - tap_start_world_position;
		}
	}
	
	/// <summary>
	/// Resolves a defending tap. It finds the player of the team without the ball nearest the touch
	/// point, skipping id 11 times that team's number, and either switches control to him or
	/// tackles. Away from the carrier both distances are 0, so control switches. Near him, squared
	/// distances decide: carrier 4 against teammate 9 gives a tackle (or a cancel during a set
	/// piece), while carrier 9 against teammate 4 switches.
	/// </summary>
	public virtual void startTap_Undefined_TWxB()
	{
		int closer_to_clic_point_id;
		PlayerControl auxPlayerControl;
		
		float closer_player_to_clic_point_control_dist;
		float pwb_to_clic_point_control_dist;
		
		startTap();
		
		tap_mode = TAP_MODE_FIELD_UNDEFINED_TWXB;
		
		tap_start_world_position.x = matchControl.clic_handler.clic_position3D.x;
		tap_start_world_position.y = matchControl.clic_handler.clic_position3D.z;
		tap_start_world_position.z = 0; 
		
		checkTapStartedNearPWB_TWxB();
		
		SimpleVector tap_start_world_position_without_height = SimpleVector.fromVector3XYH( tap_start_world_position );
		
		matchControl.clearExceptList();
		
		matchControl.except_list[0] = 11*matchControl.getTeamWithoutBall();
		closer_to_clic_point_id = GameUtils.getCloserPlayerIndexToRefPos( matchControl, matchControl.getTeamWithoutBall(), tap_start_world_position_without_height, 0, false, matchControl.except_list, -1 );
		
		// With no candidate player the tap is dropped and the handler is left disabled.
		if(closer_to_clic_point_id == -1)
		{
			cancelTap();
			return;
		}
		
		auxPlayerControl = matchControl.getPlayer( closer_to_clic_point_id );
		
		if ( tap_started_near_pwb )
		{
			if ( matchControl.player_with_ball != -1 )
				pwb_to_clic_point_control_dist = matchControl.getPlayerWithBallControl().getDistToRefPosPow2_SimpleVector( tap_start_world_position_without_height );
			else
				pwb_to_clic_point_control_dist = matchControl.getTeamWithBallControlledPlayer().getDistToRefPosPow2_SimpleVector( tap_start_world_position_without_height );
			
			closer_player_to_clic_point_control_dist = auxPlayerControl.getDistToRefPosPow2_SimpleVector( tap_start_world_position_without_height );
		}
		else
		{
			pwb_to_clic_point_control_dist = 0;
			closer_player_to_clic_point_control_dist = 0;
		}
		if ( pwb_to_clic_point_control_dist >= closer_player_to_clic_point_control_dist )
			startTap_ChangePlayer( auxPlayerControl );
		else if ( matchControl.estado_cobro == MatchControl.ESTADO_COBRO_NO )
			startTap_Tackle();
		else
			cancelTap();
	}
	
	/// <summary>
	/// The tackler is the controlled player of the team without the ball, whichever player was
	/// touched.
	/// </summary>
	public virtual void startTap_Tackle()
	{
		startTap();
		
		tap_mode = TAP_MODE_TACKLE;
		
		setTappedPlayerControl( matchControl.getTeamWithoutBallControlledPlayer() );
	}
	
	/// <summary>
	/// Hands control to the ball side's player nearest the touch, skipping the carrier and id 11
	/// times the team number. The start point is written before startTap runs, which is fine
	/// because startTap does not reset it.
	/// </summary>
	public virtual void startTap_TWBChangePlayer_Cobro()
	{
		PlayerControl auxPlayerControl;
		SimpleVector tap_start_world_position_without_height;
		
		tap_start_world_position.x = matchControl.clic_handler.clic_position3D.x;
		tap_start_world_position.y = matchControl.clic_handler.clic_position3D.z;
		tap_start_world_position.z = 0;
		
		tap_start_world_position_without_height = SimpleVector.fromVector3XYH( tap_start_world_position );
		
		matchControl.clearExceptList();
		
		matchControl.except_list[0] = 11*matchControl.team_with_ball;
		matchControl.except_list[1] = matchControl.player_with_ball;
		auxPlayerControl = matchControl.getPlayer( GameUtils.getCloserPlayerIndexToRefPos( matchControl, matchControl.team_with_ball, tap_start_world_position_without_height, 0, false, matchControl.except_list, -1 ) );
		
		startTap_ChangePlayer( auxPlayerControl );
	}
	
	/// <summary>
	/// Control switches at tap start, except during a set piece when the touched player is the
	/// carrier. The new controlled player drops his marking, leaves pre-tackle, stops if normal or
	/// turning, and set-piece selection ends; the tap then only waits for release.
	/// </summary>
	public virtual void startTap_ChangePlayer( PlayerControl _clicked_player )
	{
		startTap();
		
		setTappedPlayerControl( _clicked_player );
		
		tap_mode = TAP_MODE_CHANGE_PLAYER;
		
		if ( matchControl.estado_cobro == MatchControl.ESTADO_COBRO_NO || matchControl.player_with_ball != tapped_player_control.index )
		{
			// In the tutorial's change-player phase a successful switch advances to the next
			// phase.
			if ( matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL && matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_DF_CHANGE_PLAYER )
				matchControl.startTutorialPhase( matchControl.tutorial_phase + 1 );
			
			matchControl.setControlledPlayer( tapped_player_control.team, tapped_player_control.index );
			
			tapped_player_control.marking_data.unmarkAllRivals();
			
			if ( tapped_player_control.state_handler.estado == StateHandler.ESTADO_PRE_QUITE )
				tapped_player_control.state_handler.terminateState();
			
			if ( tapped_player_control.state_handler.inEstadoNormalOrTurning() )
				tapped_player_control.stopWithStopAnimIfNeeded();
			
			if ( matchControl.cobro != MatchControl.COBRO_NO )
				matchControl.setUserIsSelectingControlledPlayer( false );
		}
	}
	
	/// <summary>
	/// Records the touched field point and whether it lies near the ball carrier;
	/// checkTapTermination_Undefined later uses this to choose between dribble, long clear and
	/// quick pass.
	/// </summary>
	public virtual void startTap_Undefined()
	{
		startTap();
		
		tap_mode = TAP_MODE_FIELD_UNDEFINED;
		
		tap_start_world_position.x = matchControl.clic_handler.clic_position3D.x;
		tap_start_world_position.y = matchControl.clic_handler.clic_position3D.z;
		tap_start_world_position.z = 0; 
		
		checkTapStartedNearPWB_TWB();
	}
	
	/// <summary>
	/// The carrier's dribble then waits for release or for TAP_DRIBBLING_TIME to pass.
	/// </summary>
	public virtual void startTap_Dribbling()
	{
		startTap();
		
		tap_mode = TAP_MODE_DRIBBLING;
	}
	
	/// <summary>
	/// Aims the pass at the touched teammate, taking his position as the start point. With run
	/// arrows enabled the arrow is shown at once and pass targeting is delayed by
	/// TAP_MOVED_ADDITIONAL_DELAY; when the tutorial has passes disabled, nothing starts.
	/// </summary>
	public virtual void startTap_QuickPass( PlayerControl clicked_player )
	{
		if ( matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL && ! matchControl.tutorial_flag_pass_enabled )
			return;
		
		startTap();
		
		tap_mode = TAP_MODE_QUICK_PASS;
		
		setTappedPlayerControl( clicked_player );
		tap_start_world_position.x = tapped_player_control.posX();
		tap_start_world_position.y = tapped_player_control.posY();
		tap_start_world_position.z = 0; 
		
		if ( matchControl.opt_show_ingame_run_arrows )
		{
			// tap_moved is false right after startTap, so this only copies the start point into
			// the final point.
			updateTapFinalWorldPosition();
			if ( tapped_player_control != null )
			{
				matchControl.player_run_arrow_control.setVisible( true );
				tap_additional_delay = TAP_MOVED_ADDITIONAL_DELAY;
				tapped_player_control.support_handler.setSupportMode( SupportHandler.MODE_TWB_FOLLOW_PASS_TARGET );
			}
		}
	}
	
	/// <summary>
	/// During a prepared set piece the carrier takes control first; the shot target starts at the
	/// touched x, at half goal height.
	/// </summary>
	public virtual void startTap_Shoot()
	{
		if ( matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL && ! matchControl.tutorial_flag_shoot_allowed )
			return;
		
		startTap();
		
		if ( matchControl.cobro != MatchControl.COBRO_NO && matchControl.estado_cobro == MatchControl.ESTADO_COBRO_PREPARADO )
			matchControl.setControlledPlayer( matchControl.team_with_ball, matchControl.player_with_ball );
		
		matchControl.shoot_target_control.startShootTargetingRealTime( matchControl.getTeamWithBallControlledPlayer() );
		matchControl.shoot_target_control.moveTo_ShootMode( matchControl.clic_handler.clic_position3D.x, MatchControl.HALF_GOAL_HEIGHT );
		
		matchControl.startShootData( matchControl.user_controlled_team );
		
		tap_mode = TAP_MODE_SHOOT;
	}
	
	/// <summary>
	/// Common reset for every tap: stamps the start time and start position from the tracked touch
	/// and clears the near, delay and moved flags. The start world position and the receiver are
	/// left to the caller.
	/// </summary>
	public virtual void startTap()
	{
		tap_state = TAP_STATE_STARTED;
		tap_start_time = Time.realtimeSinceStartup;
		
		tap_start_mouse_position = getTouchOrMousePosition();
		tap_last_mouse_position = tap_start_mouse_position;
		tap_mouse_position = tap_start_mouse_position;
		
		tap_started_near_pwb = false;
		
		tap_additional_delay = 0;
		
		tap_moved = false;
	}
	
	/// <summary>
	/// Per-frame update by mode; change-player, long-clear and defending-undefined taps have no
	/// branch here.
	/// </summary>
	public virtual void processTap()
	{
		if ( tap_mode == TAP_MODE_QUICK_PASS )
		{
			processTap_QuickPass();
		}
		else if ( tap_mode == TAP_MODE_HI_PASS )
		{
			processTap_HiPass();
		}
		else if ( tap_mode == TAP_MODE_SHOOT )
		{
			processTap_Shoot();
		}
		else if ( tap_mode == TAP_MODE_DRIBBLING )
		{
			processTap_Dribbling();
		}
		else if ( tap_mode == TAP_MODE_FIELD_UNDEFINED )
		{
			processTap_Undefined();
		}
		else if ( tap_mode == TAP_MODE_TACKLE )
		{
			processTap_Tackle();
		}
	}
	
	/// <summary>
	/// Tracks the finger; the final point follows the raycast only once the touch has moved.
	/// </summary>
	public virtual void processTap_Undefined()
	{
		if ( tap_state == TAP_STATE_FINISHED || tap_state == TAP_STATE_STARTED )
		{
			updateMousePosition();
			checkTapMoved();
			updateTapFinalWorldPosition();
		}
	}
	
	/// <summary>
	/// While the touch is held, keeps moving the controlled defender into the pre-tackle state each
	/// frame whenever he is normal, turning or in one of the interception states.
	/// </summary>
	public virtual void processTap_Tackle()
	{
		if ( tapped_player_control.state_handler.inEstadoNormalOrTurning() || tapped_player_control.state_handler.estado == StateHandler.ESTADO_PRE_INTERCEPTION || tapped_player_control.state_handler.estado == StateHandler.ESTADO_INTERCEPTION_LOW_R || tapped_player_control.state_handler.estado == StateHandler.ESTADO_INTERCEPTION_LOW_L )
			tapped_player_control.state_handler.setState( StateHandler.ESTADO_PRE_QUITE );
	}
	
	public virtual void processTap_Dribbling()
	{
		if ( tap_state == TAP_STATE_FINISHED || tap_state == TAP_STATE_STARTED )
		{
			updateMousePosition();
		}
	}
	
	/// <summary>
	/// With run arrows enabled the final point follows the finger while held, always by raycast. It
	/// is clamped to the hi-pass range while the pass target is shown, then to the quick-pass
	/// range, and the receiver's arrow and support mode follow it. Once start time plus
	/// tap_additional_delay has passed, the pass target appears and its loading scale runs.
	/// </summary>
	public virtual void processTap_QuickPass()
	{
		if ( tap_state == TAP_STATE_FINISHED || matchControl.opt_show_ingame_run_arrows && tap_state == TAP_STATE_STARTED )
		{
			updateMousePosition();
			checkTapMoved();
			updateTapFinalWorldPosition( true );
			calcTapWorldTranslation();
			
			if ( matchControl.pass_target_control.visible )
			{
				// Clamping rewrites tap_final_world_position around the receiver, so it must come
				// after calcTapWorldTranslation.
				if ( tapped_player_control != null )
					limitTapWorldTranslation_HiPass( true );
				
				matchControl.pass_target_control.moveTo_PassMode( tap_final_world_position.x, tap_final_world_position.y );
			}
			
			if ( tapped_player_control != null )
				limitTapWorldTranslation_QuickPass( true );
		}
		
		if ( matchControl.player_run_arrow_control.visible )
		if ( tapped_player_control != null )
		{
			matchControl.player_run_arrow_control.animateBody();
			matchControl.player_run_arrow_control.locate_RunMode( tap_final_world_position.x, tap_final_world_position.y, tapped_player_control );
			
			tapped_player_control.support_handler.setSupportMode( SupportHandler.MODE_TWB_FOLLOW_PASS_TARGET );
		}
		
		
		if ( Time.realtimeSinceStartup >= tap_start_time + tap_additional_delay )
		{
			if ( ! matchControl.pass_target_control.visible )
				matchControl.pass_target_control.startPassTargetingRealTime( SimpleVector.fromVector3XYH( tap_final_world_position ), matchControl.getTeamWithBallControlledPlayer() );
			
			hiPassTarget_LoadingFX();
		}
	}
	
	/// <summary>
	/// Shrinks the circular target linearly from 3 to 0.5 over QUICK_TO_HI_PASS_TAP_TIME once the
	/// delay ends. At 0.225 s in, dif = 0.225 and temp = 0.5, so scale = 0.5 + 2.5 × 0.5 = 1.75;
	/// after 0.45 s dif is clamped to 0 and the scale stays 0.5.
	/// </summary>
	public virtual void hiPassTarget_LoadingFX()
	{
		float dif = tap_start_time + tap_additional_delay + QUICK_TO_HI_PASS_TAP_TIME - Time.realtimeSinceStartup;
		if ( dif <0 )
			dif = 0;
		float temp = dif / QUICK_TO_HI_PASS_TAP_TIME;
		
		matchControl.pass_target_control.circular_target.setScale( HI_PASS_TARGET_FINAL_SCALE + HI_PASS_TARGET_DIF_SCALE * temp );
	}
	
	public virtual void limitTapWorldTranslation_QuickPass()
	{
		limitTapWorldTranslation_QuickPass( false );
	}
	
	public virtual void limitTapWorldTranslation_QuickPass( bool _force )
	{
		limitTapWorldTranslation_Pass( _force, QuickPassData.PLAYER_TO_TARGET_MAX_ALLOWED_DIST, QuickPassData.PLAYER_TO_TARGET_MAX_ALLOWED_DIST_POW2 );
	}
	
	public virtual void limitTapWorldTranslation_HiPass()
	{
		limitTapWorldTranslation_HiPass( false );
	}
	
	public virtual void limitTapWorldTranslation_HiPass( bool _force )
	{
		limitTapWorldTranslation_Pass( _force, HIPASS_PLAYER_TO_TARGET_MAX_ALLOWED_DIST, HIPASS_PLAYER_TO_TARGET_MAX_ALLOWED_DIST_POW2 );
	}
	
	/// <summary>
	/// Clamps the pass vector to length _dist and rebuilds the final point from the receiver's
	/// position; a hi-pass vector (12, 16) of length 20 becomes (9.6, 12.8). It acts only after
	/// movement unless forced, and needs a non-null tapped_player_control.
	/// </summary>
	public virtual void limitTapWorldTranslation_Pass( bool _force, float _dist, float _dist_pow2 )
	{
		if ( tap_moved || _force )
		if ( tap_world_translation.sqrMagnitude > _dist_pow2 )
		{
			tap_world_translation.Normalize();
			tap_world_translation *= _dist;
			tap_final_world_position.x = tapped_player_control.posX() + tap_world_translation.x;
			tap_final_world_position.y = tapped_player_control.posY() + tap_world_translation.y;
		}
	}
	
	/// <summary>
	/// With shoot targeting shown, the target moves only after the touch has moved. Its x comes
	/// from clic_position3D, which the goal-mode raycast in updateTapFinalWorldPosition refreshes
	/// whenever it hits.
	/// </summary>
	public virtual void processTap_Shoot()
	{
		if ( tap_state == TAP_STATE_FINISHED || matchControl.opt_show_shoot_targeting && tap_state == TAP_STATE_STARTED )
		{
			updateMousePosition();
			checkTapMoved();
			updateTapFinalWorldPosition();
			calcTapWorldTranslation();
		}
		
		if ( matchControl.shoot_target_control.visible && tap_moved )
			matchControl.shoot_target_control.moveTo_ShootMode( matchControl.clic_handler.clic_position3D.x, MatchControl.HALF_GOAL_HEIGHT );
	}
	
	/// <summary>
	/// Same tracking as the other modes, with the head-up limit applied before the vector is
	/// derived.
	/// </summary>
	public virtual void processTap_HiPass()
	{
		if ( tap_state == TAP_STATE_FINISHED || tap_state == TAP_STATE_STARTED )
		{
			updateMousePosition();
			checkTapMoved();
			updateTapFinalWorldPosition();
			limitTapFinalWorldPosition_IfHeadup();
			calcTapWorldTranslation();
		}
	}
	
	/// <summary>
	/// Example: a start of (100, 200) and a current position of (104, 206) sets tap_moved, because
	/// 6 &gt; 5 on y.
	/// </summary>
	public virtual void checkTapMoved()
	{
		if ( ! tap_moved )
		if (Mathf.Abs( tap_mouse_position.x - tap_start_mouse_position.x ) > 5 || Mathf.Abs( tap_mouse_position.y - tap_start_mouse_position.y ) > 5 )
			tap_moved = true;
	}
	
	public virtual void updateTapFinalWorldPosition()
	{
		updateTapFinalWorldPosition( false );
	}
	
	/// <summary>
	/// Once the touch has moved, or when forced, a raycast under the mode chosen by
	/// selectClicMode_TapStarted sets the final point; a miss keeps the previous value. Before any
	/// movement the final point mirrors the start point.
	/// </summary>
	public virtual void updateTapFinalWorldPosition( bool _force )
	{
		if ( tap_moved || _force )
		{
			selectClicMode_TapStarted();
			
			if ( matchControl.clic_handler.calcRaycastFromInputPos( tap_mouse_position ) )
			{
				tap_final_world_position.x = matchControl.clic_handler.clic_position3D.x;
				tap_final_world_position.y = matchControl.clic_handler.clic_position3D.z;
			}
		}
		else
		{
			tap_final_world_position.x = tap_start_world_position.x;
			tap_final_world_position.y = tap_start_world_position.y;
		}
	}
	
	/// <summary>
	/// Applies only while the ball is loose in a high bounce and the tap is a hi pass or the user
	/// team's first quick pass. A target more than 20 units from the user's controlled player is
	/// pulled in to 20 (twice HEADUP_PASS_DEFAULT_DIST) along the same line, so 30 units becomes
	/// 20. The receiver is cleared and the run arrow hidden whenever this branch runs, even without
	/// clamping.
	/// </summary>
	public virtual void limitTapFinalWorldPosition_IfHeadup()
	{
		Vector2 temp_final_clic_point;
		PlayerControl player_control;
		temp_final_clic_point = temp_vector2;
		
		if ( matchControl.player_with_ball == -1
			&& matchControl.ball_control.trayectory_data.mode == TrayectoryData.MODE_HI_BOUNCE
			&& (tap_mode == TAP_MODE_HI_PASS
				|| (tap_mode == TAP_MODE_QUICK_PASS && matchControl.quick_pass_count[ matchControl.user_controlled_team ] == 0 )))
		{
			player_control = matchControl.getUserTeamControlledPlayer();
			
			temp_final_clic_point.Set( tap_final_world_position.x - player_control.posX(), tap_final_world_position.y - player_control.posY() );
			if ( temp_final_clic_point.sqrMagnitude > 20 * 20 )
			{
				temp_final_clic_point.Normalize();
				temp_final_clic_point *= HEADUP_PASS_DEFAULT_DIST * 2;
				
				tap_final_world_position.x = player_control.posX() + temp_final_clic_point.x;
				tap_final_world_position.y = player_control.posY() + temp_final_clic_point.y;
			}
			
			setTappedPlayerControl( null );
			matchControl.player_run_arrow_control.setVisible( false );
		}
	}
	
	public virtual void limitTapFinalWorldPosition_IfPassingWithHands()
	{
	}
	
	/// <summary>
	/// Shots raycast against the goals. Undefined taps, and the first TAP_DRIBBLING_TIME of a quick
	/// pass, use the field-and-ball-carrier mode; everything else uses the field-only mode.
	/// </summary>
	public virtual void selectClicMode_TapStarted()
	{
		if ( tap_mode == TAP_MODE_SHOOT )
			matchControl.clic_handler.setClicMode( ClicHandler.CLIC_MODE_GOALS );
		else if ( tap_mode == TAP_MODE_FIELD_UNDEFINED )
			matchControl.clic_handler.setClicMode( ClicHandler.CLIC_MODE_FIELD_AND_PWB );
		else if ( tap_mode == TAP_MODE_QUICK_PASS && Time.realtimeSinceStartup < tap_start_time + TAP_DRIBBLING_TIME )
			matchControl.clic_handler.setClicMode( ClicHandler.CLIC_MODE_FIELD_AND_PWB );
		else
			matchControl.clic_handler.setClicMode( ClicHandler.CLIC_MODE_FIELD );
	}
	
	public virtual void checkTapTermination()
	{
		if ( tap_mode == TAP_MODE_QUICK_PASS )
		{
			checkTapTermination_QuickPass();
		}
		else if ( tap_mode == TAP_MODE_SHOOT )
		{
			checkTapTermination_Shoot();
		}
		else if ( tap_mode == TAP_MODE_HI_PASS )
		{
			checkTapTermination_HiPass();
		}
		else if ( tap_mode == TAP_MODE_DRIBBLING )
		{
			checkTapTermination_Dribbling();
		}
		else if ( tap_mode == TAP_MODE_FIELD_UNDEFINED )
		{
			checkTapTermination_Undefined();
		}
		else if ( tap_mode == TAP_MODE_TACKLE )
		{
			checkTapTermination_Tackle();
		}
		else if ( tap_mode == TAP_MODE_CHANGE_PLAYER )
		{
			checkTapTermination_ChangePlayer();
		}
	}
	
	/// <summary>
	/// Checks run in priority order each frame, and the first that matches wins. While the user's
	/// team has the ball, a touch on a player or a swipe across the carrier becomes a dribble. A
	/// move from near the carrier into a border band becomes a long clear. Any movement, or a hold
	/// over 0.15 s, becomes a quick pass that keeps tracking. A quick release without movement
	/// becomes a quick pass confirmed at once.
	/// </summary>
	public virtual void checkTapTermination_Undefined()
	{
		if ( matchControl.team_with_ball == matchControl.user_controlled_team && matchControl.clic_handler.clickedOrTouchedOnPlayer() )
			switchTo_Dribbling();
		else if ( matchControl.team_with_ball == matchControl.user_controlled_team && swappedOverPWB() )
			switchTo_Dribbling();
		else if ( tap_moved && tap_started_near_pwb && tapIsNearScreenBorder() )
			switchTo_LongClear();
		else if ( tap_moved || Time.realtimeSinceStartup > tap_start_time + 0.15f )
			switchTo_QuickPass();
		else if ( ! currentSuccessfullTouchIsValid_or_mouseButtonDown() )
		{
			switchTo_QuickPass();
			confirmTap_QuickPass();
		}
	}
	
	/// <summary>
	/// Release ends the tap through cancelTap, straight back to disabled; the tackle itself is
	/// driven by processTap_Tackle while the touch is held.
	/// </summary>
	public virtual void checkTapTermination_Tackle()
	{
		if ( ! currentSuccessfullTouchIsValid_or_mouseButtonDown() )
		{
			cancelTap();
		}
	}
	
	/// <summary>
	/// Control already switched at tap start, so release only clears the tap.
	/// </summary>
	public virtual void checkTapTermination_ChangePlayer()
	{
		if ( ! currentSuccessfullTouchIsValid_or_mouseButtonDown() )
		{
			cancelTap();
		}
	}
	
	/// <summary>
	/// Converts the tap into a quick pass and forces a final point from the current touch. If the
	/// touch moved, the nearest user-team player to that point, other than both controlled players,
	/// is looked up. Only a player within 6 units (squared distance under 36) becomes the receiver,
	/// with a clamped vector, a run arrow when enabled and the targeting delay. Otherwise the pass
	/// stays without a receiver for confirmTap_QuickPass to resolve.
	/// </summary>
	public virtual void switchTo_QuickPass()
	{
		if ( matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL && ! matchControl.tutorial_flag_pass_enabled )
		{
			cancelTap();
			return;
		}
		
		int closer_player_id;
		PlayerControl closer_player;
		SimpleVector temp_simple_vector;
		
		tap_mode = TAP_MODE_QUICK_PASS;
		
		updateTapFinalWorldPosition( true );
		limitTapFinalWorldPosition_IfHeadup();
		
		if ( tap_moved )
		{
			temp_simple_vector = SimpleVector.fromVector3XYH( tap_final_world_position );
			
			matchControl.clearExceptList();
			
			matchControl.except_list[0] = matchControl.getTeamWithBallControlledPlayerIndex();
			matchControl.except_list[1] = matchControl.getTeamWithoutBallControlledPlayerIndex();
			
			closer_player_id = GameUtils.getCloserPlayerIndexToRefPos( matchControl, matchControl.user_controlled_team, temp_simple_vector, - matchControl.getUserControlledTeamSign(), true, matchControl.except_list, StateHandler.ESTADO_SEND_QUICK_PASS_R );
			closer_player = matchControl.getPlayer( closer_player_id );
			 
			if ( closer_player.getDistToRefPosPow2_SimpleVector( temp_simple_vector ) < 36 )
			{
				setTappedPlayerControl( closer_player );
				
				calcTapWorldTranslation();
				limitTapWorldTranslation_QuickPass( true );
				
				if ( matchControl.opt_show_ingame_run_arrows )
				{
					matchControl.player_run_arrow_control.setVisible( true );
					GameUtils.temp_simple_vector.Set( tap_final_world_position.x, tap_final_world_position.y );
					matchControl.player_run_arrow_control.locate_RunMode( GameUtils.temp_simple_vector, tapped_player_control );
				}
				
				tap_additional_delay = TAP_MOVED_ADDITIONAL_DELAY;
			}
		}
	}
	
	/// <summary>
	/// Marks the touch as moved so later updates keep raycasting. It then starts hi-pass data for
	/// the user's team toward the clamped final point and moves the pass target to the position
	/// that data reports.
	/// </summary>
	public virtual void switchTo_HiPass()
	{
		tap_mode = TAP_MODE_HI_PASS;
		
		tap_moved = true;
		
		updateTapFinalWorldPosition( true );
		limitTapFinalWorldPosition_IfHeadup();
		
		if ( tapped_player_control != null )
		{
			calcTapWorldTranslation();
			limitTapWorldTranslation_HiPass( true );
		}
		
		matchControl.startHiPassData( matchControl.user_controlled_team, tapped_player_control, SimpleVector.fromVector3XYH( tap_final_world_position ) );
		matchControl.pass_target_control.moveTo_PassMode( matchControl.getUserControlledHiPassData().target_pos.x, matchControl.getUserControlledHiPassData().target_pos.y );
		
		hipass_scrolling_additional_delay = 0;
		
		hipass_scrolling_enabled = false;
	}
	
	/// <summary>
	/// Sends a 58-unit clear, with no receiver, from the ball side's controlled player in the swipe
	/// direction, and finishes the tap at once. If a player on one half of the width would end less
	/// than 10 units from the far side line, the vector is scaled against that limit. With a half
	/// width of 40, a player at x = -5 and a direction x of 50 would end at 45, past 30, so the x
	/// component is matched to 35.
	/// </summary>
	public virtual void switchTo_LongClear()
	{
		SimpleVector new_direction;
		SimpleVector temp_simple_vector;
		PlayerControl team_with_ball_controlled_player;
		
		tap_mode = TAP_MODE_LONG_CLEAR;
		
		tap_moved = true;
		
		setTappedPlayerControl( null );
		matchControl.player_run_arrow_control.setVisible( false );
		
		updateTapFinalWorldPosition( true );
		
		team_with_ball_controlled_player = matchControl.getTeamWithBallControlledPlayer();
		new_direction = GameUtils.temp_simple_vector;
		new_direction.Set( tap_final_world_position.x - team_with_ball_controlled_player.posX(), tap_final_world_position.y - team_with_ball_controlled_player.posY() );
		new_direction.setMagnitude( 58 );
		
		if ( team_with_ball_controlled_player.posX() + new_direction.x > MatchControl.getFIELD_HALF_WIDTH() - 10 && team_with_ball_controlled_player.posX() < 0 )
			new_direction.scaleToMatchXComponent( MatchControl.getFIELD_HALF_WIDTH() - 10 - team_with_ball_controlled_player.posX() );
		else if ( team_with_ball_controlled_player.posX() + new_direction.x < -MatchControl.getFIELD_HALF_WIDTH() + 10 && team_with_ball_controlled_player.posX() > 0 )
			new_direction.scaleToMatchXComponent( -MatchControl.getFIELD_HALF_WIDTH() + 10 - team_with_ball_controlled_player.posX() );
		
		
		temp_simple_vector = GameUtils.temp_simple_vector2;
		temp_simple_vector.Set( team_with_ball_controlled_player.posX() + new_direction.x, team_with_ball_controlled_player.posY() + new_direction.y );
		
		matchControl.startHiPassData( matchControl.user_controlled_team, tapped_player_control, temp_simple_vector );
		matchControl.pass_target_control.moveTo_PassMode( temp_simple_vector.x, temp_simple_vector.y );
		
		matchControl.player_run_arrow_control.setVisible( false );
		
		matchControl.quick_pass_target_control.finishTargeting();
		
		matchControl.pass_target_control.finishTargeting();
		
		finishTap();
	}
	
	/// <summary>
	/// Only relabels the tap and clears the targeting visuals; later frames finish it through
	/// checkTapTermination_Dribbling.
	/// </summary>
	public virtual void switchTo_Dribbling()
	{
		tap_mode = TAP_MODE_DRIBBLING;
		matchControl.player_run_arrow_control.setVisible( false );
		matchControl.quick_pass_target_control.finishTargeting();
		matchControl.pass_target_control.finishTargeting();
	}
	
	/// <summary>
	/// Projects the ball carrier at height 1 onto the screen, or the ball side's controlled player
	/// if nobody holds the ball, and reports whether the swipe from start to now crossed him. The
	/// swipe must span his screen x and either span his y or end within the error margin of it;
	/// failing that, it must span his y and end within the margin of his x.
	/// </summary>
	public virtual bool swappedOverPWB()
	{
		PlayerControl pwb_player_control;
		Vector3 pwb_screen_pos3D;
		Vector3 temp_world_pos3D;
		float fixed_hei;
		int result;
		
		fixed_hei = 1;
		if ( matchControl.player_with_ball != -1 )
			pwb_player_control = matchControl.getPlayerWithBallControl();
		else
			pwb_player_control = matchControl.getTeamWithBallControlledPlayer();
		
		temp_world_pos3D = temp_vector3;
		temp_world_pos3D.Set( pwb_player_control.posX(), fixed_hei, pwb_player_control.posY() );
		pwb_screen_pos3D = matchControl.cameraControl.getSceneCamera().WorldToScreenPoint( temp_world_pos3D );
		
		if ( GameUtils.numberIsBetween( pwb_screen_pos3D.x, tap_start_mouse_position.x, tap_mouse_position.x ) )
		{
			if ( GameUtils.numberIsBetween( pwb_screen_pos3D.y, tap_start_mouse_position.y, tap_mouse_position.y ) )
				result = 1;
			else if ( tap_mouse_position.y < pwb_screen_pos3D.y && tap_mouse_position.y > pwb_screen_pos3D.y - swap_over_pwb_error_margin_pixels )
				result = 1;
			else if ( tap_mouse_position.y > pwb_screen_pos3D.y && tap_mouse_position.y < pwb_screen_pos3D.y + swap_over_pwb_error_margin_pixels )
				result = 1;
			else
				result = 0;
		}
		else if ( GameUtils.numberIsBetween( pwb_screen_pos3D.y, tap_start_mouse_position.y, tap_mouse_position.y ) )
		{
			if ( tap_mouse_position.x < pwb_screen_pos3D.x && tap_mouse_position.x > pwb_screen_pos3D.x - swap_over_pwb_error_margin_pixels )
				result = 1;
			else if ( tap_mouse_position.x > pwb_screen_pos3D.x && tap_mouse_position.x < pwb_screen_pos3D.x + swap_over_pwb_error_margin_pixels )
				result = 1;
			else
				result = 0;
		}
		else
			result = 0;
		 
		return result == 1;
	}
	
	public virtual void checkTapStartedNearPWB_TWB()
	{
		checkTapStartedNearPWB( tap_is_near_pwb_dist_pixels );
	}
	
	public virtual void checkTapStartedNearPWB_TWxB()
	{
		checkTapStartedNearPWB( tap_is_near_rival_pwb_dist_pixels );
	}
	
	/// <summary>
	/// Near means within 1.5 world units (squared distance 2.25) of the carrier on the field or,
	/// failing that, inside the given pixel box around his screen position.
	/// </summary>
	public virtual void checkTapStartedNearPWB( SimpleVector _dist_to_pwb_pixels )
	{
		tap_started_near_pwb = isTapStartWorldPositionNearPWB( 2.25f );
		
		if ( !tap_started_near_pwb )
		{
			tap_started_near_pwb = isScreenPointNearPWB( tap_start_mouse_position, _dist_to_pwb_pixels );
		}
	}
	
	public virtual bool isTapStartWorldPositionNearPWB( float _world_dist_ref_pow2 )
	{
		//returns true if less distance, and false if more distance
		PlayerControl pwb_player_control;
		
		if ( matchControl.player_with_ball != -1 )
			pwb_player_control = matchControl.getPlayerWithBallControl();
		else
			pwb_player_control = matchControl.getTeamWithBallControlledPlayer();
		
		return (pwb_player_control.getDistToRefPosPow2( tap_start_world_position.x, tap_start_world_position.y ) < _world_dist_ref_pow2 );
	}
	
	/// <summary>
	/// Both axis differences must be strictly below the box half-extents; with a 130 by 390 box, a
	/// point 100 px right and 400 px up is not near.
	/// </summary>
	public virtual bool isScreenPointNearPWB( Vector3 _screen_point, SimpleVector _dist_to_pwb_pixels )
	{
		//returns true if less distance, and false if more distance
		PlayerControl pwb_player_control;
		Vector3 pwb_screen_pos3D;
		Vector3 temp_world_pos3D;
		float fixed_hei;
		
		fixed_hei = 1;
		if ( matchControl.player_with_ball != -1 )
			pwb_player_control = matchControl.getPlayerWithBallControl();
		else
			pwb_player_control = matchControl.getTeamWithBallControlledPlayer();
		
		temp_world_pos3D = temp_vector3;
		temp_world_pos3D.Set( pwb_player_control.posX(), fixed_hei, pwb_player_control.posY() );
		pwb_screen_pos3D = matchControl.cameraControl.getSceneCamera().WorldToScreenPoint( temp_world_pos3D );
		
		return ( ! ( Mathf.Abs( pwb_screen_pos3D.x - _screen_point.x ) >= _dist_to_pwb_pixels.x )
				&& ! ( Mathf.Abs( pwb_screen_pos3D.y - _screen_point.y ) >= _dist_to_pwb_pixels.y ) );
	}
	
	/// <summary>
	/// Confirms on release or once TAP_DRIBBLING_TIME has passed, whichever comes first.
	/// </summary>
	public virtual void checkTapTermination_Dribbling()
	{
		if ( ( Time.realtimeSinceStartup > tap_start_time + TAP_DRIBBLING_TIME  )
			|| ( ! currentSuccessfullTouchIsValid_or_mouseButtonDown() ) )
			confirmTap_Dribbling();
	}
	
	/// <summary>
	/// While someone holds the ball, reads the swipe: over 8 pixels on either axis it becomes a
	/// direction converted to the selected camera's perspective, otherwise a default SimpleVector.
	/// The tap then finishes.
	/// </summary>
	public virtual void confirmTap_Dribbling()
	{
		SimpleVector new_direction;
		Vector3 swipe_vector;
		
		if ( matchControl.player_with_ball != -1 )
		{
			swipe_vector = tap_mouse_position - tap_start_mouse_position;
			if ( Mathf.Abs( swipe_vector.x ) > 8 || Mathf.Abs( swipe_vector.y ) > 8 )
			{
				new_direction = GameUtils.getOrientationFromStartPosToEndPos( SimpleVector.fromVector3XYH( tap_start_mouse_position ), SimpleVector.fromVector3XYH( tap_mouse_position ) );
				new_direction = matchControl.orientationInSelectedCamPerspective( new_direction );
			}
			else
			{
				new_direction = new SimpleVector();
			}
		}
		
		finishTap();
	}
	
	/// <summary>
	/// During the first TAP_DRIBBLING_TIME a quick pass can turn into a dribble in three ways:
	/// release after a move without a receiver, starting or ending near the carrier; a raycast
	/// landing on a player; or a swipe across the carrier. If it is still a quick pass, a
	/// receiverless move from near the carrier into a border band becomes a long clear, and release
	/// confirms the pass.
	/// </summary>
	public virtual void checkTapTermination_QuickPass()
	{
		if ( Time.realtimeSinceStartup < tap_start_time + TAP_DRIBBLING_TIME )
		{
			if ( ! currentSuccessfullTouchIsValid_or_mouseButtonDown() && tap_moved && tapped_player_control == null
				&& ( tap_started_near_pwb || isScreenPointNearPWB( tap_last_mouse_position, tap_is_near_pwb_dist_pixels ) ) )
			{
				switchTo_Dribbling();
			}
			else if ( matchControl.clic_handler.clickedOrTouchedOnPlayer() )
			{
				switchTo_Dribbling();
			}
			else if ( swappedOverPWB() )
			{
				switchTo_Dribbling();
			}
		}
		
		if ( tap_mode == TAP_MODE_QUICK_PASS )
			if ( tapped_player_control == null && tap_moved && tap_started_near_pwb && tapIsNearScreenBorder() )
				switchTo_LongClear();
			else if ( ! currentSuccessfullTouchIsValid_or_mouseButtonDown() )
			{
				confirmTap_QuickPass();
				matchControl.pass_target_control.finishTargeting();
			}
	}
	
	/// <summary>
	/// True when the touch is inside a border band and further toward that edge than where it
	/// started; Unity screen coordinates start at the bottom left. On a 1000-pixel screen with a
	/// 170-pixel band, x = 900 after starting at 600 counts, but x = 900 after starting at 950 does
	/// not.
	/// </summary>
	public virtual bool tapIsNearScreenBorder()
	{
		return (	( tap_mouse_position.x < tap_is_near_screen_border_pixels.x && tap_mouse_position.x < tap_start_mouse_position.x ) ||
					( tap_mouse_position.x > Screen.width - tap_is_near_screen_border_pixels.x && tap_mouse_position.x > tap_start_mouse_position.x ) ||
					( tap_mouse_position.y < tap_is_near_screen_border_pixels.y && tap_mouse_position.y < tap_start_mouse_position.y ) ||
					( tap_mouse_position.y > Screen.height - tap_is_near_screen_border_pixels.y && tap_mouse_position.y > tap_start_mouse_position.y ) );
	}
	
	/// <summary>
	/// Turns the tap into QuickPassData for the user's team. Without a receiver, the nearest
	/// eligible user-team player to the target is chosen: both controlled players are excluded in
	/// open play, only the carrier during a set piece. The final point becomes that target before
	/// clamping. In the tutorial with passes off, or during a cinematic, the method returns before
	/// anything changes.
	/// </summary>
	public virtual void confirmTap_QuickPass()
	{
		if ( matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL && ! matchControl.tutorial_flag_pass_enabled )
			return;
		
		if ( matchControl.cinematic_handler.state == CinematicHandler.STATE_ENABLED )
			return;
		
		QuickPassData quick_pass_data;
		SimpleVector temp_simple_vector;
		int closer_player_with_ball_id;
		
		limitTapFinalWorldPosition_IfHeadup();
		limitTapFinalWorldPosition_IfPassingWithHands();
		
		temp_simple_vector = SimpleVector.fromVector3XYH( tap_final_world_position );
		
		if ( tapped_player_control == null )
		{
			matchControl.clearExceptList();
			
			if ( matchControl.estado_cobro == MatchControl.ESTADO_COBRO_NO )
			{
				matchControl.except_list[0] = matchControl.getTeamWithBallControlledPlayerIndex();
				matchControl.except_list[1] = matchControl.getTeamWithoutBallControlledPlayerIndex();
			}
			else
			{
				matchControl.except_list[0] = matchControl.player_with_ball;
			}
			
			
			// Head-up pass: with a lobbed quick pass and the user's controlled player receiving at
			// mid-high height or above, the target moves to 10 units from the ball's fall position
			// toward the touched point.
			if ( matchControl.ball_control.is_quick_pass_globito && matchControl.getUserTeamControlledPlayer().reception_data.height_id >= ReceptionData.HEIGHT_ID_MID_HI )
			{
				SimpleVector target_diff;
				target_diff = GameUtils.temp_simple_vector;
				target_diff.SetFromStartPosEndPosMagnitude( matchControl.ball_control.trayectory_data.fall_pos.clone(), temp_simple_vector, HEADUP_PASS_DEFAULT_DIST );
				temp_simple_vector = matchControl.ball_control.trayectory_data.fall_pos.clone();
				temp_simple_vector.add( target_diff );
			}
			
			
			// For a lobbed pass the search also receives the state time of the ball side's
			// controlled player.
			if ( matchControl.ball_control.is_quick_pass_globito )
				closer_player_with_ball_id = GameUtils.getCloserPlayerIndexToRefPos_MaxBadStateHandycapTime( matchControl, matchControl.user_controlled_team, temp_simple_vector, - matchControl.getUserControlledTeamSign(), ( matchControl.gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL ), matchControl.except_list, StateHandler.ESTADO_SEND_QUICK_PASS_R, matchControl.getTeamWithBallControlledPlayer().state_handler.estado_time );
			else
				closer_player_with_ball_id = GameUtils.getCloserPlayerIndexToRefPos( matchControl, matchControl.user_controlled_team, temp_simple_vector, - matchControl.getUserControlledTeamSign(), ( matchControl.gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL ), matchControl.except_list, StateHandler.ESTADO_SEND_QUICK_PASS_R );
			
			tap_final_world_position.x = temp_simple_vector.x;
			tap_final_world_position.y = temp_simple_vector.y;
			setTappedPlayerControl( matchControl.getPlayer( closer_player_with_ball_id ) );
			calcTapWorldTranslation();
			limitTapWorldTranslation_QuickPass( true );
		}
		
		quick_pass_data = new QuickPassData( tapped_player_control, new SimpleVector( tap_final_world_position.x, tap_final_world_position.y ), new SimpleVector( tap_world_translation.x, tap_world_translation.y ) );
		 
		matchControl.addQuickPass( matchControl.user_controlled_team, quick_pass_data );
		
		matchControl.quick_pass_target_control.startPassTargetingRealTime( temp_simple_vector, matchControl.getTeamWithBallControlledPlayer() );
		finishTap();
	}
	
	public virtual void checkTapTermination_Shoot()
	{
		if ( ! currentSuccessfullTouchIsValid_or_mouseButtonDown() )
			confirmTap_Shoot();
	}
	
	public virtual void confirmTap_Shoot()
	{
		finishTap();
	}
	
	/// <summary>
	/// The long-clear switch is checked before release.
	/// </summary>
	public virtual void checkTapTermination_HiPass()
	{
		if ( tap_moved && tap_started_near_pwb && tapIsNearScreenBorder() )
			switchTo_LongClear();
		else if ( ! currentSuccessfullTouchIsValid_or_mouseButtonDown() )
			confirmTap_HiPass();
	}
	
	public virtual void confirmTap_HiPass()
	{
		finishTap();
	}
	
	/// <summary>
	/// Tells the user's hi-pass data it was cancelled before clearing the tap.
	/// </summary>
	public virtual void cancelTap_HiPass()
	{
		matchControl.getUserControlledHiPassData().notifyUserCancelled();
		cancelTap();
	}
	
	/// <summary>
	/// Ends the tap straight to DISABLED, so action() treats the handler as idle from its next
	/// call; raycasting returns to real-time mode and the receiver is cleared.
	/// </summary>
	public virtual void cancelTap()
	{
		tap_state = TAP_STATE_DISABLED;
		hipass_scrolling_enabled = false;
		matchControl.clic_handler.setClicModeRealTime();
		
		setTappedPlayerControl( null );
	}
	
	/// <summary>
	/// Like cancelTap but leaves FINISHED, which action() clears on its next call.
	/// </summary>
	public virtual void finishTap()
	{
		tap_state = TAP_STATE_FINISHED;
		hipass_scrolling_enabled = false;
		matchControl.clic_handler.setClicModeRealTime();
		
		setTappedPlayerControl( null );
	}
	
	public virtual void setTappedPlayerControl( PlayerControl _player )
	{
		tapped_player_control = _player;
	}
	
	/// <summary>
	/// Shifts the current position into the last one, then reads the tracked touch, which after
	/// release still holds its last position.
	/// </summary>
	public virtual void updateMousePosition()
	{
		tap_last_mouse_position = tap_mouse_position;
		tap_mouse_position = getTouchOrMousePosition();
	}
	
	/// <summary>
	/// True whenever no touch is being tracked; action() uses this as the gate for starting a tap.
	/// </summary>
	public virtual bool touchOrMouseButtonJustDown()
	{
		return ( ! successfull_touch_still_valid );
	}
	
	public virtual bool touchOrMouseButtonDown()
	{
		return ( touch_joystick_control.valid_touches_count > 0 );
	}
	
	public virtual void checkRayCastHitFromMouseOrTouch()
	{
		calcRaycastFromUnassignedTouches();
	}
	
	public virtual void checkRayCastHitFromMouseOrTouch_IgnoreTouchesOverJoystick()
	{
		calcRaycastFromUnassignedTouches_IgnoreTouchesOverJoystick();
	}
	
	/// <summary>
	/// Release is detected when updateSuccessfullTouchInfo no longer finds the tracked finger.
	/// </summary>
	public virtual bool currentSuccessfullTouchIsValid_or_mouseButtonDown()
	{
		return successfull_touch_still_valid;
	}
	
	/// <summary>
	/// Touch.position is a Vector2, so the cast gives z = 0.
	/// </summary>
	public virtual Vector3 getTouchOrMousePosition()
	{
		return (Vector3) successfull_touch.position;
	}
	
	public virtual bool notTouchScreen_or_hasSuccessfullTouch()
	{
		return getSuccessfullTouchStillValid();
	}
	
	public virtual bool getSuccessfullTouchStillValid()
	{
		return successfull_touch_still_valid;
	}
	
	/// <summary>
	/// Must run before the raycast and the tracking update each frame so both see the current
	/// touches.
	/// </summary>
	public virtual void getValidUnassignedTouchList()
	{
		valid_unassigned_touch_list = touch_joystick_control.valid_touches_array;
		valid_unassigned_touch_count = touch_joystick_control.valid_touches_count;
	}
	
	public virtual bool existsValidUnassignedTouch()
	{
		return ( valid_unassigned_touch_count > 0 );
	}
	
	public virtual void calcRaycastFromUnassignedTouches()
	{
		calcRaycastFromUnassignedTouches( false );
	}
	
	public virtual void calcRaycastFromUnassignedTouches_IgnoreTouchesOverJoystick()
	{
		calcRaycastFromUnassignedTouches( true );
	}
	
	/// <summary>
	/// Takes the first touch in list order that passes the filters and whose raycast hits; that hit
	/// becomes clic_handler's current result, which action() then sorts. If no touch qualifies, the
	/// tracked touch state is left unchanged.
	/// </summary>
	public virtual void calcRaycastFromUnassignedTouches( bool _ignore_touches_over_joystick )
	{
		for ( int i = 0; i < valid_unassigned_touch_count; i++ )
			if ( ! _ignore_touches_over_joystick || ! touch_joystick_control.isScreenPointInsideJoystickElementsMargin( valid_unassigned_touch_list[ i ].position ) )
			if ( !matchControl.clic_handler.clickIsOverPauseButton( (Vector3)valid_unassigned_touch_list[ i ].position ) && ! matchControl.clickIsOverTutorialButtons( (Vector3)valid_unassigned_touch_list[i].position ) && matchControl.clic_handler.calcRaycastFromInputPos( valid_unassigned_touch_list[ i ].position ) )
			{
				successfull_touch = valid_unassigned_touch_list[ i ];
				successfull_touch_still_valid = true;
				break;
			}
	}
	
	/// <summary>
	/// Finds the tracked touch again by fingerId to pick up its new position; if the finger is
	/// absent from this frame's list the touch is dropped, and the termination checks read that as
	/// release.
	/// </summary>
	public virtual void updateSuccessfullTouchInfo()
	{
		if ( successfull_touch_still_valid )
		{
			bool still_valid = false;
	
			for ( int i = 0; i < valid_unassigned_touch_count && still_valid == false; i++ )
				if ( valid_unassigned_touch_list[ i ].fingerId == successfull_touch.fingerId )
				{
					successfull_touch = valid_unassigned_touch_list[ i ];
					still_valid = true;
				}
			
			successfull_touch_still_valid = still_valid;
		}
	}
	
	public virtual void setTouchJoystickControl( TouchJoystick _touch_joystick_control )
	{
		touch_joystick_control = _touch_joystick_control;
	}
}

/*
 * Prepares a player for the state it has just entered (estado) through a single if/else chain. The
 * matching branch starts the animation, sets velocity and facing, switches ball effects, updates
 * stats and duel results, and often queues the following state with setNextState. Timing comes
 * from the per-state tables estado_time_list and estado_contact_time_list together with
 * estado_time, and several branches rewrite estado_time or estado_contact_time. The scratch fields
 * temp_val01 to temp_val04, temp_vector3, rival_target and extra_flag carry values between this
 * setup and later processing. Only the first matching branch runs, and the trick check at the end
 * runs for every state.
 */
using UnityEngine;

public partial class StateHandler 
{
	/// <summary>
	/// Virtual, so a subclass can replace the whole setup. A state with no matching branch changes
	/// nothing here except through the final trick check.
	/// </summary>
	public virtual void configureState()
	{
		// An alias for this; calls made through it are ordinary calls on the same handler.
		var state_handler_ref = this;
		
		if(estado == ESTADO_RUNNING_TURN_UP_R)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_RUNNING_TURN_UP_L, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 4*FRAME_TIME, 3*FRAME_TIME);
			// If the player is already running, velocity is cut to 80% for estado_time, so speed
			// (5, 0) becomes (4, 0). A player who is not running only has the running flag set and
			// keeps the current velocity.
			if(player_control.motion_handler.is_running)
				player_control.motion_handler.startRawAngularMotion(0.8f*player_control.motion_handler.speed_x, 0.8f*player_control.motion_handler.speed_y, estado_time);
			else
				player_control.motion_handler.setIsRunning(true);
		}
		else
		if(estado == ESTADO_RUNNING_TURN_UP_L)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_RUNNING_TURN_UP_R, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 4*FRAME_TIME, 3*FRAME_TIME);
			// Same as the other running turn, but keeps only 50% of the velocity.
			if(player_control.motion_handler.is_running)
				player_control.motion_handler.startRawAngularMotion(0.5f*player_control.motion_handler.speed_x, 0.5f*player_control.motion_handler.speed_y, estado_time);
			else
				player_control.motion_handler.setIsRunning(true);
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_PUSH_FW)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_BALL_PUSH, 0.25f);
			// This faces start_angle rather than the dribble intention. The rotation's second
			// timing value shrinks by the amount estado_time falls short of the state's listed
			// time: with a listed 8 frames and estado_time of 6 frames it is 5-2 = 3 frames.
			player_control.rotation_handler.rotatePlayerToAngles(new SimpleVector(start_angle.x,start_angle.y), 3*FRAME_TIME,  5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			// Only a positive shortfall is applied as an animation offset; with no shortfall the
			// animation stays as startOrResetAnimation left it.
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_R_INVERT, estado_time_list[estado]-estado_time);
			// Keeps the current velocity, passing -1f as the last argument where the running turns
			// passed estado_time.
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1f);
			// Called after the motion restart and before the dribbling skill and stats setup.
			state_handler_ref.calcDriblePushFwStartSpeed();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_RUNNING_45_UP_R)
		{
			// Same shortfall-based timing as the forward push: rotation over 5 frames minus the
			// shortfall, and the animation advanced by that shortfall when it is positive.
			// Velocity is kept, and the ball trail is turned on.
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_R_INVERT, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME,  5*FRAME_TIME-(estado_time_list[estado]-estado_time));
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_R_INVERT, estado_time_list[estado]-estado_time);
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1f);
			ball_control.enableTrailRendering();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_RUNNING_45_UP_L)
		{
			// Mirror of the right-hand 45-degree running turn, using the left-turn animation.
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_L_INVERT, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME, 5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_L_INVERT, estado_time_list[estado]-estado_time);
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1f);
			ball_control.enableTrailRendering();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_RUNNING_90_UP_R)
		{
			// The 90-degree running turns leave the current animation untouched; they only rotate,
			// keep velocity and enable the trail.
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME, 5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1f);
			ball_control.enableTrailRendering();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_RUNNING_90_UP_L)
		{
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME, 5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1f);
			ball_control.enableTrailRendering();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_PRE_PASS_R)
		{
			// The pre-pass states set a fixed 5*FRAME_TIME animation time before starting the
			// animation, unlike the turns, which apply the shortfall offset after starting.
			player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_R_INVERT, 5*FRAME_TIME);
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_R_INVERT, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME,  5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1f);
			ball_control.enableTrailRendering();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_PRE_PASS_L)
		{
			player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_L_INVERT, 5*FRAME_TIME);
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_L_INVERT, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME,  5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1f);
			ball_control.enableTrailRendering();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_45_UP_R)
		{
			// Like the 45-degree running turn, plus configDribblingSkillAndStats. Each non-running
			// mini-dribble turn from here through the 180-degree ones ends with that call.
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_R_INVERT, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME,  5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_R_INVERT, estado_time_list[estado]-estado_time);
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1f);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_45_UP_L)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_L_INVERT, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME, 5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_L_INVERT, estado_time_list[estado]-estado_time);
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1f);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_90_UP_R)
		{
			// The 90-degree turns use the *_UP turn animations and the 135-degree turns the RETURN
			// animations; otherwise their steps match the 45-degree turns.
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_L_UP, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME, 5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_L_UP, estado_time_list[estado]-estado_time);
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1f);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_90_UP_L)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_R_UP, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME, 5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_TURN_R_UP, estado_time_list[estado]-estado_time);
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1f);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_135_UP_R)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_RETURN_L, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME, 5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_RETURN_L, estado_time_list[estado]-estado_time);
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1f);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_135_UP_L)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_RETURN_R, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME, 5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_RETURN_R, estado_time_list[estado]-estado_time);
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1f);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_180_UP_R)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_RETURN_R, 0.25f);
			// Before rotating, the facing is nudged by 0.01 times the team sign: negative for the
			// R variant, positive for L. For team sign 1 the R variant adds -0.01.
			player_control.add_rotation_angle(-0.01f*player_control.teamSign());
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME, 5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_RETURN_R, estado_time_list[estado]-estado_time);
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1f);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_180_UP_L)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_RETURN_L, 0.25f);
			player_control.add_rotation_angle(0.01f*player_control.teamSign());
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME, 5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_RETURN_L, estado_time_list[estado]-estado_time);
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1f);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_NO_BALL)
		{
			
			// Slows to 80% of the current velocity for estado_time and clears the running flag,
			// without pushing the ball.
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_STOPING, 0.25f);
			player_control.motion_handler.angular_motion_handler.startRawAngularMotion(0.8f*player_control.motion_handler.speed_x, 0.8f*player_control.motion_handler.speed_y, estado_time);
			player_control.motion_handler.setIsRunning(false);
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_STOP_BALL)
		{
			player_control.motion_handler.angular_motion_handler.startRawAngularMotion(0.75f*player_control.motion_handler.speed_x, 0.75f*player_control.motion_handler.speed_y, -1f);
			// A running player plays RUN_STOPING and is restarted at 75% of the velocity. A player
			// who is not running plays RUN_SLOW_STOPING and is restarted at the current velocity.
			if(player_control.motion_handler.is_running)
			{
					player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_RUN_STOPING, 0.25f);
					player_control.motion_handler.angular_motion_handler.startRawAngularMotion(0.75f*player_control.motion_handler.speed_x, 0.75f*player_control.motion_handler.speed_y, -1f);
			}
			else
			{
					player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_RUN_SLOW_STOPING, 0.25f);
					player_control.motion_handler.angular_motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1f);
			}
			// The ball is pushed for the slowdown, and STOP_BALL is queued to follow this state.
			pushBall_Slowdown();
			setNextState(ESTADO_MINI_DRIBLE_STOP_BALL);
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_STOP_BALL)
		{
			// BLOCKING_STAND is started first, then STOP_BALL is started or reset, in that order.
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_BLOCKING_STAND, 0.25f);
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_STOP_BALL, 0.25f);
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_START_RUN)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_PUSH_BALL_START, 0.25f);
			// The start-run states time their rotation by the state's contact time minus the
			// shortfall instead of 5 frames; for example, a contact time of 4 frames and a
			// shortfall of 1 frame gives 3 frames. No start-run branch changes velocity.
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME,  estado_contact_time_list[estado]-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_RUN_PUSH_BALL_START, estado_time_list[estado]-estado_time);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
			
		else
		if(estado == ESTADO_MINI_DRIBLE_START_RUN_45_UP_R)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_PUSH_BALL_START, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME,  estado_contact_time_list[estado]-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_RUN_PUSH_BALL_START, estado_time_list[estado]-estado_time);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
			
		else
		if(estado == ESTADO_MINI_DRIBLE_START_RUN_45_UP_L)
		{
			
			// The L variants of the 45- and 90-degree start-runs begin with the ROLL start
			// animation instead of the plain one.
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_PUSH_BALL_START_ROLL, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME,  estado_contact_time_list[estado]-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_RUN_PUSH_BALL_START, estado_time_list[estado]-estado_time);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_START_RUN_90_UP_R)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_PUSH_BALL_START, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME, estado_contact_time_list[estado]-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_RUN_PUSH_BALL_START, estado_time_list[estado]-estado_time);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_START_RUN_90_UP_L)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_PUSH_BALL_START_ROLL, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME,  estado_contact_time_list[estado]-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_RUN_PUSH_BALL_START, estado_time_list[estado]-estado_time);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_START_RUN_135_UP_R)
		{
			// The 135- and 180-degree start-runs use the RETURN animations and the 5-frame
			// rotation base, as the mini-dribble turns do.
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_RETURN_L, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME, 5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_RETURN_L, estado_time_list[estado]-estado_time);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_START_RUN_135_UP_L)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_RETURN_R, 0.25f);
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME, 5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_RETURN_R, estado_time_list[estado]-estado_time);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_START_RUN_180_UP_L)
		{
			// Same 0.01 team-sign nudge as the 180-degree mini-dribble turns: positive for L,
			// negative for R.
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_RETURN_L, 0.25f);
			player_control.add_rotation_angle(0.01f*player_control.teamSign());
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME, 5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_RETURN_L, estado_time_list[estado]-estado_time);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
		else
		if(estado == ESTADO_MINI_DRIBLE_START_RUN_180_UP_R)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_RETURN_R, 0.25f);
			player_control.add_rotation_angle(-0.01f*player_control.teamSign());
			player_control.rotation_handler.rotatePlayerToAngles(state_handler_ref.getDefaultMiniDribleIntention(), 3*FRAME_TIME, 5*FRAME_TIME-(estado_time_list[estado]-estado_time) );
			if(estado_time_list[estado]-estado_time>0)
					player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_DRIBLE_MINI_RETURN_R, estado_time_list[estado]-estado_time);
			ball_control.enableTrailRendering();
			player_control.ball_dribbling_handler.configDribblingSkillAndStats();
		}
		else
		if(estado == ESTADO_DRIBLE_AUTO_ROLL_R)
		{
			// The auto-roll and saque skills each pick a side-specific animation and then share
			// one configure helper per skill.
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_ROLL_FW_R, 0.25f);
			dribleAutoRollState_Configure();
		}
		else
		if(estado == ESTADO_DRIBLE_AUTO_ROLL_L)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_ROLL_FW_L, 0.25f);
			dribleAutoRollState_Configure();
		}
		else
		if(estado == ESTADO_DRIBLE_SKILL_SAQUE_R)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_AUTO_R, 0.25f);
			dribleSkillSaque_Configure();
		}
		else
		if(estado == ESTADO_DRIBLE_SKILL_SAQUE_L)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_MINI_AUTO_L, 0.25f);
			dribleSkillSaque_Configure();
		}
		else
		if(estado == ESTADO_DRIBLE_SKILL_BICI)
		{
			// Each skill move restarts motion along the player's facing at DRIBBLING_SPEED for
			// estado_time, pushes the ball to its contact point and turns on the dribbling glow
			// and trail. The power sound plays in every skill branch except the rabona.
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_BICI_R_L, 0.25f);
			player_control.motion_handler.startRawAngularMotion_FromPlayerDirAngles(PlayerStatsControl.DRIBBLING_SPEED, estado_time);
			pushBall_DribleBici();
			ball_control.enableGlowEmission_Dribbling();
			ball_control.enableTrailRendering();
			matchControl.globalSoundControl.playPowerActivatedFX();
		} 
		else
		if(estado == ESTADO_DRIBLE_SKILL_FAKE_SHOOT)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_SHOOT_R_FAKE, 0.25f);
			player_control.motion_handler.startRawAngularMotion_FromPlayerDirAngles(PlayerStatsControl.DRIBBLING_SPEED, estado_time);
			pushBall_ToDribblingContactPoint();
			ball_control.enableGlowEmission_Dribbling();
			ball_control.enableTrailRendering();
			matchControl.globalSoundControl.playPowerActivatedFX();
		} 
		else
		if(estado == ESTADO_DRIBLE_SKILL_ROULETTE)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_ROULETTE, 0.25f);
			player_control.motion_handler.startRawAngularMotion_FromPlayerDirAngles(PlayerStatsControl.DRIBBLING_SPEED, estado_time);
			pushBall_ToDribblingContactPoint();
			ball_control.enableGlowEmission_Dribbling();
			ball_control.enableTrailRendering();
			matchControl.globalSoundControl.playPowerActivatedFX();
		} 
		else
		if(estado == ESTADO_DRIBLE_SKILL_RABONA)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_RABONA, 0.25f);
			player_control.motion_handler.startRawAngularMotion_FromPlayerDirAngles(PlayerStatsControl.DRIBBLING_SPEED, estado_time);
			pushBall_ToDribblingContactPoint();
			ball_control.enableGlowEmission_Dribbling();
			ball_control.enableTrailRendering();
		} 

		else
		if(estado == ESTADO_DRIBLE_SKILL_AUTOPASE)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_AUTOPASE, 0.25f);
			player_control.motion_handler.startRawAngularMotion_FromPlayerDirAngles(PlayerStatsControl.DRIBBLING_SPEED, estado_time);
			pushBall_ToDribblingContactPoint();
			ball_control.enableGlowEmission_Dribbling();
			ball_control.enableTrailRendering();
			matchControl.globalSoundControl.playPowerActivatedFX();
		} 
		else
		if(estado == ESTADO_DRIBLE_SKILL_SOMBRERITO)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_DRIBLE_RAINBOW, 0.25f);
			// The rainbow flick moves with -1.0f instead of estado_time and queues
			// CATCH_QUICK_PASS_PECHO, so the same player goes on to a chest reception.
			player_control.motion_handler.startRawAngularMotion_FromPlayerDirAngles(PlayerStatsControl.DRIBBLING_SPEED, -1.0f);
			pushBall_ToDribblingContactPoint();
			ball_control.enableGlowEmission_Dribbling();
			ball_control.enableTrailRendering();
			setNextState(ESTADO_CATCH_QUICK_PASS_PECHO);
			matchControl.globalSoundControl.playPowerActivatedFX();
		}
		else
		if(estado == ESTADO_AUTO_QUITE_FAILED)
		{
			// A failed auto-tackle sends the player toward the ball's current position at half
			// BASE_SPEED and tells the rival AI, playerAI[1-team], about the attempt. It then
			// queues a WAIT_A_SEC pause and clears the defence modifier.
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_QUITE_R_FAILED, 0.25f);
			configureCatch_Translated(ball_control.posXYH());
			player_control.setRotationTweenFromSpeed();
			matchControl.playerAI[1-player_control.team].notifyRivalPlayerIsTryingToTakeBall(player_control);
			player_control.motion_handler.setSpeedMagnitude(0.5f*PlayerStatsControl.BASE_SPEED);
			setNextState(ESTADO_WAIT_A_SEC);
			player_control.player_stats_control.clearDefenseSkillModifier();
			// If this player is the controlled player of the team without the ball, the delay
			// before switching control to the player attacking the ball is cleared.
			if(player_control.index==matchControl.getTeamWithoutBallControlledPlayer().index) matchControl.clearDelayToExchangePlayerToAttackBall();
		}
		else

		if(estado == ESTADO_COBRO_PRE_STANDING)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_HALFALERT_STAND, 0.25f);
			player_control.motion_handler.stop();
		}
		else

		if(estado == ESTADO_COBRO_PRE_RUNNING_TO_BALL)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_SLOW, 0.25f);
			configurePreCobroRunToBall();
		}
		else
		if(estado == ESTADO_PRE_TACKLE)
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN, 0.25f);
		else
		if(estado == ESTADO_PRE_QUITE)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN, 0.25f);
			// Only a bonus defence modifier is cleared here; the charge states below clear the
			// modifier unconditionally.
			player_control.player_stats_control.clearDefenseSkillModifier_IfBonus();
			// Resets the scratch counter temp_val01 at the start of this attempt.
			temp_val01 = (int)0;
			// player_with_ball is -1 when nobody holds the ball, and the target is then the
			// controlled player of the team with the ball.
			if(( matchControl.player_with_ball!=-1))
				rival_target = matchControl.getPlayerWithBallControl();
			else
				rival_target = matchControl.getTeamWithBallControlledPlayer();


		}
		else
		if(estado == ESTADO_PRE_QUITE_CARGA_R)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_PUSHING_R, 0.25f);
			player_control.player_stats_control.clearDefenseSkillModifier();
			// The charge states reset temp_val02, target the controlled player of the team with
			// the ball and register this player as the one charging.
			temp_val02 = (int)0;
			rival_target = matchControl.getTeamWithBallControlledPlayer();
			matchControl.setChargingPlayer(player_control);

		}
		else
		if(estado == ESTADO_PRE_QUITE_CARGA_L)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_PUSHING_L, 0.25f);
			player_control.player_stats_control.clearDefenseSkillModifier();
			temp_val02 = (int)0;
			rival_target = matchControl.getTeamWithBallControlledPlayer();
			matchControl.setChargingPlayer(player_control);
		}
		else
		if(estado == ESTADO_AUTO_QUITE_R)
		{
			// The duel flag is cleared so a fresh result can be computed, and the foul result is
			// kept in temp_val03.
			player_control.player_stats_control.has_take_ball_duel_result = false;
			temp_val03 = commitedFoul();
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_QUITE_R_QUICK, 0.25f);
			// A foul (1) aims the tackle at the holder's future position. Otherwise, with a
			// holder, the tackle aims at the ball's future position if this player can take the
			// ball or the holder is passing, shooting or volleying. Failing that, it is aimed at
			// the holder's current position at DRIBBLING_RUN_SPEED, and the holder is told the
			// attempt failed. With no foul and no holder, no catch point is set.
			if(temp_val03==1)
				configureCatch_ToPlayerFuturePosTackle();
			else
			{
				if(matchControl.player_with_ball!=-1)
					if(player_control.player_stats_control.canTakeBallFromRival() || matchControl.getPlayerWithBallControl().state_handler.estado==ESTADO_SEND_QUICK_PASS_R || matchControl.getPlayerWithBallControl().state_handler.estado==ESTADO_SHOOT_R || matchControl.getPlayerWithBallControl().state_handler.estado==ESTADO_CATCH_QUICK_PASS_VOLEA)
						configureCatch_ToBallFuturePosTackle();
					else
					if(matchControl.player_with_ball!=-1)
					{
						// When both facings are equal, the catch point is not moved; only the
						// speed change and the failure notice apply.
						if(!player_control.anglesXY.equals(matchControl.getPlayerWithBallControl().anglesXY) )
						{
							matchControl.getPlayerWithBallControl().posXYToTemp();
							configureCatch_Translated(matchControl.getPlayerWithBallControl().temp_pos_xy);
						}
						player_control.motion_handler.setSpeedMagnitude(PlayerStatsControl.DRIBBLING_RUN_SPEED);
						matchControl.getPlayerWithBallControl().ball_dribbling_handler.notifyRivalIsTryingToTakeBallFail(player_control);
					}
			}
			// These two calls run whichever branch was taken above.
			player_control.setRotationTweenFromSpeed();
			matchControl.playerAI[1-player_control.team].notifyRivalPlayerIsTryingToTakeBall(player_control);

			
		}
		else
		if(estado == ESTADO_TACKLE_R)
		{
			player_control.player_stats_control.has_take_ball_duel_result = false;
			temp_val03 = commitedFoul();
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_BARRIDA_R, 0.25f);
			// The power sound plays only at maximum moral with at least one special tackle;
			// otherwise the slide sound plays.
			if(player_control.player_stats_control.isAtMaxMoral() && player_control.player_stats_control.special_tackles.Length!=0)
				matchControl.globalSoundControl.playPowerActivatedFX();
			else
				matchControl.globalSoundControl.playTackleSlide();
			// Same decision as the auto-tackle, but without the holder-state exception. The
			// failure branch also sets DRIBBLING_RUN_SPEED when nobody holds the ball.
			if(temp_val03==1)
				configureCatch_ToPlayerFuturePosTackle();
			else	
			if(player_control.player_stats_control.canTakeBallFromRival() )
				configureCatch_ToBallFuturePosTackle();
			else
			{
				if(matchControl.player_with_ball!=-1)
				{
					matchControl.getPlayerWithBallControl().posXYToTemp();
					configureCatch_Translated(matchControl.getPlayerWithBallControl().temp_pos_xy);
					matchControl.getPlayerWithBallControl().ball_dribbling_handler.notifyRivalIsTryingToTakeBallFail(player_control);
				}
				player_control.motion_handler.setSpeedMagnitude(PlayerStatsControl.DRIBBLING_RUN_SPEED);
			}
			player_control.setRotationTweenFromSpeed();
			// Player collisions are switched off for the slide.
			player_control.setCollisionsEnabled(false);


		}
		else
		if(estado == ESTADO_SALIDA_GK_R)
		{
			// The goalkeeper rush-out makes the same decision as the sliding tackle, also switches
			// collisions off and then queues the deflected get-up state.
			player_control.player_stats_control.has_take_ball_duel_result = false;
			temp_val03 = commitedFoul();
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_SALIDA_GK_1VS1_R, 0.25f);
			if(temp_val03==1)
				configureCatch_ToPlayerFuturePosTackle();
			else		
			if(player_control.player_stats_control.canTakeBallFromRival() )
				configureCatch_ToBallFuturePosTackle();
			else
			{
				if(matchControl.player_with_ball!=-1)
				{
					matchControl.getPlayerWithBallControl().posXYToTemp();
					configureCatch_Translated(matchControl.getPlayerWithBallControl().temp_pos_xy);
					matchControl.getPlayerWithBallControl().ball_dribbling_handler.notifyRivalIsTryingToTakeBallFail(player_control);
				}
				player_control.motion_handler.setSpeedMagnitude(PlayerStatsControl.DRIBBLING_RUN_SPEED);
			}
			player_control.setRotationTweenFromSpeed();
			player_control.setCollisionsEnabled(false);

			setNextState(ESTADO_ATAJADA_GETUP_DEFLECTED);
		}
		else
		if(estado == ESTADO_SALIDA_GK_L)
		{
			player_control.player_stats_control.has_take_ball_duel_result = false;
			temp_val03 = commitedFoul();
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_SALIDA_GK_1VS1_L, 0.25f);
			if(temp_val03==1)
				configureCatch_ToPlayerFuturePosTackle();
			else		
			if(player_control.player_stats_control.canTakeBallFromRival() )
				configureCatch_ToBallFuturePosTackle();
			else
			{
				if(matchControl.player_with_ball!=-1)
				{
					matchControl.getPlayerWithBallControl().posXYToTemp();
					configureCatch_Translated(matchControl.getPlayerWithBallControl().temp_pos_xy);
					matchControl.getPlayerWithBallControl().ball_dribbling_handler.notifyRivalIsTryingToTakeBallFail(player_control);
				}
				player_control.motion_handler.setSpeedMagnitude(PlayerStatsControl.DRIBBLING_RUN_SPEED);
			}
			player_control.setRotationTweenFromSpeed();
			player_control.setCollisionsEnabled(false);
			setNextState(ESTADO_ATAJADA_GETUP_DEFLECTED);
		}
		else
		if(estado == ESTADO_DESEQUILIBRADO_QUITE)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_RUN_PUSHED, 0.25f);
			// When pushed off balance, a moving player keeps half the current speed along the
			// facing: a squared speed of 16 gives 0.5*4 = 2. A standing player gets
			// 0.3*BASE_SPEED. Either motion lasts estado_time and is followed by WAIT_A_SEC.
			if(player_control.motion_handler.isMoving())
				player_control.motion_handler.startRawAngularMotion_FromPlayerDirAngles(0.5f*Mathf.Sqrt(player_control.motion_handler.getSpeedXYMagnitudePow2()), estado_time);
			else
				player_control.motion_handler.startRawAngularMotion_FromPlayerDirAngles(0.3f*PlayerStatsControl.BASE_SPEED, estado_time);
			setNextState(ESTADO_WAIT_A_SEC);
		}
		else
		if(estado == ESTADO_DESEQUILIBRADO_POST_CARGA_R)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_SLOW_FACE_R, 0.25f);
		}
		else
		if(estado == ESTADO_DESEQUILIBRADO_POST_CARGA_L)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_SLOW_FACE_L, 0.25f);
		}
		else
		if((estado == ESTADO_WAIT_A_SEC)
				|| (estado == ESTADO_WAIT_A_SEC_SHORT)
					|| (estado == ESTADO_DESEQUILIBRADO_QUITE_FAILED)
						)
		{
			// The two wait states and the failed off-balance state all stop the player in a
			// blocking stance.
			player_control.motion_handler.stop();
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_BLOCKING_STAND, 0.25f);
		}
		else
		if(estado == ESTADO_TACKLED)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_TACKLED, 0.25f);
			// A running player hit by a tackle drops to BASE_SPEED; a player who is not running
			// keeps the current speed.
			if(player_control.isRunning())
				player_control.motion_handler.setSpeedMagnitude(PlayerStatsControl.BASE_SPEED);
		}
		else
		if(estado == ESTADO_TACKLED_FOUL)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_TACKLED, 0.25f);
			if(player_control.isRunning())
				player_control.motion_handler.setSpeedMagnitude(PlayerStatsControl.BASE_SPEED);
			// A tackle foul continues into the looping foul animation state.
			setNextState(ESTADO_TACKLED_FOUL_LOOP);
		}
		else
		if(estado == ESTADO_TACKLED_FOUL_LOOP)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_TACKLED_FOUL_P3, 0.25f);
		}
		else
		if(estado == ESTADO_SEND_QUICK_PASS_R)
		{
			// Ground-pass powers are decided before the glow is chosen, because the glow test
			// reads their activation.
			player_control.player_stats_control.calcPowersActivation(!BallControl.IS_AIR_PASS);
			// The glow is off when there is no ground special pass or the first one is not
			// activated. The length check comes first, so index 0 is read only when it exists.
			if((player_control.player_stats_control.special_passes_ground.Length==0)
					|| (player_control.player_stats_control.special_passes_ground.Length>0 && !player_control.player_stats_control.special_passes_ground[0].activated)
				)
				ball_control.disableGlowEmission();
			else
				ball_control.enableGlowEmission_Pass(player_control.team);
			// Reception height and both deflection flags are reset to a clean ground pass only
			// when this player holds the ball.
			if(player_control.index==matchControl.player_with_ball)
			{
				player_control.reception_data.height_id = ReceptionData.HEIGHT_ID_GROUND;
				ball_control.deflected = false;
				ball_control.shoot_deflected = false;
			}
			selectQuickPassAnimation();
			player_control.player_stats_control.decreaseHealth_SingleAction();
			prepareRealTimeQuickPass(false,!BallControl.IS_AIR_PASS);
			setNextState(ESTADO_WAIT_A_SEC);
			// A moving passer keeps its velocity for estado_time; a standing passer is given no
			// motion.
			if(player_control.motion_handler.isMoving())
				player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, estado_time);
		}
		else
		if(estado == ESTADO_SEND_PASS_KICKOFF)
		{
			// For the kickoff pass, the player stops and all powers are cleared before the pass is
			// prepared, so it is prepared with no active power.
			player_control.motion_handler.stop();
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_PASS_02, 0.25f);
			player_control.player_stats_control.clearPowersActivation();
			prepareKickoffQuickpass();
		}
		else
		if(estado == ESTADO_SEND_QUICK_PASS_CABEZAZO)
		{
			// For a header pass, the glow is turned off, velocity is kept for estado_time and the
			// pass is prepared as an air pass.
			ball_control.disableGlowEmission();
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, estado_time);
			selectHeadupAnimation_Pass();
			player_control.player_stats_control.decreaseHealth_SingleAction();
			prepareRealTimeQuickPass(false, BallControl.IS_AIR_PASS);
		}
		else
		if(estado == ESTADO_SEND_QUICK_PASS_INTERCEPTION_CABEZAZO)
		{
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, estado_time);
			player_control.player_stats_control.decreaseHealth_SingleAction();
			// For an interception header, the duel result is recomputed from a cleared flag before
			// the air pass is prepared and the header animation chosen.
			player_control.player_stats_control.has_take_ball_duel_result = false;
			player_control.player_stats_control.calcCutBallDuelResult();
			player_control.player_stats_control.calcPowersActivation(!BallControl.IS_AIR_PASS);
			prepareRealTimeQuickPass(false, BallControl.IS_AIR_PASS);
			selectHeadupAnimation_Pass();
		}
		else
		if(estado == ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND)
		{
			// A ground interception prepares the pass first, then clears and recomputes the duel
			// result and configures the interception. It then queues WAIT_A_SEC and keeps velocity
			// for estado_time.
			player_control.player_stats_control.decreaseHealth_SingleAction();
			player_control.player_stats_control.calcPowersActivation(!BallControl.IS_AIR_PASS);
			prepareRealTimeQuickPass(false,!BallControl.IS_AIR_PASS);

			player_control.player_stats_control.has_take_ball_duel_result = false;
			player_control.player_stats_control.calcCutBallDuelResult();
			configQuickPassInterceptionGround();

			setNextState(ESTADO_WAIT_A_SEC);
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, estado_time);
		}
		else
		if(estado == ESTADO_GK_PASS_HAND_LOW)
		{
			// The goalkeeper hand passes start their animation without blending, stop the player,
			// spend health and prepare a ground pass.
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_PASS_GK_HAND_LOW);
			player_control.motion_handler.stop();
			player_control.player_stats_control.decreaseHealth_SingleAction();
			player_control.player_stats_control.calcPowersActivation(!BallControl.IS_AIR_PASS);
			prepareRealTimeQuickPass(false, !BallControl.IS_AIR_PASS);
		} 
		else
		if(estado == ESTADO_GK_PASS_HAND_HI)
		{
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_PASS_GK_HAND_HI);
			player_control.motion_handler.stop();
			player_control.player_stats_control.decreaseHealth_SingleAction();
			player_control.player_stats_control.calcPowersActivation(!BallControl.IS_AIR_PASS);
			prepareRealTimeQuickPass(false, !BallControl.IS_AIR_PASS);
		} 
		else
		if(estado == ESTADO_GK_PASS_HAND_LONG)
		{
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_LONG_PASS_GK_R);
			// The long throw also attaches the ball to the keeper's right hand before the pass is
			// prepared.
			matchControl.ball_control.attachToHandR(player_control);
			player_control.motion_handler.stop();
			player_control.player_stats_control.decreaseHealth_SingleAction();
			player_control.player_stats_control.calcPowersActivation(!BallControl.IS_AIR_PASS);
			prepareRealTimeQuickPass(false, !BallControl.IS_AIR_PASS);
		} else
		if(estado == ESTADO_SAQUE_DE_BANDA_PRE)
		{
			// The throw-in preparation only holds the ball in the right hand and stops the player.
			// The throw state prepares the pass and then clears powers.
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_SAQUE_DE_BANDA_PRE);
			matchControl.ball_control.attachToHandR(player_control);
			player_control.motion_handler.stop();
		} else
		if(estado == ESTADO_SAQUE_DE_BANDA_LANZA)
		{
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_SAQUE_DE_BANDA_LANZA);
			matchControl.ball_control.attachToHandR(player_control);
			player_control.motion_handler.stop();
			player_control.player_stats_control.decreaseHealth_SingleAction();
			prepareRealTimeQuickPass(false, !BallControl.IS_AIR_PASS);
			player_control.player_stats_control.clearPowersActivation();
		}
		else
		if(estado == ESTADO_SHOOT_R
					|| estado == ESTADO_CATCH_QUICK_PASS_VOLEA
				)
		{
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, estado_time);
			// Ground powers are recalculated only for a ground reception; at other heights the
			// activation state is left as it was.
			if(player_control.reception_data.height_id==ReceptionData.HEIGHT_ID_GROUND)
				player_control.player_stats_control.calcPowersActivation(false);
			// An active ground shot power triggers slow motion, the special-shot camera and the
			// power sound before the shot animation is chosen.
			if(player_control.player_stats_control.hasActivatedGroundShootPower())
			{
				matchControl.startSlowMotion_SpecialShootFX();
				matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_SPECIAL_SHOOT);
				matchControl.globalSoundControl.playPowerActivatedFX();
			} 
			selectShootAnimation();
			ball_control.enableGlowEmission_Shoot(player_control.team);
			player_control.player_stats_control.decreaseHealth_SingleAction();
			moveBallToShootPosition();
			setNextState(ESTADO_WAIT_A_SEC);
		}
		else
		if(estado == ESTADO_SHOOT_CABEZAZO)
		{
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, estado_time);
			// Header shots check air powers instead and trigger the same three effects when one is
			// active.
			player_control.player_stats_control.calcPowersActivation(BallControl.IS_AIR_PASS);
			if(player_control.player_stats_control.hasActivatedAirShootPower())
			{
				matchControl.startSlowMotion_SpecialShootFX();
				matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_SPECIAL_SHOOT);
				matchControl.globalSoundControl.playPowerActivatedFX();
			} 
			ball_control.enableGlowEmission_Shoot(player_control.team);
			selectHeadupAnimation_Shoot();
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_WAIT_A_SEC);
		}
		else
		if(estado == ESTADO_SHOOT_CABEZAZO_PALOMITA)
		{
			// The diving header always gets slow motion, the special camera and the sound, with no
			// power check; the TIJERA and CHILENA shots below do the same.
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, estado_time);
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CABEZAZO_PALOMITA, 0.25f);
			ball_control.enableGlowEmission_Shoot(player_control.team);
			matchControl.startSlowMotion_SpecialShootFX();
			matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_SPECIAL_SHOOT);
			matchControl.globalSoundControl.playPowerActivatedFX();
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_WAIT_A_SEC);
		}
		else
		if(estado == ESTADO_FOLLOW_DEFLECTED_INTERCEPTION)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN, 0.25f);
			// With zero velocity, motion starts from the facing angles; otherwise it keeps the
			// current velocity. Speed is then set halfway between RUN_SPEED and BASE_SPEED, and
			// the deflected-interception catch is queued.
			if(player_control.motion_handler.speed_x==0 && player_control.motion_handler.speed_y==0)
				player_control.motion_handler.startRawAngularMotion(player_control.anglesXY, -1.0f);
			else
				player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, -1);
			player_control.motion_handler.setSpeedMagnitude(0.5f*(PlayerStatsControl.RUN_SPEED+PlayerStatsControl.BASE_SPEED));
			setNextState(ESTADO_CATCH_DEFLECTED_INTERCEPTION);
		}
		else
		if(estado == ESTADO_CATCH_DEFLECTED_INTERCEPTION)
		{
			catchDeflectedInterceptionState_Configure();
			setNextState(ESTADO_WAIT_A_SEC);
		}
		else
		if(estado == ESTADO_PRE_INTERCEPTION)
		{
			// Squared speeds are compared to avoid a square root. Above BASE_SPEED the player runs
			// with a speed-based rotation; otherwise the low-speed helper picks both rotation and
			// animation.
			if(player_control.motion_handler.getSpeedXYMagnitudePow2()>PlayerStatsControl.BASE_SPEED*PlayerStatsControl.BASE_SPEED)
			{
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN, 0.25f);
				player_control.setRotationTweenFromSpeed();
			} 
			else
				setLowSpeedPreInterceptionRotationAndAnimation();
		}
		else
		if(estado == ESTADO_INTERCEPTION_LOW_L || estado == ESTADO_INTERCEPTION_LOW_R)
		{
			// For a shot, the animation follows the ball contact height: above 1.50 high, above
			// 1.20 mid-high, above 0.75 mid, above 0.40 mid-low, otherwise the side's low cut. For
			// a pass only the side's low cut is used. The later else pairs with the is_shoot test
			// because the whole height chain is one statement. Example: a shot met at 1.0 plays
			// CORTAPASE_MED_R.
			if(ball_control.is_shoot==true)
				if(player_control.reception_data.ball_contact_h_pos>1.50f)
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CORTATIRO_HI, 0.25f);
				else if(player_control.reception_data.ball_contact_h_pos>1.20f)
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CORTATIRO_MEDH_R, 0.25f);
				else if(player_control.reception_data.ball_contact_h_pos>0.75f)
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CORTAPASE_MED_R, 0.25f);
				else if(player_control.reception_data.ball_contact_h_pos>0.40f)
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CORTAPASE_MEDLOW_R, 0.25f);
				else
				if(estado==ESTADO_INTERCEPTION_LOW_R)
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CORTAPASE_LOW_R, 0.25f);
				else
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CORTAPASE_LOW_L, 0.25f);

			else
			if(estado==ESTADO_INTERCEPTION_LOW_R)
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CORTAPASE_LOW_R, 0.25f);
			else
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CORTAPASE_LOW_L, 0.25f);
			player_control.player_stats_control.has_take_ball_duel_result = false;
			player_control.player_stats_control.calcCutBallDuelResult();

			// Here the speed-based rotation applies only at or below BASE_SPEED, the reverse of
			// the pre-interception test.
			if((player_control.motion_handler.getSpeedXYMagnitudePow2()>PlayerStatsControl.BASE_SPEED*PlayerStatsControl.BASE_SPEED)==false)
				player_control.setRotationTweenFromSpeed();
			setNextState(ESTADO_WAIT_A_SEC_SHORT);
		}
		else
		if(estado == ESTADO_CATCH_DEFLECTED_PASS_GROUND)
		{
			// The deflected-pass catches recompute the duel result and use the same low-speed
			// rotation rule before a short wait.
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CATCH_RUN_FAST, 0.25f);
			player_control.player_stats_control.has_take_ball_duel_result = false;
			player_control.player_stats_control.calcCutBallDuelResult();
			if((player_control.motion_handler.getSpeedXYMagnitudePow2()>PlayerStatsControl.BASE_SPEED*PlayerStatsControl.BASE_SPEED)==false)
				player_control.setRotationTweenFromSpeed();
			setNextState(ESTADO_WAIT_A_SEC_SHORT);
		}
		else
		if(estado == ESTADO_CATCH_DEFLECTED_PASS_LOW_TO_MID)
		{
			if(player_control.reception_data.height_id==ReceptionData.HEIGHT_ID_MID)
				player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_MID_CATCH_RUN_FAST, 0.25f);
			else
				player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_LOW_CATCH_RUN_FAST, 0.25f);
			player_control.player_stats_control.has_take_ball_duel_result = false;
			player_control.player_stats_control.calcCutBallDuelResult();
			if((player_control.motion_handler.getSpeedXYMagnitudePow2()>PlayerStatsControl.BASE_SPEED*PlayerStatsControl.BASE_SPEED)==false)
				player_control.setRotationTweenFromSpeed();
			setNextState(ESTADO_WAIT_A_SEC_SHORT);
		}
		else
		if(estado == ESTADO_INTERCEPTION_GLOBITO_CLOSE_RANGE)
		{
			
			// For a close-range lob interception, contact above 1.50 plays the high cut, above
			// 1.20 the mid-high cut and anything lower the mid cut.
			if(player_control.reception_data.ball_contact_h_pos>1.50f)
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CORTAPASE_HI_R, 0.25f);	
			else
			if(player_control.reception_data.ball_contact_h_pos>1.20f)
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CORTAPASE_MEDH_R, 0.25f);	
			else
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CORTAPASE_MED_R, 0.25f);
			player_control.player_stats_control.has_take_ball_duel_result = false;
			player_control.player_stats_control.calcCutBallDuelResult();
			setNextState(ESTADO_WAIT_A_SEC_SHORT);
		}
		else
		if(estado == ESTADO_ANTICIPATION_LOW_L || estado == ESTADO_ANTICIPATION_LOW_R)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN, 0.25f);
		}
		else
		if(estado == ESTADO_INTERCEPTION_PECHO)
		{
			selectCatchPechoAnimation();
			player_control.player_stats_control.has_take_ball_duel_result = false;
			player_control.player_stats_control.calcCutBallDuelResult();
		}
		else 
		if(estado == ESTADO_INTERCEPTION_HANDS_LOW_GK)
		{
			// The keeper's low hand interception plays the low save and spends health without
			// computing a duel result.
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_ATAJADA_LOW_GROUND_C_CLOSE, 0.25f);	
			player_control.setRotationTweenFromSpeed();
			player_control.player_stats_control.decreaseHealth_SingleAction();
		}
		else 
		if(estado == ESTADO_INTERCEPTION_HANDS_MED_GK)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_GK_CATCH_JUMP_RUN, 0.25f);	
			player_control.player_stats_control.has_take_ball_duel_result = false;
			player_control.player_stats_control.calcCutBallDuelResult();
		}
		else 
		if(estado == ESTADO_INTERCEPTION_HANDS_SUPERHI_GK)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_HISUPER_C_CLOSE_FULL_KNEE, 0.25f);	
			player_control.player_stats_control.has_take_ball_duel_result = false;
			player_control.player_stats_control.calcCutBallDuelResult();
		}
		else 
		if(estado == ESTADO_BARRERA_STANDING)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_BARRERA_STAND, 0.25f);	
			// A wall player's target point is reset to its base field position.
			player_control.setTargetPoint(player_control.field_location_handler.base_field_pos_x, player_control.field_location_handler.base_field_pos_y);
		}
		else 
		if(estado == ESTADO_BARRERA_JUMP
						|| estado == ESTADO_BARRERA_JUMP_FAILED)
		{
			
			// The jump and the failed jump share one animation, and both stop the player.
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_BARRERA_JUMP, 0.25f);	
			player_control.motion_handler.stop();
		}
		else
		if(estado == ESTADO_PRE_ATAJADA_R)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_SLOW_FACE_R, 0.25f);
		}
		else
		if(estado == ESTADO_PRE_ATAJADA_L)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_SLOW_FACE_L, 0.25f);
		}
		else
		if(estado == ESTADO_PRE_ATAJADA_EASY_R)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_BLOCKING_WALK_R, 0.25f);
		}
		else
		if(estado == ESTADO_PRE_ATAJADA_EASY_L)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_BLOCKING_WALK_L, 0.25f);
		}
		else
		if(estado == ESTADO_ATAJADA_DESESPERADA_R)
		{
			// Two-handed saves apply only to air shots: contact above 1.66 plays the high save and
			// above 0.83 the mid save, and both set estado_time to 20 frames. Anything else is the
			// desperate dive with estado_time unchanged. Example: an air shot at 1.0 plays the mid
			// save for 20 frames.
			if(ball_control.is_air_shoot && player_control.reception_data.ball_contact_h_pos>1.66f)
			{
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_HIR_2h_SUCCESS, 0.25f);
				estado_time = 20*FRAME_TIME;
			}	
			else
			if(ball_control.is_air_shoot && player_control.reception_data.ball_contact_h_pos>0.83f)
			{
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_MEDR_2h_SUCCESS, 0.25f);
				estado_time = 20*FRAME_TIME;
			}	
			else
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_DESESP_R, 0.25f);
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_ATAJADA_GETUP_DEFLECTED);
		}
		else
		if(estado == ESTADO_ATAJADA_DESESPERADA_L)
		{
			if(ball_control.is_air_shoot && player_control.reception_data.ball_contact_h_pos>1.66f)
			{
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_HIL_2h_SUCCESS, 0.25f);	
				estado_time = 20*FRAME_TIME;
			}
			else
			if(ball_control.is_air_shoot && player_control.reception_data.ball_contact_h_pos>0.83f)
			{
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_MEDL_2h_SUCCESS, 0.25f);	
				estado_time = 20*FRAME_TIME;
			}
			else
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_DESESP_L, 0.25f);
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_ATAJADA_GETUP_DEFLECTED);
		}
		else
		if(estado == ESTADO_ATAJADA_HI_C)
		{
			
			// The central save is chosen by the ascending height limits 0.5, 0.7, 0.96, 1.14 and
			// 1.50, with the high save above that; for example, 1.0 plays MIDLOW. The keeper then
			// turns toward the ball.
			if(player_control.reception_data.ball_contact_h_pos<0.5f)
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_LOW_GROUND_C_CLOSE, 0.25f);
			else
			if(player_control.reception_data.ball_contact_h_pos<0.7f)
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_LOWLOW_C_CLOSE, 0.25f);
			else
			if(player_control.reception_data.ball_contact_h_pos<0.96f)
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_LOW_C_CLOSE, 0.25f);
			else
			if(player_control.reception_data.ball_contact_h_pos<1.14f)
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_MIDLOW_C_CLOSE, 0.25f);
			else
			if(player_control.reception_data.ball_contact_h_pos<1.50f)
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_MED_C_CLOSE_FULL, 0.25f);
			else
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_HIC_CLOSE_FULL, 0.25f);	
			player_control.face_ball_handler.rotatePlayerToBallOrientation();
			setNextState(ESTADO_WAIT_A_SEC);
		}
		else
		if(estado == ESTADO_ATAJADA_MED_R)
		{
			// Side save: above 1.66 plays the high save, otherwise the mid save; there is no
			// is_air_shoot test here.
			if(player_control.reception_data.ball_contact_h_pos>1.66f)
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_HIR_2h_SUCCESS, 0.25f);	
			else
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_MEDR_2h_SUCCESS, 0.25f);	
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_ATAJADA_GETUP_DEFLECTED);
		}
		else
		if(estado == ESTADO_ATAJADA_MED_L)
		{
			if(player_control.reception_data.ball_contact_h_pos>1.66f)
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_HIL_2h_SUCCESS, 0.25f);	
			else
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_MEDL_2h_SUCCESS, 0.25f);	
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_ATAJADA_GETUP_DEFLECTED);
		}
		else
		if(estado == ESTADO_ATAJADA_CLOSE_RANGE_R)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_MEDR_CLOSE_RANGE_1h, 0.25f);	
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_ATAJADA_GETUP_DEFLECTED);
		}
		else
		if(estado == ESTADO_ATAJADA_CLOSE_RANGE_L)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_MEDL_CLOSE_RANGE_1h, 0.25f);	
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_ATAJADA_GETUP_DEFLECTED);
		}
		else
		if(estado == ESTADO_ATAJADA_HI_SUPER)
		{
			configAtajadaHiSuper();
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_ATAJADA_GETUP_DEFLECTED);
		}
		else
		if(estado == ESTADO_ATAJADA_HI_SUPER_R)
		{
			configAtajadaHiSuper();
			// Turns toward +x or -x by the sign of horizontal speed over 0.3. Mathf.Sign returns 1
			// for zero, so a keeper with no horizontal speed faces +x. The L variant uses the same
			// code.
			player_control.rotation_handler.rotatePlayerToAngles(Mathf.Sign(player_control.motion_handler.speed_x), 0, 0.3f, 0);
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_ATAJADA_GETUP_DEFLECTED);
		}
		else
		if(estado == ESTADO_ATAJADA_HI_SUPER_L)
		{
			configAtajadaHiSuper();
			player_control.rotation_handler.rotatePlayerToAngles(Mathf.Sign(player_control.motion_handler.speed_x), 0, 0.3f, 0);
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_ATAJADA_GETUP_DEFLECTED);
		}
		else
		if(estado == ESTADO_ATAJADA_MED_C)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_MED_C_CLOSE_FULL, 0.25f);	
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_ATAJADA_GETUP_DEFLECTED);
		}
		else
		if(estado == ESTADO_ATAJADA_LOW_C)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_LOW_C_CLOSE, 0.25f);	
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_ATAJADA_GETUP_DEFLECTED);
		}
		else
		if(estado == ESTADO_ATAJADA_LOW_GROUND_C)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_ATAJADA_LOW_GROUND_C_CLOSE, 0.25f);	
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_ATAJADA_GETUP_DEFLECTED);
		}
		else

		if(estado == ESTADO_SHOOT_TIJERA)
		{
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, estado_time);
			selectTijeraAnimation();
			ball_control.enableGlowEmission_Shoot(player_control.team);
			matchControl.startSlowMotion_SpecialShootFX();
			matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_SPECIAL_SHOOT);
			matchControl.globalSoundControl.playPowerActivatedFX();
			player_control.player_stats_control.decreaseHealth_SingleAction();
		}
		else
		if(estado == ESTADO_SHOOT_CHILENA)
		{
			player_control.motion_handler.startRawAngularMotion(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, estado_time);
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CHILENA_FULL, 0.25f);
			ball_control.enableGlowEmission_Shoot(player_control.team);
			matchControl.startSlowMotion_SpecialShootFX();
			matchControl.cameraControl.setFocusMode(CameraControl.FOCUS_MODE_SPECIAL_SHOOT);
			matchControl.globalSoundControl.playPowerActivatedFX();
			player_control.player_stats_control.decreaseHealth_SingleAction();
		} else
		if(estado == ESTADO_PRE_CATCH_QUICK_PASS)
		{
			player_control.motion_handler.stop();
			// For the initial kickoff and goal saques, the receiver uses the kickoff stand;
			// otherwise it takes a blocking stand facing the ball.
			if(matchControl.cobro==MatchControl.COBRO_SAQUE_INICIAL || matchControl.cobro==MatchControl.COBRO_SAQUE_GOAL)
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_PRE_CATCH_KICKOFF_STAND, 0.25f);
			else
			{
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_BLOCKING_STAND, 0.25f);
				player_control.face_ball_handler.rotatePlayerToBallOrientation();
			}
		}
		else
		if(estado == ESTADO_PRE_CATCH_KICKOFF)
		{
			player_control.motion_handler.stop();
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_PRE_CATCH_KICKOFF_STAND, 0.25f);
			player_control.face_ball_handler.rotatePlayerToBallOrientation();
		}
		else
		if(estado == ESTADO_PRE_CATCH_QUICK_PASS_LOW_SPEED)
		{
			player_control.face_ball_handler.rotatePlayerToBallOrientation();
		}
		else
		if(estado == ESTADO_PRE_CATCH_QUICK_PASS_TRANSLATED)
		{
			// This state only queues the translated catch.
			setNextState(ESTADO_CATCH_QUICK_PASS_TRANSLATED);
		}
		else
		if(estado == ESTADO_CATCH_QUICK_PASS_GK_HANDS)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_ATAJADA_LOW_GROUND_C_CLOSE, 0.25f);	
			// The catch velocity is read from the x and y of temp_vector3.
			player_control.motion_handler.startRawAngularMotion(temp_vector3.x, temp_vector3.y, -1f);
			player_control.setRotationTweenFromSpeed();
			player_control.player_stats_control.decreaseHealth_SingleAction();
		}
		else 
		if(estado == ESTADO_CATCH_QUICK_PASS_R)
		{
			// The right-side default catch switches to the kickoff catch animation for kickoff and
			// goal saques; the left-side catch has no such case.
			if(matchControl.cobro==MatchControl.COBRO_SAQUE_INICIAL || matchControl.cobro==MatchControl.COBRO_SAQUE_GOAL)
				player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_CATCH_KICKOFF, 0.25f);
			else
				player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_CATCH_DEFAULT_R, 0.25f);
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_WAIT_A_SEC);
		} else
		if(estado == ESTADO_CATCH_QUICK_PASS_L)
		{
			player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_CATCH_DEFAULT_L, 0.25f);
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_WAIT_A_SEC);
		} else
		if(estado == ESTADO_CATCH_QUICK_PASS_TRANSLATED)
		{
			selectTranslatedCatchAnimation();
			player_control.motion_handler.startRawAngularMotion(temp_vector3.x, temp_vector3.y, -1f);
			player_control.setRotationTweenFromSpeed();
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_WAIT_A_SEC);
		} else
		if(estado == ESTADO_CATCH_QUICK_PASS_LOW_TO_MID)
		{
			if(player_control.reception_data.height_id==ReceptionData.HEIGHT_ID_MID)
				player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_MID_CATCH_RUN_FAST, 0.25f);
			else
				player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_LOW_CATCH_RUN_FAST, 0.25f);
			player_control.motion_handler.startRawAngularMotion(temp_vector3.x, temp_vector3.y, -1f);
			player_control.setRotationTweenFromSpeed();
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_WAIT_A_SEC);
		} 
		else 	
		if(estado == ESTADO_CATCH_QUICK_PASS_PECHO)
		{
			selectCatchPechoAnimation();
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_WAIT_A_SEC);
		} 
		else 	
		if(estado == ESTADO_CATCH_QUICK_PASS_PECHO_TRANSLATED)
		{
			selectCatchPechoAnimation();	
			player_control.motion_handler.startRawAngularMotion(temp_vector3.x, temp_vector3.y, -1f);
			player_control.setRotationTweenFromSpeed();
			player_control.player_stats_control.decreaseHealth_SingleAction();
			setNextState(ESTADO_WAIT_A_SEC);
		} else
		if(estado == ESTADO_POST_BARRIDA_FAILED)
		{
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_POST_BARRIDA_FAILED_RT);
			player_control.motion_handler.stop();
			// Reverses the facing by negating both components, so (0, 1) becomes (0, -1). The
			// state is then frozen with tactical persistence set as a handicap.
			if(estado==ESTADO_POST_BARRIDA_FAILED)
				player_control.setAngles_SyncRotation(-player_control.anglesXY.x, -player_control.anglesXY.y);
			setTacticalPersistence(TACTICAL_PERSISTENCE_ENABLED_AS_HANDICAP);
			setStateFrozen(true);
		}
		else
		if(estado == ESTADO_POST_QUITE_FAILED)
		{
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_BLOCKING_STAND);
			player_control.motion_handler.stop();
			// The failed-quite and successful-action states both stop the player and freeze the
			// state; they differ only in the persistence mode, handicap here and plain enabled for
			// success.
			setTacticalPersistence(TACTICAL_PERSISTENCE_ENABLED_AS_HANDICAP);
			setStateFrozen(true);
		}
		else
		if(estado == ESTADO_POST_SUCCESSFULL_ACTION)
		{
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_BLOCKING_STAND);
			player_control.motion_handler.stop();
			setTacticalPersistence(TACTICAL_PERSISTENCE_ENABLED);
			setStateFrozen(true);
		}
		else
		if(estado == ESTADO_ATAJADA_GETUP_BALLHAND)
		{
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_ATAJADA_GETUP_BALLHAND);
			player_control.motion_handler.stop();
			// Only the ball holder stops the ball trail and has the ball attached to the right
			// hand during the get-up.
			if(matchControl.player_with_ball==player_control.index)
			{
				ball_control.disableTrailRendering();
				ball_control.attachToHandR(player_control);
			}
		}
		else
		if(estado == ESTADO_ATAJADA_GETUP_DEFLECTED
			|| estado == ESTADO_PLAYER_GETUP
				)
		{
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_ATAJADA_GETUP_DEFLECT);
			player_control.motion_handler.stop();
		}
		else
		if(estado == ESTADO_GK_BALL_TO_GROUND)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_GK_BALL_TO_GROUND_SHORT, 0.25f);
			// The keeper moves along its facing at the current base speed for estado_time, then
			// the slowdown-and-stop-ball state follows. auto_cobro_handler is disabled.
			player_control.motion_handler.startRawAngularMotion_FromPlayerDirAngles(player_control.player_stats_control.getCurrentBaseSpeed(), estado_time);
			setNextState(ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_STOP_BALL);
			matchControl.auto_cobro_handler.disable();
		}
		else
		if(estado == ESTADO_CELEBRA_MAIN_EXIT_GOAL)
		{
			selectCelebrationAnimation_MainPlayer_Running();
			// The scorer runs toward a point at HALF_GOAL_WIDTH on its own x side and 1.5 inside
			// the end line on its own y side. Because Mathf.Sign gives 1 at zero, a player at x=0
			// heads to the positive side.
			player_control.motion_handler.startRawAngularMotion(MatchControl.HALF_GOAL_WIDTH*Mathf.Sign(player_control.posX()) - player_control.posX(),
															(MatchControl.getFIELD_HALF_HEIGHT()-1.5f)*Mathf.Sign(player_control.posY()) - player_control.posY(), 
																-1f
															);
			// estado_time becomes the time to reach that point along x, or along y when horizontal
			// speed is zero, so the state lasts until arrival: a gap of 6 at speed_x 3 gives 2.
			if(player_control.motion_handler.speed_x!=0)
				estado_time = (MatchControl.HALF_GOAL_WIDTH*Mathf.Sign(player_control.posX()) - player_control.posX())/player_control.motion_handler.speed_x;
			else
				estado_time = ((MatchControl.getFIELD_HALF_HEIGHT()-1.5f)*Mathf.Sign(player_control.posY()) - player_control.posY())/player_control.motion_handler.speed_y;
			player_control.setRotationTweenFromSpeed();

		}
		else
		if(estado == ESTADO_CELEBRA_MAIN_01)
		{
			selectCelebrationAnimation_MainPlayer_Running();
			// The player faces target_point first, then runs toward it at RUN_SPEED.
			player_control.setRotation_LookAtTargetPoint();
			player_control.motion_handler.startRawAngularMotion(player_control.target_point.x - player_control.posX(), 
															player_control.target_point.y - player_control.posY(), 
																-1f
															);
			player_control.motion_handler.setSpeedMagnitude(PlayerStatsControl.RUN_SPEED);
		}else
		if(estado == ESTADO_CELEBRA_MAIN_CINEMATIC)
		{
			// Random.Range with int arguments excludes the maximum, so this picks one of four
			// consecutive states starting at ESTADO_CELEBRA_MAIN_KNEE. The checks below expect
			// those four to be knee, open arms, air punch and half moon, in that order.
			setNextState(ESTADO_CELEBRA_MAIN_KNEE + (int)(Random.Range(0, 4)));
			GameUtils.temp_simple_vector.Set(player_control.target_point.x - player_control.posX(), player_control.target_point.y - player_control.posY());
			// Each celebration has its own approach length, and the vector from player to target
			// is scaled to it.
			if(next_estado==ESTADO_CELEBRA_MAIN_KNEE)
				GameUtils.temp_simple_vector.setMagnitude(10.395f);
			else
			if(next_estado==ESTADO_CELEBRA_MAIN_OPEN_ARMS)
				GameUtils.temp_simple_vector.setMagnitude(9.45f);
			else
			if(next_estado==ESTADO_CELEBRA_MAIN_AIR_PUNCH)
				GameUtils.temp_simple_vector.setMagnitude(10.26f);
			else
			if(next_estado==ESTADO_CELEBRA_MAIN_HALFMOON)
				GameUtils.temp_simple_vector.setMagnitude(9.3825f);
			// The player is placed that far back from the target, with x moved toward its own side
			// by sign(posX) whatever the vector's x direction was.
			player_control.setPosXY(player_control.target_point.x - Mathf.Abs(GameUtils.temp_simple_vector.x)*Mathf.Sign(player_control.posX()), 
															player_control.target_point.y - GameUtils.temp_simple_vector.y
															);
			// estado_time is shortened by the chosen celebration's contact time.
			estado_time -= estado_contact_time_list[next_estado];
		} else
		if(estado == ESTADO_CELEBRA_MAIN_KNEE)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CELEBRA_MAIN01, 0.3f);
			// Each main celebration continues into the standing secondary celebration.
			setNextState(ESTADO_CELEBRA_SECOND_STAND);
		}
		else
		if(estado == ESTADO_CELEBRA_MAIN_OPEN_ARMS)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CELEBRA_MAIN02, 0.3f);
			setNextState(ESTADO_CELEBRA_SECOND_STAND);
		}
		else
		if(estado == ESTADO_CELEBRA_MAIN_AIR_PUNCH)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CELEBRA_MAIN03, 0.3f);
			setNextState(ESTADO_CELEBRA_SECOND_STAND);
		}
		else
		if(estado == ESTADO_CELEBRA_MAIN_HALFMOON)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CELEBRA_MAIN04, 0.3f);
			setNextState(ESTADO_CELEBRA_SECOND_STAND);
		}
		else
		if(estado == ESTADO_CELEBRA_SECOND)
		{
			// Re-rolls the target x within ±0.25 of the player's x until they differ, so the
			// motion always has a non-zero x component.
			while(player_control.target_point.x==player_control.posX())
				player_control.target_point.x = (player_control.posX()-0.25f+0.5f*Random.value);
			player_control.motion_handler.startRawAngularMotion(player_control.target_point.x - player_control.posX(), 
															player_control.target_point.y - player_control.posY(), 
																-1f
															);
			// Set after the direction, so BASE_SPEED is the final speed of the run.
			player_control.motion_handler.setSpeedMagnitude(PlayerStatsControl.BASE_SPEED);
			player_control.setRotation_LookAtTargetPoint();
			selectCelebrationAnimation_Running();
		} else 
		if(estado == ESTADO_CELEBRA_SECOND_CINEMATIC)
		{
			// Adds up to 2 to estado_time, then places the player back along its velocity so it
			// reaches the target when estado_time ends. For example, speed (2, 0) and time 3 start
			// the player 6 units short in x.
			estado_time += 2*Random.value;
			player_control.setPosXY(player_control.target_point.x - player_control.motion_handler.speed_x*estado_time, 
															player_control.target_point.y - player_control.motion_handler.speed_y*estado_time);
			setNextState(ESTADO_CELEBRA_SECOND_STAND);
		} else
		if(estado == ESTADO_CELEBRA_SECOND_STAND)
		{
			selectSecondaryCelebrationAnimation_Standing(2);
			// The stand state queues itself, so it repeats until something else changes the state.
			setNextState(ESTADO_CELEBRA_SECOND_STAND);
		}
		else
		if(estado == ESTADO_ENDGAME_CELEBRA)
		{
			player_control.motion_handler.stop();
			// Faces x=1 with a y of -1, 0 or 1: 2.99*value-1 lies in [-1, 1.99], so Floor yields
			// one of those three. For example, a value of 0.5 gives 0.
			player_control.helper_start_rotation_tween_from_dir(1, Mathf.Floor(2.99f*Random.value - 1), 3*FRAME_TIME, 0f);
			selectCelebrationAnimation_Standing();
		}
		else
		if(estado == ESTADO_ENDGAME_CELEBRA_TRIBUNA)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_WALK, 0.25f);
			// Walks toward a point 10 beyond FIELD_HALF_WIDTH, with y in [-2, 2], at 30% of
			// BASE_SPEED.
			player_control.setTargetPoint(MatchControl.getFIELD_HALF_WIDTH()+10, -2+4*Random.value);
			player_control.motion_handler.startRawAngularMotion(player_control.target_point.x - player_control.posX(), 
															player_control.target_point.y - player_control.posY(), 
																-1f
															);
			player_control.motion_handler.setSpeedMagnitude(0.3f*PlayerStatsControl.BASE_SPEED);
			player_control.setRotationTweenFromSpeed();
			// A very small contact time and a random extra_flag of 0 or 1 are set here.
			estado_contact_time = 0.001f;
			if(Random.value<0.5f)
				extra_flag = 0;
			else
				extra_flag = 1;
		}
		else
		if(estado == ESTADO_ENDGAME_MIDTIME)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_WALK, 0.25f);
			// A random start up to 17 frames into the walk cycle gives players entering this state
			// together different phases.
			player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_WALK, Random.value*17*FRAME_TIME);
			player_control.setTargetPoint(MatchControl.getFIELD_HALF_WIDTH()+10, -2+4*Random.value);
			player_control.motion_handler.startRawAngularMotion(player_control.target_point.x - player_control.posX(), 
															player_control.target_point.y - player_control.posY(), 
																-1f
															);
			player_control.motion_handler.setSpeedMagnitude(0.3f*PlayerStatsControl.BASE_SPEED);
			player_control.setRotationTweenFromSpeed();
		}
		else
		if(estado == ESTADO_ENDGAME_TRISTE)
		{
			// The sad walk goes to the same kind of point at 25% of BASE_SPEED.
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_WALK_SAD, 0.25f);
			player_control.setTargetPoint(MatchControl.getFIELD_HALF_WIDTH()+10, -2+4*Random.value);
			player_control.motion_handler.startRawAngularMotion(player_control.target_point.x - player_control.posX(), 
															player_control.target_point.y - player_control.posY(), 
																-1f
															);
			player_control.motion_handler.setSpeedMagnitude(0.25f*PlayerStatsControl.BASE_SPEED);
			player_control.setRotationTweenFromSpeed();
		}
		else
		if(estado == ESTADO_ENDGAME_CAMPEON_COPA)
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_STAND_CELEBRA_COPA, 0.3f);
		}
		else
		if(estado == ESTADO_ENDGAME_CAMPEON_FREE)
		{
			selectSecondaryCelebrationAnimation_Standing(6);
		}
		else
		if(estado == ESTADO_TARJETA_AMARILLA_CINEMATIC_01)
		{
			player_control.motion_handler.stop();
			// A random 0 or 1 picks one of two protest animations. temp_val03 is then rewritten to
			// 1 or 2 to record the choice, the contact time becomes 41 or 55 frames, and the
			// player faces along y by the team sign.
			temp_val03 = (int)(Random.value*2);
			if(temp_val03<1)
			{
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_WHY01, 0.25f);
				player_control.setAngles_SyncRotation(0, (float)player_control.teamSign());
				estado_contact_time = 41*FRAME_TIME;
				temp_val03 = 1;
			}
			else
			if(temp_val03<2)
			{
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_WHY02, 0.25f);
				player_control.setAngles_SyncRotation(0, (float)player_control.teamSign());
				estado_contact_time = 55*FRAME_TIME;
				temp_val03 = 2;
			}
		}
		else
		if(estado == ESTADO_TARJETA_ROJA_CINEMATIC_01)
		{
			player_control.motion_handler.stop();
			// The red card makes the same choice between two animations, both with a contact time
			// of 93 frames.
			temp_val03 = (int)(Random.value*2);
			if(temp_val03<1)
			{
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_WHY03, 0.25f);
				player_control.setAngles_SyncRotation(0, (float)player_control.teamSign());
				estado_contact_time = 93*FRAME_TIME;
				temp_val03 = 1;
			}
			else
			{
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_WHY04, 0.25f);
				player_control.setAngles_SyncRotation(0, (float)player_control.teamSign());
				estado_contact_time = 93*FRAME_TIME;
				temp_val03 = 2;
			}
		}
		else
		if(estado == ESTADO_CAMBIO_IN_CINEMATIC)
		{
			// The player enters at x = FIELD_HALF_WIDTH minus estado_contact_pos.y on the centre
			// line, facing -x.
			player_control.setPosXY(MatchControl.getFIELD_HALF_WIDTH()-estado_contact_pos.y, 0);
			player_control.setAngles_SyncRotation(-1, 0);	
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_CAMBIO_IN);
			player_control.motion_handler.stop();
		}
		else
		if(estado == ESTADO_CAMBIO_PRE_OUT_CINEMATIC)
		{
			// Faces +x and away from its own y side, then reads that facing to be placed at (20,
			// 15*sign(posY)). For example, posY -5 gives facing (1, 1) and position (20, -15).
			player_control.setAngles_SyncRotation(1, -Mathf.Sign(player_control.posY()));
			player_control.setPosXY(20, -player_control.anglesXY.y*15);
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_RUN_SLOW);
			player_control.motion_handler.startRawAngularMotion_FromPlayerDirAngles(PlayerStatsControl.BASE_SPEED,  -1);
		}
		else
		if(estado == ESTADO_CAMBIO_OUT_CINEMATIC)
		{
			player_control.setAngles_SyncRotation(1, 0);
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_CAMBIO_OUT);
			// The exit speed is 0.4*RUN_SPEED for estado_contact_time. The start x is set back by
			// speed times time, so the player reaches FIELD_HALF_WIDTH plus estado_contact_pos.y
			// when the contact time ends.
			temp_val01 = 0.4f*PlayerStatsControl.RUN_SPEED;
			player_control.motion_handler.startRawAngularMotion(temp_val01, 0, estado_contact_time);
			player_control.setPosXY( MatchControl.getFIELD_HALF_WIDTH() - temp_val01*estado_contact_time + estado_contact_pos.y, 0);
		}
		else
		if(estado == ESTADO_DROP_BALL_FREE_KICK_CINEMATIC)
		{
			player_control.motion_handler.stop();
			// Placement depends on the restart type. A penalty, or match_half 4, puts the player
			// 0.5 further from the end line than the penalty spot. A corner puts it at the flag on
			// cobroTarget's x side, and a goal kick inside the small area on the opposite side.
			// Any other restart uses cobroTarget.
			if(matchControl.cobro==MatchControl.COBRO_PENALTY || matchControl.match_half==4)
				player_control.setPosXY(0, player_control.teamSign()*(MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.PENALTY_POINT_DIST_TO_GOAL-0.5f));
			else
			if(matchControl.cobro==MatchControl.COBRO_TIRO_DE_ESQUINA)
				player_control.setPosXY(Mathf.Sign(matchControl.cobroTarget.x)*MatchControl.getFIELD_HALF_WIDTH(), player_control.teamSign()*(MatchControl.getFIELD_HALF_HEIGHT()-0.3f));
			else
			if(matchControl.cobro==MatchControl.COBRO_SAQUE_DE_META)
				player_control.setPosXY(Mathf.Sign(matchControl.cobroTarget.x)*(MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X-1),
											-player_control.teamSign()*(MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.SMALL_GOAL_AREA_SIZE_Y+0.5f));
			else
				player_control.setPosXY(matchControl.cobroTarget.x, matchControl.cobroTarget.y);
			player_control.posXYToTemp();
			// The player then faces the goal centre at (0, teamSign*FIELD_HALF_HEIGHT) and holds
			// the ball in the right hand.
			player_control.setAngles_SyncRotation(GameUtils.getOrientationFromStartPosToEndPos(player_control.temp_pos_xy, new SimpleVector(0,player_control.teamSign()*MatchControl.getFIELD_HALF_HEIGHT()) ));
			ball_control.attachToHandR(player_control);
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_DROP_BALL_FREE_KICK);
		}
		else
		if(estado == ESTADO_FREE_KICK_WALK_CINEMATIC)
		{
			player_control.setAngles_SyncRotation(0, matchControl.getCobroTeamSign());
			// Players within 8 in x of the restart point are moved 4 to 8 away on their own side
			// and onto the goal-area line.
			if(Mathf.Abs(player_control.posX()-matchControl.cobroTarget.x)<8f)
				player_control.setPosXY( matchControl.cobroTarget.x+Mathf.Sign(player_control.posX()-matchControl.cobroTarget.x)*(4+4*Random.value), 
												Mathf.Sign(player_control.posY())*(MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.GOAL_AREA_SIZE_Y) );
			// Players within 15 of the end line, and 30% of the others, walk at 0.3*BASE_SPEED
			// toward the kicking team's sign, after being pulled back to the goal-area line if
			// deeper. The rest run slowly at 0.75*BASE_SPEED.
			if(Mathf.Abs(player_control.posY())>MatchControl.getFIELD_HALF_HEIGHT()-15f || Random.value<0.3f)
			{
				if(Mathf.Abs(player_control.posY())>MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.GOAL_AREA_SIZE_Y)
					player_control.setPosXY( player_control.posX(), 
											Mathf.Sign(player_control.posY())*(MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.GOAL_AREA_SIZE_Y) );
				player_control.motion_handler.startRawAngularMotion( 0,
																0.30f*PlayerStatsControl.BASE_SPEED*matchControl.getCobroTeamSign(), 
																-1f
															);
				player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_WALK);
				player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_WALK, Random.value*17*FRAME_TIME);
			}
			else
			{
				player_control.motion_handler.startRawAngularMotion( 0,
																0.75f*PlayerStatsControl.BASE_SPEED*matchControl.getCobroTeamSign(), 
																-1f
															);
				player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_RUN_SLOW);
				player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_RUN_SLOW, Random.value*17*FRAME_TIME);
			}
		}
		else
		if(estado == ESTADO_FREE_KICK_WALK_BACK_CINEMATIC)
		{
			if(Mathf.Abs(player_control.posX()-matchControl.cobroTarget.x)<8f)
				player_control.setPosXY( matchControl.cobroTarget.x+Mathf.Sign(player_control.posX()-matchControl.cobroTarget.x)*(4+4*Random.value), 
												Mathf.Sign(player_control.posY())*(MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.GOAL_AREA_SIZE_Y) );
			// Players more than 3 beyond the restart's |y| face backward and walk back at
			// 0.25*BASE_SPEED; the others face forward and walk forward at 0.3*BASE_SPEED.
			if(Mathf.Abs(player_control.posY())>Mathf.Abs(matchControl.cobroTarget.y)+3)
			{
				player_control.setAngles_SyncRotation(  0, -matchControl.getCobroTeamSign());
				player_control.motion_handler.startRawAngularMotion( 0,
																0.25f*PlayerStatsControl.BASE_SPEED*matchControl.getCobroTeamSign(), 
																-1f
															);
				player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_WALK_BACK);
				player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_WALK_BACK, Random.value*17*FRAME_TIME);
			}
			else
			{
				player_control.setAngles_SyncRotation(  0, matchControl.getCobroTeamSign());
				player_control.motion_handler.startRawAngularMotion( 0,
																0.30f*PlayerStatsControl.BASE_SPEED*matchControl.getCobroTeamSign(), 
																-1f
															);
				player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_WALK);
				player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_WALK, Random.value*17*FRAME_TIME);
			}
		}
		else
		if(estado == ESTADO_PENALTY_WALK_CINEMATIC)
		{
			if(Mathf.Abs(player_control.posX()-matchControl.cobroTarget.x)<8f)
				player_control.setPosXY( matchControl.cobroTarget.x+Mathf.Sign(player_control.posX()-matchControl.cobroTarget.x)*(4+4*Random.value), 
												Mathf.Sign(player_control.posY())*(MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.GOAL_AREA_SIZE_Y) );
			player_control.setAngles_SyncRotation(0, matchControl.getCobroTeamSign());
			// Nobody stays deeper than the penalty-spot line. Every player faces the kicking
			// team's sign and walks backward at 0.25*BASE_SPEED.
			if(Mathf.Abs(player_control.posY())>MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.PENALTY_POINT_DIST_TO_GOAL)
				player_control.setPosXY(player_control.posX(), Mathf.Sign(player_control.posY())*(MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.PENALTY_POINT_DIST_TO_GOAL));
			player_control.motion_handler.startRawAngularMotion(0, -0.25f*PlayerStatsControl.BASE_SPEED*matchControl.getCobroTeamSign(), -1f);
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_WALK_BACK);
			player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_WALK_BACK, Random.value*17*FRAME_TIME);
		}
		else
		if(estado == ESTADO_ENTER_MATCH_WALK_CINEMATIC)
		{
			player_control.setAngles_SyncRotation(-1, 0);
			// Players walk in toward -x at 20% of BASE_SPEED, each with a random walk-cycle
			// offset.
			player_control.motion_handler.startRawAngularMotion(-0.20f*PlayerStatsControl.BASE_SPEED,  0, -1f);
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_WALK);
			player_control.animation_handler.setAnimationTime(LanguageHandler.ANIM_ID_WALK, Random.value*17*FRAME_TIME);
		}
		else
		if(estado == ESTADO_ENTER_MATCH_STAND_CINEMATIC)
		{
			// The ball orientation is recomputed before the conditional turn reads it.
			player_control.face_ball_handler.calcBallOrientation();
			player_control.face_ball_handler.rotatePlayerToBallOrientation_IfNeeded();
			player_control.motion_handler.stop();
			player_control.animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_HALFALERT_STAND);
		}
		else
		if(estado == ESTADO_DEPRESSED_01)
		{
			player_control.motion_handler.stop();
			// A random 0, 1 or 2 picks one of two dejected animations, or a half-alert stand
			// facing along y by the team sign with a 40-frame contact time, recorded as 3.
			temp_val03 = (int)(Random.value*3);
			if(temp_val03<1)
			{
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_DESANIMADO_01, 0.25f);
			}
			else
			if(temp_val03<2)
			{
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_DESANIMADO_02, 0.25f);
			}
			else
			{
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_HALFALERT_STAND, 0.25f);
				player_control.setAngles_SyncRotation(0, (float)player_control.teamSign());
				estado_contact_time = 40*FRAME_TIME;
				temp_val03 = 3;
			}
		}
		else
		if(estado==POST_CATCH_DEFLECT_PASS)
			setDeflectPassCatcher(player_control.index, SimpleVector.fromVector3XYH(temp_vector3), temp_val01, (float)temp_val04, 
									temp_val03, temp_val03%2==1, temp_val03>10 );
		else
		if(estado==POST_INTERCEPT_DEFLECT_PASS)
			setDeflectPassInterceptor(player_control.index, SimpleVector.fromVector3XYH(temp_vector3), temp_val01, (float)temp_val04, 
															temp_val03,temp_val03%2==1, temp_val03>10 );
		
		// The deflect-pass branches above pass on temp_vector3, temp_val01, temp_val04 and
		// temp_val03, together with whether temp_val03 is odd and whether it exceeds 10. This
		// trick check then runs after any branch, and also for states with no branch, whenever
		// inTrickRivalState holds.
		if(inTrickRivalState())
		{
			tryToTrickRival();
		}
		
	}	
}

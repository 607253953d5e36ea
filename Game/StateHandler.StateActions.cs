/*
 * Runs the per-state side effects for one player's state handler by checking the current state
 * value `estado` against a long chain of state constants. Within a branch, the flags
 * `state_contacted`, `state_post_contacted` and `state_ended` choose between the action at the
 * contact point, work after contact, and clean-up when the state finishes. `extra_flag` acts as a
 * per-state latch so that timed steps fire only once. The branches read and write shared match
 * data through `matchControl` (`player_with_ball`, `team_with_ball`, quick-pass, shoot and tackle
 * data), move the ball through `ball_control`, and queue follow-up states with `setNextState` or
 * `setState`. The mini-dribble branches at the top return early; every other state falls into a
 * single if/else-if chain, so at most one branch acts per call.
 */
using UnityEngine;
using System;

public partial class StateHandler  {
		
	/// <summary>
	/// Works as one dispatcher. Only the first matching branch runs, so two states that need shared
	/// behaviour must be listed in the same condition. `estado_time` is treated as time left in the
	/// state: it is compared against `estado_time_list[estado]` minus a margin and pinned to large
	/// values to stop a state timing out. `temp_val01` and `temp_val03` are scratch values whose
	/// meaning depends on the state.
	/// </summary>
	public virtual void processStateActions() {	
					
		// When the slowdown state without the ball finishes, the player only switches to the
		// standing animation. The return keeps the later dribble and action branches from also
		// running for this state.
		if ( estado==ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_NO_BALL ) {
			if ( state_ended ) player_control.animation_handler.startStandingAnimation();
			return;
		}							
		// The running slowdown that stops the ball has no per-call action here. Returning at once
		// means none of the later branches run for it.
		if ( estado==ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_STOP_BALL ) {			
			return;
		}
		// At the contact point, player motion and the dribbled ball are both stopped together, and
		// a replay stop record is added so replays show the halt. The standing animation starts
		// only at the end, and only if contact was not handled on the same call.
		if ( estado==ESTADO_MINI_DRIBLE_STOP_BALL ) {
			if ( state_contacted ) {				
				player_control.motion_handler.stop();				
				player_control.ball_dribbling_handler.stopBall();
				ball_control.replay_data_handler.addReplayStopRecord();
			} else if ( state_ended ) player_control.animation_handler.startStandingAnimation();			
			return;
		}
		
		// The right and left pre-pass states share one branch. At contact, the player gets a raw
		// motion along the facing angles, truncated to int, at the current max speed with -1 as
		// the duration, and the ball is pushed. At the end, the player returns to walking.
		if ( estado==ESTADO_MINI_DRIBLE_PRE_PASS_R || estado==ESTADO_MINI_DRIBLE_PRE_PASS_L ) {
			if ( state_contacted ) {
				player_control.motion_handler.angular_motion_handler.
					startRawAngularMotion_DirMagnitude( (int) player_control.anglesXY.x, (int) player_control.anglesXY.y, player_control.player_stats_control.getCurrentMaxSpeed(), -1 );
				player_control.ball_dribbling_handler.playerTurnPush_MiniDribble();				
			} else if ( state_ended ) {
				// These three calls, used again in several branches, restart walking from the
				// facing angles, let the angular motion handler pick animation and rotation, and
				// then halve whatever `move_time` holds after those calls.
				player_control.motion_handler.startWalkingAngularMotion_FromPlayerAngles();
				player_control.motion_handler.angular_motion_handler.setWalkingAngularMotionAnimationAndRotationIfNeeded();
				player_control.motion_handler.angular_motion_handler.setMoveTime(0.5f*player_control.motion_handler.angular_motion_handler.move_time);
			}
			return;
		}
		
		// For the running turn-up states at their end, a non-zero intention makes the player turn
		// toward it with 0.3 as the fourth argument and then stand. With no input, the player
		// takes the blocking-stand pose and stops moving.
		if ( estado==ESTADO_RUNNING_TURN_UP_R || estado==ESTADO_RUNNING_TURN_UP_L ) {
			if ( state_ended ) {
				if ( player_control.intentionX!=0 || player_control.intentionY!=0 ) {
					player_control.rotation_handler.rotatePlayerToAngles( 
						player_control.intentionX, player_control.intentionY, 0, 0.3f ); 		
					player_control.animation_handler.startStandingAnimation();
				}
				else {
					player_control.animation_handler.startAnimation( LanguageHandler.ANIM_ID_BLOCKING_STAND, 0.25f );
					player_control.motion_handler.stop();
				}
			}			
			return;
		}
		// Covers every mini-dribble push and turn state, both standing and running variants. Each
		// call can re-aim the move while it is still early, and the contact, end and frame-4 steps
		// below handle the push itself.
		if ( estado==ESTADO_MINI_DRIBLE_PUSH_FW || 
			 estado==ESTADO_MINI_DRIBLE_45_UP_R || estado==ESTADO_MINI_DRIBLE_45_UP_L ||
			 estado==ESTADO_MINI_DRIBLE_90_UP_R || estado==ESTADO_MINI_DRIBLE_90_UP_L ||
			 estado==ESTADO_MINI_DRIBLE_135_UP_R || estado==ESTADO_MINI_DRIBLE_135_UP_L ||
			 estado==ESTADO_MINI_DRIBLE_180_UP_R || estado==ESTADO_MINI_DRIBLE_180_UP_L ||
			 estado==ESTADO_MINI_DRIBLE_RUNNING_45_UP_R || estado==ESTADO_MINI_DRIBLE_RUNNING_45_UP_L ||
			 estado==ESTADO_MINI_DRIBLE_RUNNING_90_UP_L || estado==ESTADO_MINI_DRIBLE_RUNNING_90_UP_R ) {
			// With the countdown reading of `estado_time`, this test holds only during the first
			// `MAX_FIX_DIAGONAL_TIME` of the state. The VR3P camera mode is excluded from this
			// re-aim window.
			if ( matchControl.selected_cam_focus_mode!=CameraControl.FOCUS_MODE_REALTIME_VR3P && estado_time>estado_time_list[ estado ]-AngularMotionHandler.MAX_FIX_DIAGONAL_TIME ) {
				// Re-aiming needs all of these: this player is the team's controlled player, the
				// queued next state is `ESTADO_NORMAL`, both intention components are non-zero (a
				// diagonal input), and the input differs from the current facing. A running player
				// is re-aimed only when the intention is exactly opposite `start_angle`. For
				// example, `start_angle` (1,1) with intention (-1,-1) qualifies while running;
				// intention (1,-1) does not.
				if ( matchControl.getTeamControlledPlayerIndex( player_control.team )==player_control.index && next_estado==ESTADO_NORMAL && player_control.intentionX!=0 && player_control.intentionY!=0 )
					if ( player_control.intentionX!=player_control.anglesXY.x || player_control.intentionY!=player_control.anglesXY.y )
						if ( !player_control.isRunning() || ( player_control.intentionX==-start_angle.x && player_control.intentionY==-start_angle.y ) ) {
							// The new intention is stored in `start_intentionX` and
							// `start_intentionY` before the swap, so that the drible id lookup and
							// any later use of these fields see the corrected input.
							start_intentionX = player_control.intentionX;
							start_intentionY = player_control.intentionY;
							// Snaps the player back to `start_angle` almost at once (0.001) so
							// that the replacement move is computed from the angle the state
							// started with, not from a partly rotated facing.
							player_control.rotation_handler.rotatePlayerToAngles( start_angle.x, start_angle.y, 0.001f, 0 );
							// The lookup table depends on `is_running`: the running table or the
							// mini-dribble table maps start angle plus intention to a state id.
							// `swapState` followed by `configureState` then rebuilds timing and
							// animation for the new id.
							if ( player_control.motion_handler.is_running ) 
								swapState( BallDribblingHandler.getDribleIdFromAnglesIntention_Running( 
										(int) start_angle.x, (int) start_angle.y, start_intentionX, start_intentionY ) );
							else swapState( BallDribblingHandler.getDribleIdFromAnglesIntention_MiniDribble( 
										(int) start_angle.x, (int) start_angle.y, start_intentionX, start_intentionY ) );							
							configureState();
						}
			}
			// At contact, the running 90-degree turns keep 60% of their speed. The 45 and 90 turns
			// (standing) and the running 45 turns restart motion along the facing at max speed.
			// PUSH_FW, 135 and 180 keep their current motion and get speed changes below instead.
			if ( state_contacted ) {
				if ( estado==ESTADO_MINI_DRIBLE_RUNNING_90_UP_L || estado==ESTADO_MINI_DRIBLE_RUNNING_90_UP_R )
					player_control.motion_handler.scaleSpeedXY( 0.6f );
				else if ( estado!=ESTADO_MINI_DRIBLE_180_UP_R && estado!=ESTADO_MINI_DRIBLE_180_UP_L && 
						  estado!=ESTADO_MINI_DRIBLE_135_UP_R && estado!=ESTADO_MINI_DRIBLE_135_UP_L &&
						  estado!=ESTADO_MINI_DRIBLE_PUSH_FW )
					player_control.motion_handler.angular_motion_handler.
						startRawAngularMotion_DirMagnitude( (int) player_control.anglesXY.x, (int) player_control.anglesXY.y, player_control.player_stats_control.getCurrentMaxSpeed(), -1 );
				// Chooses the ball push per state. PUSH_FW depends on whether the player is
				// running. The running 45 and 90 turns have their own pushes, and every standing
				// turn uses `playerTurnPush_MiniDribble`.
				if ( estado==ESTADO_MINI_DRIBLE_PUSH_FW ) {
					if ( player_control.motion_handler.is_running )
						player_control.ball_dribbling_handler.playerDribleFWPushRunning();
					else player_control.ball_dribbling_handler.playerTurnPush_MiniDribble();
				}
				else if ( estado==ESTADO_MINI_DRIBLE_RUNNING_45_UP_L || estado==ESTADO_MINI_DRIBLE_RUNNING_45_UP_R )
					player_control.ball_dribbling_handler.playerTurnPushRunning45();
				else if ( estado==ESTADO_MINI_DRIBLE_45_UP_L || estado==ESTADO_MINI_DRIBLE_45_UP_R )
					player_control.ball_dribbling_handler.playerTurnPush_MiniDribble();
				else if ( estado==ESTADO_MINI_DRIBLE_RUNNING_90_UP_L || estado==ESTADO_MINI_DRIBLE_RUNNING_90_UP_R )
					player_control.ball_dribbling_handler.playerTurnPush90_Running();
				else if ( estado==ESTADO_MINI_DRIBLE_90_UP_L || estado==ESTADO_MINI_DRIBLE_90_UP_R )
					player_control.ball_dribbling_handler.playerTurnPush_MiniDribble();
				else if ( estado==ESTADO_MINI_DRIBLE_135_UP_R || estado==ESTADO_MINI_DRIBLE_135_UP_L ) {
					// The 135-degree turns set the speed magnitude to 1.2 and the 180-degree turns
					// to 2 before the push, so the larger the turn, the larger the magnitude
					// given.
					player_control.motion_handler.setSpeedMagnitude( 1.2f );
					player_control.ball_dribbling_handler.playerTurnPush_MiniDribble();
				}
				else if ( estado==ESTADO_MINI_DRIBLE_180_UP_R || estado==ESTADO_MINI_DRIBLE_180_UP_L ) {
					player_control.motion_handler.setSpeedMagnitude( 2 );
					player_control.ball_dribbling_handler.playerTurnPush_MiniDribble();
				}
			} else if ( state_ended ) {
				// A running 45 or 90 turn ends with both run intention and the running flag forced
				// on, so the player leaves the turn still running whatever the input.
				if ( estado==ESTADO_MINI_DRIBLE_RUNNING_45_UP_R || estado==ESTADO_MINI_DRIBLE_RUNNING_45_UP_L || 
					 estado==ESTADO_MINI_DRIBLE_RUNNING_90_UP_L || estado==ESTADO_MINI_DRIBLE_RUNNING_90_UP_R ) {
					player_control.setRunIntention( true ); player_control.motion_handler.setIsRunning( true );
				}
				// PUSH_FW leaves the run intention matching the motion handler's running flag. The
				// running 90 turns push the ball from its current position along the new facing
				// with 2.0 as the last argument, and set `current_push_ball_time` to 0.2.
				if ( estado==ESTADO_MINI_DRIBLE_PUSH_FW )
					player_control.setRunIntention( player_control.motion_handler.is_running );					
				else if ( estado==ESTADO_MINI_DRIBLE_RUNNING_90_UP_L || estado==ESTADO_MINI_DRIBLE_RUNNING_90_UP_R ) {
					player_control.ball_dribbling_handler.playerPushByAngleSpeed_FromStartPos( 
						ball_control.posX(), ball_control.posY(), player_control.anglesXY.x, player_control.anglesXY.y, 2.0f );
					player_control.ball_dribbling_handler.current_push_ball_time = 0.2f;
				}
				// Every branch of this group finishes in walking motion with half its move time
				// and with the ball trail turned off, even the running variants whose run flags
				// were just set above.
				player_control.motion_handler.startWalkingAngularMotion_FromPlayerAngles();
				player_control.motion_handler.angular_motion_handler.setWalkingAngularMotionAnimationAndRotationIfNeeded();
				player_control.motion_handler.angular_motion_handler.setMoveTime(0.5f*player_control.motion_handler.angular_motion_handler.move_time);	
				ball_control.disableTrailRendering();
			}
			// This one-shot step for PUSH_FW fires at animation frame 4 or later. It commits the
			// running flag from the player's run intention, then sets speed to max speed when
			// running or base speed when not. Setting `extra_flag` to 1 stops it repeating on
			// later calls.
			if ( estado==ESTADO_MINI_DRIBLE_PUSH_FW && extra_flag==0 && getAnimFrameCount()>=4 ) {	
				player_control.motion_handler.setIsRunning( player_control.runIntention );
				if ( player_control.motion_handler.is_running )
					player_control.motion_handler.setSpeedMagnitude( player_control.player_stats_control.getCurrentMaxSpeed() );
				else player_control.motion_handler.setSpeedMagnitude( player_control.player_stats_control.getCurrentBaseSpeed() );
				extra_flag = 1;
			}
			return;
		}
		// The start-run states begin a dribble from standing. The suffix gives the angle between
		// facing and intention. The branch handles re-aim, the contact push and the return to
		// walking.
		if ( estado==ESTADO_MINI_DRIBLE_START_RUN || 
			 estado==ESTADO_MINI_DRIBLE_START_RUN_45_UP_R || estado==ESTADO_MINI_DRIBLE_START_RUN_45_UP_L ||
			 estado==ESTADO_MINI_DRIBLE_START_RUN_90_UP_R || estado==ESTADO_MINI_DRIBLE_START_RUN_90_UP_L ||
			 estado==ESTADO_MINI_DRIBLE_START_RUN_135_UP_R || estado==ESTADO_MINI_DRIBLE_START_RUN_135_UP_L ||
			 estado==ESTADO_MINI_DRIBLE_START_RUN_180_UP_R || estado==ESTADO_MINI_DRIBLE_START_RUN_180_UP_L ) {
			// Before the post-contact phase, a diagonal intention that differs from the facing
			// swaps to the start-run variant that matches `start_angle` plus the new input, then
			// reconfigures. Unlike the mini-dribble re-aim, there is no time window,
			// controlled-player check or running check.
			if ( !state_post_contacted ) {
				if ( player_control.intentionX!=0 && player_control.intentionY!=0 )
					if ( player_control.intentionX!=player_control.anglesXY.x || player_control.intentionY!=player_control.anglesXY.y ) {
						start_intentionX = player_control.intentionX;
						start_intentionY = player_control.intentionY;
						swapState( BallDribblingHandler.getDribleIdFromAnglesIntention_Start( 
								(int) start_angle.x, (int) start_angle.y, start_intentionX, start_intentionY ) );
						configureState();
					}
			}
			// At contact the player is forced out of running, both intention and the motion flag,
			// before the angle-specific start push. The player is then set moving along the facing
			// direction at max speed with -1 as the duration.
			if ( state_contacted ) {
				player_control.setRunIntention( false );
				player_control.motion_handler.setIsRunning( false );
				if ( estado==ESTADO_MINI_DRIBLE_START_RUN )
					player_control.ball_dribbling_handler.playerStartPush();
				else if ( estado==ESTADO_MINI_DRIBLE_START_RUN_45_UP_R || estado==ESTADO_MINI_DRIBLE_START_RUN_45_UP_L ) {
					player_control.ball_dribbling_handler.playerStartPush45();
				}					
				else if ( estado==ESTADO_MINI_DRIBLE_START_RUN_90_UP_R || estado==ESTADO_MINI_DRIBLE_START_RUN_90_UP_L ) {
					player_control.ball_dribbling_handler.playerStartPush90();
				}				
				else if ( estado==ESTADO_MINI_DRIBLE_START_RUN_135_UP_R || estado==ESTADO_MINI_DRIBLE_START_RUN_135_UP_L ) {
					player_control.ball_dribbling_handler.playerStartPush135();
				}
				else if ( estado==ESTADO_MINI_DRIBLE_START_RUN_180_UP_R || estado==ESTADO_MINI_DRIBLE_START_RUN_180_UP_L )
					player_control.ball_dribbling_handler.playerStartPush180();
				player_control.motion_handler.
					startRawAngularMotion_FromPlayerDirAngles( player_control.player_stats_control.getCurrentMaxSpeed(), -1 );
			} else if ( state_ended ) {
				// At the end, running is cleared again, the player walks with half move time, and
				// the ball trail is turned off. The player leaves a start-run state walking even
				// though contact gave it max speed.
				player_control.setRunIntention( false );
				player_control.motion_handler.setIsRunning( false );
				player_control.motion_handler.startWalkingAngularMotion_FromPlayerAngles();
				player_control.motion_handler.angular_motion_handler.setWalkingAngularMotionAnimationAndRotationIfNeeded();
				player_control.motion_handler.angular_motion_handler.setMoveTime(0.5f*player_control.motion_handler.angular_motion_handler.move_time);
				ball_control.disableTrailRendering();
			}
			return;
		}
		
		// From here on, the chain only reaches its first match. The skill branches push the ball
		// at contact and, at the end, call `configStateEnded_KeepDir` between glow and trail
		// clean-up. The fake shot uses the default dribbling push.
		if ( estado==ESTADO_DRIBLE_SKILL_FAKE_SHOOT ) {
			if ( state_contacted ) player_control.ball_dribbling_handler.playerDribblingPushDefault();
			else if ( state_ended ) { 
				ball_control.disableGlowEmission();
				configStateEnded_KeepDir();
				ball_control.disableTrailRendering();
			}
		} else if ( estado==ESTADO_DRIBLE_AUTO_ROLL_R || estado==ESTADO_DRIBLE_AUTO_ROLL_L ||
					estado==ESTADO_DRIBLE_SKILL_SAQUE_R || estado==ESTADO_DRIBLE_SKILL_SAQUE_L ) {
			if ( state_contacted ) pushBall_AutoRoll();
			else if ( state_ended ) { 
				configStateEnded_KeepDir();
				ball_control.disableTrailRendering();
				ball_control.disableGlowEmission();
			} else if ( state_post_contacted && extra_flag==0 && getAnimFrameCount()>=16 ) { 
				player_control.motion_handler.startRawAngularMotion( 
					player_control.anglesXY.x, player_control.anglesXY.y, -1 );
				player_control.motion_handler.setSpeedMagnitude( PlayerStatsControl.DRIBBLING_SPEED );
				extra_flag = 1;
			}
		} else if ( estado==ESTADO_DRIBLE_SKILL_BICI ) {
			if ( state_contacted ) player_control.ball_dribbling_handler.playerDribblingPushDefault();
			else if ( state_ended ) { 
				ball_control.disableGlowEmission();
				configStateEnded_KeepDir();
				ball_control.disableTrailRendering();
			}
		} else if ( estado==ESTADO_DRIBLE_SKILL_ROULETTE ) {
			if ( state_contacted ) pushBall_DribleBici();
			else if ( state_ended ) { 
				ball_control.disableGlowEmission();
				configStateEnded_KeepDir();
				ball_control.disableTrailRendering();
			}
		} else if ( estado==ESTADO_DRIBLE_SKILL_RABONA ) {
			// RABONA passes 19 frame times to the autopase push. The run starts at frame 19 as
			// well, so the player sets off as the pushed ball becomes reachable. The remaining
			// `estado_time` is passed as the duration of that motion.
			if ( state_contacted ) pushBall_DribleAutopase( 19*FRAME_TIME );
			else if ( state_ended ) { 
				ball_control.disableGlowEmission();
				configStateEnded_KeepDir();
				ball_control.disableTrailRendering();
			}
			// After contact there are two steps in a row gated by `extra_flag`: 0 to 1 at frame 19
			// starts the run at `RUN_SPEED`, and 1 to 2 at frame 25 switches to the faster run
			// animation. Each step fires once.
			if ( state_post_contacted ) {
				if ( extra_flag==0 && getAnimFrameCount()>=19 ) {
					extra_flag = 1; player_control.motion_handler.
						startRawAngularMotion_FromPlayerDirAngles( PlayerStatsControl.RUN_SPEED, estado_time );
				} else if ( extra_flag==1 && getAnimFrameCount()>=25 ) {
					extra_flag = 2; player_control.animation_handler.
						startAnimation( LanguageHandler.ANIM_ID_RUN_FASTER, 0.30f );
				}
			}
		} else if ( estado==ESTADO_DRIBLE_SKILL_AUTOPASE ) {
			// AUTOPASE follows the same pattern as RABONA with shorter timings: a 17-frame push,
			// the run at frame 17, and the faster run animation at frame 19.
			if ( state_contacted ) pushBall_DribleAutopase( 17*FRAME_TIME );
			else if ( state_ended ) { 
				ball_control.disableGlowEmission();
				configStateEnded_KeepDir();
				ball_control.disableTrailRendering();
			}
			if ( state_post_contacted ) {
				if ( extra_flag==0 && getAnimFrameCount()>=17 ) {
					extra_flag = 1; player_control.motion_handler.
						startRawAngularMotion_FromPlayerDirAngles( PlayerStatsControl.RUN_SPEED, estado_time );
				} else if ( extra_flag==1 && getAnimFrameCount()>=19 ) {
					extra_flag = 2; player_control.animation_handler.
						startAnimation( LanguageHandler.ANIM_ID_RUN_FASTER, 0.30f );
				}
			}
		} else if ( estado==ESTADO_DRIBLE_SKILL_SOMBRERITO ) {
			// SOMBRERITO pushes the ball in a rainbow arc at contact. Its end clean-up skips
			// `configStateEnded_KeepDir`, unlike the other skills.
			if ( state_contacted ) pushBall_Rainbow();
			else if ( state_ended ) { 
				ball_control.disableGlowEmission();
				ball_control.disableTrailRendering();
			}
			// Near the end of the state, at 1.5 frame times or less remaining, the follow-up is
			// chosen once. If the team is trying to shoot, the ball is released and the power
			// activation is recomputed at the trajectory's fall position. The result is an air
			// special shot if one activated, or a header shot otherwise. If instead quick passes
			// are queued, the result is a header quick pass.
			if ( state_post_contacted && extra_flag==0 && estado_time<=1.5f*FRAME_TIME ) {
				extra_flag = 1;
				if ( matchControl.trying_to_shoot[player_control.team] ) {
					matchControl.setPlayerWithBall( -1, BallDribblingHandler.BALL_CONTROL_NO );
					player_control.player_stats_control.calcPowersActivation( ball_control.trayectory_data.fall_pos, BallControl.IS_AIR_PASS );
					if ( player_control.player_stats_control.hasActivatedAirShootPower() )
						setState( player_control.player_stats_control.special_shoots_air[0].special_state );
					else setState( ESTADO_SHOOT_CABEZAZO );
				} else if ( matchControl.quick_pass_count[player_control.team]>0 ) {
					matchControl.setPlayerWithBall( -1, BallDribblingHandler.BALL_CONTROL_NO );
					setState( ESTADO_SEND_QUICK_PASS_CABEZAZO );
				}
			}
		} else if ( estado==ESTADO_COBRO_PRE_STANDING ) {
			// Rewriting `estado_time` to 5 on every call keeps the countdown from running out, so
			// this pre-cobro stand lasts until another state change is requested.
			estado_time = 5;
		} else if ( estado==ESTADO_COBRO_PRE_RUNNING_TO_BALL ) {
		} else if ( estado==ESTADO_PRE_QUITE || estado==ESTADO_PRE_QUITE_CARGA_R || estado==ESTADO_PRE_QUITE_CARGA_L ) {
			if ( matchControl.getTeamWithoutBallControlledPlayerIndex()!=player_control.index ) {
				terminateState();
			} else if ( (estado==ESTADO_PRE_QUITE && matchControl.player_with_ball==-1 && matchControl.getTeamWithBallControlledPlayer().index!=rival_target.index) || 
						(estado!=ESTADO_PRE_QUITE && matchControl.player_with_ball==-1) ) {
				if ( ball_control.pass_sender.getDistToPlayerPow2_ByControl( player_control )<25f ) setState( ESTADO_WAIT_A_SEC );
				else {					
					terminateState(); player_control.stopWithStopAnimIfNeeded();
				}
			} else {
				if ( estado==ESTADO_PRE_QUITE ) {
					// Plain PRE_QUITE pins `estado_time` at 10 so it never expires by itself.
					// During a cobro it slows down instead. Otherwise it follows the ball holder
					// and may switch to a charge. In the tutorial, when charging is not allowed
					// yet, that switch becomes a collision tackle attempt.
					player_control.setRunIntention( true ); estado_time = 10;
					if ( matchControl.estado_cobro!=0 )
						setState( ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_NO_BALL );
					else {											
						followPWB_TackleState();
						if ( player_control.tackle_handler.needToChangeToChargeState_ignoreTutorialConditions() ) {
							if ( matchControl.gameControl.game_mode==GameControl.GAME_MODE_TUTORIAL && !matchControl.tutorial_flag_charge_allowed )
								player_control.tackle_handler.tryToStartTackle_OnCollision();
							else changeToChargeState();							
						}
					}
				} else {
					// The charge variants keep running toward the ball holder. Their own cobro
					// check comes after the follow call, so a restart still converts the state
					// into the no-ball slowdown.
					player_control.setRunIntention( true );
					followPWB_ChargeState();
					if ( matchControl.estado_cobro!=0 )
						setState( ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_NO_BALL );
					else 
					if ( state_ended ) {						
						// When the charge ends, a holder's `angle_dribbling_time` at 0 or below is
						// raised to 0.001 before the tackle attempt, so that value is positive
						// when the tackle is tried.
						if ( matchControl.player_with_ball!=-1 && matchControl.getPlayerWithBallControl().ball_dribbling_handler.angle_dribbling_time<=0 )
							matchControl.getPlayerWithBallControl().ball_dribbling_handler.angle_dribbling_time = 0.001f;
						player_control.tackle_handler.tryToStartTackle_OnCollision();
						// The state can only equal `ESTADO_AUTO_QUITE_R` here if the tackle
						// attempt just above switched it. When it did, `extra_flag` is set to 1,
						// and the state is reconfigured during the tutorial charge phase.
						if ( estado==ESTADO_AUTO_QUITE_R ) { 
							extra_flag = 1;
							if ( matchControl.gameControl.game_mode==GameControl.GAME_MODE_TUTORIAL && 
								 matchControl.tutorial_phase==MatchControl.TUTORIAL_PHASE_CHARGE )
								configureState();
						}
					} else if ( matchControl.getPlayerWithBallControl().state_handler.estado==ESTADO_SEND_QUICK_PASS_R || 
								matchControl.getPlayerWithBallControl().state_handler.estado==ESTADO_SHOOT_R )
						player_control.tackle_handler.tryToStartTackle_OnCollision();
					else if ( matchControl.getPlayerWithBallControl().state_handler.estado==ESTADO_MINI_DRIBLE_STOP_BALL &&
						 	  matchControl.getPlayerWithBallControl().state_handler.estado_time<matchControl.getPlayerWithBallControl().state_handler.getTimeForCurrentState()-0.25f )
						setState( ESTADO_PRE_QUITE );
					else if ( player_control.getUserInterface().is_trying_to_tackle ) {
						temp_val01 += matchControl.getDeltaTime();
						if ( temp_val01>0.75f ) player_control.tackle_handler.tryToStartTackle_OnCollision();
					} else temp_val02 = 0;
				}
			}
		} else if ( estado==ESTADO_PRE_TACKLE ) {
			// PRE_TACKLE gives up and waits as soon as its own team has the ball or the ball is
			// loose. Otherwise it runs directly at the holder's position, which is copied into
			// `temp_pos_xy` just before the call.
			if ( matchControl.team_with_ball==player_control.team || matchControl.player_with_ball==-1 ) setState( ESTADO_WAIT_A_SEC );
			else {
				player_control.setRunIntention( true );
				matchControl.getPlayerWithBallControl().posXYToTemp();
				player_control.motion_handler.followFieldPosXY_Direct( matchControl.getPlayerWithBallControl().temp_pos_xy );
			}
		} else if ( estado==ESTADO_AUTO_QUITE_R ) {
			// If the ball holder is in a trick state, the take-ball duel result is recomputed on
			// each call before contact, so the contact test uses the latest value.
			if ( matchControl.player_with_ball!=-1 && matchControl.players[matchControl.player_with_ball].state_handler.inTrickRivalState() ) 
				player_control.player_stats_control.reCalcTakeBallFromRivalDuelResult();
			
			if ( state_contacted ) {
				// At contact, speed is capped at `RUN_SPEED`. The comparison uses the squared
				// magnitude against `RUN_SPEED_POW2`, so no square root is needed.
				if ( player_control.motion_handler.getSpeedXYMagnitudePow2()>PlayerStatsControl.RUN_SPEED_POW2 ) 
					player_control.motion_handler.setSpeedMagnitude( PlayerStatsControl.RUN_SPEED );
				// `temp_val03` equal to 1 with a ball holder present turns the tackle into a foul
				// and then a short wait. The duel check is skipped in that case.
				if ( temp_val03==1 && matchControl.player_with_ball!=-1 ) {
					doFoul_Quite();
					setNextState( ESTADO_WAIT_A_SEC );
				} else if ( player_control.player_stats_control.canTakeBallFromRival() ) {
					if ( player_control.getDistToBallPow2()<6.25f ) {	// 2.5*2.5, center of player has to be within 2.5 of Ball's position									
						if ( matchControl.player_with_ball!=-1 )
							matchControl.getPlayerWithBallControl().player_stats_control.ifPlayerPosition_decreaseMoral_SingleAction( PlayerStats.FIELD_POSITION_DF );
						ball_control.cancelActiveCatchings( 1-player_control.team );
						matchControl.resetQuickPassData( 1-player_control.team );
						// A duel result under 0.025 knocks the ball free: the ball is placed at
						// the contact point, the holder is unbalanced and loses the ball, offside
						// is cleared, and the ball is deflected loose. This player also goes into
						// the failed-unbalanced state. Results of 0.025 and up are clean steals.
						if ( player_control.player_stats_control.take_ball_duel_result<0.025f ) {
							locateBallOnPlayerContactPoint();
							if ( matchControl.player_with_ball!=-1 ) {
								matchControl.getPlayerWithBallControl().state_handler.
									setState( ESTADO_DESEQUILIBRADO_QUITE );
								matchControl.setPlayerWithBall( -1, BallDribblingHandler.BALL_CONTROL_NO );	
							}
							matchControl.clearOffsidePosition();
							setNextState( ESTADO_DESEQUILIBRADO_QUITE_FAILED );
							sendDeflectPass_Free();
							ball_control.enableTrailRendering();
						} else {
							// On a clean steal, the holder is unbalanced before ownership moves to
							// this player, with dribbling control and no assist. The ball is
							// pushed forward in the catch-translated way.
							if ( matchControl.player_with_ball!=-1 )
								matchControl.getPlayerWithBallControl().state_handler.
									setState( ESTADO_DESEQUILIBRADO_QUITE );
							matchControl.setPlayerWithBall( player_control.index, BallDribblingHandler.BALL_CONTROL_DRIBBLING );
							matchControl.pwb_assisted_by = null;
							// When `getPlayerIndexForStats` returns 14, a per-match stat of
							// `user_character` is counted. Which counter goes up depends on that
							// character's field position, MF or DF. The same check appears in the
							// other steal and interception branches.
							if ( player_control.getPlayerIndexForStats()==14 ) {
								if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_MF )
									matchControl.user_character.incCurrentMatchSpecStat03( matchControl );
								else if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_DF )
									matchControl.user_character.incCurrentMatchSpecStat01( matchControl );
							}
							pushBall_ForwardCatchQuickPass_Translated();
						}
						player_control.player_stats_control.increaseMoral_SingleAction();
						player_control.player_stats_control.ifPlayerPosition_increaseMoral_SingleAction( PlayerStats.FIELD_POSITION_DF );					
						matchControl.globalSoundControl.playBallHit_Deflect();
					} else {
						// When the take check passes but the ball is out of reach, the holder gets
						// the evasion morale gain and is told that a rival tried to take the ball.
						ifPWBEvadedThisPlayer_IncreasePWBMoral();
						if ( matchControl.player_with_ball!=-1 ) matchControl.getPlayerWithBallControl().ball_dribbling_handler.notifyRivalTryingToTakeBall( player_control ); 
					}
				} else {
					// A failed take check sends the player to the failed-unbalanced state. Morale
					// drops only when `posY` times `teamSign` is below minus a third of the field
					// half-height. Collisions stay off until the state ends.
					setNextState( ESTADO_DESEQUILIBRADO_QUITE_FAILED );
					if ( player_control.posY()*player_control.teamSign()<-0.333f*MatchControl.getFIELD_HALF_HEIGHT() )
						player_control.player_stats_control.decreaseMoral_SingleAction();								
					player_control.setCollisionsEnabled( false );
					ifPWBEvadedThisPlayer_IncreasePWBMoral();
					if ( matchControl.player_with_ball!=-1 ) matchControl.getPlayerWithBallControl().ball_dribbling_handler.notifyRivalTryingToTakeBall( player_control );
				}
				// After any contact outcome, the MF morale gain is applied and this team's tackle
				// data is cleared, so a new tackle can be scheduled afterwards.
				player_control.player_stats_control.ifPlayerPosition_increaseMoral_SingleAction( PlayerStats.FIELD_POSITION_MF );
				matchControl.clearTackleData( player_control.team );
			} else if ( state_ended ) {
				// At the end, collisions turn back on unless this player now holds the ball. A
				// tackler who stole the ball keeps collisions off.
				configStateEnded_KeepDir();
				if ( matchControl.player_with_ball!=player_control.index ) player_control.setCollisionsEnabled( true );
			}
		} else if ( estado==ESTADO_TACKLE_R ) {
			// The tackle slowdown is one-shot. Once `TACKLE_SLOWDOWN_TIME` of the tackle has
			// elapsed, speed is scaled to 25%, and `extra_flag` stops it repeating.
			if ( extra_flag==0 && estado_time<=estado_time_list[ESTADO_TACKLE_R]-TACKLE_SLOWDOWN_TIME ) {
				player_control.motion_handler.scaleSpeedXY( 0.25f );
				extra_flag = 1;
			}
			
			// The duel result is recomputed on every call up to and including contact, but not
			// after, so a trick by the holder can change the outcome until the tackle connects.
			if ( state_contacted || !state_post_contacted ) {
				if ( matchControl.player_with_ball!=-1 && matchControl.players[matchControl.player_with_ball].state_handler.inTrickRivalState() ) 
					player_control.player_stats_control.reCalcTakeBallFromRivalDuelResult();
			}
			
			if ( state_contacted ) {
				// A foul needs `temp_val03` equal to 1 and the rival team to hold the ball. A
				// successful tackle puts the holder into the TACKLED state. The holder loses
				// morale only when `posY` times this player's `teamSign` is above a third of the
				// half-height.
				if ( temp_val03==1 && matchControl.player_with_ball!=-1 && matchControl.team_with_ball!=player_control.team ) {
					doFoul_Tackle();
					setNextState( ESTADO_WAIT_A_SEC );
				} else if ( player_control.player_stats_control.canTakeBallFromRival() ) {
					player_control.player_stats_control.increaseMoral_SingleAction();
					ball_control.cancelActiveCatchings( 1-player_control.team );
					matchControl.resetQuickPassData( 1-player_control.team );
					matchControl.getPlayerWithBallControl().state_handler.setState( 
							ESTADO_TACKLED );
					if ( matchControl.getPlayerWithBallControl().posY()*player_control.teamSign()>0.333f*MatchControl.getFIELD_HALF_HEIGHT() )
						matchControl.getPlayerWithBallControl().player_stats_control.decreaseMoral_SingleAction();
					// The ball is pushed forward before ownership is set to this player. Special
					// tackle effects and the deflect sound follow.
					pushBall_ForwardTackleCatch();
					matchControl.setPlayerWithBall( player_control.index, BallDribblingHandler.BALL_CONTROL_DRIBBLING );
					matchControl.pwb_assisted_by = null;
					ball_control.startSpecialTackleSuccessFX();
					if ( player_control.getPlayerIndexForStats()==14 ) {
						if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_MF )
							matchControl.user_character.incCurrentMatchSpecStat03( matchControl );
						else if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_DF )
							matchControl.user_character.incCurrentMatchSpecStat01( matchControl );
					}
					matchControl.globalSoundControl.playBallHit_Deflect();
				} else {
					// A failed tackle goes to a short wait. The same own-third morale penalty
					// applies as in the auto tackle, and the holder is credited with evading.
					setNextState( ESTADO_WAIT_A_SEC );
					if ( player_control.posY()*player_control.teamSign()<-0.333f*MatchControl.getFIELD_HALF_HEIGHT() )
						player_control.player_stats_control.decreaseMoral_SingleAction();
					ifPWBEvadedThisPlayer_IncreasePWBMoral();
					if ( matchControl.player_with_ball!=-1 ) matchControl.getPlayerWithBallControl().ball_dribbling_handler.notifyRivalTryingToTakeBall( player_control );
				}
				matchControl.clearTackleData( player_control.team );
			} else if ( state_ended ) {
				// At the end of the tackle, collisions return, and the facing is kept only if this
				// team now has the ball. Once frame 19 is passed without contact or end, the
				// special-tackle camera hands over to the ground camera.
				player_control.setCollisionsEnabled( true );
				if ( matchControl.team_with_ball==player_control.team ) configStateEnded_KeepDir();
				matchControl.clearDelayToExchangePlayerToAttackBall();
				ball_control.disableGlowEmission();
			} else if ( matchControl.cameraControl.focus_mode==CameraControl.FOCUS_MODE_SPECIAL_TACKLE && getAnimFrameCount()>19 ) matchControl.setCamGroundMode();
		} else if ( estado==ESTADO_SALIDA_GK_R || estado==ESTADO_SALIDA_GK_L ) {
			// The keeper rush-out tackles share the duel update with the tackle: the result is
			// recomputed each call through contact while the holder is in a trick state.
			if ( state_contacted || !state_post_contacted ) {
				if ( matchControl.player_with_ball!=-1 && matchControl.players[matchControl.player_with_ball].state_handler.inTrickRivalState() ) 
					player_control.player_stats_control.reCalcTakeBallFromRivalDuelResult();				
			}
			if ( state_contacted ) {
				// At contact, speed is cut to 25% before the outcome. The foul also costs the
				// keeper morale, unlike the field tackle.
				player_control.motion_handler.scaleSpeedXY( 0.25f );
				if ( temp_val03==1 && matchControl.player_with_ball!=-1 && matchControl.team_with_ball!=player_control.team ) {
					doFoul_Tackle();					
					player_control.player_stats_control.decreaseMoral_SingleAction();
				} else if ( player_control.player_stats_control.canTakeBallFromRival() ) {
					// On success, all active catchings and quick-pass data are cleared for both
					// teams. The holder is tackled, the ball goes to the keeper's hand, and a
					// get-up-with-ball state is queued.
					ball_control.cancelActiveCatchings();
					matchControl.resetQuickPassData();
					matchControl.getPlayerWithBallControl().state_handler.setState( 
							ESTADO_TACKLED );
					if ( estado==ESTADO_SALIDA_GK_L )	// mirrored collision in L version
						ball_control.attachToHandR( player_control );
					else ball_control.attachToHandL( player_control );
					
					matchControl.setPlayerWithBall( player_control.index, BallDribblingHandler.BALL_CONTROL_GRAB_HAND );
					matchControl.pwb_assisted_by = null;
					setNextState( ESTADO_ATAJADA_GETUP_BALLHAND );
					player_control.player_stats_control.increaseMoral_SingleAction();
					matchControl.globalSoundControl.playCrowdAlmostGoal();
				} else {
					// On failure, the keeper loses morale, the holder gets the evasion credit, and
					// the rival team's `gk_dribbled_count` goes up by one.
					player_control.player_stats_control.decreaseMoral_SingleAction();
					ifPWBEvadedThisPlayer_IncreasePWBMoral();
					if ( matchControl.player_with_ball!=-1 ) matchControl.getPlayerWithBallControl().ball_dribbling_handler.notifyRivalTryingToTakeBall( player_control );
					matchControl.gk_dribbled_count[1-player_control.team]++;
				}
				// `doSalidaGK_Rotation` runs after every contact outcome, whether foul, catch or
				// miss.
				doSalidaGK_Rotation();
			} else if ( state_ended ) {
				// At the end, a running cobro stops the keeper. Otherwise the R variant that
				// caught the ball re-attaches it to the right hand, moving it from the left hand
				// used at contact.
				player_control.setCollisionsEnabled( true );
				if ( matchControl.cobro!=0 ) player_control.motion_handler.stop();
				else if ( estado==ESTADO_SALIDA_GK_R && next_estado==ESTADO_ATAJADA_GETUP_BALLHAND )
					ball_control.attachToHandR( player_control );
			}
		} else if ( estado==ESTADO_WAIT_A_SEC || estado==ESTADO_WAIT_A_SEC_SHORT || estado==ESTADO_DESEQUILIBRADO_QUITE_FAILED ) {
			// The short waits and the failed-unbalanced state only turn the player to face the
			// ball with the stand animation when they end.
			if ( state_ended )
				player_control.startStandAnimationFaceBall();
		} else if ( estado==ESTADO_DESEQUILIBRADO_POST_CARGA_R ) {
			// Both post-charge unbalanced sides take the blocking-stand pose at contact and stop
			// motion at the end. Their checks are separate ifs, so contact and end could both act
			// on one call.
			if ( state_contacted ) player_control.animation_handler.startAnimation( LanguageHandler.ANIM_ID_BLOCKING_STAND, 0.25f );
			if ( state_ended ) player_control.motion_handler.stop();	
		} else if ( estado==ESTADO_DESEQUILIBRADO_POST_CARGA_L) {
			if ( state_contacted ) player_control.animation_handler.startAnimation( LanguageHandler.ANIM_ID_BLOCKING_STAND, 0.25f );
			if ( state_ended ) player_control.motion_handler.stop();	
		} else if ( estado==ESTADO_TACKLED ) {
			// A tackled player takes the blocking-stand pose at contact and stops at the end. A
			// tackled-foul player switches to the second foul animation and stops at contact.
			if ( state_contacted ) 
				player_control.animation_handler.startAnimation( LanguageHandler.ANIM_ID_BLOCKING_STAND, 0.25f );
			else if ( state_ended ) player_control.motion_handler.stop();
		} else if ( estado==ESTADO_TACKLED_FOUL ) {
			if ( state_contacted ) {	
				player_control.animation_handler.startAnimation( LanguageHandler.ANIM_ID_TACKLED_FOUL_P2, 0.25f );
				player_control.motion_handler.stop();
			}
		} else if ( estado==ESTADO_SHOOT_TIJERA || estado==ESTADO_SHOOT_CHILENA ) {
			if ( state_contacted ) {				
				// The scissor and overhead kicks fire only if this team still has the ball,
				// `extra_flag` is 0, and neither the rival controlled player nor the rival team's
				// player 0 is in a successful air interception. This gate is reused by the passes
				// and shots below.
				if ( extra_flag==0 && matchControl.team_with_ball==player_control.team && 
					!matchControl.getTeamControlledPlayer(1-player_control.team).state_handler.isInSuccessfullAirInterception() &&
					!matchControl.getPlayerFromTeam(1-player_control.team,0).state_handler.isInSuccessfullAirInterception() ) {
					matchControl.checkOffsideCobro( player_control.index );
					player_control.replay_data_handler.addReplayPositionRecord( ReplaySpeedData.ORDER_SET_SPEED, player_control, player_control.posX(), player_control.posY(), player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, true );
					// In GAME_MODE_CARRERA, with no cobro, for team 0, when the last pass sender's
					// stats index is 14, the user character's stat is counted: MF and DF use the
					// opposite counters to the steal branches.
					if ( matchControl.gameControl.game_mode==GameControl.GAME_MODE_CARRERA && matchControl.cobro==0 && player_control.team==0 && matchControl.last_pass_sender.getPlayerIndexForStats()==14 ) {
						if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_MF )
							matchControl.user_character.incCurrentMatchSpecStat01( matchControl );
						else if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_DF )
							matchControl.user_character.incCurrentMatchSpecStat03( matchControl );
					}
					// The ball is placed at the shoot position and shot as an air pass. The team
					// and the last pass sender are then updated before the interception duel
					// starts, so the duel sees the new owner.
					locateBallOnPlayerShootPosition();
					ball_control.shoot( player_control, BallControl.IS_AIR_PASS );
					ball_control.enableGlowEmission_Shoot( player_control.team );
					matchControl.setTeamWithBall( player_control.team );
					matchControl.setLastPassSender( player_control );
					matchControl.interception_duel_handler.start();
					if ( matchControl.estado_cobro==MatchControl.ESTADO_COBRO_NO )
						player_control.player_stats_control.ifPlayerPosition_increaseMoral_SingleAction( PlayerStats.FIELD_POSITION_FW );
					if ( player_control.player_stats_control.hasActivatedGroundShootPower() ) matchControl.globalSoundControl.playPowerShootFX();
					else matchControl.globalSoundControl.playBallHit();
					matchControl.player_run_arrow_control.setVisible( false );
				}
				// This team's hi-pass, shoot and quick-pass data are cleared at contact whether or
				// not the gate let the shot happen.
				matchControl.clearHiPassData( player_control.team );
				matchControl.clearShootData( player_control.team );
				matchControl.resetQuickPassData( player_control.team );
			} else if ( state_ended ) {
				player_control.motion_handler.stop();
				player_control.startStandAnimationFaceBall();
			}
		} else if ( estado==ESTADO_SEND_QUICK_PASS_R || estado==ESTADO_SEND_PASS_KICKOFF ) {
			if ( state_contacted ) {
				if ( matchControl.team_with_ball==player_control.team && extra_flag==0 && 
						!matchControl.getTeamControlledPlayer(1-player_control.team).state_handler.isInSuccessfullAirInterception() &&
						!matchControl.getPlayerFromTeam(1-player_control.team,0).state_handler.isInSuccessfullAirInterception() ) {
					player_control.replay_data_handler.addReplayPositionRecord( ReplaySpeedData.ORDER_SET_SPEED, player_control, player_control.posX(), player_control.posY(), player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, true );
					// Offside is checked only for a loose ball that was not deflected. A pass made
					// by a deflection does not test offside.
					if ( matchControl.player_with_ball==-1 && !ball_control.deflected ) {	
						matchControl.checkOffsideCobro( player_control.index );
					}
					// The power-activated effect plays only for the normal quick pass, from a
					// player at max morale who has at least one ground special pass.
					if ( estado==ESTADO_SEND_QUICK_PASS_R && player_control.player_stats_control.isAtMaxMoral() && player_control.player_stats_control.special_passes_ground.Length!=0 )
						matchControl.globalSoundControl.playPowerActivatedFX();								
					if ( matchControl.gameControl.game_mode==GameControl.GAME_MODE_CARRERA && matchControl.cobro==0 && matchControl.player_with_ball==-1 && player_control.team==0 && matchControl.last_pass_sender.getPlayerIndexForStats()==14 ) {
						if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_MF )
							matchControl.user_character.incCurrentMatchSpecStat01( matchControl );
						else if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_DF )
							matchControl.user_character.incCurrentMatchSpecStat03( matchControl );
					}
					matchControl.interception_duel_handler.cancelBarreraDuel();
					// `temp_val03` carries the index of the player who becomes the controlled
					// player for the receiving team. It is set before the pass is sent.
					matchControl.setControlledPlayer( player_control.team, temp_val03 );	
					// The kickoff pass skips placing the ball at the contact point and the morale
					// gains. The MF gain applies to normal passes, plus a DF gain when the team
					// trails by 3 or more (score 1 vs 4 qualifies, 1 vs 3 does not).
					if ( estado!=ESTADO_SEND_PASS_KICKOFF )
						locateBallOnPlayerContactPoint();
					sendRealTimeQuickPass();
					matchControl.setPlayerWithBall( -1, BallDribblingHandler.BALL_CONTROL_NO );	
					matchControl.setLastPassSender( player_control );
					if ( estado!=ESTADO_SEND_PASS_KICKOFF ) {
						player_control.player_stats_control.ifPlayerPosition_increaseMoral_SingleAction( PlayerStats.FIELD_POSITION_MF );
						if ( matchControl.score[player_control.team]+2<matchControl.score[1-player_control.team] )
							player_control.player_stats_control.ifPlayerPosition_increaseMoral_SingleAction( PlayerStats.FIELD_POSITION_DF );							
					}
					// The interception duel starts for every undeflected pass. For a deflected
					// ball, it starts only when the receiver's reception height is `HEIGHT_ID_HI`.
					if ( !ball_control.deflected || matchControl.getTeamWithBallControlledPlayer().reception_data.height_id==ReceptionData.HEIGHT_ID_HI )
						matchControl.interception_duel_handler.start();
					matchControl.globalSoundControl.playBallHit();
					if ( matchControl.quick_pass_count[player_control.team]==0 ) matchControl.player_run_arrow_control.setVisible( false );
					player_control.player_stats_control.current_shoot_pass_skill_penalty = 0;
				}
				matchControl.clearHiPassData( player_control.team );
				matchControl.clearShootData( player_control.team );
			} else if ( state_ended ) {
				player_control.motion_handler.stop();
				if ( matchControl.team_with_ball==player_control.team && !ball_control.deflected &&
						next_estado!=ESTADO_PLAYER_GETUP ) {	// AND THEIR TEAM DIDN'T TOUCHED THE BALL
					// Returns to normal play facing the ball only when the pass left cleanly and
					// no get-up is already queued.
					setNextState( ESTADO_NORMAL ); player_control.startStandAnimationFaceBall();
				}
			}
		} else if ( estado==ESTADO_SEND_QUICK_PASS_CABEZAZO ) {
			if ( state_contacted ) {
				if ( matchControl.team_with_ball==player_control.team && extra_flag==0 && 
						!matchControl.getTeamControlledPlayer(1-player_control.team).state_handler.isInSuccessfullAirInterception() &&
						!matchControl.getPlayerFromTeam(1-player_control.team,0).state_handler.isInSuccessfullAirInterception() ) {
					if ( !ball_control.deflected ) matchControl.checkOffsideCobro( player_control.index );	// is not really offside when ball was deflected
					if ( matchControl.gameControl.game_mode==GameControl.GAME_MODE_CARRERA && matchControl.cobro==0 && player_control.team==0 && matchControl.last_pass_sender.getPlayerIndexForStats()==14 ) {
						if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_MF )
							matchControl.user_character.incCurrentMatchSpecStat01( matchControl );
						else if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_DF )
							matchControl.user_character.incCurrentMatchSpecStat03( matchControl );
					}
					locateBallOnPlayerContactPoint();
					matchControl.interception_duel_handler.cancelBarreraDuel();
					// The header pass places the ball at the contact point before re-selecting the
					// controlled receiver and sending. It clears ball glow, which the ground pass
					// does not.
					matchControl.setControlledPlayer( player_control.team, temp_val03 );
					sendRealTimeQuickPass();
					ball_control.disableGlowEmission();							
					matchControl.setLastPassSender( player_control );
					matchControl.globalSoundControl.playBallHit();
					player_control.player_stats_control.ifPlayerPosition_increaseMoral_SingleAction( PlayerStats.FIELD_POSITION_MF );
					if ( matchControl.score[player_control.team]+2<matchControl.score[1-player_control.team] )
						player_control.player_stats_control.ifPlayerPosition_increaseMoral_SingleAction( PlayerStats.FIELD_POSITION_DF );
					if ( matchControl.quick_pass_count[player_control.team]==0 ) matchControl.player_run_arrow_control.setVisible( false );
					// In the tutorial phase `HEADUP_TWB`, control goes back to the heading player,
					// replacing the receiver chosen from `temp_val03` just before.
					if ( matchControl.gameControl.game_mode==GameControl.GAME_MODE_TUTORIAL && matchControl.tutorial_phase==MatchControl.TUTORIAL_PHASE_HEADUP_TWB )
						matchControl.setControlledPlayer( player_control.team, player_control.index );
				}
				matchControl.clearHiPassData( player_control.team );
				matchControl.clearShootData( player_control.team );
			} else if ( state_ended ) {
				player_control.motion_handler.stop();
				player_control.startStandAnimationFaceBall();
			}
		} else if ( estado==ESTADO_SEND_QUICK_PASS_INTERCEPTION_CABEZAZO ) {
			if ( state_contacted ) {
				// A header interception of a rival pass needs this team's player 0 not to be in a
				// successful air interception. It then needs a won duel, or a catch, easy-catch or
				// deflect range together with `canCutBall`.
				if ( !matchControl.getPlayerFromTeam(player_control.team,0).state_handler.isInSuccessfullAirInterception() ) {
					if ( matchControl.team_with_ball!=player_control.team )	// control of rivals pass
						if ( player_control.player_stats_control.win_next_take_ball_duel ||
							( ( player_control.reception_data.range_mode==ReceptionData.IN_RANGE_EASY_CATCH || player_control.reception_data.range_mode==ReceptionData.IN_RANGE_CATCH || 
								player_control.reception_data.range_mode==ReceptionData.IN_RANGE_DEFLECT )
								 && player_control.player_stats_control.canCutBall() ) ) {
							if ( player_control.getPlayerIndexForStats()==14 ) {
								if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_MF )
									matchControl.user_character.incCurrentMatchSpecStat03( matchControl );
								else if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_DF )
									matchControl.user_character.incCurrentMatchSpecStat01( matchControl );
							}
							ball_control.cancelActiveCatchings( 1-player_control.team );
							matchControl.resetQuickPassData( 1-player_control.team );
							// With an undeflected ball, a duel result under 0.025 only deflects
							// the ball loose and records the touch. Otherwise this team takes
							// possession and the header becomes its own quick pass to the receiver
							// from `temp_val03`.
							if ( !ball_control.deflected && player_control.player_stats_control.take_ball_duel_result<0.025f ) {
								setNextState( ESTADO_WAIT_A_SEC );
								ball_control.cancelActiveCatchings_NoAtajada( player_control.team );
								sendDeflectPass_Free();
								matchControl.setLastPlayerToTouchBall( player_control.index );							
							} else {
								matchControl.setTeamWithBall( player_control.team );
								matchControl.setControlledPlayer( player_control.team, temp_val03 );
								sendRealTimeQuickPass();
								matchControl.setPlayerWithBall( -1, BallDribblingHandler.BALL_CONTROL_NO );							
								matchControl.setLastPassSender( player_control );
								player_control.player_stats_control.ifPlayerPosition_increaseMoral_SingleAction( PlayerStats.FIELD_POSITION_MF, PlayerStats.FIELD_POSITION_DF );								
								if ( matchControl.score[player_control.team]+2<matchControl.score[1-player_control.team] )
									player_control.player_stats_control.ifPlayerPosition_increaseMoral_SingleAction( PlayerStats.FIELD_POSITION_DF );	
							}
							matchControl.player_run_arrow_control.setVisible( false );
							ball_control.disableGlowEmission();
							matchControl.globalSoundControl.playBallHit();
						} else {
							// A missed header interception waits briefly and cancels this team's
							// pending catchings, except for keeper saves, as the NoAtajada call
							// implies.
							setNextState( ESTADO_WAIT_A_SEC );
							ball_control.cancelActiveCatchings_NoAtajada( player_control.team );							
						}
				}
				matchControl.clearHiPassData( player_control.team );
				matchControl.clearShootData( player_control.team );
			} else if ( state_ended ) {
				player_control.motion_handler.stop();
				if ( next_estado==ESTADO_NORMAL ) player_control.startStandAnimationFaceBall();
			}
		} else if ( estado==ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND || estado==ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND_BACK ) {
			if ( state_contacted ) {
				// The ground interceptions follow the header one with no deflect-loose result: any
				// qualifying cut turns into this team's own quick pass. Power activation is
				// cleared first, so the redirected pass carries no special power.
				if ( !matchControl.getPlayerFromTeam(player_control.team,0).state_handler.isInSuccessfullAirInterception() && extra_flag==0 ) {	
					if ( matchControl.team_with_ball!=player_control.team )	// control of rivals pass
						if ( player_control.player_stats_control.win_next_take_ball_duel ||
							 ( ( player_control.reception_data.range_mode==ReceptionData.IN_RANGE_EASY_CATCH || player_control.reception_data.range_mode==ReceptionData.IN_RANGE_CATCH || 
								 player_control.reception_data.range_mode==ReceptionData.IN_RANGE_DEFLECT )
							   && player_control.player_stats_control.canCutBall() ) ) {
							if ( player_control.getPlayerIndexForStats()==14 ) {
								if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_MF )
									matchControl.user_character.incCurrentMatchSpecStat03( matchControl );
								else if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_DF )
									matchControl.user_character.incCurrentMatchSpecStat01( matchControl );
							}
							matchControl.setTeamWithBall( player_control.team );
							matchControl.setControlledPlayer( player_control.team, temp_val03 );
							player_control.player_stats_control.clearPowersActivation();
							sendRealTimeQuickPass();
							matchControl.setPlayerWithBall( -1, BallDribblingHandler.BALL_CONTROL_NO );
							ball_control.cancelActiveCatchings( 1-player_control.team );
							matchControl.resetQuickPassData( 1-player_control.team );
							matchControl.setLastPassSender( player_control );
							matchControl.interception_duel_handler.start();
							ball_control.disableGlowEmission();
							player_control.player_stats_control.ifPlayerPosition_increaseMoral_SingleAction( PlayerStats.FIELD_POSITION_MF, PlayerStats.FIELD_POSITION_DF );								
							if ( matchControl.score[player_control.team]+2<matchControl.score[1-player_control.team] )
								player_control.player_stats_control.ifPlayerPosition_increaseMoral_SingleAction( PlayerStats.FIELD_POSITION_DF );	
							matchControl.globalSoundControl.playBallHit();
							matchControl.player_run_arrow_control.setVisible( false );
						} else {
							// A missed ground interception only cancels this team's non-keeper
							// catchings. Unlike the header version, no next state is set here.
							ball_control.cancelActiveCatchings_NoAtajada( player_control.team );
						}
				}
				matchControl.clearHiPassData( player_control.team );
				matchControl.clearShootData( player_control.team );
			} else if ( state_ended ) {
				player_control.motion_handler.stop();
				if ( extra_flag==0 && matchControl.team_with_ball==player_control.team && !ball_control.deflected &&
						next_estado!=ESTADO_PLAYER_GETUP ) {	// AND THEIR TEAM DIDN'T TOUCHED THE BALL
					player_control.startStandAnimationFaceBall(); setNextState( ESTADO_NORMAL );
				}
			}
		} else if ( estado==ESTADO_GK_PASS_HAND_LOW || estado==ESTADO_GK_PASS_HAND_HI ) {	
			if ( state_contacted ) {							                                                        
				// The keeper's low and high hand throws detach the ball and send it through the
				// throw-in pass routine, adding 0.2 to pass skill. Possession is then cleared. The
				// stand animation starts at the end.
				matchControl.ball_control.deAttach();        
				ball_control.enableTrailRendering();
				sendSaqueDeBandaQuickPass();
				ball_control.addPassSkill( 0.2f );
				matchControl.setPlayerWithBall( -1, BallDribblingHandler.BALL_CONTROL_NO );
				matchControl.clearHiPassData( player_control.team );
				matchControl.clearShootData( player_control.team );					
			} 
			if ( state_ended ) player_control.animation_handler.startStandingAnimation();
		} else if ( estado==ESTADO_GK_PASS_HAND_LONG ) {
			// The long hand pass drops the ball at frame 4. Because the contact test is an
			// else-if, contact is not handled on the call where the drop happens.
			if ( extra_flag==0 && getAnimFrameCount()>=4 ) { 
				ball_control.enableTrailRendering();
				matchControl.ball_control.drop();    	
				extra_flag = 1;
			} else if ( state_contacted ) {		
				matchControl.setControlledPlayer( player_control.team, temp_val03 );
				sendRealTimeQuickPass();
				ball_control.addPassSkill( 0.2f );
				matchControl.setPlayerWithBall( -1, BallDribblingHandler.BALL_CONTROL_NO );
				matchControl.clearHiPassData( player_control.team );
				matchControl.clearShootData( player_control.team );
				matchControl.setLastPassSender( player_control );
				matchControl.globalSoundControl.playBallHit();
			} else if ( state_ended ) {
				player_control.motion_handler.stop();
				player_control.startStandAnimationFaceBall();
			}
		} else if ( estado==ESTADO_SHOOT_R ) {
			// The ground shot uses the same gate as the passes. Possession is released before
			// `shoot` is called with `!IS_AIR_PASS`, and the barrier duel starts before the
			// interception duel.
			if ( state_contacted ) {					
				if ( matchControl.team_with_ball==player_control.team && extra_flag==0 && 
						!matchControl.getTeamControlledPlayer(1-player_control.team).state_handler.isInSuccessfullAirInterception() &&
						!matchControl.getPlayerFromTeam(1-player_control.team,0).state_handler.isInSuccessfullAirInterception() ) {
					player_control.replay_data_handler.addReplayPositionRecord( ReplaySpeedData.ORDER_SET_SPEED, player_control, player_control.posX(), player_control.posY(), player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, true );
					locateBallOnPlayerShootPosition();
					matchControl.setPlayerWithBall( -1, BallDribblingHandler.BALL_CONTROL_NO );
					ball_control.shoot( player_control, !BallControl.IS_AIR_PASS );
					
					matchControl.interception_duel_handler.startBarreraDuel();
					matchControl.setLastPassSender( player_control );
					matchControl.interception_duel_handler.start();
					if ( matchControl.estado_cobro==MatchControl.ESTADO_COBRO_NO )
						player_control.player_stats_control.ifPlayerPosition_increaseMoral_SingleAction( PlayerStats.FIELD_POSITION_FW );
					if ( player_control.player_stats_control.hasActivatedGroundShootPower() ) matchControl.globalSoundControl.playPowerShootFX();
					else matchControl.globalSoundControl.playBallHit();
					// The ground shot finalizes any cobro, stops quick-pass targeting and hides
					// the run arrow, so a set-piece shot ends the set piece.
					matchControl.finalizeCobro();
					matchControl.quick_pass_target_control.finishTargeting();
					matchControl.player_run_arrow_control.setVisible( false );					
					player_control.player_stats_control.current_shoot_pass_skill_penalty = 0;
				}
				matchControl.clearHiPassData( player_control.team );
				matchControl.resetQuickPassData( player_control.team );
				matchControl.clearShootData( player_control.team );
			} else if ( state_ended ) {
				player_control.motion_handler.stop();
				// A shooter whose team kept the ball returns to normal unless the ball is a shot
				// that was deflected. The special shoot camera switches to fly mode after frame
				// 10.
				if ( matchControl.team_with_ball==player_control.team && ( !ball_control.is_shoot || !ball_control.deflected ) ) {
					player_control.startStandAnimationFaceBall();
					setNextState( ESTADO_NORMAL );
				}
			} else if ( matchControl.cameraControl.focus_mode==CameraControl.FOCUS_MODE_SPECIAL_SHOOT && getAnimFrameCount()>10 )
				matchControl.setCamFlyMode();
		} else if ( estado==ESTADO_CATCH_QUICK_PASS_VOLEA || 
					estado==ESTADO_SHOOT_CABEZAZO || estado==ESTADO_SHOOT_CABEZAZO_PALOMITA ) {
			if ( state_contacted ) {				
				if ( matchControl.team_with_ball==player_control.team && extra_flag==0 && 
						!matchControl.getTeamControlledPlayer(1-player_control.team).state_handler.isInSuccessfullAirInterception() &&
						!matchControl.getPlayerFromTeam(1-player_control.team,0).state_handler.isInSuccessfullAirInterception() ) {
					player_control.replay_data_handler.addReplayPositionRecord( ReplaySpeedData.ORDER_SET_SPEED, player_control, player_control.posX(), player_control.posY(), player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, true );
					matchControl.checkOffsideCobro( player_control.index );
					if ( matchControl.gameControl.game_mode==GameControl.GAME_MODE_CARRERA && matchControl.cobro==0 && player_control.team==0 && matchControl.last_pass_sender.getPlayerIndexForStats()==14 ) {
						if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_MF )
							matchControl.user_character.incCurrentMatchSpecStat01( matchControl );
						else if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_DF )
							matchControl.user_character.incCurrentMatchSpecStat03( matchControl );
					}
					// Headers take the ball from the contact point and the volley from the shoot
					// position. `shoot` receives true for headers and false for the volley as its
					// second argument.
					if ( estado==ESTADO_SHOOT_CABEZAZO || estado==ESTADO_SHOOT_CABEZAZO_PALOMITA )
						locateBallOnPlayerContactPoint();
					else locateBallOnPlayerShootPosition();
					ball_control.shoot( player_control, estado!=ESTADO_CATCH_QUICK_PASS_VOLEA );
					matchControl.setLastPassSender( player_control );
					matchControl.interception_duel_handler.start();
					if ( matchControl.estado_cobro==MatchControl.ESTADO_COBRO_NO )
						player_control.player_stats_control.ifPlayerPosition_increaseMoral_SingleAction( PlayerStats.FIELD_POSITION_FW );
					// The power sound always plays for the diving header. It plays for the volley
					// with a ground power and for the header with an air power. Every other case
					// gets the plain hit sound.
					if ( estado==ESTADO_SHOOT_CABEZAZO_PALOMITA || ( estado==ESTADO_CATCH_QUICK_PASS_VOLEA && player_control.player_stats_control.hasActivatedGroundShootPower() ) ||
						( estado==ESTADO_SHOOT_CABEZAZO && player_control.player_stats_control.hasActivatedAirShootPower() ) ) 
						matchControl.globalSoundControl.playPowerShootFX();
					else matchControl.globalSoundControl.playBallHit();
					matchControl.finalizeCobro();
					matchControl.quick_pass_target_control.finishTargeting();
					matchControl.player_run_arrow_control.setVisible( false );
				}
				matchControl.clearHiPassData( player_control.team );
				matchControl.resetQuickPassData( player_control.team );
				matchControl.clearShootData( player_control.team );
			} else if ( state_ended ) {
				player_control.motion_handler.stop();
				if ( matchControl.team_with_ball==player_control.team && !ball_control.deflected ) {
					// This branch calls `setState`, not `setNextState`, to return to normal once
					// the team still has an undeflected ball.
					setState( ESTADO_NORMAL );
					player_control.startStandAnimationFaceBall();
				}
			}
		} else if ( estado==ESTADO_FOLLOW_DEFLECTED_INTERCEPTION ) {
			// The deflected-interception follower only hands over to the shoot-or-pass choice when
			// it ends.
			if ( state_ended ) preCatchQuickPassToShootOrPass();
		} else if ( estado==ESTADO_PRE_INTERCEPTION ) {
			// The pre-interception state rewrites its queued next state once, guarded by
			// `extra_flag`. After a shot deflection, a player out of range waits. A field player
			// whose team has quick passes queued intercepts with a ground pass.
			if ( extra_flag==0 ) {
				if ( ball_control.shoot_deflected ) {
					if ( player_control.reception_data.range_mode==ReceptionData.OUT_OF_RANGE ) {
						setNextState( ESTADO_WAIT_A_SEC ); extra_flag = 1;
					} else if ( matchControl.quick_pass_count[player_control.team]!=0 && !player_control.isGK() ) {
						setNextState( ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND ); extra_flag = 1;
					}
				} else if ( matchControl.team_with_ball!=player_control.team &&
					matchControl.quick_pass_count[player_control.team]!=0 && ball_control.is_quick_pass_globito && !player_control.isGK() &&
					next_estado!=ESTADO_INTERCEPTION_GLOBITO_CLOSE_RANGE ) {
					if ( next_estado==ESTADO_CATCH_DEFLECTED_PASS_GROUND )
						setNextState( ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND );
					else if ( next_estado==ESTADO_CATCH_DEFLECTED_PASS_LOW_TO_MID )
						setNextState( ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND );
					else setNextState( ESTADO_SEND_QUICK_PASS_INTERCEPTION_CABEZAZO ); extra_flag = 1;
				}
			}
			// If, at the end, a lob is out of range, the next state is normal, and the contact
			// point is more than 4 away, `estado_time` is reset to `INTERCEPTION_CONTACT_TIME` and
			// the player returns to normal.
			if ( state_ended ) {
				if ( ball_control.is_quick_pass_globito && player_control.reception_data.range_mode==ReceptionData.OUT_OF_RANGE && 
					 next_estado==ESTADO_NORMAL && player_control.reception_data.player_dist_to_contact_point>4 ) {
					estado_time = INTERCEPTION_CONTACT_TIME; setNextState( ESTADO_NORMAL );
				}
			}
		} else if ( estado==ESTADO_CATCH_DEFLECTED_PASS_GROUND || estado==ESTADO_CATCH_DEFLECTED_PASS_LOW_TO_MID ) {
			if ( state_contacted ) {
				// Catching a deflected rival pass needs `extra_flag` 0, this team's player 0 not
				// in a successful air interception, and the rival team in possession. A won duel
				// or any in-range reception with `canCutBall` succeeds. Lobs use the air catch.
				if ( extra_flag==0 && 
					!matchControl.getPlayerFromTeam(player_control.team,0).state_handler.isInSuccessfullAirInterception() &&
					matchControl.team_with_ball!=player_control.team ) {	
					if ( player_control.player_stats_control.win_next_take_ball_duel ||
						 ( player_control.reception_data.range_mode!=ReceptionData.OUT_OF_RANGE
						    && player_control.player_stats_control.canCutBall() ) ) {
						if ( ball_control.is_quick_pass_globito )
							pushBallAirCatch();
						else pushBall_ForwardCatchQuickPass_Translated();
						matchControl.setPlayerWithBall( player_control.index, BallDribblingHandler.BALL_CONTROL_DRIBBLING );
						matchControl.pwb_assisted_by = null;
						matchControl.globalSoundControl.playBallHit_Catch();
						ball_control.cancelActiveCatchings( 1-player_control.team );
						matchControl.resetQuickPassData( 1-player_control.team );
						matchControl.player_run_arrow_control.setVisible( false );
					}
				}
			} else if ( state_ended ) {
				// At the end, a player holding the ball keeps its facing if dribbling and returns
				// to normal. Otherwise the tackle delay is set to the remaining `estado_time` plus
				// the failed-interception penalty.
				if ( matchControl.isPlayerWithBall( player_control.index ) ) { 
					if ( player_control.ball_dribbling_handler.ball_control_state==BallDribblingHandler.BALL_CONTROL_DRIBBLING )
						configStateEnded_KeepDir();
					setNextState( ESTADO_NORMAL );
				} else player_control.tackle_handler.setTackleDelay( estado_time+TackleHandler.TACKLE_DELAY_BY_FAILED_INTERCEPTION );
			}
		} else if ( estado==ESTADO_INTERCEPTION_LOW_R || estado==ESTADO_INTERCEPTION_LOW_L ) {
			if ( state_contacted ) {
				// A deflected or shot-deflected ball needs only a won duel or `canCutBall`, with
				// no range test. The else binds to that inner check, so a rival pass is handled
				// only when `extra_flag` is 0 and no air interception succeeded.
				if ( extra_flag==0 && !matchControl.getPlayerFromTeam(player_control.team,0).state_handler.isInSuccessfullAirInterception() ) if ( ball_control.deflected || ball_control.shoot_deflected ) {
					if ( player_control.player_stats_control.win_next_take_ball_duel || player_control.player_stats_control.canCutBall() ) {
						ball_control.cancelActiveCatchings();
						matchControl.resetQuickPassData();
						pushBall_ForwardCatchQuickPass_Translated();
						matchControl.setPlayerWithBall( player_control.index, BallDribblingHandler.BALL_CONTROL_DRIBBLING );
						matchControl.pwb_assisted_by = null;
						matchControl.globalSoundControl.playBallHit_Catch();
						matchControl.player_run_arrow_control.setVisible( false );
					}
				} else if ( matchControl.team_with_ball!=player_control.team ) {	// control of rivals pass
					// Easy-catch range always succeeds. Catch or deflect range succeeds against a
					// shot without any skill roll, or otherwise with `canCutBall`.
					if ( player_control.player_stats_control.win_next_take_ball_duel ||
						player_control.reception_data.range_mode==ReceptionData.IN_RANGE_EASY_CATCH || 
						( ( player_control.reception_data.range_mode==ReceptionData.IN_RANGE_CATCH || 
							player_control.reception_data.range_mode==ReceptionData.IN_RANGE_DEFLECT ) && 
							( matchControl.ball_control.is_shoot || player_control.player_stats_control.canCutBall() ) ) ) {
						// Deflect range, or any shot, knocks the ball loose from the contact
						// point. A plain catch takes possession instead.
						if ( player_control.reception_data.range_mode==ReceptionData.IN_RANGE_DEFLECT || ball_control.is_shoot ) {
							ball_control.cancelActiveCatchings();
							matchControl.resetQuickPassData();
							locateBallOnPlayerContactPoint();
							sendDeflectPass_Free();
							matchControl.globalSoundControl.playBallHit_Deflect();
						} else {
							pushBall_ForwardCatchQuickPass_Translated();
							matchControl.setPlayerWithBall( player_control.index, BallDribblingHandler.BALL_CONTROL_DRIBBLING );
							matchControl.pwb_assisted_by = null;
							matchControl.globalSoundControl.playBallHit_Catch();
							ball_control.cancelActiveCatchings();
							matchControl.resetQuickPassData();
							// The last pass sender loses morale when this catch happens with
							// `posY` times `teamSign` above a third of the half-height. That check
							// needs `has_last_pass_sender`.
							if ( matchControl.has_last_pass_sender && player_control.posY()*player_control.teamSign()>0.333f*MatchControl.getFIELD_HALF_HEIGHT() )
								matchControl.last_pass_sender.player_stats_control.decreaseMoral_SingleAction();
						}
						matchControl.player_run_arrow_control.setVisible( false );
					} else ball_control.increaseShootDfInterference( player_control );
				}
			} else if ( state_ended ) {
				if ( matchControl.isPlayerWithBall( player_control.index ) ) { 
					if ( player_control.ball_dribbling_handler.ball_control_state==BallDribblingHandler.BALL_CONTROL_DRIBBLING )
						configStateEnded_KeepDir();
					setNextState( ESTADO_NORMAL );
				} else player_control.tackle_handler.setTackleDelay( estado_time+TackleHandler.TACKLE_DELAY_BY_FAILED_INTERCEPTION );
			}
		} else if ( estado==ESTADO_INTERCEPTION_GLOBITO_CLOSE_RANGE ) {
			// The close-range lob block needs the contact height below `PASS_AIR_HEIGHT` and a
			// range mode no greater than `IN_RANGE_DEFLECT`, so it depends on the numeric order of
			// the `ReceptionData` range constants. The ball is always deflected loose, never
			// caught.
			if ( state_contacted && extra_flag==0 && matchControl.team_with_ball!=player_control.team && 
				 player_control.reception_data.ball_contact_h_pos<PassData.PASS_AIR_HEIGHT && 
				 player_control.reception_data.range_mode<=ReceptionData.IN_RANGE_DEFLECT && player_control.player_stats_control.canCutBall() ) {
				ball_control.cancelActiveCatchings();
				matchControl.resetQuickPassData();
				locateBallOnPlayerContactPoint();
				sendDeflectPass_Free();
				matchControl.globalSoundControl.playBallHit_Deflect();
				matchControl.player_run_arrow_control.setVisible( false );
				setNextState( ESTADO_NORMAL );
			}
		} else if ( estado==ESTADO_ANTICIPATION_LOW_R || estado==ESTADO_ANTICIPATION_LOW_L ) {
			if ( state_contacted ) {
				if ( extra_flag==0 ) {
					// An anticipation on a clean, undeflected rival pass passes the same range and
					// duel test as the low interception. It then either notifies the ball holder
					// of a charge or shortens the state to 6 frame times, and resets `temp_val01`.
					if ( !ball_control.shoot_deflected && !ball_control.deflected && matchControl.team_with_ball!=player_control.team && 
						 !matchControl.getPlayerFromTeam(player_control.team,0).state_handler.isInSuccessfullAirInterception() )
						if ( player_control.player_stats_control.win_next_take_ball_duel ||
							player_control.reception_data.range_mode==ReceptionData.IN_RANGE_EASY_CATCH || 
							( ( player_control.reception_data.range_mode==ReceptionData.IN_RANGE_CATCH || 
								player_control.reception_data.range_mode==ReceptionData.IN_RANGE_DEFLECT ) && 
								player_control.player_stats_control.canCutBall()) ) {
							if ( player_control.tackle_handler.needToChangeToChargeState() ) 
								matchControl.getTeamWithBallControlledPlayer().tackle_handler.
									notifyRivalIsTryingToChargeFromAnticipation( player_control );
							else estado_time = 6*FRAME_TIME;
							temp_val01 = 0;
						}
					// This check runs whether or not the cut test passed. Unless the holder is
					// handling a charge from this player, the player switches to the low cut
					// animation, takes the low interception's full time, and gets that time plus
					// the failed-interception penalty as tackle delay.
					if ( !matchControl.getTeamWithBallControlledPlayer().tackle_handler.isTryingToChargeFromAnticipation( player_control ) ) {
						player_control.animation_handler.startAnimation( 
								LanguageHandler.ANIM_ID_CORTAPASE_LOW_R, 0.25f );
						estado_time = getTimeForState( ESTADO_INTERCEPTION_LOW_R );
						player_control.tackle_handler.setTackleDelay( estado_time+TackleHandler.TACKLE_DELAY_BY_FAILED_INTERCEPTION );
					}
				}
			} else if ( state_post_contacted && matchControl.getTeamWithBallControlledPlayer().tackle_handler.isTryingToChargeFromAnticipation( player_control ) )
				followPlayer_TackleState( matchControl.getTeamWithBallControlledPlayer() );
			if ( state_ended ) player_control.animation_handler.startAnimation( LanguageHandler.ANIM_ID_RUN_SLOW, 0.25f );
		} else if ( estado==ESTADO_BARRERA_STANDING ) {
			// The barrier player is eased toward the base field position with `Mathf.Lerp` at a
			// factor of 6 times delta time. At 60 fps that closes about 10% of the gap per call.
			// The player snaps exactly into place once `getDistToTargetPosPow2` is under 0.01.
			if ( player_control.posX()!=player_control.field_location_handler.base_field_pos_x || 
				 player_control.posY()!=player_control.field_location_handler.base_field_pos_y ) {
				player_control.setPosXY(
					Mathf.Lerp( player_control.posX(), player_control.field_location_handler.base_field_pos_x, 6*matchControl.getDeltaTime() ),
					Mathf.Lerp( player_control.posY(), player_control.field_location_handler.base_field_pos_y, 6*matchControl.getDeltaTime() ) );
				if ( player_control.getDistToTargetPosPow2()<0.01f )
					player_control.setPosXY( player_control.field_location_handler.base_field_pos_x, player_control.field_location_handler.base_field_pos_y );												
			}
		} else if ( estado==ESTADO_PRE_ATAJADA_R || estado==ESTADO_PRE_ATAJADA_L ||
					estado==ESTADO_PRE_ATAJADA_EASY_R || estado==ESTADO_PRE_ATAJADA_EASY_L ) {
			// A keeper still preparing a save drops to a short wait once the ball is deflected or
			// anyone holds it.
			if ( ball_control.deflected || matchControl.player_with_ball!=-1 ) setState( ESTADO_WAIT_A_SEC );
		} else  if ( estado==ESTADO_ATAJADA_HI_C || 
					 estado==ESTADO_ATAJADA_MED_R || estado==ESTADO_ATAJADA_MED_L || 
					 estado==ESTADO_ATAJADA_CLOSE_RANGE_R || estado==ESTADO_ATAJADA_CLOSE_RANGE_L || 
					 estado==ESTADO_ATAJADA_DESESPERADA_R || estado==ESTADO_ATAJADA_DESESPERADA_L ||
					 estado==ESTADO_ATAJADA_HI_SUPER || estado==ESTADO_ATAJADA_HI_SUPER_R || estado==ESTADO_ATAJADA_HI_SUPER_L ||
					 estado==ESTADO_ATAJADA_MED_C || estado==ESTADO_ATAJADA_LOW_C ||
					 estado==ESTADO_ATAJADA_LOW_GROUND_C ) {
			if ( state_contacted ) {
				// `temp_val01` is the keeper's save skill, plus jump for air shots. For an
				// AI-controlled keeper it drops by 0.05 at very easy difficulty or 0.025 at easy.
				// Shoot interference is folded into pass skill before comparing.
				if ( matchControl.player_with_ball==-1 && extra_flag==0 ) {	// is not in state save, is in state getup, to avoid duplicated execution
					temp_val01 = player_control.player_stats_control.saveSkill();
					if ( ball_control.is_air_shoot ) temp_val01 += player_control.player_stats_control.jump;
					if ( matchControl.user_interface[player_control.team].controlled_by==UserInterface.CONTROL_AI ) {
						if ( matchControl.game_difficulty<=MatchControl.DIFFICULTY_VERY_EASY ) temp_val01 -= 0.05f;
						else if ( matchControl.game_difficulty<=MatchControl.DIFFICULTY_EASY ) temp_val01 -= 0.025f;
					}
					ball_control.applyShootDfInterferenceToPassSkill();
					
					// Blocking needs an undeflected ball at a reachable height. Then a penalty in
					// any range qualifies, easy-catch range qualifies with no skill test, and
					// catch or deflect range needs `gkCanGrabOrDeflectShoot_BySkillAndDistance`.
					if ( !ball_control.deflected && !ball_control.shoot_deflected && player_control.reception_data.height_id!=ReceptionData.HEIGHT_ID_UNREACHABLE )
						if ( matchControl.cobro_penalty && player_control.reception_data.range_mode!=ReceptionData.OUT_OF_RANGE ||
							(	player_control.reception_data.range_mode==ReceptionData.IN_RANGE_EASY_CATCH || ( ( player_control.reception_data.range_mode==ReceptionData.IN_RANGE_CATCH || 
									player_control.reception_data.range_mode==ReceptionData.IN_RANGE_DEFLECT	) ) && gkCanGrabOrDeflectShoot_BySkillAndDistance( temp_val01, ball_control.pass_skill ) ) ) {
						
							// When `match_half` is 4, a qualifying save is always a deflection,
							// never a catch.
							if ( matchControl.match_half==4 ) { 
								deflectBall_Atajada(); matchControl.globalSoundControl.playCrowdAlmostGoal(); 
								matchControl.globalSoundControl.playBallHit_Deflect();
							} else if ( ball_control.is_special || player_control.reception_data.range_mode==ReceptionData.IN_RANGE_DEFLECT || estado==ESTADO_ATAJADA_HI_SUPER_R || estado==ESTADO_ATAJADA_HI_SUPER_L || 
									 estado==ESTADO_ATAJADA_CLOSE_RANGE_R || estado==ESTADO_ATAJADA_CLOSE_RANGE_L || 
									!gkCanGrabShoot_BySkillAndDistance( temp_val01, ball_control.pass_skill )) {
									ball_control.cancelActiveCatchings();
									matchControl.resetQuickPassData();
									locateBallOnPlayerContactPoint();
									if ( estado!=ESTADO_ATAJADA_MED_C && estado!=ESTADO_ATAJADA_LOW_C && 
										estado!=ESTADO_ATAJADA_LOW_GROUND_C && UnityEngine.Random.value<0.2f )
										sendDeflectPass_Free( 3 );
									else sendDeflectPass_Free( 1 );
									matchControl.globalSoundControl.playCrowdAlmostGoal();
									matchControl.globalSoundControl.playBallHit_Deflect();
							} else {															
								ball_control.cancelActiveCatchings();
								matchControl.resetQuickPassData();
								// The MED_L and CLOSE_RANGE_L dives catch with the left hand, and
								// all other saves with the right. The keeper then holds the ball
								// in grab-hand control, with no assist and a morale gain.
								if ( estado==ESTADO_ATAJADA_MED_L || estado==ESTADO_ATAJADA_CLOSE_RANGE_L )
									ball_control.attachToHandL( player_control );
								else ball_control.attachToHandR( player_control );
								matchControl.setPlayerWithBall( player_control.index, BallDribblingHandler.BALL_CONTROL_GRAB_HAND );
								matchControl.pwb_assisted_by = null;
								matchControl.globalSoundControl.playCrowdAlmostGoal();
								matchControl.globalSoundControl.playBallHit_Catch();
								player_control.player_stats_control.increaseMoral_SingleAction();
							}
						} else {
							// A failed skill test still gives a 20% chance of a deflect with 2
							// passed in. Otherwise, as with an unreachable or deflected ball,
							// `range_mode` is set to `OUT_OF_RANGE` so the ball goes past.
							if ( UnityEngine.Random.value<0.2f ) {
								ball_control.cancelActiveCatchings();
								matchControl.resetQuickPassData();
								locateBallOnPlayerContactPoint();
								sendDeflectPass_Free( 2 );
								matchControl.globalSoundControl.playCrowdAlmostGoal();
								matchControl.globalSoundControl.playBallHit_Deflect();
							} else player_control.reception_data.range_mode = ReceptionData.OUT_OF_RANGE;
						}
					else player_control.reception_data.range_mode = ReceptionData.OUT_OF_RANGE;
				}				
				// The super-high save turns the keeper toward the sign of horizontal speed, and
				// any contact clears `cobro_penalty` so the penalty rule applies to that one save.
				if ( estado==ESTADO_ATAJADA_HI_SUPER ) player_control.rotation_handler.rotatePlayerToAngles( Mathf.Sign( player_control.motion_handler.speed_x ), 0, 2*FRAME_TIME, 1*FRAME_TIME );
				matchControl.cobro_penalty = false;
			} else if ( state_ended ) {	
				// A keeper holding the ball after a save returns to normal only from the high
				// central save, and otherwise gets up with ball in hand. `startGKBallHand` begins
				// only when `next_estado` is 0.
				if ( matchControl.isPlayerWithBall( player_control.index ) ) {					
					if ( estado==ESTADO_ATAJADA_HI_C ) setNextState( ESTADO_NORMAL );
					else setNextState( ESTADO_ATAJADA_GETUP_BALLHAND );
				}
				player_control.motion_handler.stop();
				if ( matchControl.player_with_ball==player_control.index ) {						
					if ( next_estado==0 ) matchControl.auto_cobro_handler.startGKBallHand();
					ball_control.disableGlowEmission();
					ball_control.disableWindEmission();
					ball_control.disableTrailRendering();
				}
			}
		} else if ( estado==ESTADO_SALIDA_GK_ATAJADA_R || estado==ESTADO_SALIDA_GK_ATAJADA_L ) {
			if ( state_contacted ) {
				if ( matchControl.player_with_ball==-1 && extra_flag==0 ) {
					// The rush-out save compares defense skill plus `GK_SALIDA_TACKLE_BONUS` with
					// the ball's pass skill. Against a pass skill of 0.5, a value of 0.53 catches,
					// 0.51 only deflects, and 0.47 does nothing. In tutorial difficulty an AI
					// keeper gets 0.075 less.
					temp_val01 = player_control.player_stats_control.defenseSkill() + PowerData.GK_SALIDA_TACKLE_BONUS;
					if ( matchControl.game_difficulty==MatchControl.DIFFICULTY_TUTORIAL && matchControl.user_interface[player_control.team].controlled_by==UserInterface.CONTROL_AI )
						temp_val01 -= 0.075f;
					if ( !ball_control.deflected && !ball_control.shoot_deflected &&
							temp_val01>ball_control.pass_skill-0.025f ) {
						if ( temp_val01>ball_control.pass_skill+0.025f ) {
							if ( estado==ESTADO_SALIDA_GK_ATAJADA_L )	// mirrored collision in L version
								ball_control.attachToHandR( player_control );
							else ball_control.attachToHandL( player_control );
							matchControl.setPlayerWithBall( player_control.index, BallDribblingHandler.BALL_CONTROL_GRAB_HAND );
							matchControl.pwb_assisted_by = null;
							setNextState( ESTADO_ATAJADA_GETUP_BALLHAND );
							player_control.player_stats_control.increaseMoral_SingleAction();
							matchControl.globalSoundControl.playCrowdAlmostGoal();		
						} else {
							// The near-miss band deflects the ball loose and costs the keeper
							// morale, even though the ball was touched.
							player_control.player_stats_control.decreaseMoral_SingleAction();
							ball_control.cancelActiveCatchings();
							matchControl.resetQuickPassData();
							locateBallOnPlayerContactPoint();
							sendDeflectPass_Free();
							matchControl.globalSoundControl.playCrowdAlmostGoal();
							matchControl.globalSoundControl.playBallHit_Deflect();
						}
					}
				}
				// Rotation after the rush-out runs for every contact. The end-of-state handling
				// matches the rush-out tackle, including moving the ball to the right hand for the
				// R variant.
				doSalidaGK_Rotation();
			} else if ( state_ended ) {
				player_control.setCollisionsEnabled( true );
				if ( matchControl.cobro!=0 ) player_control.motion_handler.stop();
				else if ( estado==ESTADO_SALIDA_GK_ATAJADA_R && next_estado==ESTADO_ATAJADA_GETUP_BALLHAND )
					ball_control.attachToHandR( player_control );
			}
		} else if ( estado==ESTADO_WAITING_FOR_KICKOFF ) { 
			// Pinned at 10 on every call, so the kickoff wait never times out by itself.
			estado_time = 10;
		} else if ( estado==ESTADO_PRE_CATCH_QUICK_PASS ) {
			// All three pre-catch states end by first offering the shoot-or-pass choice and then
			// the chest-catch choice, in that order.
			if ( state_ended ) {
				preCatchQuickPassToShootOrPass();
				preCatchQuickPassToPecho();
			}
		} else if ( estado==ESTADO_PRE_CATCH_QUICK_PASS_LOW_SPEED ) {
			if ( state_contacted ) {
				// The low-speed pre-catch starts raw motion at contact from `temp_vector3`, with
				// -1 as the duration.
				player_control.motion_handler.startRawAngularMotion( 
						temp_vector3.x, temp_vector3.y, -1 );
			} else if ( state_ended ) {
				preCatchQuickPassToShootOrPass();
				preCatchQuickPassToPecho();
			}
		} else if ( estado==ESTADO_PRE_CATCH_QUICK_PASS_TRANSLATED ) {
			if ( state_contacted ) {
				do_preCatchQuickPassTranslated_StateContacted();
			} else if ( state_ended ) {
				preCatchQuickPassToShootOrPass();
				preCatchQuickPassToPecho();
			}
		} else if ( estado==ESTADO_CATCH_QUICK_PASS_R || estado==ESTADO_CATCH_QUICK_PASS_L ) {
			if ( state_contacted ) {
				// A catch from the right or left halves the player's speed at contact, even when
				// the gate below blocks the catch.
				player_control.motion_handler.scaleSpeedXY( 0.5f );
				if ( extra_flag==0 && !matchControl.getTeamControlledPlayer(1-player_control.team).state_handler.isInSuccessfullAirInterception() &&
					 !matchControl.getPlayerFromTeam(1-player_control.team,0).state_handler.isInSuccessfullAirInterception() ) {
					// The catching player turns toward any non-zero intention over 0.25 before
					// offside and the career stat are checked.
					if ( (player_control.intentionX!=0 || player_control.intentionY!=0) ) 
						player_control.rotation_handler.rotatePlayerToAngles( 
							new SimpleVector(player_control.intentionX, player_control.intentionY), 0.25f, 0 );		
					matchControl.checkOffsideCobro( player_control.index );
					if ( matchControl.gameControl.game_mode==GameControl.GAME_MODE_CARRERA && matchControl.cobro==0 && player_control.team==0 && matchControl.last_pass_sender.getPlayerIndexForStats()==14 ) {
						if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_MF )
							matchControl.user_character.incCurrentMatchSpecStat01( matchControl );
						else if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_DF )
							matchControl.user_character.incCurrentMatchSpecStat03( matchControl );
					}
					pushBall_ForwardCatchQuickPass();
					matchControl.setPlayerWithBall( player_control.index, BallDribblingHandler.BALL_CONTROL_DRIBBLING );
					// The last pass sender is credited as the assist only for an undeflected ball
					// with a known sender.
					if ( ball_control.deflected || !matchControl.has_last_pass_sender ) matchControl.pwb_assisted_by = null;
					else matchControl.pwb_assisted_by = matchControl.last_pass_sender;
					matchControl.globalSoundControl.playBallHit_Catch();
					
					// Morale and the attack boost are applied only outside a set-piece cobro.
					// Auto-protect time starts with every successful catch.
					if ( matchControl.estado_cobro==MatchControl.ESTADO_COBRO_NO ) {
						player_control.player_stats_control.increaseMoral_SingleAction();	
						player_control.player_stats_control.startAttackBoostIfPossible();
					}					
					player_control.ball_dribbling_handler.startAutoProtectBallTime();
				}
				// For the initial kickoff and goal-kick cobros, the camera eases to ground mode
				// and the field joystick is shown at contact. At the end, the cobro is marked
				// started and then finalized.
				if ( matchControl.cobro==MatchControl.COBRO_SAQUE_INICIAL || matchControl.cobro==MatchControl.COBRO_SAQUE_GOAL ) {
					matchControl.setCamGroundMode_Smooth();
					matchControl.player_field_joystick.setVisible( true );
				}
			} else if ( state_ended ) {
				player_control.motion_handler.stop();
				if ( matchControl.team_with_ball==player_control.team && !ball_control.deflected ) {
					setNextState( ESTADO_NORMAL ); player_control.animation_handler.startStandingAnimation();
				}
				if ( matchControl.cobro==MatchControl.COBRO_SAQUE_INICIAL || matchControl.cobro==MatchControl.COBRO_SAQUE_GOAL ) {
					matchControl.setEstadoCobro( MatchControl.ESTADO_COBRO_INICIADO );
					matchControl.finalizeCobro();
				}
			}
		} else if ( estado==ESTADO_CATCH_QUICK_PASS_LOW_TO_MID ) {
			if ( state_contacted ) {				
				// The low-to-mid catch checks this team's player 0 for a successful air
				// interception, where the right and left catch checks the rival team's player 0.
				// It uses the air catch for lobs.
				if ( extra_flag==0 && !matchControl.getTeamControlledPlayer(1-player_control.team).state_handler.isInSuccessfullAirInterception() &&
					 !matchControl.getPlayerFromTeam(player_control.team,0).state_handler.isInSuccessfullAirInterception() ) {										
					if ( ball_control.is_quick_pass_globito )
						pushBallAirCatch();
					else pushBall_ForwardCatchQuickPass_Translated();
					matchControl.setPlayerWithBall( player_control.index, BallDribblingHandler.BALL_CONTROL_DRIBBLING );
					if ( ball_control.deflected || !matchControl.has_last_pass_sender ) matchControl.pwb_assisted_by = null;
					else matchControl.pwb_assisted_by = matchControl.last_pass_sender;
					matchControl.globalSoundControl.playBallHit_Catch();
					matchControl.checkOffsideCobro( player_control.index );
					if ( matchControl.estado_cobro==MatchControl.ESTADO_COBRO_NO ) {
						player_control.player_stats_control.increaseMoral_SingleAction();	
						player_control.player_stats_control.startAttackBoostIfPossible();
					}
				}
			} else if ( state_ended ) { 
				// At the end, a player holding the ball either rotates toward the intention or
				// queues stop-ball. The team-possession check comes afterwards, so when both
				// apply, the `ESTADO_NORMAL` request is made last.
				if ( extra_flag==0 && matchControl.player_with_ball==player_control.index ) 
					if ( player_control.intentionX!=0 || player_control.intentionY!=0 )					
						configQuickCatchTranslatedEndRotation();
					else setNextState( ESTADO_MINI_DRIBLE_STOP_BALL ); 
				configStateEnded_KeepDir();
				if ( matchControl.team_with_ball==player_control.team && !ball_control.deflected ) setNextState( ESTADO_NORMAL );
			}
		} else if ( estado==ESTADO_CATCH_QUICK_PASS_TRANSLATED ) {
			if ( state_contacted ) {
				if ( extra_flag==0 && !matchControl.getTeamControlledPlayer(1-player_control.team).state_handler.isInSuccessfullAirInterception() &&
					 !matchControl.getPlayerFromTeam(player_control.team,0).state_handler.isInSuccessfullAirInterception() ) {										
					// The translated catch runs the offside check and the career stat before
					// taking the ball. The lob and ground pushes and the assist rule match the
					// low-to-mid catch.
					matchControl.checkOffsideCobro( player_control.index );
					if ( matchControl.gameControl.game_mode==GameControl.GAME_MODE_CARRERA && player_control.team==0 && matchControl.cobro==0 && matchControl.last_pass_sender.getPlayerIndexForStats()==14 ) {
						if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_MF )
							matchControl.user_character.incCurrentMatchSpecStat01( matchControl );
						else if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_DF )
							matchControl.user_character.incCurrentMatchSpecStat03( matchControl );
					}
					if ( ball_control.is_quick_pass_globito )
						pushBallAirCatch();
					else pushBall_ForwardCatchQuickPass_Translated();
					matchControl.setPlayerWithBall( player_control.index, BallDribblingHandler.BALL_CONTROL_DRIBBLING );
					if ( ball_control.deflected || !matchControl.has_last_pass_sender ) matchControl.pwb_assisted_by = null;
					else matchControl.pwb_assisted_by = matchControl.last_pass_sender;
					matchControl.globalSoundControl.playBallHit_Catch();
					
					if ( matchControl.estado_cobro==MatchControl.ESTADO_COBRO_NO ) {
						player_control.player_stats_control.increaseMoral_SingleAction();	
						player_control.player_stats_control.startAttackBoostIfPossible();
					}
				}
			} else if ( state_ended ) { 
				// The end handling mirrors the low-to-mid catch: rotate or stop-ball for the
				// holder, keep direction, then `ESTADO_NORMAL` when the team still has an
				// undeflected ball.
				if ( extra_flag==0 && matchControl.player_with_ball==player_control.index ) 
					if ( player_control.intentionX!=0 || player_control.intentionY!=0 )
						configQuickCatchTranslatedEndRotation();
					else {
						setNextState( ESTADO_MINI_DRIBLE_STOP_BALL );
					}
				configStateEnded_KeepDir();
				if ( matchControl.team_with_ball==player_control.team && !ball_control.deflected ) setNextState( ESTADO_NORMAL );
			}
		} else if ( estado==ESTADO_CATCH_DEFLECTED_INTERCEPTION ) {	
			if ( state_contacted ) {
				// Catching a deflected interception forces dribbling control and pushes the ball
				// at contact, with no duel or range checks.
				player_control.ball_dribbling_handler.setBallControlState( BallDribblingHandler.BALL_CONTROL_DRIBBLING );
				pushBall_ForwardCatchQuickPass_Translated();
			} else if ( state_ended ) { 
				// The trailing else binds to the possession test. So, with `extra_flag` 0, a
				// player who does not hold the ball still returns to normal if the team has an
				// undeflected ball. A holder with input rotates and returns to normal, and one
				// without input stops the ball.
				if ( extra_flag==0 ) if ( matchControl.player_with_ball==player_control.index ) 
					if ( player_control.intentionX!=0 || player_control.intentionY!=0 ) {
						configQuickCatchTranslatedEndRotation();						
						setNextState( ESTADO_NORMAL );
					} else setNextState( ESTADO_MINI_DRIBLE_STOP_BALL );
				else if ( matchControl.team_with_ball==player_control.team && !ball_control.deflected ) setNextState( ESTADO_NORMAL );
				configStateEnded_KeepDir();
			}
		} else if ( estado==ESTADO_CATCH_QUICK_PASS_GK_HANDS ) {
			if ( state_contacted ) {				
				if ( extra_flag==0 && !matchControl.getTeamControlledPlayer(1-player_control.team).state_handler.isInSuccessfullAirInterception() &&
					 !matchControl.getPlayerFromTeam(1-player_control.team,0).state_handler.isInSuccessfullAirInterception() ) {				
					// The keeper catches a teammate's pass in the right hand. Morale rises only
					// outside a cobro.
					ball_control.attachToHandR( player_control );			
					matchControl.setPlayerWithBall( player_control.index, BallDribblingHandler.BALL_CONTROL_GRAB_HAND );
					matchControl.pwb_assisted_by = null;
					matchControl.globalSoundControl.playBallHit_Catch();
					if ( matchControl.estado_cobro==MatchControl.ESTADO_COBRO_NO )
						player_control.player_stats_control.increaseMoral_SingleAction();
				}
			} else if ( state_ended ) {
				// The deflected get-up is queued first and then replaced by the ball-in-hand
				// get-up plus `startGKBallHand` when the keeper holds the ball.
				setNextState( ESTADO_ATAJADA_GETUP_DEFLECTED );
				if ( extra_flag==0 && matchControl.player_with_ball==player_control.index ) { 
					setNextState( ESTADO_ATAJADA_GETUP_BALLHAND );
					matchControl.auto_cobro_handler.startGKBallHand();
				}
			}
		} else if ( estado==ESTADO_CATCH_QUICK_PASS_PECHO ||
					estado==ESTADO_CATCH_QUICK_PASS_PECHO_TRANSLATED ) { 
			if ( state_contacted ) {				
				if ( extra_flag==0 && !matchControl.getTeamControlledPlayer(1-player_control.team).state_handler.isInSuccessfullAirInterception() &&
					 !matchControl.getPlayerFromTeam(1-player_control.team,0).state_handler.isInSuccessfullAirInterception() ) {					
					// The chest catch sets possession and dribbling control before placing and
					// pushing the ball for an air catch, then checks offside.
					matchControl.setPlayerWithBall( player_control.index, BallDribblingHandler.BALL_CONTROL_DRIBBLING );
					player_control.ball_dribbling_handler.setBallControlState( BallDribblingHandler.BALL_CONTROL_DRIBBLING );
					
					if ( ball_control.deflected || !matchControl.has_last_pass_sender ) matchControl.pwb_assisted_by = null;
					else matchControl.pwb_assisted_by = matchControl.last_pass_sender;				
					
					locateBallOnPlayerContactPoint();
					pushBallAirCatch();
					matchControl.checkOffsideCobro( player_control.index );
					if ( matchControl.estado_cobro==MatchControl.ESTADO_COBRO_NO ) {
						player_control.player_stats_control.increaseMoral_SingleAction();
						player_control.player_stats_control.startAttackBoostIfPossible();
					}
					matchControl.globalSoundControl.playBallHit_Catch();
				}
			} else if ( state_ended && matchControl.player_with_ball==player_control.index && extra_flag==0 ) {
				if ( player_control.intentionX==0 && player_control.intentionY==0 ) { 					
					setNextState( ESTADO_MINI_DRIBLE_STOP_BALL );
					pushBallGround_PostAirCatch();
				}
				else {
					pushBall_ForwardBySpeed( 4 );
					setNextState( BallDribblingHandler.getDribleIdFromAnglesIntention_MiniDribble( 
						(int) player_control.anglesXY.x, (int) player_control.anglesXY.y, player_control.intentionX, player_control.intentionY ) );
				}
				player_control.reception_data.height_id = ReceptionData.HEIGHT_ID_GROUND;
			}
		} else if ( estado==ESTADO_INTERCEPTION_PECHO ) {
			if ( state_contacted ) {
				// The chest interception needs a won duel, or catch-range with `canCutBall`, like
				// the header version.
				if ( extra_flag==0 && matchControl.team_with_ball!=player_control.team && !matchControl.getPlayerFromTeam(player_control.team,0).state_handler.isInSuccessfullAirInterception() )	// control of rivals pass
					if ( player_control.player_stats_control.win_next_take_ball_duel ||
						 ( ( player_control.reception_data.range_mode==ReceptionData.IN_RANGE_EASY_CATCH || 
						     player_control.reception_data.range_mode==ReceptionData.IN_RANGE_CATCH || 
							 player_control.reception_data.range_mode==ReceptionData.IN_RANGE_DEFLECT	) && player_control.player_stats_control.canCutBall() ) ) {
						ball_control.cancelActiveCatchings( 1-player_control.team );
						matchControl.resetQuickPassData( 1-player_control.team );
						locateBallOnPlayerContactPoint();
						// With an undeflected ball, a duel result under 0.025 just deflects the
						// ball loose. Otherwise this player takes the ball on the chest in
						// dribbling control, with no assist.
						if ( !ball_control.deflected && player_control.player_stats_control.take_ball_duel_result<0.025f ) {
							sendDeflectPass_Free();
							matchControl.setLastPlayerToTouchBall( player_control.index );
							matchControl.globalSoundControl.playBallHit();
						} else {
							matchControl.setPlayerWithBall( player_control.index, BallDribblingHandler.BALL_CONTROL_DRIBBLING );
							player_control.ball_dribbling_handler.setBallControlState( BallDribblingHandler.BALL_CONTROL_DRIBBLING );
							matchControl.pwb_assisted_by = null;
							if ( player_control.getPlayerIndexForStats()==14 ) {
								if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_MF )
									matchControl.user_character.incCurrentMatchSpecStat03( matchControl );
								else if ( matchControl.user_character.field_position==PlayerStats.FIELD_POSITION_DF )
									matchControl.user_character.incCurrentMatchSpecStat01( matchControl );
							}
							pushBallAirCatch();
							if ( matchControl.estado_cobro==MatchControl.ESTADO_COBRO_NO )
								player_control.player_stats_control.increaseMoral_SingleAction();							
							matchControl.globalSoundControl.playBallHit_Catch();
						}
					}
				// `temp_val03` is reused as a flag: 1 when this player did not win the ball and
				// the opposing controlled player is neither in nor queued for the translated chest
				// catch. The end step reads it.
				temp_val03 = 0;	
				if ( matchControl.player_with_ball!=player_control.index && matchControl.getTeamWithBallControlledPlayer().state_handler.estado!=ESTADO_CATCH_QUICK_PASS_PECHO_TRANSLATED && 
					 matchControl.getTeamWithBallControlledPlayer().state_handler.next_estado!=ESTADO_CATCH_QUICK_PASS_PECHO_TRANSLATED ) temp_val03 = 1;
			} else if ( state_ended ) {
					// The ball holder at the end follows the same stop-or-drible logic as the
					// chest catch.
					if ( matchControl.player_with_ball==player_control.index ) {
						if ( player_control.intentionX==0 && player_control.intentionY==0 ) { 
							setNextState( ESTADO_MINI_DRIBLE_STOP_BALL );
							pushBallGround_PostAirCatch();
						} else {
							pushBall_ForwardBySpeed( 4 );
							setNextState( BallDribblingHandler.getDribleIdFromAnglesIntention_MiniDribble( 
								(int) player_control.anglesXY.x, (int) player_control.anglesXY.y, player_control.intentionX, player_control.intentionY ) );
						}
						player_control.reception_data.height_id = ReceptionData.HEIGHT_ID_GROUND;
					} else {
						// A missed interception in range gets a tackle delay of the next state's
						// time plus the penalty when flagged or deflected, and otherwise only the
						// penalty. It then stands and returns to normal with no input, or runs
						// slowly.
						if ( temp_val03==1 || ball_control.deflected ) {
							if ( player_control.reception_data.range_mode!=ReceptionData.OUT_OF_RANGE )
								player_control.tackle_handler.setTackleDelay( getTimeForState( next_estado )+TackleHandler.TACKLE_DELAY_BY_FAILED_INTERCEPTION );
						} else if ( player_control.reception_data.range_mode!=ReceptionData.OUT_OF_RANGE ) 
							player_control.tackle_handler.setTackleDelay( TackleHandler.TACKLE_DELAY_BY_FAILED_INTERCEPTION );
					
						if ( player_control.intentionX==0 && player_control.intentionY==0 ) { 
							player_control.motion_handler.stop();
							player_control.animation_handler.startStandingAnimation();
							setNextState( ESTADO_NORMAL );
						} else player_control.animation_handler.startAnimation( LanguageHandler.ANIM_ID_RUN_SLOW, 0.25f );
					}
			}
		} else if ( estado==ESTADO_INTERCEPTION_HANDS_LOW_GK || estado==ESTADO_INTERCEPTION_HANDS_MED_GK || 
					estado==ESTADO_INTERCEPTION_HANDS_SUPERHI_GK ) {
			if ( state_contacted ) {				
				// The keeper's hand interceptions skip the team and air-interception checks. Any
				// won duel, or a catch, easy-catch or deflect-range reception with `canCutBall`,
				// puts the ball in the right hand and clears all catchings.
				if ( extra_flag==0 && 
					 (player_control.player_stats_control.win_next_take_ball_duel ||
					  ( ( player_control.reception_data.range_mode==ReceptionData.IN_RANGE_EASY_CATCH || 
						  player_control.reception_data.range_mode==ReceptionData.IN_RANGE_CATCH || 
						  player_control.reception_data.range_mode==ReceptionData.IN_RANGE_DEFLECT ) && 
						  player_control.player_stats_control.canCutBall() )
				) ){
					ball_control.attachToHandR( player_control );
					matchControl.setPlayerWithBall( player_control.index, BallDribblingHandler.BALL_CONTROL_GRAB_HAND );
					matchControl.pwb_assisted_by = null;
					ball_control.cancelActiveCatchings();
					matchControl.resetQuickPassData();
					matchControl.globalSoundControl.playCrowdAlmostGoal();
					matchControl.globalSoundControl.playBallHit_Catch();
				}
			} else if ( state_ended ) {
				// The low and super-high hand catches go through a get-up, with or without the
				// ball. The medium one keeps the keeper on its feet: it faces up-field if the
				// keeper holds the ball, and waits briefly otherwise.
				if ( estado==ESTADO_INTERCEPTION_HANDS_LOW_GK || estado==ESTADO_INTERCEPTION_HANDS_SUPERHI_GK )
					if ( matchControl.player_with_ball==player_control.index ) setNextState( ESTADO_ATAJADA_GETUP_BALLHAND );
						else setNextState( ESTADO_ATAJADA_GETUP_DEFLECTED );
				else {
					if ( matchControl.player_with_ball==player_control.index ) {
						player_control.rotation_handler.rotatePlayerToAngles( 0, player_control.teamSign(), 
							0.3f, 0 ); 		
						player_control.animation_handler.startStandingAnimation();
					} else setNextState( ESTADO_WAIT_A_SEC );
				}
				// The keeper always stops, and a keeper holding the ball loses the trail.
				// `startGKBallHand` begins only when `next_estado` is 0.
				player_control.motion_handler.stop();
				if ( matchControl.player_with_ball==player_control.index ) {						
					ball_control.disableTrailRendering();
					if ( next_estado==0 ) matchControl.auto_cobro_handler.startGKBallHand();
				}
			}
		} else if ( estado==ESTADO_BARRERA_JUMP ) {
			if ( state_contacted ) {
				// A barrier jump deflects a rival free kick at contact unless
				// `freekick_wins_barrera` is set on the ball.
				if ( extra_flag==0 && matchControl.team_with_ball!=player_control.team && !ball_control.freekick_wins_barrera ) {
					ball_control.cancelActiveCatchings();
					matchControl.resetQuickPassData();
					locateBallOnPlayerContactPoint();
					sendDeflectPass_Free();
					matchControl.globalSoundControl.playCrowdAlmostGoal();
					matchControl.globalSoundControl.playBallHit_Deflect();
					matchControl.player_run_arrow_control.setVisible( false );
				}
			} else if ( state_ended ) {	
				// A barrier player who ends up holding the ball stops it with no input, or pushes
				// it with 4 passed in and takes the mini-dribble state matching facing and input.
				if ( extra_flag==0 && matchControl.player_with_ball==player_control.index ) {
					if ( player_control.intentionX==0 && player_control.intentionY==0 ) setNextState( ESTADO_MINI_DRIBLE_STOP_BALL );
					else {
						pushBall_ForwardBySpeed( 4 );
						setNextState( BallDribblingHandler.getDribleIdFromAnglesIntention_MiniDribble( 
							(int) player_control.anglesXY.x, (int) player_control.anglesXY.y, player_control.intentionX, player_control.intentionY ) );
					}					
				}
			}
		} else if ( estado==ESTADO_POST_BARRIDA_FAILED ) {
			if ( state_contacted ) {
				// The failed-slide get-up plays without blending, and when `time_increasing` is
				// non-zero, its animation time is set to minus `estado_contact_time`.
				player_control.animation_handler.startAnimation_NoBlending( LanguageHandler.ANIM_ID_POST_BARRIDA_FAILED_RT_GETUP );
				if ( time_increasing!=0 ) player_control.animation_handler.setAnimationTime( 
					player_control.animation_handler.last_animation_name_id, - estado_contact_time );
			}
		} else if ( estado==ESTADO_SAQUE_DE_BANDA_PRE ) {
			// Pinned at 5 so the throw-in preparation waits until another change. At release, the
			// throw adds 20 through `addPassSkill` before possession is cleared.
			estado_time = 5;
		} else if ( estado==ESTADO_SAQUE_DE_BANDA_LANZA ) {
			if ( state_contacted ) {
				matchControl.ball_control.deAttach();
				sendSaqueDeBandaQuickPass();
				ball_control.addPassSkill( 20 );
				matchControl.setPlayerWithBall( -1, BallDribblingHandler.BALL_CONTROL_NO );	
				matchControl.clearHiPassData( player_control.team );
				matchControl.clearShootData( player_control.team );
			}
		} else if ( estado==ESTADO_GK_BALL_TO_GROUND ) {
			if ( state_contacted ) {
				// Putting the ball down detaches it and logs a replay detach record before the
				// mini-dribble push. At the end, the move time is halved and dribbling control is
				// set.
				matchControl.ball_control.deAttach();
				matchControl.ball_control.replay_data_handler.addReplayDeattachRecord();
				player_control.ball_dribbling_handler.playerTurnPush_MiniDribble();		
			}
			if ( state_ended ) {
				player_control.motion_handler.angular_motion_handler.setMoveTime(0.5f*player_control.motion_handler.angular_motion_handler.move_time);				
				player_control.ball_dribbling_handler.setBallControlState( BallDribblingHandler.BALL_CONTROL_DRIBBLING );
			}
		} else if ( estado==ESTADO_ATAJADA_GETUP_BALLHAND || estado==ESTADO_ATAJADA_GETUP_DEFLECTED ) {
			if ( state_ended ) {
				// Both keeper get-ups face up-field and stand. A keeper holding the ball starts
				// `startGKBallHand`, and after a deflection it tries to catch the loose ball.
				player_control.rotation_handler.rotatePlayerToAngles( 0, player_control.teamSign(), 0.3f, 0 );
				player_control.animation_handler.startStandingAnimation();
				if ( matchControl.player_with_ball==player_control.index ) matchControl.auto_cobro_handler.startGKBallHand();
				if ( estado==ESTADO_ATAJADA_GETUP_DEFLECTED && ball_control.deflected ) 
					player_control.state_handler.gkTryToCatchFreeBall_AfterGetUp();
			}
		} else if ( estado==ESTADO_PLAYER_GETUP ) {
			if ( state_ended ) player_control.animation_handler.startStandingAnimation();
		} else if ( estado==ESTADO_AUTO_BLOCKINGRUN_R_TO_WALK_L || estado==ESTADO_AUTO_BLOCKINGRUN_L_TO_WALK_R ) {
			// The blocking-run-to-walk transitions keep a third of their speed at contact.
			if ( state_contacted ) player_control.motion_handler.scaleSpeedXY( 0.33f );
		} else if ( estado==ESTADO_CELEBRA_MAIN_KNEE || estado==ESTADO_CELEBRA_MAIN_OPEN_ARMS || estado==ESTADO_CELEBRA_MAIN_AIR_PUNCH ) {
			// Timed celebration moves are separate ifs gated by `estado`. The knee slide starts at
			// frame 39 and moves along the facing's x for 27 frame times. The air punch starts at
			// frame 44 for 12 frame times.
			if ( estado==ESTADO_CELEBRA_MAIN_KNEE && extra_flag==0 && getAnimFrameCount()>=39 ) {
				player_control.motion_handler.startRawAngularMotion( player_control.anglesXY.x, 0, 27*FRAME_TIME );
				extra_flag = 1;
			} if ( estado==ESTADO_CELEBRA_MAIN_AIR_PUNCH && extra_flag==0 && getAnimFrameCount()>=44 ) {
				player_control.motion_handler.startRawAngularMotion( player_control.anglesXY.x, 0, 12*FRAME_TIME );
				extra_flag = 1;
			}
			// At contact, the air punch moves for 13 frame times along x, and the other main
			// celebrations stop.
			if ( state_contacted ) {
				if ( estado==ESTADO_CELEBRA_MAIN_AIR_PUNCH )
					player_control.motion_handler.startRawAngularMotion( player_control.anglesXY.x, 0, 13*FRAME_TIME );
				else { 
					player_control.motion_handler.stop();
				}
			}
		} else if ( estado==ESTADO_CELEBRA_MAIN_HALFMOON ) {
			if ( state_contacted ) player_control.motion_handler.startRawAngularMotion( player_control.anglesXY.x, 0, 9*FRAME_TIME );
		} else if ( estado==ESTADO_CELEBRA_SECOND_CINEMATIC ) {
			if ( state_ended ) {
				// At the end of the second celebration cinematic, the player turns to face +x when
				// `posX` is positive and -x otherwise, including when `posX` is 0, over 3 frame
				// times.
				if ( player_control.posX()>0 ) player_control.rotation_handler.rotatePlayerToAngles( +1, 0, 3*FRAME_TIME, 0 ); 
				else player_control.rotation_handler.rotatePlayerToAngles( -1, 0, 3*FRAME_TIME, 0 );
				player_control.motion_handler.stop();
			}
		} else if ( estado==ESTADO_CELEBRA_SECOND_STAND ) {
			if ( state_ended ) {
				configureState();	// both are needed for proper time positioning
				state_ended = false;
			}
		} else if ( estado==ESTADO_ENDGAME_CELEBRA_TRIBUNA ) {
			// The stand celebration alternates two steps at each contact. The first plays one of
			// four victory walks, each with a 25% roll, and waits 62 frame times divided by 0.6.
			// The second walks for 17/0.6 frame times, about 28.3, which is doubled below a roll
			// of 0.33 or tripled below 0.66.
			if ( state_contacted ) {
				if ( extra_flag==0 ) {
					temp_val01 = UnityEngine.Random.value;
					if ( temp_val01<0.25f ) player_control.animation_handler.startAnimation( LanguageHandler.ANIM_ID_VICTORIA_WALK01, 0.3f );
					else if ( temp_val01<0.50f ) player_control.animation_handler.startAnimation( LanguageHandler.ANIM_ID_VICTORIA_WALK02, 0.3f );
					else if ( temp_val01<0.75f ) player_control.animation_handler.startAnimation( LanguageHandler.ANIM_ID_VICTORIA_WALK03, 0.3f );
					else player_control.animation_handler.startAnimation( LanguageHandler.ANIM_ID_VICTORIA_WALK04, 0.3f );
					estado_contact_time = 62*FRAME_TIME/0.6f;
					extra_flag = 1;
				} else {
					player_control.animation_handler.startAnimation( LanguageHandler.ANIM_ID_WALK, 0.3f );
					temp_val01 = UnityEngine.Random.value;
					estado_contact_time = 17*FRAME_TIME/0.6f;
					if ( temp_val01<0.33f ) estado_contact_time *= 2; 
						else if ( temp_val01<0.66f ) estado_contact_time *= 3;
					extra_flag = 0;
				}
				// `estado_time` is pinned at 10 so the cycle is driven only by the contact time
				// set just above.
				estado_time = 10;
			}
		} else if ( estado==ESTADO_ENDGAME_CELEBRA || estado==ESTADO_ENDGAME_TRISTE || estado==ESTADO_ENDGAME_MIDTIME ) {
			// The end-of-game states never time out, and stop the player once when
			// `getDistToTargetPosPow2` falls below 1.
			estado_time = 10;
			if ( extra_flag==0 && player_control.getDistToTargetPosPow2()<1 ) {
				player_control.motion_handler.stop(); 
				extra_flag = 1;
			}
		} else if ( estado==ESTADO_ENDGAME_CAMPEON_COPA ) {
			if ( state_contacted ) {
				// The cup celebration clears its own contact flag and resets the contact time to 2
				// and `estado_time` to 4, so the contact step repeats.
				state_contacted = false;
				estado_contact_time = 2; estado_time = 4;
			}
		} else if ( estado==ESTADO_ENDGAME_CAMPEON_FREE ) {
			// On ending, the free celebration reconfigures itself and clears `state_ended`, so the
			// state loops.
			if ( state_ended ) {
				configureState();
				state_ended = false;
			}			
		} else if ( estado==ESTADO_TARJETA_AMARILLA_CINEMATIC_01 ) {
			// The yellow-card cinematic has variants chosen by `temp_val03`. Variant 1 walks back
			// at a quarter of base speed and switches to the walk-back animation at frame 56.
			// Variant 2 moves at 0.4 of base speed and turns to walk away at frame 68.
			if ( temp_val03==1 ) {
				if ( state_contacted ) player_control.motion_handler.startRawAngularMotion( 0, -player_control.teamSign()*0.25f*PlayerStatsControl.BASE_SPEED, -1 );
				else if ( state_post_contacted && extra_flag==0 && getAnimFrameCount()>=56 ) {
					player_control.animation_handler.startAnimation( LanguageHandler.ANIM_ID_WALK_BACK, 0.25f );
					extra_flag = 1;
				}
			} else if ( temp_val03==2 ) {
				if ( state_contacted ) player_control.motion_handler.startRawAngularMotion( 0, -player_control.teamSign()*0.4f*PlayerStatsControl.BASE_SPEED, -1 );
				else if ( state_post_contacted && extra_flag==0 && getAnimFrameCount()>=68 ) {
					player_control.setAngles_SyncRotation( 0, -player_control.teamSign() );
					player_control.animation_handler.startAnimation_NoBlending( LanguageHandler.ANIM_ID_WALK );
					extra_flag = 1;
				}
			}
		} else if ( estado==ESTADO_TARJETA_ROJA_CINEMATIC_01 ) {
			// The red-card cinematic moves back at 0.4 of base speed and, at frame 109, faces away
			// and switches to the sad walk.
			if ( state_contacted ) player_control.motion_handler.startRawAngularMotion( 0, -player_control.teamSign()*0.4f*PlayerStatsControl.BASE_SPEED, -1 );
			else if ( state_post_contacted && extra_flag==0 && getAnimFrameCount()>=109 ) {
				player_control.setAngles_SyncRotation( 0, -player_control.teamSign() ); 
				player_control.animation_handler.startAnimation_NoBlending( LanguageHandler.ANIM_ID_WALK_SAD );
				extra_flag = 1;
			}
		} else if ( estado==ESTADO_CAMBIO_IN_CINEMATIC ) {
			// The substitute entering walks along -x at half base speed from frame 30, then runs
			// at `RUN_SPEED` from frame 45, each step latched by `extra_flag`.
			if ( state_post_contacted ) if ( extra_flag==0 && getAnimFrameCount()>=30 ) {
				player_control.motion_handler.startRawAngularMotion(  -0.5f*PlayerStatsControl.BASE_SPEED, 0, -1 );
				extra_flag = 1;
			} else if ( extra_flag==1 && getAnimFrameCount()>=45 ) {
				player_control.animation_handler.startAnimation( LanguageHandler.ANIM_ID_RUN, 0.3f );
				player_control.motion_handler.startRawAngularMotion(  -PlayerStatsControl.RUN_SPEED, 0, -1 );
				extra_flag = 2;
			}
		} else if ( estado==ESTADO_CAMBIO_OUT_CINEMATIC ) {
			// The substitute leaving moves diagonally. Each axis is scaled by `COS45`, so the
			// magnitude is 0.3 of base speed. It moves along +x from frame 36 and switches to
			// walking at frame 42.
			if ( state_contacted ) player_control.motion_handler.startRawAngularMotion( 
				GameUtils.COS45*0.3f*PlayerStatsControl.BASE_SPEED, -GameUtils.COS45*0.3f*PlayerStatsControl.BASE_SPEED, -1 ); 
			else if ( state_post_contacted ) if ( extra_flag==0 && getAnimFrameCount()>=36 ) {
				player_control.motion_handler.startRawAngularMotion( 0.3f*PlayerStatsControl.BASE_SPEED, 0, -1 );
				extra_flag = 1;
			} else if ( extra_flag==1 && getAnimFrameCount()>=42 ) {
				player_control.animation_handler.startAnimation_NoBlending( LanguageHandler.ANIM_ID_WALK );
				extra_flag = 2;
			}
		} else if ( estado==ESTADO_DROP_BALL_FREE_KICK_CINEMATIC ) {
			if ( state_contacted ) {
				// At contact the free-kick ball is detached, stopped and set at a height of
				// `BALL_RADIUS`.
				matchControl.ball_control.deAttach();
				matchControl.ball_control.stop();
				matchControl.ball_control.setPosH( BallControl.BALL_RADIUS );
			} else if ( state_post_contacted ) if ( extra_flag==0 && getAnimFrameCount()>=51 ) {
				// From frame 51, the player backs away opposite its facing at 0.3 of base speed.
				// Diagonal facings scale each axis by `COS45`, so facing (1,1) gives about (-0.21,
				// -0.21) times base speed, while facing (1,0) gives (-0.3, 0). The walk-back
				// animation starts at frame 63.
				if ( player_control.anglesXY.x==0 || player_control.anglesXY.y==0 )
					player_control.motion_handler.startRawAngularMotion( -player_control.anglesXY.x*0.3f*PlayerStatsControl.BASE_SPEED, -player_control.anglesXY.y*0.3f*PlayerStatsControl.BASE_SPEED, -1 );
				else player_control.motion_handler.startRawAngularMotion( -player_control.anglesXY.x*GameUtils.COS45*0.3f*PlayerStatsControl.BASE_SPEED, 
						-player_control.anglesXY.y*GameUtils.COS45*0.3f*PlayerStatsControl.BASE_SPEED, -1 );
				extra_flag = 1;
			} else if ( extra_flag==1 && getAnimFrameCount()>=63 ) {
				player_control.animation_handler.startAnimation_NoBlending( LanguageHandler.ANIM_ID_WALK_BACK );
				extra_flag = 2;
			}
		} else if ( estado==ESTADO_ENTER_MATCH_WALK_CINEMATIC ) {
			// In the match-entry walk, once `posX` drops below half of the field half-width, the
			// player turns to face -`teamSign` on y over 9 frame times and walks along y at 0.3 of
			// base speed. `extra_flag` makes this happen once.
			if ( extra_flag==0 && player_control.posX()<0.5f*MatchControl.getFIELD_HALF_WIDTH() ) {
				player_control.rotation_handler.rotatePlayerToAngles( 0, -player_control.teamSign(), 9*FRAME_TIME, 0 );		
				player_control.motion_handler.startRawAngularMotion( 0, 0.3f*PlayerStatsControl.BASE_SPEED*player_control.anglesXY.y, -1 );
				extra_flag = 1;
			}
		} else if ( estado==ESTADO_DEPRESSED_01 ) {
			// The depressed state is pinned at 10. When `temp_val03` is 3, at contact the player
			// starts the sad walk toward +`teamSign` at 0.4 of base speed.
			estado_time = 10;
			if ( temp_val03==3 && state_contacted ) {
				player_control.animation_handler.startAnimation_NoBlending( LanguageHandler.ANIM_ID_WALK_SAD );
				player_control.motion_handler.startRawAngularMotion( 0, player_control.teamSign()*0.4f*PlayerStatsControl.BASE_SPEED, -1 );
			}
		}
	}
}

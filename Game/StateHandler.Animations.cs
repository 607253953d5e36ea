/*
 * Picks animations, next states and skill-contest results for one player's StateHandler during
 * receptions, quick passes, shots and dribbling. Most animation selectors take a direction (player
 * to pass target, ball fall position to target, or fall position back to kick position), turn it
 * into the player's orientation space with the SimpleVector helpers, and branch on the resulting x
 * and y components together with reception_data.height_id. Many of them write the shared scratch
 * vectors GameUtils.temp_simple_vector and temp_simple_vector2, so a value held in one of them is
 * only good until the next write to that same vector. The cancel methods act on the state machine
 * only through setState, extra_flag and post_estado. tryToTrickRival and
 * gkMatchesShoot_BySkillAndDistance settle duels by comparing skills plus bonuses against fixed,
 * zone-dependent margins.
 */
using UnityEngine;
using System;

public partial class StateHandler
{
	// METHODS...
	
	public virtual void do_preCatchQuickPassTranslated_StateContacted()
	{
		// temp_vector3 and temp_val01 are not written in this method, so they must already hold
		// this contact's direction and speed before it is called.
		player_control.motion_handler.startRawAngularMotion(temp_vector3.x, temp_vector3.y, -1.0f);
		player_control.setRotationTweenFromSpeed();
		
		
		// temp_val01 is compared with half the current running speed. At or below it the slow run
		// clip plays and the running flag is cleared; above it the normal run clip plays and the
		// flag is set. Example: with a half running speed of 3, temp_val01 = 3 gives the slow run
		// and 3.1 gives the normal run.
		if( temp_val01 <= player_control.player_stats_control.getCurrentHalfRunningSpeed() )
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_SLOW, 0.25f);
			player_control.motion_handler.setIsRunning(false);
		}
		else
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN, 0.25f);
			player_control.motion_handler.setIsRunning(true);
		}
	}
	
	
	public virtual void setLowSpeedPreInterceptionRotationAndAnimation()
	{
		SimpleVector	plane_speed_orientation;
		SimpleVector	ball_player_orientation;
		SimpleVector	catch_rotation_offset;
		
		
		// A ball with no plane speed gives no direction to face. The player's rotation is left as
		// it is and the right-hand blocking walk plays.
		if( ball_control.parabolic_motion_control.getPlaneSpeedX() == 0 && ball_control.parabolic_motion_control.getPlaneSpeedY() == 0 )
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_BLOCKING_WALK_R, 0.25f);
		else
		{
			// calc the angles to make the play look at the ball...
			plane_speed_orientation = GameUtils.temp_simple_vector;
			// Orientation opposite to the ball's plane velocity, which points back up the ball's
			// path.
			plane_speed_orientation.setOrientationFromDirXY( -ball_control.parabolic_motion_control.getPlaneSpeedX(), -ball_control.parabolic_motion_control.getPlaneSpeedY() );
			ball_player_orientation = GameUtils.temp_simple_vector2;
			// Direction from the ball to the player, used only to detect whether the player is
			// behind the ball.
			ball_player_orientation.setOrientationFromStartPosToEndPos( ball_control.posX(), ball_control.posY(), player_control.posX(), player_control.posY() );
			
			// If the player lies in the direction the ball came from, the ball is moving away from
			// him. Facing against the velocity would then turn him away from the ball, so the
			// orientation is flipped to face along the ball's travel.
			if( ball_player_orientation.equals(plane_speed_orientation) )
			{
				plane_speed_orientation.x = 0 - plane_speed_orientation.x;
				plane_speed_orientation.y = 0 - plane_speed_orientation.y;
			}
			
			// The chosen facing is applied before the animation choice below, which measures the
			// contact point in this same orientation.
			player_control.setAngles_SyncRotation( plane_speed_orientation );
			
			
			// select the animation...
			catch_rotation_offset = GameUtils.temp_simple_vector2;
			// catch_rotation_offset is the same scratch object as ball_player_orientation, which
			// is not read again after this. The offset from the player to the ball contact point
			// is expressed in the facing orientation. A positive x picks the right walk, and zero
			// or negative x picks the left walk.
			catch_rotation_offset.Set( player_control.reception_data.ball_contact_point.x - player_control.posX(), player_control.reception_data.ball_contact_point.y - player_control.posY() );
			
			catch_rotation_offset.transformSimpleVectorToOrientationSpace(plane_speed_orientation);
			
			if( catch_rotation_offset.x > 0 )
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_BLOCKING_WALK_R, 0.25f);
			else
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_BLOCKING_WALK_L, 0.25f);
		}
	}
	
	
	public virtual void cancelActiveCatchings()
	{
		// The general cancel runs first, so the atajada checks below see whatever state it left
		// behind.
		cancelActiveCatchings_NoAtajada();
		
		// A pre-atajada state is dropped to ESTADO_WAIT_A_SEC at once. An atajada already under
		// way keeps its state and is only marked with extra_flag = 1.
		if( isInPreAtajadaState() )
			setState( StateHandler.ESTADO_WAIT_A_SEC );
		else if( isInAtajadaState() )
			extra_flag = 1;
	}
	
	
	public virtual void cancelActiveCatchings_NoAtajada()
	{
		// States that have not reached the ball yet are abandoned through ESTADO_WAIT_A_SEC.
		// States already in contact, or already passing or shooting, keep their state and only get
		// extra_flag = 1.
		if( isInPreCatchState() || isInPreInterceptionState() )
			setState( StateHandler.ESTADO_WAIT_A_SEC );
		else if( isInCatchState() || isInInterceptionState() || isGroundPassing() || estado == StateHandler.ESTADO_SEND_QUICK_PASS_CABEZAZO || isShooting() )
			extra_flag = 1;
		
		// Only the two deflect-pass follow-ups are reset to 0; any other post_estado is kept.
		if( post_estado == StateHandler.POST_CATCH_DEFLECT_PASS || post_estado == StateHandler.POST_INTERCEPT_DEFLECT_PASS )
			post_estado = 0;
	}
	
	
	public virtual void cancelActiveCatchings_Concealed()
	{
		// Unlike cancelActiveCatchings_NoAtajada, this never calls setState. Pre-catch and
		// pre-interception states are flagged with extra_flag = 1 like the contact states, and
		// ground shooting is checked instead of ground passing.
		if( isInPreCatchState() || isInPreInterceptionState() || isInCatchState() || isInInterceptionState() || isGroundShooting() )
			extra_flag = 1;
		
		if( post_estado == StateHandler.POST_CATCH_DEFLECT_PASS || post_estado == StateHandler.POST_INTERCEPT_DEFLECT_PASS )
			post_estado = 0;
	}
	
	
	public virtual void tryToTrickRival()
	{
		PlayerControl	rival_player;
		float			ctrl_skill;
		float			trick_skill;
		float			dist_to_rival;
		bool			has_evaded = false;
		int				i;

		// Don' remove the rival during the tutorial charge phase...
		if( matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL
		   && matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_CHARGE )
		{
			// During the tutorial charge phase no rival is beaten and notifyRivalEvaded is not
			// called.
			return;
		}
		
		// The ball carrier's side of the duel is his dribbling skill. At max moral, the bonus of
		// the first special dribbling entry is added when at least one exists; later entries never
		// count.
		ctrl_skill = player_control.ball_dribbling_handler.getCurrentDribblingSkill();
		
		if( player_control.player_stats_control.isAtMaxMoral() && player_control.player_stats_control.special_dribbling.Length > 0 )
			ctrl_skill = ctrl_skill + player_control.player_stats_control.special_dribbling[0].getSimpleSkillBonus(matchControl);
		
		// CHECK ALL PLAYERS TO FIND ONE THAT CAN BLOCK ME...
		for( i = 1 ; i < 11 ; i++ )
		{
			// 1 - team selects the other team, assuming team is 0 or 1. Indexes 1 to 10 are
			// scanned, so index 0 is never beaten here.
			rival_player = matchControl.getPlayerFromTeam(1-player_control.team,i);
			
			
			// Rivals who are sent off, in a charge state, or already beaten, waiting or unbalanced
			// are skipped. A rival in ESTADO_AUTO_QUITE_FAILED therefore cannot be beaten again
			// until he leaves that state.
			if(	rival_player.card == PlayerControl.RED_CARD ||
				rival_player.state_handler.inChargeState() ||
				rival_player.state_handler.estado == StateHandler.ESTADO_AUTO_QUITE_FAILED ||
				rival_player.state_handler.estado == StateHandler.ESTADO_WAIT_A_SEC ||
				rival_player.state_handler.estado == StateHandler.ESTADO_WAIT_A_SEC_SHORT ||
				rival_player.state_handler.estado == StateHandler.ESTADO_DESEQUILIBRADO_QUITE )
			{
				continue;
			}
			
			
			if( player_control.rivalPlayerIsBlockingGoal(rival_player) )
			{
				// The defender's skill is built the same way as the carrier's, using the first
				// special tackle. Ties go to the defender: with 0.8 against 0.8 the rival is
				// skipped.
				trick_skill = rival_player.player_stats_control.getDefenseSkill();
				
				if( rival_player.player_stats_control.isAtMaxMoral() && rival_player.player_stats_control.special_tackles.Length > 0 )
					trick_skill = trick_skill + rival_player.player_stats_control.special_tackles[0].getSimpleSkillBonus(matchControl);
				
				if( trick_skill >= ctrl_skill )
					continue;
				
				// The distance is squared. 6.25 is 2.5 squared, so only blocking rivals closer
				// than 2.5 units are beaten.
				dist_to_rival = player_control.getDistToPlayerPow2_ByControl(rival_player);
				
				if( dist_to_rival < 6.25f )
				{
					// The loop does not stop at the first success, so every qualifying rival in
					// range is put into ESTADO_AUTO_QUITE_FAILED in the same call.
					rival_player.state_handler.setState( StateHandler.ESTADO_AUTO_QUITE_FAILED );
					has_evaded = true;
				}
			}
		}
		
		
		// The dribbling handler is told once, however many rivals were beaten.
		if(has_evaded)
			player_control.ball_dribbling_handler.notifyRivalEvaded();
	}
	
	
	public virtual bool rivalIsAtTrickDistance( PlayerControl _rival_player, float _df_skill, float _pwb_skill, float _dist_to_rival_pow2 )
	{
		// Math to tick the rival!!
		if( player_control.motion_handler.is_running )
		{
			// With d = sqrt(_dist_to_rival_pow2), the rival is in range when k * (d - 1) *
			// _df_skill < _pwb_skill, where k is 0.25 while running and 0.5 otherwise. Example:
			// squared distance 9 gives d = 3, and with _df_skill 0.8 and _pwb_skill 0.5, running
			// gives 0.4 < 0.5 (true) while walking gives 0.8 (false). For d below 1 and a
			// non-negative _df_skill, the left side is at most zero, so any positive _pwb_skill
			// succeeds.
			if( 0.25f * (Mathf.Sqrt(_dist_to_rival_pow2) - 1.0f) * _df_skill < _pwb_skill )
				return true;
		}
		else if( 0.5f * (Mathf.Sqrt(_dist_to_rival_pow2) - 1.0f) * _df_skill < _pwb_skill )
		{
			return true;
		}
		
		return false;
	}
	
	
	public virtual bool gkCanGrabOrDeflectShoot_BySkillAndDistance( float _gk_skill, float shoot_skill )
	{
		// No handicap, so this is the most lenient goalkeeper test.
		return gkMatchesShoot_BySkillAndDistance( _gk_skill, shoot_skill, 0.0f );
	}
	
	
	public virtual bool gkCanGrabShoot_BySkillAndDistance( float _gk_skill, float shoot_skill )
	{
		// The 0.15 handicap means holding the ball needs a goalkeeper 0.15 stronger than
		// deflecting it would.
		return gkMatchesShoot_BySkillAndDistance( _gk_skill, shoot_skill, 0.15f );
	}
	
	
	public virtual bool gkMatchesShoot_BySkillAndDistance( float _gk_skill, float _shoot_skill, float _gk_handycap )
	{
		float dist_pow2;
		
		// The AI difficulty bonus is added before any margin, so it shifts every zone equally.
		_gk_skill += player_control.player_stats_control.getAIDifficultySkillBonus();
		
		// Squared distance from the kick position to the player's team goal. 11 * 11 below means
		// 11 units.
		dist_pow2 = ball_control.trayectory_data.getKickPosToGoalDist_Pow2( player_control.team );
		
		// The hardest zone for the goalkeeper applies when the kick was within 11 units, or when
		// none of four conditions hold. The four are: the kick lies at least one unit outside the
		// half goal width, the kick passes the y test against the penalty point line, the team
		// without the ball has a charging player, or that team's controlled player is tackling.
		// Only the first matching zone is tested, and each zone returns false when the goalkeeper
		// falls short of its margin.
		if( dist_pow2 < 11.0f * 11.0f
		   || !( Mathf.Abs(ball_control.trayectory_data.kick_pos.x) >= MatchControl.HALF_GOAL_WIDTH + 1.0f
				|| ball_control.trayectory_data.kick_pos.y * (1-player_control.teamSign()) >= -MatchControl.getFIELD_HALF_HEIGHT() + MatchControl.PENALTY_POINT_DIST_TO_GOAL + 1.5f
				|| matchControl.twxbHasChargingPlayer()
				|| matchControl.getTeamWithoutBallControlledPlayer().state_handler.isInPlayerTackleState() ) )
		{
			if( matchControl.ball_control.is_special )
			{
				// Normal shot: the goalkeeper needs skill - handicap - 0.275 >= shot skill.
				// Example: 0.9 against 0.6 gives 0.625, so he succeeds; against 0.7 he fails. A
				// special ball uses a 0.406 margin plus SPECIAL_SKILL_BONUS_L0.
				if( _gk_skill - _gk_handycap - 0.406f + PowerData.SPECIAL_SKILL_BONUS_L0 < _shoot_skill )
					return false;
			}
			else if( _gk_skill - _gk_handycap - 0.275f < _shoot_skill )
				return false;
		}
		else if( matchControl.pointIsInsideTeamGoalArea_SoftBorders(ball_control.trayectory_data.kick_pos,player_control.team) )
		{
			// Kick inside the goal area with its default soft borders: the normal-shot margin
			// drops to 0.075, and the special-ball margin drops to 0.356.
			if( matchControl.ball_control.is_special )
			{
				if( _gk_skill - _gk_handycap - 0.356f + PowerData.SPECIAL_SKILL_BONUS_L0 < _shoot_skill )
					return false;
			}
			else if( _gk_skill - _gk_handycap - 0.075f < _shoot_skill )
				return false;
		}
		else if( matchControl.pointIsInsideTeamGoalArea_SoftBorders(ball_control.trayectory_data.kick_pos.x,ball_control.trayectory_data.kick_pos.y,player_control.team,6.2f,4) )
		{
			// Wider soft-border area (6.2, 4): margins 0.025 for a normal shot and 0.106 for a
			// special ball.
			if( matchControl.ball_control.is_special )
			{
				if( _gk_skill - _gk_handycap - 0.106f + PowerData.SPECIAL_SKILL_BONUS_L0 < _shoot_skill )
					return false;
			}
			else if( _gk_skill - _gk_handycap - 0.025f < _shoot_skill )
				return false;
		}
		else if( matchControl.pointIsInsideTeamGoalArea_SoftBorders(ball_control.trayectory_data.kick_pos.x,ball_control.trayectory_data.kick_pos.y,player_control.team,10.0f,6) )
		{
			// Area (10, 6): a normal shot gives the goalkeeper 0.05 in his favour, and an exact
			// tie fails because the test is <=.
			if( matchControl.ball_control.is_special )
			{
				if( _gk_skill - _gk_handycap - 0.056f + PowerData.SPECIAL_SKILL_BONUS_L0 < _shoot_skill )
					return false;
			}
			else if( _gk_skill - _gk_handycap + 0.05f <= _shoot_skill )
				return false;
		}
		else
		{
			// Any other kick position: a normal shot gives the goalkeeper +1, so it only beats him
			// if the shot skill is at least one point higher. A special ball gets only
			// SPECIAL_SKILL_BONUS_L0 in the goalkeeper's favour.
			if( matchControl.ball_control.is_special )
			{
				if( _gk_skill - _gk_handycap + PowerData.SPECIAL_SKILL_BONUS_L0 < _shoot_skill )
					return false;
			}
			else if( _gk_skill - _gk_handycap + 1f <= _shoot_skill )
				return false;
		}
		
		// Reached only when the chosen zone's test did not reject the save.
		return true;
	}
	

	public virtual void notifyCollision()
	{
		// Only the unbalanced-after-tackle state reacts to collisions. The first collision turns
		// collisions off and records that in extra_flag.
		if( estado == StateHandler.ESTADO_DESEQUILIBRADO_QUITE )
		{
			player_control.setCollisionsEnabled(false);
			extra_flag = 1;
		}
	}
	

	public virtual bool isDisableCollisionsState()
	{
		return estado == StateHandler.ESTADO_DESEQUILIBRADO_QUITE;
	}
	

	public virtual void enableCollisionsForCurrentState_IfNeeded()
	{
		// Collisions are turned back on only while still in that state and only after
		// notifyCollision has set extra_flag. Other states are left alone.
		if( isDisableCollisionsState() && extra_flag == 1 )
			player_control.setCollisionsEnabled(true);
	}


	public virtual void preCatchQuickPassToShootOrPass()
	{
		QuickPassData quick_pass = null;
		PlayerControl receptor_control;
		
		
		// A valid quick pass is looked up only when the team has quick passes queued. quick_pass
		// stays null otherwise.
		if( matchControl.quick_pass_count[player_control.team] > 0 )
			quick_pass = matchControl.getNextValidQuickPassForPassSender(player_control);
		
		if( matchControl.quick_pass_count[player_control.team] > 0 && quick_pass != null )
		{
			receptor_control = quick_pass.receptor_control;
			
			// If the receiver is not in a normal or turning state, nothing changes. Because of the
			// else-if, the shot branch below is not tried either.
			if( receptor_control.state_handler.inEstadoNormalOrTurning() )
			{
				// Without ball possession the interception variants are used. A reception height
				// at or above HEIGHT_ID_MID_HI selects the cabezazo variants, which relies on the
				// height ids being ordered numerically.
				if( matchControl.team_with_ball != player_control.team )
				{
					if( player_control.reception_data.height_id >= ReceptionData.HEIGHT_ID_MID_HI )
						setNextState(StateHandler.ESTADO_SEND_QUICK_PASS_INTERCEPTION_CABEZAZO);
					else
						setNextState(StateHandler.ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND);
				}
				else if( player_control.reception_data.height_id >= ReceptionData.HEIGHT_ID_MID_HI )
					setNextState(StateHandler.ESTADO_SEND_QUICK_PASS_CABEZAZO);
				else
					setNextState(StateHandler.ESTADO_SEND_QUICK_PASS_R);
				
				// After the next state is set, the opposing controlled player's cut-ball duel is
				// recomputed, and support mode is switched off.
				matchControl.getTeamWithoutBallControlledPlayer().player_stats_control.reCalcCutBallDuelResult();
				
				player_control.support_handler.setSupportMode(SupportHandler.MODE_NO);
			}
		}
		else if( matchControl.trying_to_shoot[player_control.team] )
		{
			if( player_control.reception_data.height_id >= ReceptionData.HEIGHT_ID_MID_HI )
			{
				// Power activation is computed for the ball's fall position before
				// hasActivatedAirShootPower is checked. When one is active, the first special air
				// shoot's state is used.
				player_control.player_stats_control.calcPowersActivation( ball_control.trayectory_data.fall_pos, BallControl.IS_AIR_PASS );
				
				if( player_control.player_stats_control.hasActivatedAirShootPower() )
					setNextState(player_control.player_stats_control.special_shoots_air[0].special_state);
				else
					setNextState(StateHandler.ESTADO_SHOOT_CABEZAZO);
			}
			else
				setNextState(StateHandler.ESTADO_CATCH_QUICK_PASS_VOLEA);
			
			matchControl.getTeamWithoutBallControlledPlayer().player_stats_control.reCalcCutBallDuelResult();
			
			matchControl.trying_to_shoot[player_control.team] = true;
			
			player_control.support_handler.setSupportMode(SupportHandler.MODE_NO);
		}
	}
	
	
	public virtual void preCatchQuickPassToPecho()
	{
		// Only a pending plain or translated quick-pass catch can be turned into a pecho catch;
		// every other next_estado is kept.
		if( next_estado != StateHandler.ESTADO_CATCH_QUICK_PASS_R
		   && next_estado != StateHandler.ESTADO_CATCH_QUICK_PASS_L
		   && next_estado != StateHandler.ESTADO_CATCH_QUICK_PASS_TRANSLATED )
		{
			return;
		}
		
		
		if( ball_control.is_quick_pass_globito && player_control.reception_data.height_id >= ReceptionData.HEIGHT_ID_MID_HI )
		{
			// HI and MID_HI go straight to ESTADO_CATCH_QUICK_PASS_PECHO. Any other height falls
			// through to the next_estado tests, where the translated catch maps to its own pecho
			// state.
			if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_HI || player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_MID_HI )
				setNextState(StateHandler.ESTADO_CATCH_QUICK_PASS_PECHO);
			else if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_LOW || player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_MID )
				setNextState(StateHandler.ESTADO_CATCH_QUICK_PASS_LOW_TO_MID);
			else if( next_estado == StateHandler.ESTADO_CATCH_QUICK_PASS_R || next_estado == StateHandler.ESTADO_CATCH_QUICK_PASS_L )
				setNextState(StateHandler.ESTADO_CATCH_QUICK_PASS_PECHO);
			else if( next_estado == StateHandler.ESTADO_CATCH_QUICK_PASS_TRANSLATED )
				setNextState(StateHandler.ESTADO_CATCH_QUICK_PASS_PECHO_TRANSLATED);
		}
	}
	
	
	
	public virtual void selectCatchPechoAnimation()
	{
		Vector3 ball_fall_pos;
		SimpleVector ball_orientation;
		SimpleVector catch_rotation_offset;
		
		// The ball position at estado_contact_time is treated as where it meets the player.
		ball_fall_pos = ball_control.trayectory_data.getBallFuturePos( estado_contact_time );
		
		ball_orientation = GameUtils.temp_simple_vector;
		// The direction from that contact point back to the ball's current position is expressed
		// in the player's facing. y == 1 means the ball is arriving from in front, which selects
		// the straight jump clip.
		ball_orientation.setOrientationFromStartPosToEndPos( ball_fall_pos.x, ball_fall_pos.y, ball_control.posX(), ball_control.posY() );
		ball_orientation.transformOrientationAnglesToOrientationSpace(player_control.anglesXY);
		
		if( ball_orientation.y == 1 )
		{
			if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_MID_HI )
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_HI_PECHO_JUMP_RUN, 0.25f);
			else
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_PECHO_JUMP_RUN, 0.25f);
		}
		else
		{
			// catch_rotation_offset is the same scratch object as ball_orientation. After Set and
			// the transform, the x test below reads the transformed contact offset, not the
			// earlier orientation.
			catch_rotation_offset = GameUtils.temp_simple_vector;
			catch_rotation_offset.Set( ball_fall_pos.x - ball_control.posX(), ball_fall_pos.y - ball_control.posY() );
			
			catch_rotation_offset.transformSimpleVectorToOrientationSpace(player_control.anglesXY);
			
			// A negative x picks the _R clips, and zero or positive x picks the _L clips. MID_HI
			// height uses its own clip set in every branch.
			if( ball_orientation.x < 0 )
			{
				if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_MID_HI )
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_HI_PECHO_JUMP_RUN_R, 0.25f);
				else
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_PECHO_JUMP_RUN_R, 0.25f);
			}
			else
			{
				if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_MID_HI )
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_HI_PECHO_JUMP_RUN_L, 0.25f);
				else
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_PECHO_JUMP_RUN_L, 0.25f);
			}
		}
	}
	
	
	public virtual void configQuickPassInterceptionGround()
	{
		SimpleVector _pass_target_pos;
		
		// The target goes into temp_simple_vector2 because do_selectQuickPassAnimation_GroundToMid
		// overwrites temp_simple_vector.
		_pass_target_pos = GameUtils.temp_simple_vector2;
		_pass_target_pos.Set(temp_vector3.x,temp_vector3.y);
		
		do_selectQuickPassAnimation_GroundToMid(_pass_target_pos);
	}
	
	
	public virtual void selectTranslatedCatchAnimation()
	{
		SimpleVector	ball_orientation;
		
		
		ball_orientation = GameUtils.temp_simple_vector;
		// The direction from the fall position back to the kick position is expressed in the
		// player's facing. Only x == 1 picks the left fast catch; every other value plays the
		// default fast catch.
		ball_orientation.setOrientationFromStartPosToEndPos( ball_control.trayectory_data.fall_pos, ball_control.trayectory_data.kick_pos );
		ball_orientation.transformOrientationAnglesToOrientationSpace( player_control.anglesXY );
		
		if( ball_orientation.x == 1 )
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CATCH_RUN_FAST_L, 0.25f);
		else
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CATCH_RUN_FAST, 0.25f);
	}
	
	
	public virtual void selectQuickPassAnimation()
	{
		QuickPassData quick_pass;
		
		quick_pass = matchControl.getCurrentQuickPass(player_control.team);
		
		// With no current quick pass no animation is started here, unlike passing null to
		// do_selectQuickPassAnimation_GroundToMid, which plays right-side defaults.
		if( quick_pass != null )
			do_selectQuickPassAnimation_GroundToMid(quick_pass.target_pos);
	}
	
	
	public virtual void do_selectQuickPassAnimation_GroundToMid(SimpleVector _pass_target_pos)
	{
		SimpleVector 	pass_orientation;
		SimpleVector 	pass_rotation_offset;
		
		
		// A null target plays the right-side clip for the reception height. A height id outside
		// the four listed starts no animation, and the same holds in the branches below.
		if( _pass_target_pos == null )
		{
			if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_MID_HI )
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_MID_CABEZAZO_JUMP_RUN_R, 0.25f);
			else if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_MID )
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_SEND_PASS_R, 0.25f);
			else if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_LOW )
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_LOW_SEND_PASS_R, 0.25f);
			else if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_GROUND )
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_PASS_R, 0.25f);
		}
		else
		{
			// The target must not be GameUtils.temp_simple_vector. pass_orientation is written
			// into it here, before the target is read again for the MID_HI back offset.
			pass_orientation = GameUtils.temp_simple_vector;
			pass_orientation.setOrientationFromStartPosToEndPos( player_control.posX(), player_control.posY(), _pass_target_pos.x, _pass_target_pos.y );
			pass_orientation.transformOrientationAnglesToOrientationSpace( player_control.anglesXY );
			
			// y == -1 means the target is behind the player, which selects the back clips.
			if( pass_orientation.y == -1 )
			{
				if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_MID_HI )
				{
					if( pass_orientation.x == -1 )
						player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_MID_CABEZAZO_JUMP_RUN_BACK_L, 0.25f);
					else if( pass_orientation.x == 1 )
						player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_MID_CABEZAZO_JUMP_RUN_BACK_R, 0.25f);
					else
					{
						pass_rotation_offset = GameUtils.temp_simple_vector;
						// When the target is straight behind, the side is chosen from the offset
						// between the ball contact point and the target in player space. A
						// negative x picks left, and zero or positive x picks right.
						pass_rotation_offset.Set( _pass_target_pos.x - player_control.reception_data.ball_contact_point.x, _pass_target_pos.y - player_control.reception_data.ball_contact_point.y );
						
						pass_rotation_offset.transformSimpleVectorToOrientationSpace( player_control.anglesXY );
						
						if( pass_rotation_offset.x < 0 )
							player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_MID_CABEZAZO_JUMP_RUN_BACK_L, 0.25f);
						else
							player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_MID_CABEZAZO_JUMP_RUN_BACK_R, 0.25f);
					}
				}
				else if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_MID )
				{
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_SEND_PASS_R_BACK, 0.25f);
					
					// For the back pass the player is nudged by -0.01 and then rotated toward his
					// negated facing, a half turn. The negation reads anglesXY after the nudge,
					// and estado_time is stretched to 48 frames to cover the turn.
					player_control.add_rotation_angle( -0.01f );
					GameUtils.temp_simple_vector.Set( player_control.anglesXY );
					GameUtils.temp_simple_vector.multiply( -1.0f );
					player_control.rotation_handler.rotatePlayerToAngles( GameUtils.temp_simple_vector, 4 * StateHandler.FRAME_TIME, 6 * StateHandler.FRAME_TIME );
					estado_time = 48 * StateHandler.FRAME_TIME;
				}
				else if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_LOW )
				{
					player_control.animation_handler.startAnimation( LanguageHandler.ANIM_ID_LOW_SEND_PASS_R_BACK, 0.25f );
					
					player_control.add_rotation_angle( -0.01f );
					GameUtils.temp_simple_vector.Set( player_control.anglesXY );
					GameUtils.temp_simple_vector.multiply( -1.0f );
					player_control.rotation_handler.rotatePlayerToAngles( GameUtils.temp_simple_vector, 4 * StateHandler.FRAME_TIME, 6 * StateHandler.FRAME_TIME );
					estado_time = 48 * StateHandler.FRAME_TIME;
				}
				else if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_GROUND )
				{
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_PASS_R_BACK,0.25f);
					
					player_control.add_rotation_angle( -0.01f );
					GameUtils.temp_simple_vector.Set( player_control.anglesXY );
					GameUtils.temp_simple_vector.multiply( -1.0f );
					player_control.rotation_handler.rotatePlayerToAngles( GameUtils.temp_simple_vector, 8 * StateHandler.FRAME_TIME, 0.0f );
					// The ground back pass turns over 8 frames with a 0 second argument and keeps
					// the state for 19 frames.
					estado_time = 19 * StateHandler.FRAME_TIME;
				}
			}
			else if( pass_orientation.x == 1 )
			{
				// x == 1 in player space picks the _L clips. Any other non-back direction picks
				// the _R clips.
				if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_MID_HI )
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_MID_CABEZAZO_JUMP_RUN_L, 0.25f);
				else if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_MID )
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_SEND_PASS_L, 0.25f);
				else if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_LOW )
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_LOW_SEND_PASS_L, 0.25f);
				else if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_GROUND )
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_PASS_L, 0.25f);
			}
			else
			{
				if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_MID_HI )
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_MID_CABEZAZO_JUMP_RUN_R, 0.25f);
				else if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_MID )
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_SEND_PASS_R, 0.25f);
				else if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_LOW )
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_LOW_SEND_PASS_R, 0.25f);
				else if( player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_GROUND )
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_PASS_R, 0.25f);
			}
		}
	}
	
	
	public virtual void selectShootAnimation()
	{
		SimpleVector 	goal_orientation;
		SimpleVector	shoot_pos;
		
		
		// When the player holds the ball, or the reception is at ground height, the ground shot
		// clips are chosen from the goal direction in player space.
		if( matchControl.player_with_ball == player_control.index
		   || player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_GROUND )
		{
			goal_orientation = player_control.getPlayerToTargetOrientationInPlayerSpace(matchControl.shoot_target_control.posXY());
			
			// Only a target dead behind (x 0, y -1) uses the back clip with a half turn. Unlike
			// the pass version, estado_time is not changed.
			if( goal_orientation.y == -1 && goal_orientation.x == 0 )
			{
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_PASS_R_BACK,0.25f);
				
				player_control.add_rotation_angle( -0.01f );
				GameUtils.temp_simple_vector.Set( player_control.anglesXY );
				GameUtils.temp_simple_vector.multiply( -1.0f );
				player_control.rotation_handler.rotatePlayerToAngles( GameUtils.temp_simple_vector, 4 * StateHandler.FRAME_TIME, 0.0f );
			}
			else if( goal_orientation.x == 1 )
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_SHOOT_L, 0.25f);
			else
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_SHOOT_R, 0.25f);
		}
		else
		{
			shoot_pos = GameUtils.temp_simple_vector2;
			// Air shots reuse the pass selector with the shoot target copied into
			// temp_simple_vector2.
			shoot_pos.Set( matchControl.shoot_target_control.posX(), matchControl.shoot_target_control.posY() );
			
			do_selectQuickPassAnimation_GroundToMid(shoot_pos);
		}
	}
	
	
	public virtual void selectHeadupAnimation_Pass()
	{
		QuickPassData quick_pass;
		Vector3 ball_fall_pos;
		SimpleVector pass_orientation;
		SimpleVector pass_rotation_offset;
		
		quick_pass = matchControl.getCurrentQuickPass(player_control.team);
		
		// Without a current quick pass, the straight cabezazo clip plays regardless of height.
		if( quick_pass == null )
		{
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CABEZAZO_JUMP_RUN, 0.25f);
			return;
		}
		
		ball_fall_pos = ball_control.trayectory_data.getBallFuturePos( estado_contact_time );
		
		pass_orientation = GameUtils.temp_simple_vector;
		// Direction from the contact position to the pass target in player space. Any y other than
		// 1 picks a side clip; y == 1 keeps the straight jump.
		pass_orientation.setOrientationFromStartPosToEndPos( ball_fall_pos.x, ball_fall_pos.y, quick_pass.target_pos.x, quick_pass.target_pos.y );
		pass_orientation.transformOrientationAnglesToOrientationSpace(player_control.anglesXY);
		
		if( pass_orientation.y != 1 )
		{
			if( pass_orientation.x == 1 )
			{
				// Heights at or above HEIGHT_ID_HI use the full cabezazo clips, and lower heights
				// use the MID_HI versions.
				if( player_control.reception_data.height_id >= ReceptionData.HEIGHT_ID_HI )
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CABEZAZO_JUMP_RUN_R, 0.25f);
				else
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_HI_CABEZAZO_JUMP_RUN_R, 0.25f);
			}
			else if( pass_orientation.x == -1 )
			{
				if( player_control.reception_data.height_id >= ReceptionData.HEIGHT_ID_HI )
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CABEZAZO_JUMP_RUN_L, 0.25f);
				else
					player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_HI_CABEZAZO_JUMP_RUN_L, 0.25f);
			}
			else if( pass_orientation.x == 0 )
			{
				pass_rotation_offset = GameUtils.temp_simple_vector;
				// A target straight to the side axis (x 0, but not in front) is split by the
				// offset from the fall position to the target. A negative x picks left, and zero
				// or positive x picks right.
				pass_rotation_offset.Set( quick_pass.target_pos.x - ball_fall_pos.x, quick_pass.target_pos.y - ball_fall_pos.y );
				
				pass_rotation_offset.transformSimpleVectorToOrientationSpace( player_control.anglesXY );
				
				if( pass_rotation_offset.x < 0 )
				{
					if( player_control.reception_data.height_id >= ReceptionData.HEIGHT_ID_HI )
						player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CABEZAZO_JUMP_RUN_L, 0.25f);
					else
						player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_HI_CABEZAZO_JUMP_RUN_L, 0.25f);
				}
				else
				{
					if( player_control.reception_data.height_id >= ReceptionData.HEIGHT_ID_HI )
						player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CABEZAZO_JUMP_RUN_R, 0.25f);
					else
						player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_HI_CABEZAZO_JUMP_RUN_R, 0.25f);
				}
			}
		}
		else if( player_control.reception_data.height_id >= ReceptionData.HEIGHT_ID_HI )
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CABEZAZO_JUMP_RUN, 0.25f);
		else
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_MID_HI_CABEZAZO_JUMP_RUN, 0.25f);
	}
	
	
	public virtual void selectHeadupAnimation_Shoot()
	{
		Vector3 ball_fall_pos;
		SimpleVector shoot_orientation;
		SimpleVector shoot_rotation_offset;
		
		ball_fall_pos = ball_control.trayectory_data.getBallFuturePos( estado_contact_time );
		
		// These GameUtils overloads take new SimpleVector instances and return vectors, so the
		// shared scratch vectors are not touched.
		shoot_orientation = GameUtils.getOrientationFromStartPosToEndPos( new SimpleVector(ball_fall_pos.x,ball_fall_pos.y), new SimpleVector(matchControl.shoot_target_control.posX(),matchControl.shoot_target_control.posY()) );
		shoot_rotation_offset = GameUtils.transformOrientationAnglesToOrientationSpace( shoot_orientation, player_control.anglesXY );
		
		// Mapping: in front gives the straight clip, x 1 or 0 gives _R, and x -1 gives _L. This
		// method has no lower-height variant.
		if( shoot_rotation_offset.y != 1 )
		{
			if( shoot_rotation_offset.x == 1 )
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CABEZAZO_JUMP_RUN_R, 0.25f);
			else if( shoot_rotation_offset.x == -1 )
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CABEZAZO_JUMP_RUN_L, 0.25f);
			else if( shoot_rotation_offset.x == 0 )
				player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CABEZAZO_JUMP_RUN_R, 0.25f);
		}
		else
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_CABEZAZO_JUMP_RUN, 0.25f);
	}
	
	
	public virtual void selectTijeraAnimation()
	{
		Vector3 ball_fall_pos;
		SimpleVector shoot_orientation;
		SimpleVector shoot_rotation_offset;
		
		ball_fall_pos = ball_control.trayectory_data.getBallFuturePos( estado_contact_time );
		
		shoot_orientation = GameUtils.getOrientationFromStartPosToEndPos( new SimpleVector(ball_fall_pos.x,ball_fall_pos.y), new SimpleVector(matchControl.shoot_target_control.posX(),matchControl.shoot_target_control.posY()) );
		shoot_rotation_offset = GameUtils.transformOrientationAnglesToOrientationSpace( shoot_orientation, player_control.anglesXY );
		
		// The side mapping is the mirror of the cabezazo shot: x 1 gives TIJERA_L, while x -1 or 0
		// gives TIJERA_R.
		if( shoot_rotation_offset.x == 1 )
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_SHOOT_TIJERA_L, 0.25f);
		else if( shoot_rotation_offset.x == -1 )
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_SHOOT_TIJERA_R, 0.25f);
		else if( shoot_rotation_offset.x == 0 )
			player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_SHOOT_TIJERA_R, 0.25f);
	}
	
	
	public virtual void catchDeflectedInterceptionState_Configure()
	{
		float 		temp_distance;
		SimpleVector	aux_pos;
		float			aux_speed;
		
		// startOrResetAnimation restarts the fast catch clip even if it is already playing.
		player_control.animation_handler.startOrResetAnimation(LanguageHandler.ANIM_ID_CATCH_RUN_FAST,0.25f);
		
		aux_pos = GameUtils.temp_simple_vector;
		aux_pos.Set( ball_control.posX(), ball_control.posY() );
		// aux_pos is the ball's plane position when the bounce ends: its current position plus
		// plane speed times the remaining bounce time.
		aux_pos.add( ball_control.parabolic_motion_control.getPlaneSpeedX()*ball_control.parabolic_motion_control.getTimeToBounceEnd(), ball_control.parabolic_motion_control.getPlaneSpeedY()*ball_control.parabolic_motion_control.getTimeToBounceEnd() );
		
		// Subtracting -estado_contact_pos.y adds estado_contact_pos.y to the distance. Example:
		// distance 5 with contact y -1 gives 4, and over 2 seconds that is a speed of 2.
		temp_distance = Mathf.Sqrt(player_control.getDistToRefPosPow2_SimpleVector(aux_pos)) - -estado_contact_pos.y;
		
		// A distance of zero or less falls back to a small positive speed of 0.005. A zero time
		// with a positive distance divides to positive infinity, which the cap below turns into
		// RUN_SPEED.
		if( temp_distance > 0 )
			aux_speed = temp_distance/ball_control.parabolic_motion_control.getTimeToBounceEnd();
		else
			aux_speed = 0.005f;
		
		// The needed speed is capped at the normal run speed, so the player may arrive after the
		// bounce ends.
		if( aux_speed > PlayerStatsControl.RUN_SPEED )
			aux_speed = PlayerStatsControl.RUN_SPEED;
		
		player_control.motion_handler.setSpeedMagnitude( aux_speed );
	}
}

/*
 * Decides which defenders try to intercept a ball in flight, and which interception data each one
 * computes. start branches on the kind of ball: a lob quick pass (globito) or deflected shot, a
 * shot, or a normal quick pass. In each branch it picks players with the index helpers below and
 * calls the matching calcData method on their reception data. Several helpers write into the
 * shared GameUtils scratch vectors and matchControl.except_list. Callers must therefore avoid
 * holding one of those objects while a helper that writes it runs. The wall (barrera) methods
 * start or cancel the wall's reaction during a set piece.
 */
using UnityEngine;

[System.Serializable]
public class InterceptionDuelHandler {
	
	MatchControl matchControl;
	BallControl ball_control;
	/// <summary>
	/// quick_pass is public but is not read by any of the methods shown here.
	/// </summary>
	public QuickPassData quick_pass;
	
	public InterceptionDuelHandler( MatchControl _matchControl ) {
		this.matchControl = _matchControl;
		this.ball_control = (BallControl)this.matchControl.ball_control;
	}
	
	public virtual void  start() {
		PlayerControl rival;
		PlayerControl pass_receptor;
		PlayerControl optimal_ref;
		int marked_rival_index;
		int defending_team;
		SimpleVector fall_pos;
		SimpleVector receptor_pos;
		SimpleVector anticipation_point;
		float pass_time_left;
		int i;
		
		defending_team = (int)matchControl.getTeamWithoutBall();
		fall_pos = matchControl.ball_control.trayectory_data.fall_pos;
		// The goalkeeper, player 0 of the defending team, computes GK interception data in every
		// case except a lob quick pass during a tutorial that has not reached its end phase.
		if ( !ball_control.is_quick_pass_globito || (matchControl.gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL) || (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_END) ) {
			matchControl.getPlayerFromTeam((int)defending_team, (int)0).reception_data.calcData_Interception_GK();
		}
		
		if (ball_control.is_quick_pass_globito || ball_control.shoot_deflected) {
			
			//set rival quick pass receptor
			matchControl.getTeamWithBallControlledPlayer().posXYToTemp();
			// Looks for the defender closest to the ball's landing point that is within 8 units of
			// the controlled receiver, excluding the goalkeeper.
			marked_rival_index = this.getOptimalQuickPassGlobitoRivalReceptorIndex(matchControl.ball_control.trayectory_data.fall_pos, matchControl.getTeamWithBallControlledPlayer().temp_pos_xy);
			
			// If no defender is within range, the fallback is the defender closest to the receiver
			// itself, again excluding the goalkeeper.
			if (marked_rival_index == -1) {
				matchControl.clearExceptList();
				matchControl.except_list[(int)0] = matchControl.getPlayerFromTeam_Index(matchControl.getTeamWithoutBall(), (int)0);
				matchControl.getTeamWithBallControlledPlayer().posXYToTemp();
				marked_rival_index = (int)GameUtils.getCloserPlayerIndexToRefPos(matchControl, matchControl.getTeamWithoutBall(), matchControl.getTeamWithBallControlledPlayer().temp_pos_xy, (int)0, true, matchControl.except_list, -1);
			}
			
			if (marked_rival_index != -1) {
				rival = matchControl.getPlayer(marked_rival_index);
				rival.reception_data.calcData_Interception_Globito();
			}
			
			// A close-range interceptor near the passer is only looked for when cobro is 0.
			if (matchControl.cobro == 0) {
				marked_rival_index = this.getOptimalQuickPassGlobitoCloseInterceptorIndex(matchControl.ball_control.trayectory_data.fall_pos);
				if (marked_rival_index != -1) {
					optimal_ref = matchControl.getPlayer(marked_rival_index);
					optimal_ref.reception_data.calcData_Interception_GlobitoCloseRange();
				}
			}
			
		} else if (ball_control.is_shoot) {
			
			// Indices 1 to 10 are the field players, so the goalkeeper handled above is not
			// processed twice. Red-carded players are skipped.
			for (i = (int)1; i < 11; i ++ ) {
				rival = matchControl.getPlayerFromTeam((int)defending_team, (int)i);
				if (rival.card != PlayerControl.RED_CARD) {
					rival.reception_data.calcData_Interception_FieldPlayer();
				}
			}
			
		} else {//normal QUICK PASS CAMCUT SITUATION
			
			pass_receptor = (PlayerControl)matchControl.getTeamWithBallControlledPlayer();
			
			// Marking is rechecked only when the landing point, scaled by the defending team's
			// sign, lies below minus half of the field half-height plus the goal area depth, and
			// is within 15 units of the centre line in x.
			if (matchControl.ball_control.trayectory_data.fall_pos.y * matchControl.getTeamWithoutBallSign() < -0.5f*MatchControl.getFIELD_HALF_HEIGHT() + MatchControl.GOAL_AREA_SIZE_Y && Mathf.Abs(matchControl.ball_control.trayectory_data.fall_pos.x) < 15) {//re check marking 
				// The squared distance is compared with 6*6, so the first marker counts as far
				// when it is more than 6 units from the receiver.
				if (pass_receptor.marking_data.num_assigned_markers != 0 && pass_receptor.marking_data.marking_rivals[(int)0].getDistToPlayerPow2_ByControl(pass_receptor) > 6*6) {
					GameUtils.temp_simple_vector.setOrientationFromStartPosToEndPos(pass_receptor.marking_data.marking_rivals[(int)0].posX(), pass_receptor.marking_data.marking_rivals[(int)0].posY(), pass_receptor.posX(), pass_receptor.posY());
					// The far marker is released only when its direction toward the receiver has y
					// equal to the negated team sign of the marker.
					if (GameUtils.temp_simple_vector.y == -pass_receptor.marking_data.marking_rivals[(int)0].teamSign()) {
						pass_receptor.marking_data.marking_rivals[(int)0].marking_data.unmarkRival(pass_receptor);
					}
				}
				// If the receiver ends up with no marker, whether released above or never
				// assigned, the nearest defender is forced to mark it.
				if (pass_receptor.marking_data.num_assigned_markers == 0) {
					forceMarkOnPassReceptor(pass_receptor);
				}
				
			}
			
			pass_receptor.marking_data.sendNotificationToMarkingPlayers_ThisIsAboutToCatchPass();
			
			//interception pass
			for (i = (int)1; i < 11; i ++ ) {
				rival = matchControl.getPlayerFromTeam((int)defending_team, (int)i);
				// Red-carded players are skipped. So is the defender under user control when it is
				// already in PRE_QUITE and its first marked rival is this receiver; every other
				// field player computes field interception data.
				if ( rival.card == PlayerControl.RED_CARD ) {
				} else if ( matchControl.getTeamControlledPlayerIndex((int)defending_team) == rival.index && rival.state_handler.estado == StateHandler.ESTADO_PRE_QUITE && rival.marking_data.num_assigned_marks > 0 && rival.marking_data.marked_rivals[(int)0] != null && rival.marking_data.marked_rivals[(int)0].index == pass_receptor.index ) {
				} else {
					rival.reception_data.calcData_Interception_FieldPlayer();
				}
			}
			
			//set optimal reception for translated pass
			if (matchControl.last_pass_sender.state_handler.estado == StateHandler.ESTADO_SEND_QUICK_PASS_R || matchControl.last_pass_sender.state_handler.estado == StateHandler.ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND || matchControl.last_pass_sender.state_handler.estado == StateHandler.ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND_BACK) {
				
				if (pass_receptor.getDistToRefPosPow2_SimpleVector(matchControl.ball_control.trayectory_data.fall_pos) > 4*4) {
					bool anticipate_is_possible;
					anticipate_is_possible = false;
					// Beyond 8 units anticipation is always allowed. Between 4 and 8 units it is
					// allowed only when the rolling ball's plane speed is below the average of
					// base and run speed. The squares of both sides are compared, so no square
					// root is needed.
					if (pass_receptor.getDistToRefPosPow2_SimpleVector(matchControl.ball_control.trayectory_data.fall_pos) > 8*8) {
						anticipate_is_possible = true;
					} else {
						// receptor_pos and anticipation_point are the same scratch object. This is
						// safe only because receptor_pos is no longer read once anticipation_point
						// is set.
						receptor_pos = (SimpleVector)GameUtils.temp_simple_vector;
						matchControl.ball_control.parabolic_motion_control.assignRollingPlaneSpeed(receptor_pos, pass_receptor.state_handler.temp_val02);
						if (receptor_pos.magnitudePow2() < Mathf.Pow(0.5f*(PlayerStatsControl.BASE_SPEED + PlayerStatsControl.RUN_SPEED), (float)2)) {
							anticipate_is_possible = true;
						}
					}
					if (anticipate_is_possible) {
						// The anticipation point is where the ball will be
						// INTERCEPTION_CONTACT_TIME before it lands, taken from its plane
						// trajectory.
						pass_time_left = matchControl.ball_control.trayectory_data.pass_time - StateHandler.INTERCEPTION_CONTACT_TIME;
						anticipation_point = (SimpleVector)GameUtils.temp_simple_vector;
						anticipation_point.Set(matchControl.ball_control.parabolic_motion_control.getPlanePosX(pass_time_left), matchControl.ball_control.parabolic_motion_control.getPlanePosY(pass_time_left));
						matchControl.clearExceptList();
						matchControl.except_list[(int)0] = matchControl.getPlayerFromTeam_Index(matchControl.getTeamWithoutBall(), (int)0);
						marked_rival_index = (int)this.getOptimalTranslatedPassAncticipatorIndex(pass_receptor, matchControl.ball_control.trayectory_data.fall_pos, anticipation_point, matchControl.except_list);
						if (marked_rival_index != -1) {
							matchControl.players[(int)marked_rival_index].reception_data.calcDataInterception_TranslatedPassAnticipation();
						}
					}
				}
			}
		}
		return;
	}
	
	//called with MarkingDataControl.markRival( o_player, SET_MARK_MODE_NEW ) 
	//for pass interceptions foot enabling purposes
	public virtual void  forceMarkOnPassReceptor(PlayerControl _pass_receptor ) {
		int optimal_rival_index;
		int FORCE_MARK_TEAM;
		int i;
		float test_dist;
		float optimal_dist;
		PlayerControl current_player;
		PlayerControl optimal_player;
		
		optimal_rival_index = (int)-1;
		optimal_dist = 0;
		FORCE_MARK_TEAM = 1 - (int)_pass_receptor.team;
		for (i = (int)1; i < 11; i ++ ) {
			current_player = matchControl.getPlayerFromTeam((int)FORCE_MARK_TEAM, (int)i);
			test_dist = current_player.getDistToRefPosPow2_SimpleVector(matchControl.ball_control.trayectory_data.fall_pos);
			if ( current_player.card == PlayerControl.RED_CARD ) {
			} else if (optimal_rival_index == -1 || test_dist < optimal_dist) {
				optimal_rival_index = i;
				optimal_dist = test_dist;
			}
		}
		
		optimal_player = matchControl.getPlayerFromTeam((int)FORCE_MARK_TEAM, (int)optimal_rival_index);
		optimal_player.marking_data.markRival(_pass_receptor, MarkingData.SET_MARK_MODE_NEW);
		return;
	}
		
	/// <summary>
	/// Returns the defender best placed to reach the anticipation point, or -1. Players count only
	/// if they are not red-carded, are in normal or turning state, and are not in _except. Each
	/// compares its distance to the anticipation point with the receiver's distance to the pass
	/// target. A player is skipped when 6 or more units farther than the receiver, or when no
	/// nearer than the current best. Example: the receiver is 10 away. Defender A at 14 becomes the
	/// first best. Defender C at 9 replaces it, because the best was farther than 10 and C is
	/// nearer than 10.
	/// </summary>
	public virtual int getOptimalTranslatedPassAncticipatorIndex(PlayerControl _pass_receptor, SimpleVector _pass_target, SimpleVector pass_anticipation_point, int[] _except ) {
		SimpleVector teammate_orientation;
		float teammate_to_ball_dist;
		int team;
		int opt_index;
		float player_to_ball_dist;
		SimpleVector opt_orientation;
		float opt_to_ball_dist;
		int i;
		PlayerControl p;
		SimpleVector temp_simple_vector;
		SimpleVector orientationInBallAxis;
		SimpleVector orientation_in_ball_axis;
		
		// This local aliases the same scratch vector the caller passes as pass_anticipation_point,
		// and it is never written here. The other three scratch vectors hold orientations.
		temp_simple_vector = (SimpleVector)GameUtils.temp_simple_vector;
		opt_orientation = (SimpleVector)GameUtils.temp_simple_vector2;
		teammate_orientation = (SimpleVector)GameUtils.temp_simple_vector3;
		orientation_in_ball_axis = (SimpleVector)GameUtils.temp_simple_vector4;
		
		team = (int)this.matchControl.getTeamWithoutBall();
		teammate_to_ball_dist = Mathf.Sqrt(_pass_receptor.getDistToRefPosPow2_SimpleVector(_pass_target));
		teammate_orientation.setOrientationFromStartPosToEndPos(_pass_receptor.posX(), _pass_receptor.posY(), _pass_target.x, _pass_target.y);
		opt_to_ball_dist = float.MaxValue;
		opt_index = (int)-1;
		for (i = (int)1; i < 11; i ++ ) {
			p = matchControl.getPlayerFromTeam((int)team, (int)i);
			if (p.card != PlayerControl.RED_CARD && p.state_handler.inEstadoNormalOrTurning() && !GameUtils.indexIsInExceptList(p.index, _except)) {
				//she must be in a NORMAL or TURNING STATE in order to be able to respond in time and change her orientation if required..
				
				player_to_ball_dist = Mathf.Sqrt(p.getDistToRefPosPow2_SimpleVector(pass_anticipation_point));
				if ( player_to_ball_dist >= teammate_to_ball_dist + 6 ) {
				} else if ( player_to_ball_dist >= opt_to_ball_dist ) {
				} else if ( opt_to_ball_dist > teammate_to_ball_dist && player_to_ball_dist < teammate_to_ball_dist || opt_to_ball_dist == float.MaxValue ) {
					//CASE 1. TEAMMATE HAS MORE CHANCES
					opt_index = (int)p.index;
					opt_to_ball_dist = player_to_ball_dist;
					opt_orientation.setOrientationFromStartPosToEndPos(p.posX(), p.posY(), (float)pass_anticipation_point.x, (float)pass_anticipation_point.y);
				} else if ( opt_to_ball_dist > teammate_to_ball_dist && player_to_ball_dist > teammate_to_ball_dist || opt_to_ball_dist < teammate_to_ball_dist && player_to_ball_dist < teammate_to_ball_dist ) {//if in disadvantage use lower distances..
					if ( player_to_ball_dist < opt_to_ball_dist - 2 ) {
						//CASE 2. TEAMMATE STILL HAS MORE CHANCES
						opt_index = (int)p.index;
						opt_to_ball_dist = player_to_ball_dist;
						opt_orientation.setOrientationFromStartPosToEndPos(p.posX(), p.posY(), (float)pass_anticipation_point.x, (float)pass_anticipation_point.y);
					} else if ( !opt_orientation.equals(teammate_orientation) ) {
						//CASE 3. TEAMMATE HAS WORSE CHANCES..
						
						orientationInBallAxis = (SimpleVector)orientation_in_ball_axis;
						orientationInBallAxis.setOrientationFromStartPosToEndPos(p.posX(), p.posY(), (float)pass_anticipation_point.x, (float)pass_anticipation_point.y);
						orientationInBallAxis.transformOrientationAnglesToOrientationSpace(teammate_orientation);
						if (orientationInBallAxis.y == 1) {
							opt_index = (int)p.index;
							opt_to_ball_dist = player_to_ball_dist;
							opt_orientation.setOrientationFromStartPosToEndPos(p.posX(), p.posY(), (float)pass_anticipation_point.x, (float)pass_anticipation_point.y);
						}
					}
				}
				
			}
		}
		return (int)opt_index;
	}
	
	public virtual int getOptimalQuickPassGlobitoCloseInterceptorIndex(SimpleVector _ball_target_pos ) {
		return this.getOptimalQuickPassGlobitoCloseInterceptorIndex(_ball_target_pos, false);
	}
	
	/// <summary>
	/// Checks the controlled defender first and returns it immediately if it qualifies. Otherwise
	/// it returns the qualifying field player whose future position is nearest the ball, or -1.
	/// Future positions are taken at the contact time of the quick-pass sending state.
	/// </summary>
	public virtual int getOptimalQuickPassGlobitoCloseInterceptorIndex(SimpleVector _ball_target_pos, bool _test_mode ) {
		PlayerControl p_0;
		PlayerControl p;
		SimpleVector temp_simple_vector;
		float min_dist;
		float test_dist;
		int opt_index;
		float test_max_dist;
		int team;
		int i;
		if (_test_mode) {
			// Test mode uses its own squared threshold instead of 8*8, which is within 8 units.
			test_max_dist = 27.562f;
		} else {
			test_max_dist = 8*8;
		}
		opt_index = (int)-1;
		min_dist = 0;
		p_0 = (PlayerControl)matchControl.getTeamWithoutBallControlledPlayer();
		
		temp_simple_vector = (SimpleVector)GameUtils.temp_simple_vector;
		p = ( p_0 );
		p.assignFuturePosXY(temp_simple_vector, p.state_handler.getContactTimeForState(StateHandler.ESTADO_SEND_QUICK_PASS_R));
		// The distance is measured to the ball's current position, not to _ball_target_pos.
		test_dist = temp_simple_vector.distPow2To(matchControl.ball_control.posX(), matchControl.ball_control.posY());
		if (this.playerIsInPlaceToCloseInterceptGlobito(temp_simple_vector, _ball_target_pos, test_dist, test_max_dist)) {
			return (int)p_0.index;
		} else {
			
			team = (int)matchControl.getTeamWithoutBall();
			
			for (i = (int)1; i < 11; i ++ ) {
				p = matchControl.getPlayerFromTeam((int)team, (int)i);
				// The controlled defender is excluded, since it was already tested above and
				// failed.
				if (p.index != p_0.index && p.card != PlayerControl.RED_CARD) {
					p.assignFuturePosXY(temp_simple_vector, p.state_handler.getContactTimeForState(StateHandler.ESTADO_SEND_QUICK_PASS_R));
					test_dist = temp_simple_vector.distPow2To(matchControl.ball_control.posX(), matchControl.ball_control.posY());
					if (this.playerIsInPlaceToCloseInterceptGlobito(temp_simple_vector, _ball_target_pos, test_dist, test_max_dist)) {
						if (opt_index == -1 || test_dist < min_dist) {
							min_dist = test_dist;
							opt_index = (int)p.index;
						}
					}
				}
			}
			return (int)opt_index;
		}
	}
	
	/// <summary>
	/// The squared distance must not exceed the squared limit. Then the direction from the ball to
	/// the defender's future position is expressed in the frame of the ball-to-target direction.
	/// The defender qualifies only when that transformed y equals 1. Temp vectors 2 and 3 are used,
	/// so temp_simple_vector held by the caller survives.
	/// </summary>
	public virtual bool playerIsInPlaceToCloseInterceptGlobito(SimpleVector _test_player_future_pos, SimpleVector _ball_target_pos, float _defender_to_pass_start_pos_dist_pow2, float _defender_in_place_min_dist_pow2 ) {
		SimpleVector target_orientation;
		SimpleVector defend_orientation;
		
		if (_defender_to_pass_start_pos_dist_pow2 > _defender_in_place_min_dist_pow2) return false;
		
		target_orientation = (SimpleVector)GameUtils.temp_simple_vector2;
		target_orientation.setOrientationFromStartPosToEndPos(matchControl.ball_control.posX(), matchControl.ball_control.posY(), _ball_target_pos.x, _ball_target_pos.y);
		defend_orientation = (SimpleVector)GameUtils.temp_simple_vector3;
		defend_orientation.setOrientationFromStartPosToEndPos(matchControl.ball_control.posX(), matchControl.ball_control.posY(), _test_player_future_pos.x, _test_player_future_pos.y);
		defend_orientation.transformOrientationAnglesToOrientationSpace(target_orientation);
		if (defend_orientation.y == 1) {
			return true;
		} else {
			return false;
		}
	}
	
	public virtual int getOptimalQuickPassGlobitoRivalReceptorIndex(SimpleVector _ball_target_pos, SimpleVector _receptor_pos ) {
		int opt_index;
		
		matchControl.clearExceptList();
		// except_list is cleared and refilled, so it is overwritten for any caller that was still
		// using it.
		matchControl.except_list[(int)0] = matchControl.getPlayerFromTeam_Index(matchControl.getTeamWithoutBall(), (int)0);//prevent gk
		opt_index = (int)GameUtils.getClosestPlayerIndexFromRefPos_WithinRef2Range(matchControl, matchControl.getTeamWithoutBall(), _ball_target_pos, _receptor_pos, 8, matchControl.except_list, true);
		
		return (int)opt_index;
	}
	
	/// <summary>
	/// Does nothing outside a set piece. Each wall player in the defending field computes wall
	/// interception data. If at least one is then due to enter BARRERA_JUMP, the shot trajectory is
	/// updated toward the wall.
	/// </summary>
	public virtual void  startBarreraDuel() {
		int team;
		PlayerControl current_player;
		bool  has_one_ready;
		int i;
		
		if (matchControl.estado_cobro == MatchControl.ESTADO_COBRO_NO) {
			return;
		}
		
		team = (int)matchControl.getTeamWithoutBall();
		has_one_ready = false;
		
		Debug.Log("start barrera duel.team " + team);
		
		for (i = (int)1; i < 11; i ++ ) {
			current_player = (PlayerControl)matchControl.getPlayerFromTeam((int)team, (int)i);
			if (current_player.field_location_handler.in_barrera) {
				Debug.Log("p: " + current_player.index + " in barrera");
				current_player.reception_data.calcData_Interception_Barrera();
				if (current_player.state_handler.next_estado == StateHandler.ESTADO_BARRERA_JUMP) {
					has_one_ready = true;
				}
			}
		}
		if (has_one_ready) {
			ball_control.updateShootTrayectoryToBarrera();
		}
		return;
	}
	
	/// <summary>
	/// Outside a set piece this returns early. Otherwise every field player of the defending team
	/// still in the wall is taken out of it and put back into normal state.
	/// </summary>
	public virtual void cancelBarreraDuel() {
		int team;
		PlayerControl current_player;
		int i;
		
		if (matchControl.estado_cobro == MatchControl.ESTADO_COBRO_NO) {
			return;
		}
		
		team = (int)matchControl.getTeamWithoutBall();
		
		for (i = (int)1; i < 11; i ++ ) {
			current_player = (PlayerControl)matchControl.getPlayerFromTeam((int)team, (int)i);
			if (current_player.field_location_handler.in_barrera) {
				current_player.field_location_handler.setInBarrera(false);
				current_player.state_handler.setState(StateHandler.ESTADO_NORMAL);
			}
		}
		return;
	}
}

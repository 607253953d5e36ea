/*
 * Drives a player's movement and the ball during dribbles, protective blocking, fouls, goal
 * celebrations and goalkeeper catches, as part of the player's state handler. Most routines read
 * the current state fields (estado, estado_time, estado_contact_pos, estado_contact_time) and
 * predict where the player will be once the state's timing runs out. They then hand that point to
 * the ball's push or parabolic motion, so ball and player meet at the contact point. Several
 * routines share GameUtils scratch vectors, so a value held in one must be used before calling
 * another routine that overwrites it. Results for the wider state machine are reported through
 * extra_flag or a return code.
 */
using System;
using UnityEngine;

		public partial class StateHandler {

				/// <summary>
				/// Starts a sideways auto-roll move at dribbling speed, then pushes the ball to
				/// meet the player. The R state picks orientation-space (1,1) and the other state
				/// picks (-1,1). The result is mapped to world space from the player's facing.
				/// Axis-aligned results are scaled by DRIBBLING_SPEED as they are. When both
				/// components are nonzero the vector is diagonal, so it is also scaled by COS45,
				/// which keeps its length near DRIBBLING_SPEED (e.g. (1,1) × COS45 has length about
				/// 1).
				/// </summary>
				public virtual void dribleAutoRollState_Configure() {
						SimpleVector orientation_space_pos = null;
						orientation_space_pos = GameUtils.temp_simple_vector;
						if (estado == ESTADO_DRIBLE_AUTO_ROLL_R) {
								orientation_space_pos.Set(1, 1);
						} else {
								orientation_space_pos.Set(-1, 1);
						}
						orientation_space_pos.transformOrientationAnglesFromOrientationSpaceToWorldSpace(player_control.anglesXY.x,player_control.anglesXY.y);
						if (orientation_space_pos.x == 0 || orientation_space_pos.y == 0) {
								orientation_space_pos.multiply(PlayerStatsControl.DRIBBLING_SPEED);
						} else {
								orientation_space_pos.multiply(PlayerStatsControl.DRIBBLING_SPEED * GameUtils.COS45);
						}
						// The scratch vector's x and y are used here, before
						// pushBall_ToDribblingContactPoint reuses temp_simple_vector as its own
						// working point.
						player_control.motion_handler.startRawAngularMotion(orientation_space_pos.x,orientation_space_pos.y,-1);
						pushBall_ToDribblingContactPoint();
				}

				/// <summary>
				/// Same steps as the auto-roll setup, keyed on the skill-saque states. R gives
				/// orientation-space (1,1) and the other side gives (-1,1), at the same
				/// diagonal-corrected dribbling speed.
				/// </summary>
				public virtual void dribleSkillSaque_Configure() {
						SimpleVector orientation_space_pos = null;
						orientation_space_pos = GameUtils.temp_simple_vector;
						if (estado == ESTADO_DRIBLE_SKILL_SAQUE_R) {
								orientation_space_pos.Set(1, 1);
						} else {
								orientation_space_pos.Set(-1, 1);
						}
						orientation_space_pos.transformOrientationAnglesFromOrientationSpaceToWorldSpace(player_control.anglesXY.x,player_control.anglesXY.y);
						if (orientation_space_pos.x == 0 || orientation_space_pos.y == 0) {
								orientation_space_pos.multiply(PlayerStatsControl.DRIBBLING_SPEED);
						} else {
								orientation_space_pos.multiply(PlayerStatsControl.DRIBBLING_SPEED * GameUtils.COS45);
						}
						player_control.motion_handler.startRawAngularMotion(orientation_space_pos.x,orientation_space_pos.y,-1);
						pushBall_ToDribblingContactPoint();
				}

				/// <summary>
				/// Makes this player face the same way as the controlled player of the team with
				/// the ball, with rotation synced at once.
				/// </summary>
				public virtual void setProtectGoalRotation() {
						PlayerControl pwb_player_control = null;
						SimpleVector orientation_vector = null;
						pwb_player_control = matchControl.getTeamWithBallControlledPlayer();
						player_control.setAngles_SyncRotation(pwb_player_control.anglesXY);
				}

				/// <summary>
				/// Makes a defender react to where the ball carrier is about to send the ball. The
				/// target is the shoot target while the carrier is shooting, otherwise the point in
				/// the carrier's state_handler.temp_vector3. The direction from ball to target is
				/// put into this player's orientation space. When it lies fully to one side (x of
				/// -1 or 1), the player sidesteps that way at half BASE_SPEED.
				/// </summary>
				public virtual void protectGoalState_PrepareToBlockPassOrShoot() {
						PlayerControl player_with_ball_control = null;
						SimpleVector orientation_pwb_player_to_target_point = null;
						SimpleVector temp_target_point_orientation_space = null;
						SimpleVector protect_rotation_speed_vector = null;
						float x_deltha_shoot_target = default(float);
						float y_deltha_shoot_target = default(float);
						float x_signal_shoot_orientation = default(float);
						float y_signal_shoot_orientation = default(float);
						SimpleVector temp_vector_pos_xy = null;
						player_with_ball_control = matchControl.getPlayerWithBallControl();
						if (player_with_ball_control.state_handler.estado == ESTADO_SHOOT_R) {
								orientation_pwb_player_to_target_point = GameUtils.getOrientationFromStartPosToEndPos(ball_control.posXY(),matchControl.shoot_target_control.posXY());
						} else {
								// temp_vector_pos_xy is only assigned on this non-shooting path,
								// and the later position check only reads it when the carrier is
								// not shooting.
								temp_vector_pos_xy = new SimpleVector(player_with_ball_control.state_handler.temp_vector3.x,player_with_ball_control.state_handler.temp_vector3.y);
								orientation_pwb_player_to_target_point = GameUtils.getOrientationFromStartPosToEndPos(ball_control.posXY(),temp_vector_pos_xy);
						}
						temp_target_point_orientation_space = GameUtils.transformOrientationAnglesToOrientationSpace(orientation_pwb_player_to_target_point,player_control.anglesXY);
						if (temp_target_point_orientation_space.x == -1) {
								protect_rotation_speed_vector = GameUtils.transformOrientationAnglesFromOrientationSpaceToWorldSpace(new SimpleVector(-1,0),player_control.anglesXY);
						} else {
								if (temp_target_point_orientation_space.x == 1) {
										protect_rotation_speed_vector = GameUtils.transformOrientationAnglesFromOrientationSpaceToWorldSpace(new SimpleVector(1,0),player_control.anglesXY);
								}
						}
						if (temp_target_point_orientation_space.x != 0) {
								// The sidestep is scaled by COS45 whenever anglesXY is anything
								// other than (0,0). It keeps the plain half BASE_SPEED only for
								// (0,0).
								if (!player_control.anglesXY.equals(0,0)) {
										player_control.motion_handler.startRawAngularMotion(GameUtils.COS45 * protect_rotation_speed_vector.x * 0.5f * PlayerStatsControl.BASE_SPEED,GameUtils.COS45 * protect_rotation_speed_vector.y * 0.5f * PlayerStatsControl.BASE_SPEED,-1);
								} else {
										player_control.motion_handler.startRawAngularMotion(protect_rotation_speed_vector.x * 0.5f * PlayerStatsControl.BASE_SPEED,protect_rotation_speed_vector.y * 0.5f * PlayerStatsControl.BASE_SPEED,-1);
								}
						}
					
						// A bad protect position means the player is not between the carrier and
						// the target. A shot always counts as bad.
						bool is_bad_protect_position = false;
						if (player_with_ball_control.state_handler.estado == ESTADO_SHOOT_R) {
								is_bad_protect_position = true;
						} else {
								// For a facing along one axis, the check compares target and
								// player along that axis. With anglesXY (0,1), player y 10 and
								// target y 5, 5 < 10 gives a bad position.
								if (player_control.anglesXY.x == 0) {
										if (!(temp_vector_pos_xy.y * player_control.anglesXY.y >= player_control.posY() * player_control.anglesXY.y)) {
												is_bad_protect_position = true;
										}
								} else {
										if (player_control.anglesXY.y == 0) {
												if (!(temp_vector_pos_xy.x * player_control.anglesXY.x >= player_control.posX() * player_control.anglesXY.x)) {
														is_bad_protect_position = true;
												}
										} else {
												// For diagonal facings, the signs of the offset from
												// player to target are compared with the facing.
												// Facing exactly away is bad. Otherwise, when the
												// facing differs in at least one sign, the check
												// looks at the dominant axis of the offset. If |dy|
												// > |dx|, facing x right but y reversed is bad; if
												// not, facing x reversed but y right is bad.
												x_deltha_shoot_target = temp_vector_pos_xy.x - player_control.posX();
												y_deltha_shoot_target = temp_vector_pos_xy.y - player_control.posY();
												x_signal_shoot_orientation = Mathf.Sign(x_deltha_shoot_target);
												y_signal_shoot_orientation = Mathf.Sign(y_deltha_shoot_target);
												if (player_control.anglesXY.x == -x_signal_shoot_orientation && player_control.anglesXY.y == -y_signal_shoot_orientation) {
														is_bad_protect_position = true;
												} else {
														if (player_control.anglesXY.x != x_signal_shoot_orientation || player_control.anglesXY.y != y_signal_shoot_orientation) {
																if (!(Mathf.Abs(y_deltha_shoot_target) <= Mathf.Abs(x_deltha_shoot_target))) {
																		if (player_control.anglesXY.x == x_signal_shoot_orientation && player_control.anglesXY.y == -y_signal_shoot_orientation) {
																				is_bad_protect_position = true;
																		}
																} else {
																		if (player_control.anglesXY.x == -x_signal_shoot_orientation && player_control.anglesXY.y == y_signal_shoot_orientation) {
																				is_bad_protect_position = true;
																		}
																}
														}
												}
										}
								}
						}
						// A bad position weakens the carrier's next shot or pass through a 0.3
						// skill penalty and reports 2 in extra_flag. A good position reports 3.
						if (is_bad_protect_position) {
								player_with_ball_control.player_stats_control.current_shoot_pass_skill_penalty = 0.3f;
								extra_flag = 2;
						} else {
								extra_flag = 3;
						}
				}

				/// <summary>
				/// Rolls whether this player's challenge is a foul, returning 1 for a foul and 0
				/// otherwise. It always returns 0 in the tutorial, when this player's team has the
				/// ball, when no one has the ball (player_with_ball is -1), or when this player is
				/// a goalkeeper.
				/// </summary>
				public virtual int commitedFoul() {
						float chance_to_foul = default(float);
						float rand01 = default(float);
						PlayerControl pwbpc = null;
						int return_result = default(int);
						if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL) {
								return_result = 0;
						} else {
								if (matchControl.team_with_ball == player_control.team) {
										return_result = 0;
								} else {
										if (matchControl.player_with_ball == -1) {
												return_result = 0;
										} else {
												if (player_control.isGK()) {
														return_result = 0;
												} else {
														pwbpc = matchControl.getPlayerWithBallControl();
														// Only the tackle state sets a nonzero chance, so
														// every other state returns 0, even after the
														// doubling below.
														chance_to_foul = 0;
														if (estado == ESTADO_TACKLE_R) {
																// At maximum moral with at least one special tackle,
																// the first special tackle's foul chance is used. If
																// the user is pressing tackle, that chance is raised
																// to at least half the base TACKLE_FOUL_CHANCE.
																if (player_control.player_stats_control.isAtMaxMoral() && player_control.player_stats_control.special_tackles.Length != 0) {
																		chance_to_foul = player_control.player_stats_control.special_tackles[0].simple_foul_chance;
																		if (player_control.getUserInterface().is_trying_to_tackle) {
																				chance_to_foul = Mathf.Max(chance_to_foul,0.5f * PowerData.TACKLE_FOUL_CHANCE);
																		}
																} else {
																		chance_to_foul = PowerData.TACKLE_FOUL_CHANCE;
																}
														}
														// Facing the same angles as the ball carrier doubles
														// the chance, e.g. 0.2 becomes 0.4. A chance at or
														// above 1 then almost always fouls, since
														// Random.value lies in [0,1].
														if (player_control.anglesXY.equals(pwbpc.anglesXY)) {
																chance_to_foul = chance_to_foul * 2;
														}
														rand01 = UnityEngine.Random.value;
														if (rand01 < chance_to_foul) {
																return_result = 1;
														} else {
																return_result = 0;
														}
												}
										}
								}
						}
						return return_result;
				}

				/// <summary>
				/// Gives the ball carrier a moral boost when the ball is loose from them while an
				/// opponent (this player) is involved. The boost goes through the moral routine
				/// that takes the FW and MF field positions. Nothing happens when no one has the
				/// ball or when the carrier is this player's teammate.
				/// </summary>
				public virtual void ifPWBEvadedThisPlayer_IncreasePWBMoral() {
						if (matchControl.player_with_ball != -1) {
								if (matchControl.getPlayer(matchControl.player_with_ball).team != player_control.team) {
										if (!matchControl.ball_control.isAttached()) {
												matchControl.getPlayerWithBallControl().player_stats_control.ifPlayerPosition_increaseMoral_SingleAction(PlayerStats.FIELD_POSITION_FW,PlayerStats.FIELD_POSITION_MF);
										}
								}
						}
				}

				/// <summary>
				/// The ball carrier is set to the fouled state first, then the free kick is
				/// awarded. The tackle variant below does exactly the same.
				/// </summary>
				public virtual void doFoul_Quite() {
						matchControl.getPlayerWithBallControl().state_handler.setState(ESTADO_TACKLED_FOUL);
						doFoul();
				}

				public virtual void doFoul_Tackle() {
						matchControl.getPlayerWithBallControl().state_handler.setState(ESTADO_TACKLED_FOUL);
						doFoul();
				}

				public virtual void doFoul() {
						// Starts a free kick at the ball carrier's position, with this player's
						// team and this player as its arguments. The fouling player also loses
						// moral.
						matchControl.activateCobro(matchControl.getPlayerWithBallControl().posX(),matchControl.getPlayerWithBallControl().posY(),player_control.team,MatchControl.COBRO_TIRO_LIBRE,player_control);
						player_control.player_stats_control.decreaseMoral_SingleAction();
				}

				/// <summary>
				/// The L state turns the goalkeeper toward the relative direction (-1,0) and the
				/// other state toward (1,0), over three frames.
				/// </summary>
				public virtual void doSalidaGK_Rotation() {
						SimpleVector temp_move = null;
						if (estado == ESTADO_SALIDA_GK_L) {
								temp_move = GameUtils.rotateOrientationVectorFromDirAngles(player_control.anglesXY,-1,0);
						} else {
								temp_move = GameUtils.rotateOrientationVectorFromDirAngles(player_control.anglesXY,1,0);
						}
						player_control.rotation_handler.rotatePlayerToAngles(temp_move.x,temp_move.y,3 * FRAME_TIME,0);
				}

				/// <summary>
				/// Pushes the ball ahead at 3.75 when running and 3 otherwise.
				/// </summary>
				public virtual void pushBall_ForwardDefault() {
						float PUSH_SPEED = default(float);
					if (player_control.motion_handler.is_running) {
							PUSH_SPEED = 3.75f;
					} else {
							PUSH_SPEED = 3;
					}
					pushBall_ForwardBySpeed(PUSH_SPEED);
				}

				/// <summary>
				/// Pushes the ball from behind the player's contact point to just ahead of where
				/// the player will be, over a fixed 0.45 s. The start is the player position minus
				/// the state's contact offset, rotated to the facing. The end is the player
				/// position, moved by velocity × estado_time when moving, plus 0.6 along the
				/// facing.
				/// </summary>
				public virtual void pushBall_ForwardCatchQuickPass() {
						float player_speed_module = default(float);
						SimpleVector to_evaluate_init_pos = null;
						SimpleVector player_contact_pos_xy = null;
						SimpleVector motion_speed_compensation = null;
						Vector3 orientation_space_contact = default(Vector3);
					to_evaluate_init_pos = GameUtils.temp_simple_vector;
					player_control.assignPosXY(to_evaluate_init_pos);
					orientation_space_contact = GameUtils.rotatePointFromDirAngles(estado_contact_pos,(int) player_control.anglesXY.x,(int) player_control.anglesXY.y);
					to_evaluate_init_pos.add(-orientation_space_contact.x,-orientation_space_contact.y);
					player_contact_pos_xy = GameUtils.temp_simple_vector2;
					player_control.assignPosXY(player_contact_pos_xy);
					if (player_control.motion_handler.isMoving()) {
						motion_speed_compensation = GameUtils.temp_simple_vector3;
						motion_speed_compensation.Set(player_control.motion_handler.speed_x * estado_time,player_control.motion_handler.speed_y * estado_time);
						player_contact_pos_xy.add(motion_speed_compensation);
					}
					player_contact_pos_xy.add(GameUtils.SimpleVectorFromDirAnglesMagnitude((int) player_control.anglesXY.x,(int) player_control.anglesXY.y,0.6f));
					ball_control.playerPushFromPosToTargetTime(to_evaluate_init_pos.x,to_evaluate_init_pos.y, player_contact_pos_xy.x,player_contact_pos_xy.y,0.45f);
				}

				/// <summary>
				/// When there is a movement intention, it is clamped to within 45 degrees of the
				/// current facing and stored. The player then rotates toward it over 0.25 s. A zero
				/// intention leaves rotation untouched.
				/// </summary>
				public virtual void configQuickCatchTranslatedEndRotation() {
						SimpleVector temp_intention = null;
						if (player_control.intentionX != 0 || player_control.intentionY != 0) {
								temp_intention = PlayerControl.limitIntentionTo45Degrees((int) player_control.anglesXY.x,(int) player_control.anglesXY.y,player_control.intentionX,player_control.intentionY);
								player_control.setIntentionX(temp_intention.x);
								player_control.setIntentionY(temp_intention.y);
								player_control.rotation_handler.rotatePlayerToAngles(new SimpleVector((float) player_control.intentionX,(float) player_control.intentionY),0.25f,0);
						}
				}

				/// <summary>
				/// Keeps the player moving in the facing direction after a state ends, with the run
				/// flag unchanged. move_time is halved after the walking motion is set up, so the
				/// shorter time applies to that new motion.
				/// </summary>
				public virtual void configStateEnded_KeepDir() {
						player_control.setRunIntention(player_control.motion_handler.is_running);
						player_control.motion_handler.startWalkingAngularMotion_FromPlayerAngles();
						player_control.motion_handler.angular_motion_handler.setWalkingAngularMotionAnimationAndRotationIfNeeded();
						player_control.motion_handler.angular_motion_handler.setMoveTime(0.5f * player_control.motion_handler.angular_motion_handler.move_time);
				}

				/// <summary>
				/// Moves a teammate toward the team's controlled player during a celebration. When
				/// the controlled player stands still, the goal point is offset by temp_vector3.
				/// When the vertical gap is under 2, the follower's own y is kept, so it closes in
				/// only along x.
				/// </summary>
				public virtual void followMainCelebrator() {
						PlayerControl main_celebrator_player_control = null;
						SimpleVector temp_field_pos = null;
						temp_field_pos = GameUtils.temp_simple_vector;
						main_celebrator_player_control = matchControl.getTeamControlledPlayer(player_control.team);
						main_celebrator_player_control.assignPosXY(temp_field_pos);
						player_control.setRunIntention(true);
						if (!main_celebrator_player_control.motion_handler.isMoving()) {
								temp_field_pos.add(temp_vector3.x,temp_vector3.y);
						}
						if (!(Mathf.Abs(temp_field_pos.y - player_control.posY()) >= 2)) {
								temp_field_pos.y = player_control.posY();
						}
						player_control.motion_handler.followFieldPosXY_AngularMotion_RotationNoAnim(temp_field_pos);
						// The squared distance is compared with 2.25, so the follower stops within
						// 1.5 units. It then picks a standing celebration and signals completion
						// with extra_flag 1.
						if (!(player_control.getDistToRefPosPow2_SimpleVector(temp_field_pos) >= 2.25f)) {
								player_control.motion_handler.stop();
								selectCelebrationAnimation_Standing();
								extra_flag = 1;
						}
				}

				/// <summary>
				/// The R and L wrappers in this group only fix the side sign (1 or -1) that their
				/// shared routine puts in the orientation-space x component.
				/// </summary>
				public virtual void setPlayerSpeed_DribleSkill90_A_R() {
						setPlayerSpeed_DribleSkill90_A(1);
				}

				public virtual void setPlayerSpeed_DribleSkill90_A_L() {
						setPlayerSpeed_DribleSkill90_A(-1);
				}

				public virtual void setPlayerSpeed_DribleSkill90_A(float _side) {
						SimpleVector temp_move = null;
						temp_move = getSpeed_DribleSkill90_A(_side);
						player_control.motion_handler.startRawAngularMotion(temp_move.x,temp_move.y,-1);
				}

				/// <summary>
				/// Orientation direction (_side,1) at 0.75 × DRIBBLING_RUN_SPEED, scaled by the
				/// player's speed skill factor.
				/// </summary>
				public virtual SimpleVector getSpeed_DribleSkill90_A(float _side) {
						SimpleVector player_speed_dir_pwb_space = null;
						float player_speed_magnitude = default(float);
						player_speed_dir_pwb_space = new SimpleVector(_side,1);
						player_speed_magnitude = 0.75f * PlayerStatsControl.DRIBBLING_RUN_SPEED * player_control.player_stats_control.speedSkillToSpeedFactor();
						return getDriblingSpeedVector(player_speed_dir_pwb_space,player_speed_magnitude);
				}

				/// <summary>
				/// Despite its name, this uses the no-side overload of the 45_B speed. That
				/// overload has direction (0,1) at the full dribbling run speed.
				/// </summary>
				public virtual void setPlayerSpeed_DribleSkill0_FW() {
						SimpleVector temp_move = null;
						temp_move = getSpeed_DribleSkill45_B();
						player_control.motion_handler.startRawAngularMotion(temp_move.x,temp_move.y,-1);
				}

				public virtual SimpleVector getSpeed_DribleSkill45_B() {
						SimpleVector player_speed_dir_pwb_space = null;
						float player_speed_magnitude = default(float);
						player_speed_dir_pwb_space = new SimpleVector(0,1);
						player_speed_magnitude = PlayerStatsControl.DRIBBLING_RUN_SPEED * player_control.player_stats_control.speedSkillToSpeedFactor();
						return getDriblingSpeedVector(player_speed_dir_pwb_space,player_speed_magnitude);
				}

				public virtual void setPlayerSpeed_DribleSkill45_B_R() {
						setPlayerSpeed_DribleSkill45_B(1);
				}

				public virtual void setPlayerSpeed_DribleSkill45_B_L() {
						setPlayerSpeed_DribleSkill45_B(-1);
				}

				public virtual void setPlayerSpeed_DribleSkill45_B(float _side) {
						SimpleVector temp_move = null;
						temp_move = getSpeed_DribleSkill45_B(_side);
						player_control.motion_handler.startRawAngularMotion(temp_move.x,temp_move.y,-1);
				}

				public virtual SimpleVector getSpeed_DribleSkill45_B(float _side) {
						SimpleVector player_speed_dir_pwb_space = null;
						float player_speed_magnitude = default(float);
						player_speed_dir_pwb_space = new SimpleVector(_side,1);
						player_speed_magnitude = PlayerStatsControl.DRIBBLING_RUN_SPEED * player_control.player_stats_control.speedSkillToSpeedFactor();
						return getDriblingSpeedVector(player_speed_dir_pwb_space,player_speed_magnitude);
				}

				public virtual void setPlayerSpeed_DribleSkill90_B_R() {
						setPlayerSpeed_DribleSkill90_B(1);
				}

				public virtual void setPlayerSpeed_DribleSkill90_B_L() {
						setPlayerSpeed_DribleSkill90_B(-1);
				}

				public virtual void setPlayerSpeed_DribleSkill90_B(float _side) {
						SimpleVector temp_move = null;
						temp_move = getSpeed_DribleSkill90_B(_side);
						player_control.motion_handler.startRawAngularMotion(temp_move.x,temp_move.y,-1);
				}

				/// <summary>
				/// Direction (_side, 0.1) at full dribbling run speed. After the integer cast in
				/// getDriblingSpeedVector, a small 0.1 part may be dropped.
				/// </summary>
				public virtual SimpleVector getSpeed_DribleSkill90_B(float _side) {
						SimpleVector player_speed_dir_pwb_space = null;
						float player_speed_magnitude = default(float);
						player_speed_dir_pwb_space = new SimpleVector(_side,0.1f);
						player_speed_magnitude = PlayerStatsControl.DRIBBLING_RUN_SPEED * player_control.player_stats_control.speedSkillToSpeedFactor();
						return getDriblingSpeedVector(player_speed_dir_pwb_space,player_speed_magnitude);
				}

				public virtual void setPlayerSpeed_DribleSkill135_B_R() {
						setPlayerSpeed_DribleSkill135_B(1);
				}

				public virtual void setPlayerSpeed_DribleSkill135_B_L() {
						setPlayerSpeed_DribleSkill135_B(-1);
				}

				public virtual void setPlayerSpeed_DribleSkill135_B(float _side) {
						SimpleVector temp_move = null;
						temp_move = getSpeed_DribleSkill135_B(_side);
						player_control.motion_handler.startRawAngularMotion(temp_move.x,temp_move.y,-1);
				}

				/// <summary>
				/// Direction (_side,-1) at full dribbling run speed.
				/// </summary>
				public virtual SimpleVector getSpeed_DribleSkill135_B(float _side) {
						SimpleVector player_speed_dir_pwb_space = null;
						float player_speed_magnitude = default(float);
						player_speed_dir_pwb_space = new SimpleVector(_side,-1);
						player_speed_magnitude = PlayerStatsControl.DRIBBLING_RUN_SPEED * player_control.player_stats_control.speedSkillToSpeedFactor();
						return getDriblingSpeedVector(player_speed_dir_pwb_space,player_speed_magnitude);
				}

				public virtual void setPlayerSpeed_DribleSkill90_C_R() {
						setPlayerSpeed_DribleSkill90_C(1);
				}

				public virtual void setPlayerSpeed_DribleSkill90_C_L() {
						setPlayerSpeed_DribleSkill90_C(-1);
				}

				public virtual void setPlayerSpeed_DribleSkill90_C(float _side) {
						SimpleVector temp_move = null;
						temp_move = getSpeed_DribleSkill90_C(_side);
						player_control.motion_handler.startRawAngularMotion(temp_move.x,temp_move.y,-1);
				}

				/// <summary>
				/// Direction (0.75×_side, 1) at 0.75 × DRIBBLING_RUN_SPEED, scaled by the speed
				/// skill factor.
				/// </summary>
				public virtual SimpleVector getSpeed_DribleSkill90_C(float _side) {
						SimpleVector player_speed_dir_pwb_space = null;
						float player_speed_magnitude = default(float);
						player_speed_dir_pwb_space = new SimpleVector(0.75f * _side,1);
						player_speed_magnitude = 0.75f * PlayerStatsControl.DRIBBLING_RUN_SPEED * player_control.player_stats_control.speedSkillToSpeedFactor();
						return getDriblingSpeedVector(player_speed_dir_pwb_space,player_speed_magnitude);
				}

				/// <summary>
				/// Turns an orientation-space direction into a world-space velocity of the given
				/// length. The transformed components are cast to int, which drops fractions. So a
				/// world component between -1 and 1 adds nothing, e.g. a transformed (1, 0.1)
				/// becomes direction (1, 0).
				/// </summary>
				public virtual SimpleVector getDriblingSpeedVector(SimpleVector player_speed_dir_pwb_space,float player_speed_magnitude) {
						SimpleVector temp_field_space_vector = null;
						SimpleVector player_speed_simple_vector = null;
						temp_field_space_vector = GameUtils.transformSimpleVectorFromOrientationSpaceToWorldSpace(player_speed_dir_pwb_space,player_control.anglesXY);
						player_speed_simple_vector = GameUtils.SimpleVectorFromDirAnglesMagnitude((int) temp_field_space_vector.x,(int) temp_field_space_vector.y,player_speed_magnitude);
						return player_speed_simple_vector;
				}

				/// <summary>
				/// Rolls the ball from where it lies to 0.5 ahead of the player's position after
				/// estado_time at current velocity. It arrives over estado_time and logs a rolling
				/// record for replay.
				/// </summary>
				public virtual void pushBall_Slowdown() {
						SimpleVector temp_field_pos = null;
						float t_factor = default(float);
						float t_factor_ball_deaccel = default(float);
						float ball_b_speed_module = default(float);
						temp_field_pos = GameUtils.temp_simple_vector;
						player_control.assignPosXY(temp_field_pos);
						temp_field_pos.add(player_control.motion_handler.speed_x * estado_time,player_control.motion_handler.speed_y * estado_time);
						temp_field_pos.add(GameUtils.SimpleVectorFromDirAnglesMagnitude((int) player_control.anglesXY.x,(int) player_control.anglesXY.y,0.5f));
						ball_control.playerPushFromPosToTargetTime(ball_control.posX(),ball_control.posY(), temp_field_pos.x,temp_field_pos.y,estado_time);
						ball_control.replay_data_handler.addReplayStartRollingMotionRecord();
				}

				/// <summary>
				/// Lifts the ball over the player in an arc that lasts the state time plus
				/// AIR_STATE_CONTACT_TIME. The landing point is the player's position after that
				/// flight at current velocity, shifted along the facing by minus the next state's
				/// contact y. The plane speed is displacement over time, e.g. 3 units in 1.5 s
				/// gives 2.
				/// </summary>
				public virtual void pushBall_Rainbow() {
						SimpleVector temp_field_pos = null;
						float total_flight_time = default(float);
						total_flight_time = estado_time + AIR_STATE_CONTACT_TIME;
						ball_control.parabolic_motion_control.startParabolicMotionToHeightFromTime_GROUND(total_flight_time,PassData.PASS_AIR_HEIGHT);
						temp_field_pos = GameUtils.temp_simple_vector;
						player_control.assignPosXY(temp_field_pos);
						temp_field_pos.add(total_flight_time * player_control.motion_handler.speed_x,total_flight_time * player_control.motion_handler.speed_y);
						temp_field_pos.add(GameUtils.SimpleVectorFromDirAnglesMagnitude((int) player_control.anglesXY.x,(int) player_control.anglesXY.y,-getContactPosForState(next_estado).y));
						ball_control.parabolic_motion_control.setPlaneSpeed((temp_field_pos.x - ball_control.posX()) / total_flight_time,(temp_field_pos.y - ball_control.posY()) / total_flight_time);
						ball_control.replay_data_handler.addReplayStartParabolicMotionRecord();
				}

				/// <summary>
				/// Splits the push distance into a slowing phase at the current speed and a running
				/// phase at RUN_SPEED, plus 0.5. For example, contact time 0.2, start 0.5 and state
				/// time 1.0 give 0.3 s slowing and 0.5 s running. At speed 4 and RUN_SPEED 6 that
				/// is 1.2 + 3 + 0.5 = 4.7 along the facing.
				/// </summary>
				public virtual void pushBall_DribleAutopase(float _start_running_time) {
						SimpleVector temp_field_pos = null;
						float pwb_speed_module = default(float);
						float running_time = default(float);
						float slowing_time = default(float);
						slowing_time = _start_running_time - getContactTimeForCurrentState();
						running_time = getTimeForCurrentState() - _start_running_time;
						temp_field_pos = GameUtils.temp_simple_vector;
						player_control.assignPosXY(temp_field_pos);
						pwb_speed_module = Mathf.Sqrt(player_control.motion_handler.getSpeedXYMagnitudePow2());
						temp_field_pos.add(GameUtils.SimpleVectorFromDirAnglesMagnitude((int) player_control.anglesXY.x,(int) player_control.anglesXY.y,slowing_time * pwb_speed_module));
						temp_field_pos.add(GameUtils.SimpleVectorFromDirAnglesMagnitude((int) player_control.anglesXY.x,(int) player_control.anglesXY.y,running_time * PlayerStatsControl.RUN_SPEED));
						temp_field_pos.add(GameUtils.SimpleVectorFromDirAnglesMagnitude((int) player_control.anglesXY.x,(int) player_control.anglesXY.y,0.5f));
						ball_control.playerPushFromPosToTargetTime(ball_control.posX(),ball_control.posY(), temp_field_pos.x,temp_field_pos.y,estado_time);
						ball_control.replay_data_handler.addReplayStartRollingMotionRecord();
				}

				/// <summary>
				/// Sends the ball to where the player will be after estado_time at the current
				/// speed along the facing, plus 0.5. The ball arrives over the same estado_time.
				/// </summary>
				public virtual void pushBall_DribleBici() {
						SimpleVector temp_field_pos = null;
						float a_speed_module = default(float);
						a_speed_module = Mathf.Sqrt(player_control.motion_handler.getSpeedXYMagnitudePow2());
						temp_field_pos = GameUtils.temp_simple_vector;
						player_control.assignPosXY(temp_field_pos);
						temp_field_pos.add(GameUtils.SimpleVectorFromDirAnglesMagnitude((int) player_control.anglesXY.x,(int) player_control.anglesXY.y,estado_time * a_speed_module));
						temp_field_pos.add(GameUtils.SimpleVectorFromDirAnglesMagnitude((int) player_control.anglesXY.x,(int) player_control.anglesXY.y,0.5f));
						ball_control.playerPushFromPosToTargetTime(ball_control.posX(),ball_control.posY(), temp_field_pos.x,temp_field_pos.y,estado_time);
						ball_control.replay_data_handler.addReplayStartRollingMotionRecord();
				}

				/// <summary>
				/// Rolls the ball to the player's contact point at the moment of contact. That
				/// point is the position advanced by velocity × estado_contact_time, offset along
				/// the facing by minus the contact y. The ball is timed to arrive over
				/// estado_contact_time.
				/// </summary>
				public virtual void pushBall_ToDribblingContactPoint() {
						SimpleVector temp_field_pos = null;
						temp_field_pos = GameUtils.temp_simple_vector;
						player_control.assignPosXY(temp_field_pos);
						temp_field_pos.add(player_control.motion_handler.speed_x * estado_contact_time,player_control.motion_handler.speed_y * estado_contact_time);
						temp_field_pos.add(GameUtils.SimpleVectorFromDirAnglesMagnitude((int) player_control.anglesXY.x,(int) player_control.anglesXY.y,-estado_contact_pos.y));
						ball_control.playerPushFromPosToTargetTime(ball_control.posX(),ball_control.posY(), temp_field_pos.x,temp_field_pos.y,estado_contact_time);
						ball_control.replay_data_handler.addReplayStartRollingMotionRecord();
				}

				/// <summary>
				/// Uses one phase at the current speed for the whole estado_time. The second phase
				/// is zero.
				/// </summary>
				public virtual void pushBall_ForwardCatchQuickPass_Translated() {
						float player_speed1 = default(float);
						float time1 = default(float);
						float player_speed2 = default(float);
						float time2 = default(float);
						player_speed1 = Mathf.Sqrt(player_control.motion_handler.getSpeedXYMagnitudePow2());
						time1 = estado_time;
						player_speed2 = 0;
						time2 = 0;
						pushBall_ForwardCatchState(player_speed1,time1,player_speed2,time2);
				}

				/// <summary>
				/// Full speed for estado_time minus TACKLE_SLOWDOWN_TIME, then a quarter speed for
				/// the remaining TACKLE_SLOWDOWN_TIME. With estado_time 1.0, slowdown 0.3 and speed
				/// 4, the distance is 4×0.7 + 1×0.3 = 3.1.
				/// </summary>
				public virtual void pushBall_ForwardTackleCatch() {
						float player_speed1 = default(float);
						float time1 = default(float);
						float player_speed2 = default(float);
						float time2 = default(float);
						float pwb_speed_module = default(float);
						pwb_speed_module = Mathf.Sqrt(player_control.motion_handler.getSpeedXYMagnitudePow2());
					time1 = estado_time - TACKLE_SLOWDOWN_TIME;
					player_speed2 = 0.25f * pwb_speed_module;
					time2 = estado_time - time1;
					player_speed1 = pwb_speed_module;
					pushBall_ForwardCatchState(player_speed1,time1,player_speed2,time2);
				}

				/// <summary>
				/// Targets the ball using two phases: current velocity for part of a 16-frame
				/// window, then dribbling speed along the facing for the rest of the state. The
				/// diagonal facing is scaled by COS45 as in the auto-roll setup. With state time T
				/// and estado_time equal to T, the phases last 16 frames and T minus 16 frames. A
				/// further 0.3 ahead is added.
				/// </summary>
				public virtual void pushBall_AutoRoll() {
						SimpleVector new_ball_speed_ball_dir_vector = null;
						SimpleVector player_orientation_speed_vector = null;
						new_ball_speed_ball_dir_vector = GameUtils.temp_simple_vector;
						player_orientation_speed_vector = GameUtils.temp_simple_vector2;
						if (player_control.anglesXY.x == 0 || player_control.anglesXY.y == 0) {
								player_orientation_speed_vector.Set(player_control.anglesXY.x * PlayerStatsControl.DRIBBLING_SPEED,player_control.anglesXY.y * PlayerStatsControl.DRIBBLING_SPEED);
						} else {
								player_orientation_speed_vector.Set(player_control.anglesXY.x * PlayerStatsControl.DRIBBLING_SPEED * GameUtils.COS45,player_control.anglesXY.y * PlayerStatsControl.DRIBBLING_SPEED * GameUtils.COS45);
						}
						new_ball_speed_ball_dir_vector.Set(player_control.motion_handler.speed_x * (16 * FRAME_TIME - (getTimeForState(estado) - estado_time)),player_control.motion_handler.speed_y * (16 * FRAME_TIME - (getTimeForState(estado) - estado_time)));
						new_ball_speed_ball_dir_vector.add(player_orientation_speed_vector.x * (getTimeForState(estado) - 16 * FRAME_TIME),player_orientation_speed_vector.y * (getTimeForState(estado) - 16 * FRAME_TIME));
						GameUtils.temp_simple_vector3.SetFromOrientationMagnitude((int) player_control.anglesXY.x,(int) player_control.anglesXY.y,0.3f);
						new_ball_speed_ball_dir_vector.add(GameUtils.temp_simple_vector3);
						new_ball_speed_ball_dir_vector.add(player_control.posX(),player_control.posY());
						ball_control.playerPushFromPosToTargetTime(ball_control.posX(),ball_control.posY(), new_ball_speed_ball_dir_vector.x,new_ball_speed_ball_dir_vector.y,estado_time);
						// The push duration is stored on the dribbling handler along with the push
						// itself.
						player_control.ball_dribbling_handler.current_push_ball_time = estado_time;
						ball_control.replay_data_handler.addReplayStartRollingMotionRecord();
				}

				/// <summary>
				/// Pushes the ball along the direction of current motion through up to two speed
				/// phases, covering distance s1×t1 + s2×t2. The start is behind the player by the
				/// state's contact y along the motion direction. The end also adds 0.5 along the
				/// facing rather than along the motion.
				/// </summary>
				public virtual void pushBall_ForwardCatchState(float _player_speed1,float _time1,float _player_speed2,float _time2) {
						float h_speed_module = default(float);
						SimpleVector init_vector = null;
						SimpleVector contact_pos_player_space = null;
						SimpleVector end_vector = null;
						float speed_module = default(float);
						SimpleVector speed_angle = null;
						// A zero state time would leave the push nothing to span, so it returns
						// without moving the ball.
						if (estado_time == 0) {
								return;
						}
					speed_angle = GameUtils.SimpleVectorFromAnglesMagnitude(player_control.motion_handler.speed_x,player_control.motion_handler.speed_y,1);
					init_vector = new SimpleVector(player_control.posX(),player_control.posY());
					contact_pos_player_space = new SimpleVector(-estado_contact_pos_list[estado].y * speed_angle.x,-estado_contact_pos_list[estado].y * speed_angle.y);
					init_vector.add(contact_pos_player_space);
					end_vector = new SimpleVector((_player_speed1 * _time1 + _player_speed2 * _time2) * speed_angle.x,(_player_speed1 * _time1 + _player_speed2 * _time2) * speed_angle.y);
					end_vector.add(player_control.posX(),player_control.posY());
					contact_pos_player_space = GameUtils.SimpleVectorFromDirAnglesMagnitude((int) player_control.anglesXY.x,(int) player_control.anglesXY.y,0.5f);
					end_vector.add(contact_pos_player_space);
					ball_control.playerPushFromPosToTargetTime(init_vector.x,init_vector.y, end_vector.x,end_vector.y,estado_time);
				}

				/// <summary>
				/// The ball starts 0.5 ahead of the player along the facing. The dribbling handler
				/// then drives it along the same angles at PUSH_SPEED.
				/// </summary>
				public virtual void pushBall_ForwardBySpeed(float PUSH_SPEED) {
					float push_contact_distance = 0.5f;
					SimpleVector player_control_contact_pos_xy = null;
					SimpleVector init_position_xy = null;
					player_control_contact_pos_xy = GameUtils.SimpleVectorFromDirAnglesMagnitude((int) player_control.anglesXY.x,(int) player_control.anglesXY.y,push_contact_distance);
					init_position_xy = new SimpleVector(player_control.posX(),player_control.posY());
					init_position_xy.x = init_position_xy.x + player_control_contact_pos_xy.x;
					init_position_xy.y = init_position_xy.y + player_control_contact_pos_xy.y;
					player_control.ball_dribbling_handler.playerPushByAngleSpeed_FromStartPos(init_position_xy.x,init_position_xy.y,player_control.anglesXY.x,player_control.anglesXY.y,PUSH_SPEED);
				}

				/// <summary>
				/// Snaps the ball to the contact point along the facing. The parabolic controller's
				/// x and y are set to match, so the next ball motion starts from there.
				/// </summary>
				public virtual void locateBallOnPlayerContactPoint() {
						SimpleVector orientation_ball_position_attached = null;
						orientation_ball_position_attached = GameUtils.SimpleVectorFromDirAnglesMagnitude((int) player_control.anglesXY.x,(int) player_control.anglesXY.y,-estado_contact_pos.y);
						ball_control.setPosXY(player_control.posX() + orientation_ball_position_attached.x,player_control.posY() + orientation_ball_position_attached.y);
						ball_control.parabolic_motion_control.posX = ball_control.posX();
						ball_control.parabolic_motion_control.posY = ball_control.posY();
				}

				/// <summary>
				/// Like the contact-point snap, but uses both contact x and y, rotated to the
				/// facing, so the ball can also sit off to the side.
				/// </summary>
				public virtual void locateBallOnPlayerShootPosition() {
						SimpleVector orientation_ball_position_attached = null;
						orientation_ball_position_attached = new SimpleVector(-estado_contact_pos.x,-estado_contact_pos.y);
						orientation_ball_position_attached = GameUtils.rotatePointFromDirAngles(orientation_ball_position_attached,player_control.anglesXY);
						ball_control.setPosXY(player_control.posX() + orientation_ball_position_attached.x,player_control.posY() + orientation_ball_position_attached.y);
						ball_control.parabolic_motion_control.posX = ball_control.posX();
						ball_control.parabolic_motion_control.posY = ball_control.posY();
				}

				/// <summary>
				/// Glides the ball to the shooting offset at the player's predicted position after
				/// estado_contact_time. Nothing is done while a set piece (cobro) is active or
				/// while the ball is in the air.
				/// </summary>
				public virtual void moveBallToShootPosition() {
						SimpleVector orientation_ball_position_attached = null;
						SimpleVector temp_field_pos = null;
						if (matchControl.cobro != 0) {
								return;
						}
						if (ball_control.parabolic_motion_control.isFlying()) {
								return;
						}
					orientation_ball_position_attached = GameUtils.temp_simple_vector;
					orientation_ball_position_attached.Set(-estado_contact_pos.x,-estado_contact_pos.y);
					orientation_ball_position_attached = GameUtils.rotatePointFromDirAngles(orientation_ball_position_attached,player_control.anglesXY);
					temp_field_pos = GameUtils.temp_simple_vector2;
					player_control.assignPosXY(temp_field_pos);
					temp_field_pos.add(estado_contact_time * player_control.motion_handler.speed_x,estado_contact_time * player_control.motion_handler.speed_y);
					temp_field_pos.add(orientation_ball_position_attached);
					ball_control.playerPushFromPosToTargetTime(ball_control.posX(),ball_control.posY(),temp_field_pos.x,temp_field_pos.y,estado_contact_time);
				}

				/// <summary>
				/// Searches the bounces of a loose ball for a point where the goalkeeper can
				/// intercept it after getting up. time_to_reach starts as the time left until the
				/// ball lands (t_back_to_ground minus the elapsed time). The bounce position and
				/// this keeper's velocity serve as the test motion.
				/// </summary>
				public virtual void gkTryToCatchFreeBall_AfterGetUp() {
						SimpleVector init_position = null;
						SimpleVector speed_vector = null;
						init_position = ball_control.parabolic_motion_control.getNextBouncePos();
						speed_vector = GameUtils.temp_simple_vector;
						speed_vector.Set(player_control.motion_handler.speed_x,player_control.motion_handler.speed_y);
						SimpleVector reception_init_pos_vector = null;
						SimpleVector reception_speed_vector = null;
						SimpleVector test_vector = null;
						float init_ball_height = default(float);
						float init_ball_height_speed = default(float);
						float time_to_reach = default(float);
						float test_vector_time = default(float);
						bool has_valid_test_vector = default(bool);
						bool success_return = default(bool);
						bool ball_goes_up = default(bool);
						float ball_height_speed = default(float);
						int highest_height_id_tested = default(int);
						float SURFACE_HEIGHT = default(float);
						float delta_sqrt = default(float);
						float t_top_ball1 = default(float);
						float t_top_ball2 = default(float);
						success_return = false;
						ball_goes_up = false;
					init_ball_height = ball_control.parabolic_motion_control.t_back_to_ground;
						time_to_reach = init_ball_height - ball_control.parabolic_motion_control.time;
						init_ball_height_speed = ball_control.parabolic_motion_control.speed_h0;
					SURFACE_HEIGHT = BallControl.BALL_RADIUS - ReceptionData.HEIGHT_HI;
						// The earlier root of g·t²/2 − v·t − S = 0, where S is BALL_RADIUS minus
						// HEIGHT_HI, is taken as the rising crossing time. A negative discriminant
						// means no crossing, so air interception is skipped.
						delta_sqrt = init_ball_height_speed * init_ball_height_speed + 2 * MatchControl.GRAVITY * SURFACE_HEIGHT;
						if (delta_sqrt >= 0) {
								delta_sqrt = Mathf.Sqrt(delta_sqrt);
								t_top_ball1 = (init_ball_height_speed - delta_sqrt) / MatchControl.GRAVITY;
								t_top_ball2 = (init_ball_height_speed + delta_sqrt) / MatchControl.GRAVITY;
								init_ball_height = Mathf.Min(t_top_ball1,t_top_ball2);
								reception_init_pos_vector = GameUtils.temp_simple_vector4;
								reception_init_pos_vector.Set(init_position);
								reception_init_pos_vector.x = reception_init_pos_vector.x - speed_vector.x * init_ball_height;
								reception_init_pos_vector.y = reception_init_pos_vector.y - speed_vector.y * init_ball_height;
								ball_goes_up = true;
						} else {
								ball_goes_up = false;
						}
						int highest_height_id_to_test = ReceptionData.HEIGHT_ID_HI_SUPER;
						// Each pass tries an air interceptor while ball_goes_up, then a ground
						// interceptor at the bounce point. It then damps the plane and vertical
						// speeds by the bounce factors and moves to the next bounce. The height id
						// returned by one air try limits the next one.
						while (! success_return && ! has_valid_test_vector) {
								if (ball_goes_up) {
										highest_height_id_to_test = tryToSetAirDeflectGKInterceptor(player_control.team,init_position,speed_vector,time_to_reach,init_ball_height_speed,highest_height_id_to_test);
								}
								if (! success_return) {
										tryToSetGroundDeflectGKInterceptor(player_control.team,init_position,time_to_reach,false);
								}
								if (! success_return) {
										speed_vector.x = speed_vector.x * ParabolicMotionControl.bounce_speed_conservation_plane;
										speed_vector.y = speed_vector.y * ParabolicMotionControl.bounce_speed_conservation_plane;
										init_ball_height_speed = init_ball_height_speed * ParabolicMotionControl.bounce_speed_conservation_height;
										// The bouncing phase ends when the damped vertical speed
										// drops below min_speed_h0. Otherwise a hop of 2v/g
										// seconds moves the position and time_to_reach forward.
										if (!(init_ball_height_speed >= ParabolicMotionControl.min_speed_h0)) {
											has_valid_test_vector = true;
										} else {
												init_ball_height = 2 * init_ball_height_speed / MatchControl.GRAVITY;
												init_position.x = init_position.x + speed_vector.x * init_ball_height;
												init_position.y = init_position.y + speed_vector.y * init_ball_height;
												time_to_reach = time_to_reach + init_ball_height;
												if (ball_goes_up) {
														delta_sqrt = init_ball_height_speed * init_ball_height_speed + 2 * MatchControl.GRAVITY * SURFACE_HEIGHT;
														if (delta_sqrt >= 0) {
																delta_sqrt = Mathf.Sqrt(delta_sqrt);
																t_top_ball1 = (init_ball_height_speed - delta_sqrt) / MatchControl.GRAVITY;
																t_top_ball2 = (init_ball_height_speed + delta_sqrt) / MatchControl.GRAVITY;
																init_ball_height = Mathf.Min(t_top_ball1,t_top_ball2);
																reception_init_pos_vector.Set(init_position);
																reception_init_pos_vector.x = reception_init_pos_vector.x - speed_vector.x * init_ball_height;
																reception_init_pos_vector.y = reception_init_pos_vector.y - speed_vector.x * init_ball_height;
														} else {
																ball_goes_up = false;
														}
												}
										}
								}
						}
						// Rolling phase: ball_height_speed is the time to stop, |v| divided by the
						// roll deceleration. The stop point is p + v·t − ½·a·t², with a aimed
						// along v. With speed 4 and deceleration 2, that is 2 s and 4 units.
						if (! success_return) {
								ball_height_speed = speed_vector.magnitude() / ParabolicMotionControl.roll_speed_deaccel;
								reception_speed_vector = GameUtils.temp_simple_vector4;
								reception_speed_vector.Set(speed_vector);
								reception_speed_vector.setMagnitude(ParabolicMotionControl.roll_speed_deaccel);
								test_vector = GameUtils.temp_simple_vector5;
								test_vector.x = init_position.x + speed_vector.x * ball_height_speed - 0.5f * reception_speed_vector.x * ball_height_speed * ball_height_speed;
								test_vector.y = init_position.y + speed_vector.y * ball_height_speed - 0.5f * reception_speed_vector.y * ball_height_speed * ball_height_speed;
								tryToSetGroundDeflectGKInterceptor(player_control.team,test_vector,time_to_reach + ball_height_speed,true);
						}
				}

				/// <summary>
				/// Sends a free deflect pass using the overload with argument 0.
				/// </summary>
				public virtual void sendDeflectPass_Free() {
						sendDeflectPass_Free(0);
				}
		}

/*
 * Works out, for one footballer, the spot on the pitch where they should stand and then moves them
 * toward it. The result is a base position plus a translation, giving field_pos_x/field_pos_y.
 * action() is the per-frame entry. Goalkeepers run calcGkBasePosAndFieldPos then followFieldPosXY.
 * Outfield players run tryToReturnToDefaultPosition_IfSwitched, calcBasePosAndFieldPos,
 * handlePositionTooCloseToPWB and followFieldPosXY, in that order, because each step reads the
 * fields the step before it wrote. tactical_LocateInField_ByTime computes the same target but
 * moves the player directly over a given time budget instead of through the motion handler.
 * Scratch vectors here and in GameUtils are shared, so their contents hold only until the next
 * call that fills them.
 */
using UnityEngine;

/// <summary>
/// Serializable so Unity can serialize the public fields below, such as the computed positions and
/// flags.
/// </summary>
[System.Serializable]
public class FieldLocationHandler
{
	/// <summary>
	/// Anchor position before any translation. For outfield players the target is this plus
	/// field_trans_pos, and for goalkeepers the target is a plain copy of it.
	/// </summary>
	public float base_field_pos_x;
	public float base_field_pos_y;
	/// <summary>
	/// Offset added to the base position. It comes from a divided-action point, a support point or
	/// the marking data, and is set to zero when the player walks back to their own slot.
	/// </summary>
	public SimpleVector field_trans_pos;
	/// <summary>
	/// Final target the movement code follows. The offside clamp, the push away from the ball and
	/// the sideline clamp can all overwrite it after it is computed.
	/// </summary>
	public float field_pos_x;
	public float field_pos_y;

	/// <summary>
	/// Set through setInBarrera. While it is true and a set piece is active (cobro != 0), action()
	/// does nothing for this player.
	/// </summary>
	public bool in_barrera;

	/// <summary>
	/// Goalkeeper chase flag with hysteresis: it is raised when gkNeedToGoForBall holds and lowered
	/// only when gkNeedToReturnToGoal holds or a set piece is whistled.
	/// </summary>
	public bool gk_going_for_ball;

	/// <summary>
	/// Reset at the start of every tryToReturnToDefaultPosition_IfSwitched call. When true,
	/// calcBasePosAndFieldPos targets the owner of this player's default slot instead of the
	/// player's own base.
	/// </summary>
	public bool try_to_return_to_default_pos = false;

	/// <summary>
	/// Set to true only for the goalkeeper with index 11, for the length of one
	/// tactical_LocateInField_ByTime call.
	/// </summary>
	public bool debug = false;
	public int debug_index;

	/// <summary>
	/// Furthest a goalkeeper may stand from their goal line when the ball is far away: 1.1 times
	/// the small area depth, set in the constructor.
	/// </summary>
	private float GK_MAX_YDIST_FROM_GOAL;

	/// <summary>
	/// Never assigned, so it holds 0, which differs from the state codes 1 to 4 below.
	/// selectCloseToPWBState returns it when nobody holds the ball.
	/// </summary>
	public static int STATE_NO;

	private PlayerControl player_control;
	private MatchControl matchControl;

	public FieldLocationHandler(PlayerControl _player_control)
	{
		player_control = _player_control;
		// Takes MatchControl from the main camera, so a main camera carrying that component must
		// exist when this object is built.
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		field_trans_pos = new SimpleVector();
		GK_MAX_YDIST_FROM_GOAL = 1.1f*MatchControl.SMALL_GOAL_AREA_SIZE_Y;
	}
	
	/// <summary>
	/// Distances are compared squared so no square root is needed. START_SWAPPING is 6 m (36),
	/// which is why fixPlayerPosTooCloseToPWB places targets at 6.3 m (39.69): a pushed target does
	/// not cross this threshold again on the next pass.
	/// </summary>
	public static float TOO_CLOSE_TO_PWB_ALERT_DIST_POW2 = 11 * 11f;
	public static float START_SWAPPING_WITH_PWB_DIST_POW2 = 6.0f * 6.0f;
	/// <summary>
	/// State codes returned by selectCloseToPWBState. Only STATE_SWITCH_POSITION_WITH_PWB is
	/// checked by value in this class.
	/// </summary>
	public static int STATE_CENTRAL_DEFENDER_CLOSE_TO_PWB = 1;
	public static int STATE_LATERAL_DEFENDER_CLOSE_TO_PWB = 2;
	public static int STATE_FORWARD_NEAR_GOAL_AREA_CLOSE_TO_PWB = 3;
	public static int STATE_SWITCH_POSITION_WITH_PWB = 4;
	/// <summary>
	/// Squared thresholds for followFieldPosXY_AngularMotion: 8 m for a moving player and 10 m for
	/// a standing one, measured to a teammate who holds the ball.
	/// </summary>
	public static float MIN_ALLOWED_MOVING_PWB_DIST_POW2 =8*8;
	public static float MIN_ALLOWED_STANDING_PWB_DIST_POW2 = 10*10;
	
	/// <summary>
	/// Static scratch vectors shared by every instance. calcGkBasePosAndFieldPos fills the first
	/// one with the ball-to-goal vector and reads it straight back.
	/// </summary>
	private static SimpleVector temp_simple_vector = new SimpleVector();
	private static SimpleVector temp_simple_vector2 = new SimpleVector();

	public virtual void action()
	{
		// Only players in the normal state are placed. Any other state leaves their position to
		// other handlers.
		if(player_control.state_handler.estado!=StateHandler.ESTADO_NORMAL)
			return;

		if(matchControl.cobro != 0 && in_barrera)
			return;

		if(player_control.isGK())
			gkLocateInField();
		else
			locateInField();
	}

	/// <summary>
	/// Computes the target and then moves the player instantly by up to _advance_time seconds of
	/// travel, with no frame-by-frame steering.
	/// </summary>
	public virtual void tactical_LocateInField_ByTime(float _advance_time)
	{
		if(player_control.isGK())
		{
			if(player_control.index==11)
				debug = true;
			calcGkBasePosAndFieldPos();
		}
		else
			calcBasePosAndFieldPos();

		tactical_followFieldPosXY_ByTime(_advance_time);
		debug = false;
	}

	/// <summary>
	/// Simulates travel toward field_pos in eight directions at the player's current base speed. It
	/// loops diagonal legs, each spending part of the time budget, until one axis difference is
	/// nearly used up or the budget runs out, then makes at most one straight leg. Each exit
	/// reports to tactical_motion_handler whether the target was reached (FoundFieldPos) or not
	/// (NotInFieldPos).
	/// </summary>
	public virtual void tactical_followFieldPosXY_ByTime(float _advance_time)
	{
		float dif_x;
		
		dif_x = 0;

		float dif_y;

		dif_y = 0;
			
		float diff_signX;
		
		diff_signX = 0;

		float diff_signY;

		diff_signY = 0;

		float advance_time;

		advance_time = 0;

		bool stop_in_this_frame = false;


		while(!stop_in_this_frame)
		{
			// Recomputed on every pass because the previous pass already moved the player.
			dif_x = field_pos_x-player_control.posX();
			dif_y = field_pos_y-player_control.posY();
			
			//Direccion en X
			if(dif_x > AngularMotionHandler.MIN_STEP_DIST)
			{
				diff_signX = 1;
			}
			else if(dif_x < -AngularMotionHandler.MIN_STEP_DIST)
			{
				diff_signX = -1;
			}
			else
			{
				diff_signX = 0;
			}
			
			//Direccion en Y
			if(dif_y > AngularMotionHandler.MIN_STEP_DIST)
			{
				diff_signY = 1;
			}
			else if(dif_y < -AngularMotionHandler.MIN_STEP_DIST)
			{
				diff_signY = -1;
			}
			else
			{
				diff_signY = 0;
			}
			
			// Only an X gap is left (or no gap at all). Worked case: dif_x = 4, speed 5, so 0.8 s
			// is needed. With a budget of 0.5 s the player moves 2.5 and NotInFieldPos is
			// reported. With a budget of 1 s the player moves the full 4 and FoundFieldPos is
			// reported.
			if(diff_signY==0)
			{
				if(diff_signX != 0)
				{
					advance_time = Mathf.Abs(dif_x)/player_control.player_stats_control.getCurrentBaseSpeed();

					player_control.setPosXY(player_control.posX()+GameUtils.floatToBinValue(dif_x)*Mathf.Min(advance_time,_advance_time)*player_control.player_stats_control.getCurrentBaseSpeed(),
					                        player_control.posY());

					//WARNING!!! AutoUpdateRotation siempre debe ir detrás del cambio de posición para que funcione!!! =)
					player_control.setAngles_SyncRotation(GameUtils.floatToBinValue(dif_x),0);

					if(advance_time <= _advance_time)
						player_control.tactical_motion_handler.updateRealTimeData_FieldLocation_FoundFieldPos(new SimpleVector(player_control.posX(),player_control.posY()),
						                                                                                      new SimpleVector(GameUtils.floatToBinValue(dif_x),0));
					else
						player_control.tactical_motion_handler.updateRealTimeData_FieldLocation_NotInFieldPos(new SimpleVector(player_control.posX(),player_control.posY()),
						                                                                                      new SimpleVector(GameUtils.floatToBinValue(dif_x),0));
				}

				// A straight leg, or no movement when both gaps are inside MIN_STEP_DIST, always
				// ends the loop.
				stop_in_this_frame = true;
			}
			else if(diff_signX==0)
			{
				// Same straight-leg logic as the X case, along Y.
				advance_time = Mathf.Abs(dif_y)/player_control.player_stats_control.getCurrentBaseSpeed();

				player_control.setPosXY(player_control.posX(),
				                        player_control.posY()+GameUtils.floatToBinValue(dif_y)*Mathf.Min(advance_time,_advance_time)*player_control.player_stats_control.getCurrentBaseSpeed());

				//WARNING!!! AutoUpdateRotation siempre debe ir detrás del cambio de posición para que funcione!!! =)
				player_control.setAngles_SyncRotation(0,GameUtils.floatToBinValue(dif_y));

				if(advance_time <= _advance_time)
					player_control.tactical_motion_handler.updateRealTimeData_FieldLocation_FoundFieldPos(new SimpleVector(player_control.posX(),player_control.posY()),
					                                                                                      new SimpleVector(0,GameUtils.floatToBinValue(dif_y)));
				else
					player_control.tactical_motion_handler.updateRealTimeData_FieldLocation_NotInFieldPos(new SimpleVector(player_control.posX(),player_control.posY()),
					                                                                                      new SimpleVector(0,GameUtils.floatToBinValue(dif_y)));
				
				stop_in_this_frame = true;
			}
			else
			{
				// Diagonal leg timed by the smaller gap. Each axis advances COS45 × speed ×
				// min(time, budget). For example, dif_x = 3, dif_y = 5 and speed 5 give 0.6 s,
				// which moves about 2.12 on each axis.
				if(Mathf.Abs(dif_y) > Mathf.Abs(dif_x))
				{
					advance_time = Mathf.Abs(dif_x)/player_control.player_stats_control.getCurrentBaseSpeed();

					// When the two gaps differ by less than MIN_STEP_DIST, the diagonal is treated
					// as landing on the target and the loop stops.
					if(Mathf.Abs(dif_y) < Mathf.Abs(dif_x) + AngularMotionHandler.MIN_STEP_DIST)
					{
						stop_in_this_frame = true;
					}

					player_control.setPosXY(player_control.posX()+GameUtils.floatToBinValue(dif_x)*GameUtils.COS45*Mathf.Min(advance_time,_advance_time)*player_control.player_stats_control.getCurrentBaseSpeed(),
					                        player_control.posY()+GameUtils.floatToBinValue(dif_y)*GameUtils.COS45*Mathf.Min(advance_time,_advance_time)*player_control.player_stats_control.getCurrentBaseSpeed());
				}
				else
				{
					advance_time = Mathf.Abs(dif_y)/player_control.player_stats_control.getCurrentBaseSpeed();
					
					if(Mathf.Abs(dif_x) < Mathf.Abs(dif_y) + AngularMotionHandler.MIN_STEP_DIST)
					{
						stop_in_this_frame = true;
					}
					
					player_control.setPosXY(player_control.posX()+GameUtils.floatToBinValue(dif_x)*GameUtils.COS45*Mathf.Min(advance_time,_advance_time)*player_control.player_stats_control.getCurrentBaseSpeed(),
					                        player_control.posY()+GameUtils.floatToBinValue(dif_y)*GameUtils.COS45*Mathf.Min(advance_time,_advance_time)*player_control.player_stats_control.getCurrentBaseSpeed());
				}

				if(stop_in_this_frame)
					player_control.tactical_motion_handler.updateRealTimeData_FieldLocation_FoundFieldPos(new SimpleVector(player_control.posX(),player_control.posY()),
					                                                                                      new SimpleVector(GameUtils.floatToBinValue(dif_x),GameUtils.floatToBinValue(dif_y)));
				else
				{
					// Out of budget: the loop stops after this leg. The zero-time check stops the
					// loop when a leg would make no progress, which would otherwise repeat
					// forever.
					if(advance_time > _advance_time)
					{
						advance_time = _advance_time;
						stop_in_this_frame = true;
					}
					else if(_advance_time <= 0)
						stop_in_this_frame = true;
					else if(advance_time == 0)
						stop_in_this_frame = true;
					
					// Takes the time this leg used off the remaining budget for the next pass.
					_advance_time -= advance_time;

					if(stop_in_this_frame)
						player_control.tactical_motion_handler.updateRealTimeData_FieldLocation_NotInFieldPos(new SimpleVector(player_control.posX(),player_control.posY()),
					                                                                                      new SimpleVector(GameUtils.floatToBinValue(dif_x),GameUtils.floatToBinValue(dif_y)));
				}

				// For diagonal movement, rotation is synced only once, on the final leg.
				if(stop_in_this_frame)
					player_control.setAngles_SyncRotation(GameUtils.floatToBinValue(dif_x),GameUtils.floatToBinValue(dif_y));
			}
		}
	}

	public virtual void gkLocateInField()
	{
		calcGkBasePosAndFieldPos();
      
		followFieldPosXY();
	}

	/// <summary>
	/// During open play it picks a ball reference point (pass_data) and updates the chase flag. It
	/// then sets the base to one of three places: the ball (chasing), a spot in front of a lofted
	/// pass's landing point, or a line between ball and goal. When a set piece is whistled it
	/// freezes at the current position. In other set-piece states the base is left as it was. The
	/// target then copies the base.
	/// </summary>
	public virtual void calcGkBasePosAndFieldPos()
	{
		FieldLocationHandler self = this;
		
		SimpleVector pass_data = null;
		
		float x_pos;
		
		x_pos = 0;
		
		SimpleVector temp_simple_vector;
		
		temp_simple_vector = null;

		if(matchControl.getCobro() == 0)
		{
			if(matchControl.player_with_ball != -1)
			{
				// pass_data reuses GameUtils.temp_simple_vector, so any later code that fills that
				// scratch vector changes it.
				pass_data = GameUtils.temp_simple_vector;
				
				// If the rival team holds the ball and the ball's y times teamSign is below the
				// half height, the ball itself is used; otherwise the carrier's position is used.
				if(matchControl.team_with_ball != player_control.team && matchControl.ball_control.posY() * player_control.teamSign()
					< MatchControl.getFIELD_HALF_HEIGHT())
				{
					pass_data.Set(matchControl.ball_control.posX(),matchControl.ball_control.posY());
				}
				else
				{
					pass_data.Set(matchControl.getPlayerWithBallControl().posX(),matchControl.getPlayerWithBallControl().posY());
				}
			}
			else
			{
				// Loose ball: uses the trajectory landing point, with its x clamped to the pitch
				// width.
				pass_data = matchControl.ball_control.trayectory_data.fall_pos;
				
				if(pass_data.x > MatchControl.getFIELD_HALF_WIDTH())
					pass_data.x = MatchControl.getFIELD_HALF_WIDTH();
				else if (pass_data.x < -MatchControl.getFIELD_HALF_WIDTH())
					pass_data.x = -MatchControl.getFIELD_HALF_WIDTH();
			}
			
			// Hysteresis: the chase flag is raised only through gkNeedToGoForBall and lowered only
			// through gkNeedToReturnToGoal, so it does not flicker every frame.
			if(!gkIsGoingForBall())
			{
				if(self.gkNeedToGoForBall(pass_data))
					setGkGoingForBall(true);
			}
			else
			{
				if(self.gkNeedToReturnToGoal(pass_data))
					setGkGoingForBall(false);
			}

			if(gkIsGoingForBall())
			{
				// If the ball team's controlled player faces this keeper's goal line in y, is
				// moving, and is wider than the keeper, the keeper aims 2 units ahead of them in
				// x.
				if(matchControl.getTeamWithBallControlledPlayer().anglesXY.y == -player_control.teamSign()
				   && matchControl.getTeamWithBallControlledPlayer().motion_handler.isMoving()
				   && Mathf.Abs(matchControl.getTeamWithBallControlledPlayer().posX()) > Mathf.Abs(player_control.posX()))
				{
					setBaseFieldPosXY(pass_data.x + 2*matchControl.getTeamWithBallControlledPlayer().anglesXY.x, 
					                  pass_data.y);
				}
				else
				{
					setBaseFieldPosXY(pass_data.x,pass_data.y);
				}
			}
			//Posición en caso de balón envíado por encima hacia la portería
			else if(rivalIsSendingPassCloseToGoal())
			{
				// The keeper stands 3.5 units from the landing point along the line toward the
				// goal aim point. If that spot would be nearer the own goal than the current base
				// y, the vector is rescaled so the keeper stays on the current base line.
				temp_simple_vector = FieldLocationHandler.temp_simple_vector;
				temp_simple_vector.Set(getGoalLineEndPosX(pass_data)-pass_data.x,getGoalLineEndPosY()-pass_data.y);
				temp_simple_vector.setMagnitude(3.5f);
				
				if((pass_data.y + temp_simple_vector.y)*player_control.teamSign() < base_field_pos_y*player_control.teamSign())
				{
					temp_simple_vector.scaleToMatchYComponent(base_field_pos_y-pass_data.y);
				}

				base_field_pos_x = pass_data.x+temp_simple_vector.x;
				base_field_pos_y = pass_data.y+temp_simple_vector.y;
			}
			else
			{
				// Ball not deep in this keeper's half: stand 12 units behind the lineaY entry at
				// 7*team+1. The result is clamped first against the maximum distance from goal,
				// then against standing behind the goal line.
				if(self.isBallFarFromGoal(pass_data.y))
				{
					base_field_pos_y = self.getGK_YPosition_12mBehindDefenders();
					
					if(self.isGKTooFarFromGoal(base_field_pos_y))
					{
						base_field_pos_y = self.getGk_MaxYPositionOutsideGoal();
					}
					
					if(self.isGKBehindGoal(base_field_pos_y))
					{
						base_field_pos_y = self.getGk_YPosition_GoalLine();
					}
				}
				else if (Mathf.Abs(pass_data.x) > MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X
					&& !(pass_data.y*player_control.teamSign() >= -MatchControl.getFIELD_HALF_HEIGHT()+2*MatchControl.SMALL_GOAL_AREA_SIZE_Y))
				{
					base_field_pos_y = player_control.teamSign()*(-MatchControl.getFIELD_HALF_HEIGHT() + 1);
				}
				else
				{
					base_field_pos_y = self.getGk_YPosition_GoalLine();
					
				}
				
				// Rival possession: the keeper's x follows the ball-to-goal vector cut at the
				// keeper's own y. calcDefaultBallToGoalVector reads base_field_pos_y, so the y
				// must be set above first.
				if(matchControl.team_with_ball != player_control.team)
				{
					temp_simple_vector = FieldLocationHandler.temp_simple_vector;
					
					calcDefaultBallToGoalVector(temp_simple_vector,pass_data);

					x_pos = pass_data.x+temp_simple_vector.x;
					
					//Limitar el movimiento lateral de los guardametas
					if(Mathf.Abs(x_pos)>.5f*MatchControl.HALF_GOAL_WIDTH)
					{
						x_pos = .5f*MatchControl.HALF_GOAL_WIDTH+.5f*(Mathf.Abs(x_pos)-.5f*MatchControl.HALF_GOAL_WIDTH);
						x_pos*=Mathf.Sign(pass_data.x);
					}
					
					// Tighter range (±5) when the ball is more than 12 units wide, otherwise ±8.
					if(Mathf.Abs(pass_data.x)>12)
						x_pos = Mathf.Clamp(x_pos,-5,5);
					else
						x_pos = Mathf.Clamp(x_pos,-8,8);
					
					base_field_pos_x = x_pos;
				}
				else
				{
					// Own team has the ball: the keeper centres on x = 0.
					base_field_pos_x = 0;
				}
			}
		}
		else if(matchControl.estado_cobro == MatchControl.ESTADO_COBRO_PITADO)
		{
			// Set piece whistled: the keeper freezes where they stand and drops any chase.
			base_field_pos_x = player_control.posX();
			base_field_pos_y = player_control.posY();
			setGkGoingForBall(false);
		}

		field_pos_x = base_field_pos_x;
		field_pos_y = base_field_pos_y;
	}
	
	/// <summary>
	/// Sets _vector to run from the ball to the goal aim point, then scales it so its y part
	/// reaches base_field_pos_y. Callers must set that base y first.
	/// </summary>
	public virtual void calcDefaultBallToGoalVector(SimpleVector _vector, SimpleVector _ball_ref_pos)
	{
		_vector.Set(getGoalLineEndPosX(_ball_ref_pos)-_ball_ref_pos.x,getGoalLineEndPosY()-_ball_ref_pos.y);
		_vector.scaleToMatchYComponent(base_field_pos_y-_ball_ref_pos.y);
	}
	
	/// <summary>
	/// True only when all four hold: rival possession, loose ball, landing point within 10.5 of the
	/// centre in x, and landing point nearer the own goal line than the penalty spot distance.
	/// </summary>
	public virtual bool rivalIsSendingPassCloseToGoal()
	{
		bool isGK = matchControl.team_with_ball != player_control.team;

		if(isGK)
			isGK = matchControl.player_with_ball == -1;

		if(isGK)
			isGK = Mathf.Abs(matchControl.ball_control.trayectory_data.fall_pos.x)<10.5f;

		if(isGK)
			isGK = matchControl.ball_control.trayectory_data.fall_pos.y*player_control.teamSign() < -MatchControl.getFIELD_HALF_HEIGHT()+MatchControl.PENALTY_POINT_DIST_TO_GOAL;

		return isGK;
	}
	
	public virtual float getGoalLineEndPosX(SimpleVector _ball_ref_pos)
	{
		// Aim point on the goal line. It is 0 when the ball is within half the half-goal width,
		// otherwise 0.2 × sign × (|x| − half width). Ball x = 20 with a half width of 4 gives 3.2.
		// Between half and full half width, the value has the opposite sign to the ball.
		return Mathf.Abs(_ball_ref_pos.x) >= .5f*MatchControl.HALF_GOAL_WIDTH ? .2f*Mathf.Sign(_ball_ref_pos.x)*(Mathf.Abs(_ball_ref_pos.x)-MatchControl.HALF_GOAL_WIDTH) : 0;
	}
	
	public virtual float getGoalLineEndPosY()
	{
		// y of this player's own goal line, which lies on the −teamSign side.
		return MatchControl.getFIELD_HALF_HEIGHT()*-player_control.teamSign();
	}

	private bool isBallFarFromGoal(float ball_ref_pos_y)
	{
		// True unless the ball is more than 40% of the half height into this team's own half.
		return ball_ref_pos_y*player_control.teamSign() > -.4f*MatchControl.getFIELD_HALF_HEIGHT();
	}

	//Goalkeeper

	public virtual bool gkIsGoingForBall()
	{
		return gk_going_for_ball;
	}

	/// <summary>
	/// Never in match_half 4 or in tutorial mode, and never while gkNeedToReturnToGoal holds. After
	/// that, either the open-play window applies (ball in front of the team offside line minus 2,
	/// or within 8 of the end, and near the centre in x) or the ball is within 11 units of the own
	/// goal centre.
	/// </summary>
	private bool gkNeedToGoForBall(SimpleVector ball_ref_pos)
	{
		FieldLocationHandler self = this;

		return (matchControl.match_half != 4)
				&& matchControl.gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL
				&& !self.gkNeedToReturnToGoal(ball_ref_pos)
				&& ((matchControl.estado_cobro == MatchControl.ESTADO_COBRO_NO
				     && (ball_ref_pos.y*player_control.teamSign() < matchControl.offside_line[player_control.team]*player_control.teamSign()-2*player_control.teamSign()
				         || ball_ref_pos.y*player_control.teamSign() < -MatchControl.getFIELD_HALF_HEIGHT()+8)
				     && Mathf.Abs(ball_ref_pos.x) < 10.5f
				     && Mathf.Abs(ball_ref_pos.y) > -MatchControl.getGOAL_AREA_LIMIT_Y()+3
				     && Mathf.Abs(ball_ref_pos.y) < MatchControl.getFIELD_HALF_HEIGHT())
				    || (ball_ref_pos.distPow2To(0,-MatchControl.getFIELD_HALF_HEIGHT()*player_control.teamSign()) < 11f * 11f));
	}

	private bool gkNeedToReturnToGoal(SimpleVector ball_ref_pos)
	{
		// Returns false only while a rival holds the ball within 2 units beyond the small area
		// width, with |ball y| at least |goal area limit| and no set piece. Any other situation
		// returns true. Because gkNeedToGoForBall requires false here, a chase can only begin in
		// that situation.
		return !(matchControl.team_with_ball != player_control.team && 
			 matchControl.player_with_ball != -1 && 
			 Mathf.Abs(matchControl.ball_control.posX()) <= MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X+2 && 
			 Mathf.Abs(matchControl.ball_control.posY()) >= Mathf.Abs(MatchControl.getGOAL_AREA_LIMIT_Y())
			 && matchControl.cobro == 0
			 );
	}

	public virtual void setGkGoingForBall(bool _going_for_ball)
	{
		gk_going_for_ball = _going_for_ball;
	}
	
	private float getGK_YPosition_12mBehindDefenders()
	{
		// Reads this team's lineaY entry at index 7*team+1 and steps 12 units toward the own goal.
		return matchControl.lineaY[7*player_control.team+1]
				-12*player_control.teamSign();
	}
	
	private float getGk_YPosition_GoalLine()
	{
		float result;
		
		result = 0;
		
		// Starts 1 unit off the goal line and adds the small area depth, or only 40% of it when
		// lines_broken equals this team.
		result = -player_control.teamSign()*(MatchControl.getFIELD_HALF_HEIGHT()-1);

		if(matchControl.lines_broken == player_control.team)
			result+= 0.4f*player_control.teamSign()*MatchControl.SMALL_GOAL_AREA_SIZE_Y;
		else
			result+= player_control.teamSign()*MatchControl.SMALL_GOAL_AREA_SIZE_Y;

		return result;
	}
	
	private float getGk_MaxYPositionOutsideGoal()
	{
		// Goal line y plus GK_MAX_YDIST_FROM_GOAL, on this team's side.
		return player_control.teamSign()*(-MatchControl.getFIELD_HALF_HEIGHT()+GK_MAX_YDIST_FROM_GOAL);
	}

	private bool isGKTooFarFromGoal(float gk_pos)
	{
		return gk_pos*player_control.teamSign() > -MatchControl.getFIELD_HALF_HEIGHT() + GK_MAX_YDIST_FROM_GOAL;
	}

	private bool isGKBehindGoal(float gk_pos)
	{
		// True when the spot is less than 0.5 units in front of the own end line.
		return gk_pos*player_control.teamSign() < -MatchControl.getFIELD_HALF_HEIGHT()+0.5f;
	}

	//Rest

	public virtual void locateInField()
	{
		this.tryToReturnToDefaultPosition_IfSwitched();
		
		calcBasePosAndFieldPos();
		
		//Swap with PWB
		handlePositionTooCloseToPWB();
		
		followFieldPosXY();
	}

	/// <summary>
	/// Runs only while the player occupies another player's slot. In possession, both swap back
	/// when the ball carrier is not the slot owner and both players are more than 15 units from the
	/// ball. Out of possession, if the player's default line is lower than their current line, they
	/// swap on contact (within 2.5) and take over the first mark; otherwise they flag a walk back.
	/// </summary>
	public virtual void tryToReturnToDefaultPosition_IfSwitched()
	{
		SimpleVector ball_ref_pos;
		PlayerControl default_player = null;
		try_to_return_to_default_pos = false;

		if(player_control.index != player_control.default_index)
		{
			ball_ref_pos = matchControl.getBallRefPos();

			default_player = matchControl.getPlayer(player_control.default_index);

			if(player_control.team == matchControl.team_with_ball)
			{
				if(matchControl.player_with_ball != default_player.index
				   && !(player_control.getDistToRefPosPow2_SimpleVector(ball_ref_pos)<=15*15) //Corriendo 5 segundos a 3 m/s en linea recta
				   && !(default_player.getDistToRefPosPow2_SimpleVector(ball_ref_pos)<=15*15))
				{
					matchControl.switchIngameFieldPositions(player_control,default_player);

				}
			}
			else if(player_control.default_linea < player_control.linea)
			{
				if(player_control.getDistToPlayerPow2_ByControl(default_player) < 2.5f*2.5f)
				{
					matchControl.switchIngameFieldPositions(player_control,default_player);

					//change mark
					if(default_player.marking_data.num_assigned_marks > 0)
						player_control.marking_data.markRival(default_player.marking_data.marked_rivals[0],MarkingData.SET_MARK_MODE_RELIEVE);
				}
				else
				{
					try_to_return_to_default_pos = true;
				}
			}

		}
	}

	public virtual void calcBasePosAndFieldPos()
	{
		SimpleVector ball_ref_pos=null;
		SimpleVector temp_simple_vector=null;
		if(try_to_return_to_default_pos)
		{
			// Walking back: the target is the base of the player whose index equals this player's
			// default index, with no translation.
			setBaseFieldPosXY(matchControl.getPlayer(player_control.default_index).getFieldBasePosXY());

			field_trans_pos.x = 0;
			field_trans_pos.y = 0;
		}
		else
		{
			//Default
			if(matchControl.getCobro()==0)
				setBaseFieldPosXY(player_control.getFieldBasePosXY());
			
			//Special cases
			if(player_control.divided_action_handler.state != DividedActionHandler.STATE_DISABLED)
			{
				field_trans_pos.Set(player_control.divided_action_handler.final_point);
				field_trans_pos.add(-base_field_pos_x,-base_field_pos_y);
			}
			else if(player_control.support_handler.mode != SupportHandler.MODE_NO)
			{
				field_trans_pos.Set(player_control.support_handler.support_pos);
				field_trans_pos.add(-base_field_pos_x,-base_field_pos_y);
			}
			//Marking
			else if(player_control.team == matchControl.team_with_ball)
			{
				field_trans_pos.Set(player_control.marking_data.marking_translation);
				field_trans_pos.add(player_control.marking_data.field_pos_rnd_translation);

				// These adjust base_field_pos only after the translation is set, so the final
				// target is the adjusted base plus the marking offset.
				fixDefenderPos_TWB();

				fixMidfielderPos_TWB();

				fixForwardPos_TWB();
			}
			else
			{
				field_trans_pos.Set(player_control.marking_data.marking_translation);
				field_trans_pos.add(player_control.marking_data.field_pos_rnd_translation);
			}
		}

		field_pos_x = base_field_pos_x + field_trans_pos.x;
		field_pos_y = base_field_pos_y + field_trans_pos.y;

		//Exception: Offside
		if(matchControl.gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL)
			if(field_pos_y*player_control.teamSign() >
				matchControl.getOffsideLine(1-player_control.team)*player_control.teamSign() - 0.5f)
					field_pos_y = matchControl.getOffsideLine(1-player_control.getTeam()) - 0.5f*player_control.teamSign();
			else if(field_pos_y*player_control.teamSign() >
				MatchControl.getFIELD_HALF_HEIGHT())
					field_pos_y = MatchControl.getFIELD_HALF_HEIGHT() - 0.5f*player_control.teamSign();

		// Unless this player would swap with the carrier, a target within 6 m of the ball is
		// pushed out to 6.3 m. A loose ball gives STATE_NO, so it also triggers the push.
		if(selectCloseToPWBState()!=STATE_SWITCH_POSITION_WITH_PWB)
		{
			ball_ref_pos = GameUtils.temp_simple_vector;
			
			matchControl.assignBallRefPos(ball_ref_pos);
			
			if(SimpleVector.magnitudePow2(ball_ref_pos.x-field_pos_x,ball_ref_pos.y-field_pos_y)
				< START_SWAPPING_WITH_PWB_DIST_POW2)
			{
				temp_simple_vector = GameUtils.temp_simple_vector2;
				temp_simple_vector.setOrientationFromStartPosToEndPos(player_control.posX(),player_control.posY(),
				                                                ball_ref_pos.x,ball_ref_pos.y);
				fixPlayerPosTooCloseToPWB(ball_ref_pos,temp_simple_vector);
			}
		}

		// Keeps the target at least 1.5 units inside each sideline.
		if(field_pos_x > MatchControl.getFIELD_HALF_WIDTH() - 1.5f)
			field_pos_x = MatchControl.getFIELD_HALF_WIDTH() - 1.5f;
		else if(field_pos_x < -MatchControl.getFIELD_HALF_WIDTH() + 1.5f)
			field_pos_x = -MatchControl.getFIELD_HALF_WIDTH() + 1.5f;
	}

	public virtual void fixDefenderPos_TWB()
	{
		float next_linea_ypos;
		
		next_linea_ypos = 0;
		
		float modifier;
		
		modifier = 0;

		if(player_control.isCentralDefender())
		{
			if(base_field_pos_y*player_control.teamSign() > 0)
				base_field_pos_y = 0;
		}
		else if(player_control.isLateralDefender() && matchControl.getNumJugadoresLineaByTeam(1,player_control.team) >= 4)
		{
			if(matchControl.num_jugadores_linea[matchControl.getNextLinea(player_control.linea_global)] == 1)
			{
				base_field_pos_y = matchControl.getNextLineaYPos(player_control.getLineaGlobal());
			}
			else
			{
				next_linea_ypos = matchControl.getNextLineaYPos(player_control.getLineaGlobal());

				modifier = 6*player_control.teamSign();

				if(base_field_pos_y*player_control.teamSign()< (next_linea_ypos-modifier)*player_control.teamSign())
					base_field_pos_y = (next_linea_ypos-modifier);
			}
		}
	}

	public virtual void fixForwardPos_TWB()
	{
		// A back forward moves up to the next line when their team is in the finalization zone,
		// unless the forward shape is FORMATION_FW_I.
		if(player_control.isBackForward() && matchControl.team_on_finalization_zone == player_control.team)
		   if(matchControl.getTeamFormationData(player_control.team,FormationData.INFO_FORMATION_FW,FormationData.CONFIG_MODE_DEFAULT) != FormationData.FORMATION_FW_I)
				base_field_pos_y = matchControl.getNextLineaYPos(player_control.getLineaGlobal());
	}

	/// <summary>
	/// In possession, moves midfielders up by formation. In the finalization zone, each shape picks
	/// which midfielders move up to the next line. Outside it, lateral midfielders in flat lines go
	/// halfway up. Three more adjustments follow for any zone.
	/// </summary>
	public virtual void fixMidfielderPos_TWB()
	{
		float linea_globalypos;

		linea_globalypos = 0;

		float aux;

		aux = 0;
		
		float aux2;

		aux2 = 0;


		if(!player_control.isMidfielder())
			return;

		if(matchControl.team_on_finalization_zone == player_control.team)
		{
			if(teamFormationHas3MF_A())
			{
				if(player_control.isSecondLineMidfielder())
					base_field_pos_y = matchControl.getNextLineaYPos(player_control.getLineaGlobal());
			}
			else if(teamFormationHas4MF_WithWingers())
			{
				if(player_control.isLateralMidfielder())
					base_field_pos_y = matchControl.getNextLineaYPos(player_control.getLineaGlobal());
			}
			else if(teamFormationHas4MF_Rombo())
			{
				if(!player_control.isFirstLineMidfielder())
					base_field_pos_y = matchControl.getNextLineaYPos(player_control.getLineaGlobal());
			}
			else if (teamFormationHas5MF_InLineOrSweeper())
			{
				if(player_control.isLateralMidfielder())
					base_field_pos_y = matchControl.getNextLineaYPos(player_control.getLineaGlobal());
			}
			else if(teamFormationHas5MF())
			{
					if(matchControl.getTeamFormationData(player_control.team,FormationData.INFO_FORMATION_MF,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_MF_A)
					{
						base_field_pos_y = matchControl.getNextLineaYPos(player_control.getLineaGlobal());
					}
					else if(matchControl.getTeamFormationData(player_control.team,FormationData.INFO_FORMATION_MF,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_MF_V)
					{
						if(player_control.isLateralMidfielder())
							base_field_pos_y = matchControl.getNextLineaYPos(player_control.getLineaGlobal());
					}
					else if(matchControl.getTeamFormationData(player_control.team,FormationData.INFO_FORMATION_MF,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_MF_X)
					{
						if(player_control.isFirstLineMidfielder())
						{
							base_field_pos_y = matchControl.getNextLineaYPos(player_control.getLineaGlobal());
							// In the X shape, first-line midfielders move up and also widen by 6
							// units on their own side.
							base_field_pos_x += 6*Mathf.Sign(base_field_pos_x);
						}
						else if(player_control.isSecondLineMidfielder())
						{
							base_field_pos_y = matchControl.getNextLineaYPos(player_control.getLineaGlobal());
						}
						else
						{
							// Other X-shape midfielders take the y of this team's line at local
							// index 4.
							base_field_pos_y = matchControl.getLineaYPosByLocalIndex(player_control.team,4);
						}
					}
					else if(matchControl.getTeamFormationData(player_control.team,FormationData.INFO_FORMATION_MF,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_MF_ROMBO)
					{
						base_field_pos_y = matchControl.getNextLineaYPos(player_control.getLineaGlobal());
					}
			}
		}
		else if (teamFormationHas4MF_InLine() ||
		         teamFormationHas5MF_InLineOrSweeper())
		{
			if(player_control.isLateralMidfielder())
			{
				// Halfway to the next line. A base of 10 with the next line at 20 gives 15.
				aux = matchControl.getNextLineaYPos(player_control.getLineaGlobal());

				aux2 = .5f*(base_field_pos_y+aux);

				base_field_pos_y = aux2;
			}
		}

		if(teamFormationHas4MF_Rombo())
		{
			if(player_control.linea == 2)
			{
				// In a diamond, a line-2 midfielder whose base lies within 3 of the line two steps
				// ahead shifts 8 units in x, away from the side of the controlled player of the
				// team without the ball.
				aux = matchControl.getNextLineaYPos(matchControl.getNextLinea(player_control.getLineaGlobal()));

				if(Mathf.Abs(aux-base_field_pos_y)<3)
					base_field_pos_x -= 8*Mathf.Sign(matchControl.getTeamWithoutBallControlledPlayer().posX());
			}
		}

		if(matchControl.getTeamFormationData(player_control.team,FormationData.INFO_FORMATION_MF,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_MF_X
		   && player_control.isFirstLineMidfielder())
		{
			aux = matchControl.getLineaYPosByLocalIndex(player_control.team,2);

			if(Mathf.Abs(aux-base_field_pos_y)<3)
				base_field_pos_y = matchControl.getNextLineaYPos(player_control.getLineaGlobal());
		}

		if(matchControl.getTeamFormationData(player_control.team,FormationData.INFO_FORMATION_MF,FormationData.CONFIG_MODE_DEFAULT)
		   == FormationData.FORMATION_MF_SWEEPER && player_control.isSecondLineMidfielder())
		{
			// Sweeper shape: second-line midfielders go no further up than 6 units behind the next
			// line.
			aux = matchControl.getNextLineaYPos(player_control.getLineaGlobal());
			
			aux2 = 6*player_control.teamSign();
			
			if(base_field_pos_y*player_control.teamSign() > (aux-aux2)*player_control.teamSign())
				base_field_pos_y = (aux-aux2);
		}
	}

	/// <summary>
	/// True for 4-4-2 or 3-4-3 with a flat midfield line.
	/// </summary>
	public virtual bool teamFormationHas4MF_InLine()
	{
		bool result;

		result = false;

		if(matchControl.getTeamFormationData(player_control.team,
		                                     FormationData.INFO_FORMATION_GENERAL,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_4_4_2
		   || matchControl.getTeamFormationData(player_control.team,
		                                        FormationData.INFO_FORMATION_GENERAL,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_3_4_3)
		{
			result = matchControl.getTeamFormationData(player_control.team,
			                                           FormationData.INFO_FORMATION_MF,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_MF_LINEA;
		}

		return result;
	}

	/// <summary>
	/// True for 4-3-3 with the A-shaped midfield.
	/// </summary>
	public virtual bool teamFormationHas3MF_A()
	{
		bool result;

		result = false;

		if(matchControl.getTeamFormationData(player_control.team,
		                                     FormationData.INFO_FORMATION_GENERAL,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_4_3_3)
		{
			result = matchControl.getTeamFormationData(player_control.team,
			                                           FormationData.INFO_FORMATION_MF,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_MF_A;
		}

		return result;
	}

	/// <summary>
	/// True for 4-4-2 or 3-4-3 with a diamond midfield.
	/// </summary>
	public virtual bool teamFormationHas4MF_Rombo()
	{
		bool result;
		
		result = false;
		
		if(matchControl.getTeamFormationData(player_control.team,
		                                     FormationData.INFO_FORMATION_GENERAL,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_4_4_2
		   || matchControl.getTeamFormationData(player_control.team,
		                                        FormationData.INFO_FORMATION_GENERAL,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_3_4_3)
		{
			result = matchControl.getTeamFormationData(player_control.team,
			                                           FormationData.INFO_FORMATION_MF,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_MF_ROMBO;
		}
		
		return result;
	}

	/// <summary>
	/// True for 4-4-2 or 3-4-3 with either flat-line midfield variant.
	/// </summary>
	public virtual bool teamFormationHas4MF_WithWingers()
	{
		bool result;

		result = false;
		
		if(matchControl.getTeamFormationData(player_control.team,
		                                     FormationData.INFO_FORMATION_GENERAL,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_4_4_2
		   || matchControl.getTeamFormationData(player_control.team,
		                                        FormationData.INFO_FORMATION_GENERAL,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_3_4_3)
		{
			result = matchControl.getTeamFormationData(player_control.team,
			                                           FormationData.INFO_FORMATION_MF,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_MF_LINEA
					|| matchControl.getTeamFormationData(player_control.team,
				                                             FormationData.INFO_FORMATION_MF,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_MF_LINEA_2;
		}
		
		return result;
	}

	/// <summary>
	/// True for any 4-5-1 or 3-5-2, whatever the midfield shape.
	/// </summary>
	public virtual bool teamFormationHas5MF()
	{
		bool result;
		
		result = false;
		
		if(matchControl.getTeamFormationData(player_control.team,
		                                     FormationData.INFO_FORMATION_GENERAL,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_4_5_1
		   || matchControl.getTeamFormationData(player_control.team,
		                                        FormationData.INFO_FORMATION_GENERAL,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_3_5_2)
		{
			result = true;
		}
		
		return result;
	}

	/// <summary>
	/// True for 4-5-1 or 3-5-2 whose midfield is a flat line or uses a sweeper.
	/// </summary>
	public virtual bool teamFormationHas5MF_InLineOrSweeper()
	{
		bool result;
		
		result = false;
		
		if((matchControl.getTeamFormationData(player_control.team,
		                                      FormationData.INFO_FORMATION_GENERAL,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_4_5_1
		    || matchControl.getTeamFormationData(player_control.team,
		                                         FormationData.INFO_FORMATION_GENERAL,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_3_5_2)
		   && (matchControl.getTeamFormationData(player_control.team,
		                                         FormationData.INFO_FORMATION_MF,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_MF_LINEA
		       || matchControl.getTeamFormationData(player_control.team,
		                                            FormationData.INFO_FORMATION_MF,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_MF_SWEEPER))
		{
			result = true;
		}
		
		return result;
	}

	/// <summary>
	/// Same checks as teamFormationHas4MF_WithWingers: 4-4-2 or 3-4-3 with either flat-line
	/// variant.
	/// </summary>
	public virtual bool teamFormationHas5MF_WithWingers()
	{
		bool result;
		
		result = false;
		
		if(matchControl.getTeamFormationData(player_control.team,
		                                     FormationData.INFO_FORMATION_GENERAL,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_4_4_2
		   || matchControl.getTeamFormationData(player_control.team,
		                                        FormationData.INFO_FORMATION_GENERAL,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_3_4_3)
		{
			result = matchControl.getTeamFormationData(player_control.team,
			                                           FormationData.INFO_FORMATION_MF,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_MF_LINEA
				|| matchControl.getTeamFormationData(player_control.team,
				                                     FormationData.INFO_FORMATION_MF,FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_MF_LINEA_2;
		}
		
		return result;
	}

	/// <summary>
	/// For a defender with no mark and the ball short of the next line, only x shifts toward the
	/// ball, and y stays on the base. If the ball is wider than the line's expanded spacing, the
	/// defender goes to the ball's x; otherwise to 80% of the way there.
	/// </summary>
	public virtual void fixDefenderPos_TWxB()
	{
		SimpleVector ball_ref_pos = null;
		SimpleVector temp_simple_vector = null;

		if(player_control.isDefender() && player_control.marking_data.num_assigned_marks == 0)
		{
			ball_ref_pos = matchControl.getBallRefPos();
			
			if(ball_ref_pos.y*player_control.teamSign() < matchControl.getNextLineaYPos(player_control.linea_global)*player_control.teamSign())
			{
				temp_simple_vector = GameUtils.temp_simple_vector;
				
				if(matchControl.getExpandedDistBetweenPlayersForLine(player_control.linea_global)
				   < Mathf.Abs(ball_ref_pos.x-base_field_pos_x))
					temp_simple_vector.Set(ball_ref_pos.x,
					                       base_field_pos_y);
				else
					temp_simple_vector.Set(ball_ref_pos.x+.2f*
					                       (base_field_pos_x-ball_ref_pos.x),
					                       base_field_pos_y);
				
				field_trans_pos.x = temp_simple_vector.x-base_field_pos_x;
				field_trans_pos.y = temp_simple_vector.y-base_field_pos_y;
			}
		}
	}

	/// <summary>
	/// Only for teammates of the ball's team who are not the carrier, outside set pieces and
	/// tutorial, and not when the keeper has the ball. It acts when the player is near their own
	/// target, is not a forward holding position, and is either within 6 m of the ball or level
	/// with the carrier (same line, close in x by half the line spacing, within 9 in y).
	/// </summary>
	public virtual void handlePositionTooCloseToPWB()
	{
		PlayerControl player_with_ball = null;
		int state;
		state = 0;
		float dist;
		dist = 0;
		SimpleVector temp_simple_vector = null;
		SimpleVector ball_ref_pos = null;
		
		if(matchControl.cobro != 0)
			return;
		if(matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL)
			return;
		
		if(matchControl.team_with_ball == player_control.team && matchControl.player_with_ball != player_control.index)
		{
			if(matchControl.player_with_ball != -1)
			{
				if(matchControl.getPlayerWithBallControl().isGK())
					return;
			}
			
			ball_ref_pos = GameUtils.temp_simple_vector;

			matchControl.assignBallRefPos(ball_ref_pos);
			temp_simple_vector = GameUtils.temp_simple_vector2;

			temp_simple_vector.setOrientationFromStartPosToEndPos(player_control.posX(),player_control.posY(),ball_ref_pos.x,ball_ref_pos.y);
			dist = player_control.getDistToRefPosPow2_SimpleVector(ball_ref_pos);
			
			if(playerIsCloseToOwnPosition())
				if(!(player_control.isForward() && playerNeedToKeepFWPosition(ball_ref_pos)))
					if(dist < START_SWAPPING_WITH_PWB_DIST_POW2 || (matchControl.player_with_ball != -1 && player_control.linea == matchControl.getPlayerWithBallControl().linea && Mathf.Abs(player_control.posX()-matchControl.getPlayerWithBallControl().posX()) < 0.5f*matchControl.base_dist_between_players[player_control.linea_global] && Mathf.Abs(player_control.posY()-matchControl.getPlayerWithBallControl().posY()) < 9))
					{
						state = selectCloseToPWBState();
						
						if(state == STATE_SWITCH_POSITION_WITH_PWB)
						{
							if(matchControl.player_with_ball!=-1)
								player_with_ball = matchControl.getPlayerWithBallControl();
							else
								player_with_ball = matchControl.getTeamWithBallControlledPlayer();
							
							matchControl.switchIngameFieldPositions(player_control,player_with_ball);
							
							//nos aseguramos de actualizar el target de los marcajes un frame antes
							player_control.marking_data.delay_to_marking_ai = 0;

							// After the swap the player owns a different slot, so the target is
							// computed again from the new base.
							calcBasePosAndFieldPos();
						}
						else
						{
							fixPlayerPosTooCloseToPWB(ball_ref_pos,temp_simple_vector);
						}
					}
		}
	}

	/// <summary>
	/// Puts the target 6.3 units from the ball along the ball-to-target direction. If that lands
	/// within 1 unit of a sideline or end line, that axis is set to 6 units from the ball on the
	/// inward side instead.
	/// </summary>
	public virtual void fixPlayerPosTooCloseToPWB(SimpleVector _ball_ref_pos, SimpleVector _player_to_pwb_orientation)
	{
		SimpleVector temp_simple_vector = null;
		
		temp_simple_vector = GameUtils.temp_simple_vector3;
		
		temp_simple_vector.Set(field_pos_x-_ball_ref_pos.x,field_pos_y-_ball_ref_pos.y);
		temp_simple_vector.normalize();
		
		temp_simple_vector.multiply(6.3f);
		
		field_pos_x = _ball_ref_pos.x+temp_simple_vector.x;
		field_pos_y = _ball_ref_pos.y+temp_simple_vector.y;

		if(field_pos_x > MatchControl.getFIELD_HALF_WIDTH()-1)
			field_pos_x = _ball_ref_pos.x-6;
		else if (field_pos_x < -MatchControl.getFIELD_HALF_WIDTH()+1)
			field_pos_x = _ball_ref_pos.x+6;
		
		if(field_pos_y > MatchControl.getFIELD_HALF_HEIGHT()-1)
			field_pos_y = _ball_ref_pos.y-6;
		else if(field_pos_y < -MatchControl.getFIELD_HALF_HEIGHT()+1)
			field_pos_y = _ball_ref_pos.y+6;
	}

	/// <summary>
	/// Compares the direction from the player to their marking target (base plus marking
	/// translation) with the given direction. equals decides whether they match.
	/// </summary>
	public virtual bool playerIsUnmarkingTowardsPWB(SimpleVector _player_to_pwb_orientation)
	{
		SimpleVector temp = null;
		SimpleVector player_orientation_to_pwb = null;

		temp = player_control.getFieldBasePosXY();
		temp.add(player_control.marking_data.marking_translation);

		player_orientation_to_pwb = GameUtils.temp_simple_vector4;
		player_orientation_to_pwb.setOrientationFromStartPosToEndPos(player_control.posX(),player_control.posY(),temp.x,temp.y);
		
		return _player_to_pwb_orientation.equals(player_orientation_to_pwb);
	}

	/// <summary>
	/// Makes the marking translation equal the player's current offset from base, so the marking
	/// target becomes the spot they stand on. Marking AI is then delayed by a random 1 to 2
	/// seconds.
	/// </summary>
	public virtual void avoidUnmarkingTowardsPWB(SimpleVector _player_to_pwb_orientation)
	{
		SimpleVector temp = null;

		temp = GameUtils.temp_simple_vector4;
		temp.Set(player_control.posX()-player_control.getField_basePosX(),player_control.posY()-player_control.getField_basePosY());
		player_control.marking_data.setMarkingTranslation(temp.x,temp.y);

		player_control.marking_data.delay_to_marking_ai = Random.Range(1.0f,2.0f);
	}

	/// <summary>
	/// A forward holds position when the carrier plays in a lower line, the carrier's default line
	/// is below 5, and the ball is still more than GOAL_AREA_SIZE_Y + 5.5 from the rival end line.
	/// </summary>
	public virtual bool playerNeedToKeepFWPosition(SimpleVector _ball_ref_pos)
	{
		PlayerControl player_with_ball = null;

		if(matchControl.player_with_ball != -1)
			player_with_ball = matchControl.getPlayerWithBallControl();
		else
			player_with_ball = matchControl.getTeamWithBallControlledPlayer();

		bool isFW = player_with_ball.linea < player_control.linea;

		if(isFW)
			isFW = player_with_ball.default_linea < 5;

		if(isFW)
			isFW = _ball_ref_pos.y*player_control.teamSign() < MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - 5.5f;

		return isFW;
	}

	public virtual bool playerIsCloseToOwnPosition()
	{
		float dist;

		dist = 0;

		// Within 2 units of the target (4 squared).
		float EXTRA_DIST = 2f*2f;
		dist = SimpleVector.magnitudePow2(field_pos_x-player_control.posX(),field_pos_y-player_control.posY());

		return !(dist >= EXTRA_DIST);
	}

	public virtual int selectCloseToPWBState()
	{
		// No carrier gives STATE_NO, which callers treat as not a swap.
		if(matchControl.player_with_ball == -1)
			return STATE_NO;

		if(player_control.isCentralDefender())
		{
			return STATE_CENTRAL_DEFENDER_CLOSE_TO_PWB;
		}
		else if(player_control.isDefender())
		{
			// A lateral defender swaps when the carrier is a central defender or when the
			// defender's own y times teamSign is above 8.
			return matchControl.getPlayerWithBallControl().isCentralDefender() || !(player_control.posY()*player_control.teamSign() <= 8f)
						? STATE_SWITCH_POSITION_WITH_PWB : STATE_LATERAL_DEFENDER_CLOSE_TO_PWB;
		}
		else if(player_control.isForward())
		{
			// A forward deep in the own half (past the goal-area limit minus 12.3% of the half
			// height) swaps; nearer the rival area, they keep their place.
			if(player_control.posY()*player_control.teamSign() <= -MatchControl.getGOAL_AREA_LIMIT_Y()-.123f*MatchControl.getFIELD_HALF_HEIGHT())
				return STATE_SWITCH_POSITION_WITH_PWB;
			else
				return STATE_FORWARD_NEAR_GOAL_AREA_CLOSE_TO_PWB;
		}

		// Midfielders and anyone else swap.
		return STATE_SWITCH_POSITION_WITH_PWB;
	}

	/// <summary>
	/// A divided action follows its own point, and a chasing keeper runs straight at the target.
	/// Otherwise a keeper further than the half-goal width from the target runs, and a keeper
	/// facing a rival carrier inside the own goal area uses speed-optimized direct motion. Everyone
	/// else uses angular motion.
	/// </summary>
	public virtual void followFieldPosXY()
	{
		PlayerControl player_with_ball = null;
		if(player_control.divided_action_handler.state != DividedActionHandler.STATE_DISABLED)
		{
			player_control.divided_action_handler.followFinalPoint();
		}
		else if(gkIsGoingForBall())
		{
			player_control.setRunIntention(true);
			followFieldPosXY_Direct();
		}
		else
		{
			if(player_control.isGK() && !(player_control.getDistToRefPosPow2(field_pos_x,field_pos_y) <= MatchControl.HALF_GOAL_WIDTH*MatchControl.HALF_GOAL_WIDTH))
				player_control.setRunIntention(true);

			player_with_ball = matchControl.getTeamWithBallControlledPlayer();

			if(player_control.isGK() && matchControl.team_with_ball != player_control.team && player_with_ball.index == matchControl.player_with_ball
			   && matchControl.pointIsInsideTeamGoalArea_SoftBorders(player_with_ball.posX(),
			                                                   player_with_ball.posY(),player_control.team))
			   {
				   followFieldPosXY_Direct_OptimizeSpeed();
			   }
			else
				followFieldPosXY_AngularMotion();
		}
	}

	public virtual void followFieldPosXY_Direct_OptimizeSpeed()
	{
		player_control.motion_handler.followFieldPosXY_Direct_OptimizeSpeed(field_pos_x,field_pos_y);
	}

	public virtual void followFieldPosXY_Direct()
	{
		player_control.motion_handler.followFieldPosXY_Direct(field_pos_x,field_pos_y);
	}

	public virtual void followFieldPosXY_AngularMotion()
	{
		float dist_to_pwb;
		dist_to_pwb = 0;

		// Distance counts only to a teammate holding the ball. Otherwise it is MaxValue, which
		// disables both proximity branches below.
		if(matchControl.player_with_ball != -1 && matchControl.team_with_ball == player_control.team)
			dist_to_pwb = player_control.getDistToPlayerPow2_ByIndex(matchControl.player_with_ball);
		else
			dist_to_pwb = float.MaxValue;


		if(player_control.motion_handler.isMoving() && matchControl.gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL
		   && !(dist_to_pwb >= MIN_ALLOWED_MOVING_PWB_DIST_POW2) && player_control.isGettingCloseToPlayer_ByIndex(matchControl.player_with_ball))//ESTO PREVIENE: 1. QUE SE PEGUEN BRUTALMENTE POR DELANTE Y 2. CUANDO TENGO QUE CORRER PERO ME ESTAS ROZANDO LOS TALONES EXTRA
		{
			// A moving player within 8 m of the carrier and closing in stops.
			player_control.stopWithStopAnimIfNeeded();
		}
		else if(!player_control.motion_handler.isMoving() && matchControl.gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL
		        && !(dist_to_pwb >= MIN_ALLOWED_STANDING_PWB_DIST_POW2) && player_control.isAboutToMoveToPlayer(field_pos_x,field_pos_y,matchControl.player_with_ball))
		{
			// A standing player within 10 m who would start moving toward the carrier stays still
			// for this frame.
			return;
		}
		else
		{
			player_control.motion_handler.followFieldPosXY_AngularMotion(field_pos_x,field_pos_y);
		}
	}

	//==================
	public virtual void setBaseFieldPosXY(SimpleVector _pos)
	{
		setBaseFieldPosXY(_pos.x,_pos.y);
	}
	
	public virtual void setBaseFieldPosXY(float _x, float _y)
	{
		base_field_pos_x = _x;
		base_field_pos_y = _y;
	}
	
	public virtual SimpleVector getBaseFieldPosXY()
	{
		// Returns a new vector each call, so callers may change it freely.
		return new SimpleVector(base_field_pos_x,base_field_pos_y);
	}
	
	/// <summary>
	/// Fills a caller-supplied vector, so no new object is created.
	/// </summary>
	public virtual void assignBaseFieldPosXY(SimpleVector _result)
	{
		_result.Set(base_field_pos_x,base_field_pos_y);
	}

	public virtual void setInBarrera(bool _b)
	{
		in_barrera = _b;
	}
}

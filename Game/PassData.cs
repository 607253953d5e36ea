/*
 * Builds the timing and geometry of one pass from a sender player or a fixed start point, an
 * optional receptor, power data and a target with height. Both constructors set the sender fields,
 * then fill_data stores the receptor, cloned power data and target and runs calcData. calcData is
 * a fixed chain in which each step reads what earlier ones wrote: distance before the short flag,
 * the short flag before speed limits, the spin penalty before preparation time, and reception data
 * before the speed check. The static fields hold the speed limits, distance thresholds and
 * preparation delays used by those steps.
 */
using UnityEngine;

[System.Serializable]
public class PassData {
	
	public int pass_type;
	public int pass_start_height;
	public int pass_target_height;
	public float shoot_h_target;
	public int cobro;
	private BallControl ball_control;
	
//	CONTROL
	private PlayerControl player_pass_sender_control;
	public int player_pass_sender_index;
	/// <summary>
	/// False when the pass is built from a fixed start position; skill, start position and sender
	/// start angle are then left untouched.
	/// </summary>
	public bool has_player_sender;
	
	public bool has_player_receptor;
	private PlayerControl player_receptor_control;
	public int player_receptor_index;
	
	public bool has_fixed_start_pos;
	
	/// <summary>
	/// Overwritten in place by calcPassStartPos for sender passes; the fixed-start constructor
	/// replaces it with the caller's object, which is then shared.
	/// </summary>
	public SimpleVector start_pos = new SimpleVector(0.0f, 0.0f);
	public SimpleVector target_pos = new SimpleVector(0.0f, 0.0f);
	public SimpleVector pass_orientation = new SimpleVector(0.0f, 0.0f);
	public SimpleVector dir_vector = new SimpleVector(0.0f, 0.0f);
	
	public bool is_short_pass;
	public bool receptor_is_near_pass_sender;
	
	public bool is_deflected;
	
	/// <summary>
	/// Only set when there is a sender, so fixed-start passes keep (0, 0).
	/// </summary>
	public SimpleVector pass_sender_start_angle = new SimpleVector(0.0f, 0.0f);
	public SimpleVector pass_sender_target_angle = new SimpleVector(0.0f, 0.0f);
	public float pass_sender_spin_angle;
	public float pass_sender_spin_penalty;
	
	public int team;
	public float skill;
	
	public float pass_travel_dist;
	
//	BOSS PASS SPEED D
	public float pass_travel_speed;
	
	public float pass_travel_time;
	public float pass_preparation_time;
	
	public float pass_total_time;
	
	public PowerData power_data;
	
	public PowerModifier[] power_modifiers = new PowerModifier[0];
	
	
	/// <summary>
	/// Stays null without a receptor; readers check has_player_receptor first.
	/// </summary>
	public InterceptionData default_reception_data;
	
//	BOSS SERVICE VARS
	public static float PARED_DIST_RANGE = 15.0f;
	/// <summary>
	/// Squared so it can be compared with squared distances without a square root.
	/// </summary>
	public static float PARED_DIST_RANGE_POW2 = PARED_DIST_RANGE * PARED_DIST_RANGE;
	
//	BOSS 8.5f DISTANCE or 9.44 seconds to stop a run callback (maximal error response time)
	public static float PARED_MAX_RUN_DIST = 8.5f;
	public static float PARED_MAX_RUN_DIST_POW2 = PARED_MAX_RUN_DIST * PARED_MAX_RUN_DIST;
	
//	BOSS PASSES SPEED LIMITS:
	public static float GROUND_PASS_MIN_SPEED = 7;
	public static float GROUND_PASS_MAX_SPEED = 15;
	
	public static float AIR_PASS_MIN_SPEED = 12;
	public static float AIR_PASS_MAX_SPEED = 18;
	
	public static float SHORT_AIR_PASS_MIN_SPEED = 5;
	public static float SHORT_AIR_PASS_MAX_SPEED = 10;
	
	public static float MAX_GROUND_PASS_DIST = 15.0f;
	public static float MAX_GROUND_MED_DIST = 20.0f;
	
	public static float PASS_GROUND_HEIGHT = BallControl.BALL_RADIUS;
	public static float PASS_MID_HEIGHT = 0.92f;
	public static float PASS_AIR_HEIGHT = 1.75f;
	public static float PASS_GK_GRAB_HEIGHT = 2.10f;
	
//	BOSS IS_QUICK_PASS_LOW STOP
	public static float MAX_QUICK_PASS_LOW_DIST = 20;
    public static float MAX_QUICK_PASS_LOW_DIST_POW2 = MAX_QUICK_PASS_LOW_DIST * MAX_QUICK_PASS_LOW_DIST;
	// limite del desplazamiento del receptor hacia el punto del pase rapido (QuickPassData.limitQuickPassTargetAndSpeed)
	public static float TRANS_TO_TARGET_MAX_ALLOWED_DIST = QuickPassData.PLAYER_TO_TARGET_MAX_ALLOWED_DIST;
	public static float MAX_QUICKPASS_DIST = QuickPassData.PLAYER_TO_TARGET_MAX_ALLOWED_DIST;
	
//	BOSS HIGH DIVIDED BALL QUICK PASS DIST ALLOWANCE:
	public static float HI_DIVBALL_QUICK_PASS_DIST_SHORT = 10.0f;
	public static float HI_DIVBALL_QUICK_PASS_DIST_MID = 15.0f;
	public static float HI_DIVBALL_QUICK_PASS_DIST_LONG = 20.0f;
	
//	BOSS GK PASS LOW REVIEW:
	public static float GK_PASS_LOW_MAX_DIST = 10.0f;
    public static float GK_PASS_LOW_MAX_DIST_POW2 = GK_PASS_LOW_MAX_DIST * GK_PASS_LOW_MAX_DIST;
	
	public static float PASS_SENDER_DEFAULT_PREPARATION_TIME = 0.5f;
	
	public static float PASS_SENDER_SPIN_PREPARATION_DELAY_90 = 1.5f;
	public static float PASS_SENDER_SPIN_PREPARATION_DELAY_180 = 1.0f;
	
	
	/// <summary>
	/// The sender must be non-null. Its index, team and the match's cobro are read before
	/// fill_data, and has_player_sender is set first because calcData branches on it.
	/// </summary>
	public PassData ( PlayerControl _player_pass_sender_control, PlayerControl _player_receptor_control, BallControl _ball_control, PowerData _power_data, SimpleVector3 _pass_target_pos3, bool _is_deflected  ) {
		
//		BOSS PASS SENDER CONTROL:
		this.player_pass_sender_control = _player_pass_sender_control;
		
//		BOSS PASS SENDER INDEX:
		this.player_pass_sender_index = this.player_pass_sender_control.index;
		
//		BOSS DEFAULT TEAM:
		this.team = this.player_pass_sender_control.team;
		
		this.cobro = _player_pass_sender_control.matchControl.cobro;
		this.has_player_sender = true;

//		BOSS FILL DATA:
		this.fill_data(_player_receptor_control, _ball_control, _power_data, _pass_target_pos3, _is_deflected);
	}
	
	
	/// <summary>
	/// has_fixed_start_pos is set before fill_data so that calcPassStartPos keeps the given start
	/// position; team is -1 and cobro 0 because there is no sender.
	/// </summary>
	public PassData ( SimpleVector _start_pos, PlayerControl _player_receptor_control, BallControl _ball_control, PowerData _power_data, SimpleVector3 _pass_target_pos3, bool _is_deflected  ) {
		
		this.team = -1;
		this.cobro = 0;
		this.has_player_sender = false;
		
//		BOSS PASS START POS:
		this.start_pos = _start_pos;
		this.has_fixed_start_pos = true;
		
//		BOSS FILL DATA:
		this.fill_data(_player_receptor_control, _ball_control, _power_data, _pass_target_pos3, _is_deflected);
	}
	
	/// <summary>
	/// The receptor may be null, in which case no reception data is built. _power_data must be
	/// non-null because it is cloned, and the pass works on that clone.
	/// </summary>
	public virtual void fill_data ( PlayerControl _player_receptor_control, BallControl _ball_control, PowerData _power_data, SimpleVector3 _pass_target_pos3, bool _is_deflected  ) {
		
		if(_player_receptor_control != null) {
//			BOSS PASS RECEPTOR CONTROL:
			this.player_receptor_control = _player_receptor_control;
            
//		BOSS PASS RECEPTOR INDEX:
            this.player_receptor_index = this.player_receptor_control.index;
            this.has_player_receptor = true;
		}
		
//		BOSS BALL CONTROL:
		this.ball_control = _ball_control;
		
//		BOSS PASS POWER DATA CLONE:
		this.power_data = _power_data.clone();
		
//		BOSS POWER DATA VARS SETTINGS:
		this.pass_type = this.power_data.type;
		
//		TARGET POS:
		this.target_pos = new SimpleVector(_pass_target_pos3.x, _pass_target_pos3.y);
		this.shoot_h_target = _pass_target_pos3.h;
		
		//BOSS DEFLECTED VALIDATION
		this.is_deflected = _is_deflected;
		
//		BOSS PASS FORWARD CALCULATIONS:
		this.calcData();
	}

	/// <summary>
	/// Order matters. calcPassStartPos must run before distance, direction and target angle, and
	/// calcIsShortPass before the speed limits. The spin penalty must come before preparation time,
	/// and reception data before checkPassTravelSpeedTime and receptorIsNearPassSender, which both
	/// read it.
	/// </summary>
	public virtual void calcData() {
//			BOSS FIRST CALC SKILL
		this.calcPassSkill();
		
		this.setPowerModifiers();
		
		this.calcPassStartPos();
		
		this.calcPassStartHeight();
		
		this.calcPassTravelDist();
		
		this.calcIsShortPass();
		
		this.calcPassDirAndOrientation();
		
		this.calcPassSenderStartAngle();
		
		this.calcPassSenderTargetAngle();
		
		this.calcPassSenderSpinAnglePenalty();
		
		// Speed starts at the maximum for pass_target_height and is lowered later only if the
		// reception data reports the receptor out of range.
		this.calcDefaultTravelSpeed();
		
		this.calcPassTravelTimeFromDistSpeed();
		
		this.calcPassPreparationTime();
		
		this.calcPassTotalTime();

		this.calcDefaultReceptionData();
		
		this.checkPassTravelSpeedTime();

//		BOSS AFTER CASCADE CALCULATED SETTINGS
		this.receptorIsNearPassSender();
		
	}

	public virtual void calcPassDirAndOrientation () {
		// Unnormalised vector from start to target; its length equals pass_travel_dist.
		this.dir_vector = new SimpleVector(this.target_pos.x - this.start_pos.x, this.target_pos.y - this.start_pos.y);

		this.pass_orientation = GameUtils.getOrientationFromStartPosToEndPos(
			this.start_pos, this.target_pos);
	}

	public virtual void calcPassSenderStartAngle () {
//		BOSS STILL INSIDE RUN PREPARATION ORIENTATION
		if(
			this.has_player_sender
		) {
			// During a mini dribble that has not been contacted, the state handler's start angle
			// is used instead of the current facing.
			if (
				this.player_pass_sender_control.state_handler.inMiniDribleState()
				&& !this.player_pass_sender_control.state_handler.state_post_contacted
			) {
				this.pass_sender_start_angle.x = this.player_pass_sender_control.state_handler.start_angle.x;
				this.pass_sender_start_angle.y = this.player_pass_sender_control.state_handler.start_angle.y;
			}
			else {
				this.pass_sender_start_angle.Set(this.player_pass_sender_control.anglesXY);
			}
		}
	}

	public virtual void calcPassSenderTargetAngle () {
		this.pass_sender_target_angle = GameUtils.getOrientationFromStartPosToEndPos(
			this.start_pos, this.target_pos);
	}
	
	public virtual void calcPassSenderSpinAnglePenalty() {
		float pass_type_angle;
		float pass_sender_start_mov_angle;
		float pass_sender_target_mov_angle;
		
		// Angle components are truncated to int before being turned into rotation angles.
		pass_sender_start_mov_angle =
			RotationHandler.dirXY_to_RotationAngle(
				(int) this.pass_sender_start_angle.x,
				(int) this.pass_sender_start_angle.y
				);
		
		pass_sender_target_mov_angle =
			RotationHandler.dirXY_to_RotationAngle(
				(int) this.pass_sender_target_angle.x,
				(int) this.pass_sender_target_angle.y
				);
		
		this.pass_sender_spin_angle =
			RotationHandler.getAnglesDifference_Normalized(
				pass_sender_target_mov_angle,
				pass_sender_start_mov_angle
				);
		
		// Turns of 135 degrees or more cost 1.0 s, turns from 90 up to 135 cost 1.5 s, and smaller
		// turns cost nothing. For a 100 degree turn, the preparation time becomes 0.5 + 1.5 = 2.0
		// s.
		if(Mathf.Abs(this.pass_sender_spin_angle) >= 135) {
			
			this.pass_sender_spin_penalty = PASS_SENDER_SPIN_PREPARATION_DELAY_180;
			
		} else if(Mathf.Abs(this.pass_sender_spin_angle) >= 90.0f) {
			
			this.pass_sender_spin_penalty = PASS_SENDER_SPIN_PREPARATION_DELAY_90;
			
		} else {
			
			this.pass_sender_spin_penalty = 0;
			
		}
	}

	public virtual void calcPassSkill () {
		if(has_player_sender) {
			if(this.pass_start_height == PowerData.HEIGHT_AIR) {

				this.skill = this.player_pass_sender_control.player_stats_control.passSkill();
			} else {
				this.skill = this.player_pass_sender_control.player_stats_control.passSkill();
			}
		}
	}

	public virtual void setPowerModifiers () {
		if (this.power_data != null) { 
			this.power_modifiers = this.power_data.power_modifiers;
		} else
			this.power_modifiers = new PowerModifier[0];
		
	}
	
	public virtual void calcPassTravelDist() {
		Vector2 diff_xy;
		diff_xy = new Vector2();
		diff_xy.x = this.target_pos.x - this.start_pos.x;
		diff_xy.y = this.target_pos.y - this.start_pos.y;
		
		this.pass_travel_dist = diff_xy.magnitude;
	}
	
	public virtual void calcIsShortPass() {
		// Passes under 10 units are short, which selects the lower air-pass speed limits; 9.9 is
		// short, 10 is not.
		if(this.pass_travel_dist < 10) {
			this.is_short_pass = true;
		} else {
			this.is_short_pass = false;
		}
	}
	
	public virtual void receptorIsNearPassSender() {
		// Compares squared distances against 100, so the receptor counts as near within 10 units
		// of the start position. The && skips the reception data when there is no receptor.
		if(
				this.has_player_receptor && 
				this.default_reception_data.getPlayerInterceptorControl().
					getDistToRefPosPow2_SimpleVector( this.start_pos ) < (10 * 10)
		) {
			this.receptor_is_near_pass_sender = true;
		} else {
			this.receptor_is_near_pass_sender = false;
		}
	}
	
	public virtual int getPassHeightByDist() {
		// Under 15 units is ground, 15 up to 20 is medium, and 20 or more is air; 17 gives
		// HEIGHT_MED.
		if(this.pass_travel_dist < MAX_GROUND_PASS_DIST) {
			return PowerData.HEIGHT_GROUND;
		} else {
			if(this.pass_travel_dist < MAX_GROUND_MED_DIST) {
				return PowerData.HEIGHT_MED;
			} else {
				return PowerData.HEIGHT_AIR;
			}
		}
	}
	
	public virtual bool _isGroundPassDist() {
		Debug.Log("  pass travel dist: " + this.pass_travel_dist + " / " + PassData.MAX_GROUND_PASS_DIST);
		
		// Shoot passes are judged only by target height under 1.0, so a short shoot aimed at 1.0
		// or higher returns false. Other types are judged by distance under 15.
		if(this.pass_type == PowerData.TYPE_SHOOT) {
			if(this.shoot_h_target < 1.0f) {
				return true;
			}
		} else if(this.pass_travel_dist < PassData.MAX_GROUND_PASS_DIST) {
			return true;
		}
			
		
		return false;
	}

	public virtual void calcPassStartPos() {
		
//		BOSS KEEP START POS:	
		if(this.has_fixed_start_pos) return;

		if(!this.has_player_sender) {
			return;
		}

		// Penalty kicks start at x = 0 and at the penalty spot's Y, signed by the sender's team.
		if(this.player_pass_sender_control.matchControl.cobro == MatchControl.COBRO_PENALTY) {
			
			this.start_pos.x = 0;
			this.start_pos.y = this.player_pass_sender_control.teamSign() * MatchControl.getPENALTY_POINT_Y_POS();
			
		} else {

//		BOSS PASSER RETURN POINT POS:
			this.start_pos.x = this.player_pass_sender_control.tactical_motion_handler.return_to_real_time_data.pos_x;
			this.start_pos.y = this.player_pass_sender_control.tactical_motion_handler.return_to_real_time_data.pos_y;
		}
	}
	
	
	public virtual void calcPassStartHeight() {
		this.pass_start_height = PowerData.HEIGHT_GROUND;
	}
	
	
	public virtual void calcDefaultReceptionData() {
		if(this.has_player_receptor) {

			Debug.Log("CALC DEFAULT RECEPTION DATA: ");
			Debug.Log("  -> receptor (" + player_receptor_control.index + ") pos: " +
				player_receptor_control.posX() + ", " + player_receptor_control.posY() );

			// Built after travel and total times are set; checkPassTravelSpeedTime may recalculate
			// it later.
			this.default_reception_data = new InterceptionData(this.player_receptor_control, InterceptionData.CLASS_RECEPTION, this);
		}
	}
	
	public virtual void checkPassTravelSpeedTime () {
		
		// When the receptor is out of range at default speed, travel time becomes the receptor's
		// minimum time to the interception point, and speed is derived from it. If that speed
		// falls below the minimum, the minimum is used and time is recomputed. For example, 20
		// units in 2.5 s gives 8, which is valid against a non-air minimum of 7; 20 units in 4 s
		// gives 5, so speed becomes 7 and time about 2.86 s. A zero time gives an infinite speed
		// under float division, which passes the check.
		if(this.has_player_receptor && !this.default_reception_data.player_is_in_range) {
			
			this.pass_travel_time = this.default_reception_data.player_min_time_to_interception_point;
			
			this.calcPassTravelSpeedFromDistTime();
			
			if(!this.isValidPassTravelSpeed()) {
				
				this.pass_travel_speed = this.getMinTravelSpeed();
				this.calcPassTravelTimeFromDistSpeed();
				
			}
			
			this.calcPassTotalTime();
			
			// Recalculated because speed and times have changed.
			this.default_reception_data.calcAllData();
		}
	}
	
	public virtual void calcPassPreparationTime() {
		this.pass_preparation_time = PASS_SENDER_DEFAULT_PREPARATION_TIME + this.pass_sender_spin_penalty;
	}
	
	public virtual void calcPassTotalTime() {
		this.pass_total_time = this.pass_preparation_time + this.pass_travel_time;
	}
	
	public virtual bool isValidPassTravelSpeed() {
		if(this.pass_travel_speed >= this.getMinTravelSpeed()) {
			return true;
		}
		return false;
	}

	public virtual void calcMinTravelSpeed() {
		this.pass_travel_speed = this.getMinTravelSpeed();
	}
	
	public virtual float getMinTravelSpeed() {
		// Minimums are 7 for any non-air target height, 12 for long air passes and 5 for short air
		// passes.
		if(this.pass_target_height != PowerData.HEIGHT_AIR) {
			return GROUND_PASS_MIN_SPEED;
		} else {
			if(!this.is_short_pass) {
				return AIR_PASS_MIN_SPEED;
			} else {
				return SHORT_AIR_PASS_MIN_SPEED;
			}
		}
	}

	public virtual void calcDefaultTravelSpeed() {
		this.pass_travel_speed = getMaxTravelSpeed();
	}

	public virtual float getMaxTravelSpeed() {
		// Maximums are 15 for non-air, 18 for long air and 10 for short air passes.
		if(this.pass_target_height != PowerData.HEIGHT_AIR) {
			return GROUND_PASS_MAX_SPEED;
		} else {
			if(!this.is_short_pass) {
				return AIR_PASS_MAX_SPEED;
			} else {
				return SHORT_AIR_PASS_MAX_SPEED;
			}
		}
	}

	public virtual void calcPassTravelTimeFromDistSpeed() {
		// 30 units at 15 gives 2 s. The speeds this class assigns are all positive limits.
		this.pass_travel_time = this.pass_travel_dist / this.pass_travel_speed;
	}
	
	public virtual void calcPassTravelSpeedFromDistTime() {
		this.pass_travel_speed = this.pass_travel_dist / this.pass_travel_time;
	}
	
//	----- MORE SHORT GETTERS:
	
	
	
	public virtual PowerData getPowerData() {
		return this.power_data;
	}
	
	
	public virtual PlayerControl getPassSenderControl () {
		return this.player_pass_sender_control;
	}
	
	public virtual PlayerControl getPassReceptorControl () {
		return this.player_receptor_control;
	}
	
	public virtual void setShootH_Target(float _h_target) {
		this.shoot_h_target = _h_target;
	}

}

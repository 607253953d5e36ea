/*
 * Computes, for one player and one pass, where the player can meet the ball and whether they can
 * get there in time. The constructor calls calcAllData, which must run ball data first because the
 * player speed needed depends on the ball's time to the point. The point is the pass target for
 * receptions, a projection onto the keeper's line for well-placed saves, or the foot of the
 * perpendicular from the player to the ball's path otherwise. The player figures then feed the
 * in-range test against running speed and the run-versus-walk decision.
 */
using UnityEngine;
using System;

[Serializable]
public class InterceptionData {
	public static int CLASS_RECEPTION;
	public static int CLASS_PASSCUT	= 1;
	public static int CLASS_SAVE		= 2;

	public int interception_class;

	private PlayerControl player_interceptor_control;
	public int player_interceptor_index;
	public SimpleVector interception_point;
	public SimpleVector player_interception_start_pos;
	public float player_dist_to_interception_point;
	public float player_min_time_to_interception_point;
	public float player_speed_to_interception_point;
	public float ball_dist_to_interception_point;
	public float ball_time_to_interception_point;
	public bool player_is_in_range;
	public bool is_running_interception;
	public SimpleVector player_distvector_to_interception_point;
	public float player_rot_angle_to_interception_point;
	public SimpleVector player_dir_angles_to_interception_point;

	private PassData pass_data;

	public InterceptionData(PlayerControl _player_interceptor_control, int _class, PassData _pass_data) {
		player_interceptor_control = _player_interceptor_control;
		player_interceptor_index = player_interceptor_control.index;
		interception_class = _class;
		pass_data = _pass_data;

		calcAllData();
	}

	public virtual void calcAllData() {
		// Order matters: calcPlayerSpeedToInterceptionPoint divides by
		// ball_time_to_interception_point, which calcBallData sets.
		calcBallData();
		calcPlayerData();
	}

	public virtual void calcBallData() {
		calcInterceptionPoint();
		calcBallDistToInterceptionPoint();
		calcBallTimeToInterceptionPoint();
	}
	public virtual void calcPlayerData() {
		calcPlayerStartPos();
		calcPlayerDistToInterceptionPoint();
		calcPlayerMinTimeToInterceptionPoint();
		calcPlayerSpeedToInterceptionPoint();
		calcPlayerDistVectorToInterceptionPoint();
		calcPlayerAnglesToInterceptionPoint();
		calcPlayerIsInRange();
		calcIsRunningInterception();
	}

	public virtual void calcInterceptionPoint() {
		var self = this;
		SimpleVector _save_aux = null;
		float _save_scale_factor = 0;

		if (interception_class == CLASS_RECEPTION) {
			interception_point = pass_data.target_pos.clone();
		}
		else if ((interception_class == CLASS_SAVE) && self.helper_gkIsInDefaultSavePosition()) {
			// Scales the pass direction so its y change reaches the keeper's y: start y 10, dir
			// (4, -20), keeper y -30 gives factor 2 and point (8, -30).
			_save_scale_factor = (player_interceptor_control.posY() - pass_data.start_pos.y) / pass_data.dir_vector.y;
			_save_aux = new SimpleVector(_save_scale_factor * pass_data.dir_vector.x, _save_scale_factor * pass_data.dir_vector.y);

			Debug.Log("GK START POS " + player_interceptor_control.posX() + ", " + player_interceptor_control.posY());
			Debug.Log("ORIG. PASS DATA");
			Debug.Log("origX: " + pass_data.start_pos.x + " -> " + pass_data.target_pos.x + " dist: " + pass_data.dir_vector.x);
			Debug.Log("origY: " + pass_data.start_pos.y + " -> " + pass_data.target_pos.y + " dist: " + pass_data.dir_vector.y);
			Debug.Log("saveY: " + pass_data.start_pos.y + " -> " + player_interceptor_control.posY() + " dist: " + (player_interceptor_control.posY() - pass_data.start_pos.y));
			Debug.Log("scale_factor: " + _save_scale_factor);
			Debug.Log("scaled_xy: " + _save_aux.x + ", " + _save_aux.y);

			interception_point = new SimpleVector(pass_data.start_pos.x + _save_aux.x, pass_data.start_pos.y + _save_aux.y);
		}
		else if (pass_data.dir_vector.x == 0) {
			interception_point = new SimpleVector(pass_data.start_pos.x, player_interceptor_control.posY());
		}
		else if (pass_data.dir_vector.y == 0) {
			interception_point = new SimpleVector(player_interceptor_control.posX(), pass_data.start_pos.y);
		}
		else {
			// The ball line and a perpendicular line through the player are intersected: start
			// (0,0), dir (2,2), player (4,0) gives slopes 1 and -1, intercepts 0 and 4, x = 4/2 =
			// 2, point (2,2).
			float _ball_linear_m	= pass_data.dir_vector.y / pass_data.dir_vector.x;
			float _ball_linear_b	= pass_data.start_pos.y - (pass_data.start_pos.x * _ball_linear_m);
			float _plyr_linear_m	= -(pass_data.dir_vector.x / pass_data.dir_vector.y);
			float _plyr_linear_b	= player_interceptor_control.posY() - (player_interceptor_control.posX() * _plyr_linear_m);
			Debug.Log("Linea.ball : y1= " + _ball_linear_m + "*x1 + " + _ball_linear_b );
			Debug.Log("Linea.plyr : y2= " + _plyr_linear_m + "*x2 + " + _plyr_linear_b );

			var _intercept_x = (_plyr_linear_b - _ball_linear_b) / (_ball_linear_m - _plyr_linear_m);
			interception_point = new SimpleVector(_intercept_x, ((_ball_linear_m * _intercept_x) + _ball_linear_b));
			Debug.Log("intercept: " + interception_point.x + ", " + interception_point.y);
		}
	}
	
	private bool helper_gkIsInDefaultSavePosition() {
		// Multiplying by teamSign puts both teams in one orientation; the keeper is out of place
		// if already beyond the shot's start in that frame.
		if ((player_interceptor_control.posY() * player_interceptor_control.teamSign()) > (pass_data.start_pos.y * player_interceptor_control.teamSign()))
		{
			Debug.Log("GK desubicado " + (player_interceptor_control.posY() * player_interceptor_control.teamSign()) + " > " + (pass_data.start_pos.y * player_interceptor_control.teamSign()));
			return false;
		}

		// Also out of place if farther from the -getFIELD_HALF_HEIGHT() edge than the small area
		// depth, in the same signed frame.
		if ((player_interceptor_control.posY() * player_interceptor_control.teamSign()) >
			(-MatchControl.getFIELD_HALF_HEIGHT() + MatchControl.SMALL_GOAL_AREA_SIZE_Y))
		{
			Debug.Log("GK lejos " + (player_interceptor_control.posY() * player_interceptor_control.teamSign()) + " > " + (-MatchControl.getFIELD_HALF_HEIGHT() + MatchControl.SMALL_GOAL_AREA_SIZE_Y));
			return false;
		}

		Debug.Log("GK ubicado ");
		return true;
	}

	public virtual void calcBallDistToInterceptionPoint() {
		Vector2 aux_dist_sq = default(Vector2);
		aux_dist_sq.x = interception_point.x - pass_data.start_pos.x;
		aux_dist_sq.y = interception_point.y - pass_data.start_pos.y;
		ball_dist_to_interception_point = aux_dist_sq.magnitude;
	}
	public virtual void setBallTimeToInterceptionPoint(float _time) {
		ball_time_to_interception_point = _time;
	}
	public virtual void calcBallTimeToInterceptionPoint() {
		// Preparation time plus travel, e.g. 0.5 + 10 / 20 = 1.0.
		ball_time_to_interception_point = pass_data.pass_preparation_time + (ball_dist_to_interception_point / pass_data.pass_travel_speed);
		Debug.Log("intercept.ball_time = " + pass_data.pass_preparation_time + " + " + ball_dist_to_interception_point + " / " + pass_data.pass_travel_speed + " = " + ball_time_to_interception_point);
	}

	public virtual void calcPlayerStartPos() {
		player_interception_start_pos = new SimpleVector(
			player_interceptor_control.tactical_motion_handler.return_to_real_time_data.pos_x,
			player_interceptor_control.tactical_motion_handler.return_to_real_time_data.pos_y
		);
	}

	public virtual void calcPlayerDistToInterceptionPoint() {
		player_dist_to_interception_point = player_interceptor_control.getDistToRefPos(interception_point.x, interception_point.y);
	}

	public virtual void calcPlayerMinTimeToInterceptionPoint() {
		// Fastest arrival: distance at current max speed plus the state handler's wait time before
		// moving.
		player_min_time_to_interception_point = ((player_dist_to_interception_point / player_interceptor_control.player_stats_control.getCurrentMaxSpeed()) + player_interceptor_control.state_handler.getInterceptionWaitTime());
	}

	public virtual void calcPlayerSpeedToInterceptionPoint() {
		// Speed needed to arrive with the ball after the wait; if the ball time equals the wait,
		// the float division gives infinity and the player ends up out of range.
		player_speed_to_interception_point = (player_dist_to_interception_point / (ball_time_to_interception_point - player_interceptor_control.state_handler.getInterceptionWaitTime()));
	}

	public virtual void calcPlayerDistVectorToInterceptionPoint() {
		player_distvector_to_interception_point = new SimpleVector((interception_point.x - player_interceptor_control.posX()), (interception_point.y - player_interceptor_control.posY()));
	}

	public virtual void calcPlayerAnglesToInterceptionPoint() {
		player_rot_angle_to_interception_point = GameUtils.getRotationAngleFromStartPosToEndPos(new SimpleVector(player_interceptor_control.posX(), player_interceptor_control.posY()), interception_point);
		player_dir_angles_to_interception_point = GameUtils.getOrientationFromStartPosToEndPos(new SimpleVector(player_interceptor_control.posX(), player_interceptor_control.posY()), interception_point);
	}

	public virtual void calcPlayerIsInRange() {
		// In range only if the needed speed does not exceed running max speed.
		if (player_speed_to_interception_point > player_interceptor_control.player_stats_control.getRunningMaxSpeed()) {
			player_is_in_range = false;
		}
		else {
			player_is_in_range = true;
		}
	}

	public virtual void calcIsRunningInterception() {
		// A run is chosen for distances over 6, a pared return pass, an off-centre penalty target,
		// or a needed speed at or above base speed; otherwise false.
		if (player_dist_to_interception_point > 6) {
			is_running_interception = true;
		}
		else if (pass_data.getPowerData().is_pared_return) {
			is_running_interception = true;
		}
		else if (player_interceptor_control.matchControl.cobro == MatchControl.COBRO_PENALTY && pass_data.target_pos.x != 0) {
			is_running_interception = true;
		}
		else if (player_speed_to_interception_point >= player_interceptor_control.player_stats_control.getBaseSpeed()) {
			is_running_interception = true;
		}
		else {
			is_running_interception = false;
		}
	}

	public virtual PlayerControl getPlayerInterceptorControl() {
		return player_interceptor_control;
	}
}

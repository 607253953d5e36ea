/*
 * Works out, for one player, where and when the moving ball can be met and how reachable that
 * point is, then starts the player's motion and puts the state machine into the matching
 * interception, save, barrier or anticipation state. Each calcData_ entry point resets the
 * per-call flags and picks a contact point: a projection onto the kick-to-fall line, the shot line
 * at the keeper's Y, the landing spot, or a point the caller supplies. The steps run in a fixed
 * order: ball time to that point, then height band, then player distance, then range_mode from the
 * speed needed against the maximum speed. The start methods then read those same instance fields
 * to choose the pre-state, the state and the motion. The _Test variants only classify a
 * hypothetical pass into range_mode and test_alt_range_mode without moving the player.
 */
using UnityEngine;

[System.Serializable]
public class ReceptionData {
	/// <summary>
	/// Height bands ordered from ground up to unreachable; other methods compare them with &lt; and
	/// &gt;=, so the numeric order must be kept.
	/// </summary>
	public static int HEIGHT_ID_GROUND = 0;
	public static int HEIGHT_ID_LOW = 1;
	public static int HEIGHT_ID_MID = 2;
	public static int HEIGHT_ID_MID_HI = 3;
	public static int HEIGHT_ID_HI = 4;
	public static int HEIGHT_ID_HI_GK = 5;
	public static int HEIGHT_ID_HI_GK_PLUS = 6;
	public static int HEIGHT_ID_HI_SUPER = 7;
	public static int HEIGHT_ID_UNREACHABLE = 8;
	public int height_id = HEIGHT_ID_GROUND;

	public static int TYPE_INTERCEPTION = 0;
	public static int TYPE_SAVE = 1;

/// <summary>
/// Range results ordered from easiest to unreachable; code relies on that order through checks such
/// as range_mode &gt;= IN_RANGE_DEFLECT and range_mode &lt;= IN_RANGE_CATCH. The test-only results
/// sit numerically above OUT_OF_RANGE, so a range_mode &gt;= OUT_OF_RANGE check also catches them.
/// </summary>
public static int IN_RANGE_EASY_CATCH = 0;
public static int IN_RANGE_CATCH = 1;
public static int IN_RANGE_DEFLECT = 2;
public static int OUT_OF_RANGE = 3;
public static int TEST_MODE_CLOSE_MARKING = 4;
public static int TEST_MODE_STD_MARKING = 5;
public static int TEST_MODE_FAR_MARKING = 6;
public static int TEST_MODE_FAR_BLOCKING = 7;
public static int OUT_OF_RANGE_TEST_MODE_TOO_FAR = 8;
public int type = TYPE_INTERCEPTION;
/// <summary>
/// Main result of every computation; the start methods and callers read it after a calcData_ call.
/// </summary>
public int range_mode = IN_RANGE_EASY_CATCH;
/// <summary>
/// Holds the marking classification that range_mode had just before a test upgraded it to a catch,
/// so both answers stay available.
/// </summary>
public int test_alt_range_mode;

/// <summary>
/// Written by the test and speed routines for inspection; the computations in this class do not
/// read them back.
/// </summary>
public Vector3 debug_ball_tray_orig;
public Vector3 debug_ball_tray_dir;
public int debug_last_test_result;
public float debug_player_cross;
public float debug_player_dist_to_intercept;
public float debug_ball_dist_to_intercept;
public Vector3 debug_player_test_pos;
public float debug_ball_time_to_intercept;
public Vector3 debug_ball_contact_point;
public SimpleVector debug_ball_start_pos;
public SimpleVector debug_ball_target_pos;
public Vector3 debug_player_pos;
public float debug_ball_speed;
public float debug_ball_travel_dist;
public int debug_too_far_asign = 0;

/// <summary>
/// Seconds until the ball reaches ball_contact_point. Speed, height, pre-state timing and desperate
/// checks all read it, so it must be computed after the contact point and before them.
/// </summary>
public float ball_time_to_contact_point;
/// <summary>
/// Ball height at the contact point, compared against the HEIGHT_ thresholds to get height_id and
/// to pick an arm or body reach.
/// </summary>
public float ball_contact_h_pos;
/// <summary>
/// Position that gets projected onto the ball line: the current position in live calls, or the
/// predicted position from calcTestPlayerFuturePos in tests.
/// </summary>
public Vector3 test_player_pos = new Vector3();
public float player_dist_to_contact_point;
/// <summary>
/// Planar speed the player needs to reach the contact point in time; it is also the magnitude of
/// the motion started by do_startInterception.
/// </summary>
public float player_speed_to_contact_point_magnitude;
public float debug_real_player_dist_to_contact_point_magnitude;
public float debug_real_ball_speed;
public float debug_real_ball_travel_dist;

/// <summary>
/// True for goalkeeper save computations; it selects Const.ATAJADA_SPEED as the maximum speed and
/// always lets startInterception go ahead.
/// </summary>
public bool is_atajada;	//HACK
/// <summary>
/// Set when the ball is within the squared radius shown at the assignment; it switches the reach
/// and state to the close-range side-arm save.
/// </summary>
public bool is_close_range_atajada;
public bool is_globito_close_range = false;
/// <summary>
/// Cleared by do_calcData_Interception_Params whenever the contact point lies outside the own goal
/// area, so hands are only used inside it; it selects hand reach and GK hand states.
/// </summary>
public bool can_touch_ball_with_hands;
/// <summary>
/// Marks a wall-jump computation; it switches pre-state and state selection to the barrier states.
/// </summary>
public bool barrera_interception;

/// <summary>
/// Whether the contact point lies within the bounding box of the pass; startInterception refuses to
/// start without it.
/// </summary>
public bool contact_point_is_inside_line;

// PENALTY FIELDS START
public bool test_mode = false;
/// <summary>
/// Target of the hypothetical pass; in test mode checkContactPointIsInsidePassLine uses it instead
/// of the trajectory's landing spot.
/// </summary>
public SimpleVector test_ball_target_pos = null;
public float test_player_dist_to_intercept;
/// <summary>
/// Squared distances kept from the last test; the pass-start one is cached and guarded by the flag
/// below.
/// </summary>
public float test_player_dist_to_target_pow2;
public float test_player_dist_to_pass_start_pos_pow2;
public bool has_test_player_dist_to_pass_start_pos_pow2 = false;
	// PENALTY FIELDS END

public Vector3 ball_contact_point;
public PlayerControl player_control;
public BallControl ball_control;
public bool debug;
/// <summary>
/// Test distance to the projected point, minus the low-interception reach and a further 1.5.
/// </summary>
public float test_player_dist_to_intercept_fixed;
public float ball_time_to_intercept;

/// <summary>
/// The squared copies are computed once when the type initializes, so assigning a new base value
/// later leaves them unchanged.
/// </summary>
public static float PREPARE_FOR_QUICK_RECEPTION_DUEL_DIST = 3;
public static float PREPARE_FOR_QUICK_RECEPTION_DUEL_DIST_POW2 = PREPARE_FOR_QUICK_RECEPTION_DUEL_DIST * PREPARE_FOR_QUICK_RECEPTION_DUEL_DIST;
public static float ENTER_QUICK_RECEPTION_DUEL_DIST = 1.5f;
public static float ENTER_QUICK_RECEPTION_DUEL_DIST_POW2 = ENTER_QUICK_RECEPTION_DUEL_DIST * ENTER_QUICK_RECEPTION_DUEL_DIST;
public static float ENTER_QUICK_RECEPTION_DUEL_DIST_TEST = 5.5f;
public static float ENTER_QUICK_RECEPTION_DUEL_DIST_TEST_POW2 = ENTER_QUICK_RECEPTION_DUEL_DIST_TEST * ENTER_QUICK_RECEPTION_DUEL_DIST_TEST;


/// <summary>
/// Caches the match's ball controller from the player, so the player must already be attached to a
/// match; a null player throws NullReferenceException.
/// </summary>
public ReceptionData(PlayerControl _player_control) {
	player_control = _player_control;
	ball_control = player_control.matchControl.ball_control;
}

/// <summary>
/// Inclusive upper bounds for the height bands in calcBallContactHeightId; HEIGHT_HI_SUPER is also
/// the target height for the super-high save and lob contact.
/// </summary>
public static float HEIGHT_GROUND = 0.4f;
public static float HEIGHT_LOW = 0.7f;
public static float HEIGHT_MID = 1f;
public static float HEIGHT_MID_HI = 1.35f;
public static float HEIGHT_HI = 1.6f;
public static float HEIGHT_HI_GK = 2.0f;
public static float HEIGHT_HI_GK_PLUS = 2.4f;
public static float HEIGHT_HI_SUPER = 2.7f;

	/// <summary>
	/// Goalkeeper save entry point. It does nothing while a save, interception or player tackle is
	/// already running, because those states own the motion.
	/// </summary>
	public virtual void calcData_Atajada() {
		if (player_control.state_handler.isInAtajadaOrPreAtajadaState()
			|| player_control.state_handler.isInInterceptionOrPreInterceptionState()
			|| player_control.state_handler.isInPlayerTackleState()) return;

		// When the keeper is rushing out in a GK tackle, the rush is turned into a save only
		// before contact has happened; in both cases it returns without computing a fresh save.
		if (player_control.state_handler.isInGKTackleState()) {
			if (!player_control.state_handler.state_post_contacted) {
				salidaGKStateToAtajadaState();
			}
			return;
		}

		// The flags are reset on every call because the instance is reused between computations.
		test_mode = false;
		is_globito_close_range = false;
		is_atajada = true;
		is_close_range_atajada = (player_control.getDistToRefPosPow2(ball_control.posX(), ball_control.posY()) < 121);	// 121 = ( METROS_BALLCHORIPAN_SAVE + Ball.RADIO ) * ( METROS_BALLCHORIPAN_SAVE + Ball.RADIO ) = ( 10 + 1 ) * ( 10 + 1 )		METROS_BALLCHORIPAN_SAVE = 10
		can_touch_ball_with_hands = true;
		contact_point_is_inside_line = true;
		barrera_interception = false;

		// The save-line logic applies only when the keeper's Y, scaled by teamSign, is at most the
		// kick's Y scaled the same way; otherwise the shot is treated as a plain interception
		// along its line.
		if (helper_gkIsInDefaultSavePosition()) {
			bool must_do_regular_interception = true;
			// Ground shots kicked from just outside the posts (between HALF_GOAL_WIDTH and 7
			// beyond it on x) and close to the goal line (by the team-scaled Y test) are
			// intercepted along the shot line instead of on the keeper's Y line.
			if (!ball_control.is_air_shoot && Mathf.Abs(ball_control.trayectory_data.kick_pos.x) > MatchControl.HALF_GOAL_WIDTH && Mathf.Abs(ball_control.trayectory_data.kick_pos.x) < (MatchControl.HALF_GOAL_WIDTH + 7) && ball_control.trayectory_data.kick_pos.y * player_control.teamSign() < (-MatchControl.getFIELD_HALF_HEIGHT() + MatchControl.PENALTY_POINT_DIST_TO_GOAL)) {
				do_calcData_Interception();
				must_do_regular_interception = false;
			}

			if (must_do_regular_interception) {
				// Order matters: the contact point on the keeper's Y comes first, then the time to
				// reach it, then the effect shift that depends on that time, then height and band.
				calcBallContactPoint_Save();
				calcBallTimeToContactPoint();
				updateBallContactPoint_TrayectoryEffect();
				calcBallContactHPos();
				calcBallContactHeightId();

				// Too high for the normal bands, so the save retries at the super-high contact
				// height.
				if (height_id == HEIGHT_ID_UNREACHABLE) {
					tryToFindSuperHiAtajadaContactPoint();
				}

				// A save point outside the own goal area cannot be handled; hands are dropped and
				// the perpendicular interception replaces the contact point and all results.
				if (player_control.matchControl.pointIsInsideTeamGoalArea(ball_contact_point.x, ball_contact_point.y, player_control.team)) {
					player_dist_to_contact_point = getPlayerDistToContactPoint();
					calcSpeedAndRangeData();
				} else {
					can_touch_ball_with_hands = false;
					do_calcData_Interception();
				}
			}
		} else {
			do_calcData_Interception();
		}

		// Special tutorial balls are forced out of range, but startInterception still runs the
		// save because is_atajada is true, so the keeper still moves.
		if (player_control.matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL && ball_control.is_special) {
			range_mode = OUT_OF_RANGE;
		}

		startInterception();
	}

	/// <summary>
	/// Turns a keeper who is rushing out into a save-while-rushing state when the ball heads at
	/// him. The side (L or R) of the rush is kept.
	/// </summary>
	public virtual void salidaGKStateToAtajadaState() {
		if (player_control.matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL && ball_control.is_special) return;

		// These static temporaries are shared by every instance, so their contents are valid only
		// until the next method that writes them.
		SimpleVector ball_dir = temp_simple_vector;
		ball_dir.setOrientationFromDirXY(ball_control.parabolic_motion_control.getPlaneSpeedX(), ball_control.parabolic_motion_control.getPlaneSpeedY());
		SimpleVector to_me = temp_simple_vector2;
		to_me.setOrientationFromStartPosToEndPos(ball_control.posX(), ball_control.posY(), player_control.posX(), player_control.posY());
		// Planar distance from ball to keeper; the square root turns the squared helper result
		// into a real distance.
		float diff = Mathf.Sqrt(player_control.getDistToRefPosPow2(ball_control.posX(), ball_control.posY()));

		bool is_inside_ball_line = false;
		// An exact direction match counts as in line; otherwise to_me is turned into the ball's
		// orientation space. SimpleVector is a reference type, so to_me_local and to_me are the
		// same object and the transform overwrites to_me.
		if (to_me.equals(ball_dir)) {
			is_inside_ball_line = true;
		} else {
			SimpleVector to_me_local = to_me;
			to_me_local.transformOrientationAnglesToOrientationSpace(to_me);
			// The keeper counts as in line when the local y is exactly 1 and he is closer than 3
			// to the ball.
			if (to_me_local.y == 1 && diff < 3) {
				is_inside_ball_line = true;
			}
		}

		if (is_inside_ball_line) {
			float ball_speed = SimpleVector.magnitude(ball_control.parabolic_motion_control.getPlaneSpeedX(), ball_control.parabolic_motion_control.getPlaneSpeedY());
			float gk_speed = SimpleVector.magnitude(player_control.motion_handler.speed_x, player_control.motion_handler.speed_y);
			// Closing time is the distance divided by the mean of the two planar speeds; for
			// example a distance of 6 with ball speed 20 and keeper speed 4 gives 6 / (0.5 × 24) =
			// 0.5.
			ball_time_to_contact_point = diff / (0.5f * (ball_speed + gk_speed));

			player_control.state_handler.estado_contact_time = ball_time_to_contact_point;
			// The current state is stretched so it lasts until contact plus five frames, so it
			// cannot end before the ball arrives.
			if (player_control.state_handler.estado_time < player_control.state_handler.estado_contact_time) {
				player_control.state_handler.estado_time = player_control.state_handler.estado_contact_time + 5f * StateHandler.FRAME_TIME;
			}

			if (player_control.state_handler.estado == StateHandler.ESTADO_SALIDA_GK_L) {
				player_control.state_handler.estado = StateHandler.ESTADO_SALIDA_GK_ATAJADA_L;
			} else {
				player_control.state_handler.estado = StateHandler.ESTADO_SALIDA_GK_ATAJADA_R;
			}
		}
	}

	/// <summary>
	/// Penalty save. It runs the plain save pipeline without busy-state checks or trajectory-effect
	/// shift, then lets the duel result decide range_mode before starting.
	/// </summary>
	public virtual void calcData_Atajada_Penalty() {
		is_atajada = true;
		is_globito_close_range = false;
		test_mode = false;
		can_touch_ball_with_hands = true;
		barrera_interception = false;

		calcBallContactPoint_Save();
		calcBallTimeToContactPoint();
		calcBallContactHPos();
		calcBallContactHeightId();

		player_dist_to_contact_point = getPlayerDistToContactPoint();
		calcSpeedAndRangeData();

		// The duel outcome overwrites the speed-based range_mode, so the animation matches the
		// duel.
		fixRangeDataFromPenaltyDuel();

		startInterception_Penalty();
	}

	/// <summary>
	/// Goalkeeper entry for passes and loose balls, where hands are allowed only inside the goal
	/// area. It does nothing while a save, interception, tackle or rushing-out save is running.
	/// </summary>
	public virtual void calcData_Interception_GK() {
		if (player_control.state_handler.isInAtajadaOrPreAtajadaState()
			|| player_control.state_handler.isInInterceptionOrPreInterceptionState()
			|| player_control.state_handler.isInTackleState()
			|| player_control.state_handler.estado == StateHandler.ESTADO_SALIDA_GK_ATAJADA_L
			|| player_control.state_handler.estado == StateHandler.ESTADO_SALIDA_GK_ATAJADA_R
			) return;
		// The duel win is cleared first; only the translated-pass anticipation path sets it back
		// to true.
		player_control.player_stats_control.setWinNextTakeBallDuel(false);

		test_mode = false;
		is_atajada = false;
		is_globito_close_range = false;
		can_touch_ball_with_hands = true;
		barrera_interception = false;

		do_calcData_Interception();

		// When the projected point is off the pass segment but the landing spot is in the own goal
		// area, the keeper goes for the landing spot instead.
		if (!ball_control.is_quick_pass_globito && !contact_point_is_inside_line && player_control.matchControl.pointIsInsideTeamGoalArea(ball_control.trayectory_data.fall_pos.x, ball_control.trayectory_data.fall_pos.y, player_control.team)) {
			ball_contact_point.x = ball_control.trayectory_data.fall_pos.x;
			ball_contact_point.y = ball_control.trayectory_data.fall_pos.y;
			can_touch_ball_with_hands = true;
			do_calcData_Interception_Params();
		}

// Lobs: the keeper first tries to meet the ball at super height, and only when that point is
// within GOAL_AREA_HALF_SIZE_Y of him.
if (ball_control.is_quick_pass_globito) {
	calcBallContactPoint_Save_HeightSuper();
	if (Mathf.Sqrt(player_control.getDistToRefPosPow2(ball_contact_point.x, ball_contact_point.y)) < MatchControl.GOAL_AREA_HALF_SIZE_Y) {
		ball_contact_h_pos = HEIGHT_HI_SUPER;
		height_id = HEIGHT_ID_HI_SUPER;
		do_calcData_Interception_Params();
	} else {
		range_mode = OUT_OF_RANGE;
	}

	// If the super-high try is deflect or worse, the keeper retries at the landing spot at mid
	// height under the same distance limit.
	if (range_mode >= IN_RANGE_DEFLECT) {
		can_touch_ball_with_hands = true;
		calcBallContactPoint_FromPassTargetPos();
		if (Mathf.Sqrt(player_control.getDistToRefPosPow2(ball_contact_point.x, ball_contact_point.y)) < MatchControl.GOAL_AREA_HALF_SIZE_Y) {
			ball_contact_h_pos = HEIGHT_MID;
			height_id = HEIGHT_ID_MID;
			do_calcData_Interception_Params();
		} else {
			range_mode = OUT_OF_RANGE;
		}
	}

	// Still deflect or worse means no start; otherwise the contact point is marked in line so the
	// final check can pass.
	if (range_mode >= IN_RANGE_DEFLECT) return;
	contact_point_is_inside_line = true;
} else {
	// Non-lob balls choose their state with the ground height band.
	height_id = HEIGHT_ID_GROUND;
}

		// The keeper only starts when in range, with the point on the pass and inside his own goal
		// area.
		if (range_mode != OUT_OF_RANGE) {
			if (contact_point_is_inside_line && player_control.matchControl.pointIsInsideTeamGoalArea(ball_contact_point.x, ball_contact_point.y, player_control.team)) {
				contact_point_is_inside_line = true;
				startInterception();
			}
		}
	}

	/// <summary>
	/// Goalkeeper deflection toward a point and time the caller already knows. It is ignored when
	/// that point is outside the own goal area.
	/// </summary>
	public virtual void calcData_FreeDeflect_Interception_GK(SimpleVector _contact_point, float _contact_time, int _height_id) {
		if (player_control.state_handler.isInAtajadaOrPreAtajadaState()
			|| player_control.state_handler.isInInterceptionOrPreInterceptionState()
			|| player_control.state_handler.isInTackleState()
			|| player_control.state_handler.estado == StateHandler.ESTADO_SALIDA_GK_ATAJADA_L
			|| player_control.state_handler.estado == StateHandler.ESTADO_SALIDA_GK_ATAJADA_R
			) return;
		if (!player_control.matchControl.pointIsInsideTeamGoalArea(_contact_point, player_control.team)) return;
		player_control.player_stats_control.setWinNextTakeBallDuel(false);

		test_mode = false;
		is_atajada = false;
		is_globito_close_range = false;
		can_touch_ball_with_hands = true;
		barrera_interception = false;

		// Only HI_SUPER and MID get their own contact heights; any other band is treated as ground
		// height.
		height_id = _height_id;
		if (height_id == HEIGHT_ID_HI_SUPER) {
			ball_contact_h_pos = HEIGHT_HI_SUPER;
		} else if (height_id == HEIGHT_ID_MID){ 
			ball_contact_h_pos = HEIGHT_MID;
		} else {
			ball_contact_h_pos = HEIGHT_GROUND;
		}
		ball_contact_point.Set(_contact_point.x, _contact_point.y, 0);
		ball_time_to_contact_point = _contact_time;
		player_dist_to_contact_point = getPlayerDistToContactPoint();
		calcSpeedAndRangeData();

		// Only catch-quality results start the move; a deflect or out of range leaves the keeper
		// alone.
		if (range_mode >= IN_RANGE_DEFLECT) return;
		contact_point_is_inside_line = true;

		startInterception();
	}

	/// <summary>
	/// Ground interception for outfield players. It is skipped in every busy state in which a new
	/// interception would cut off a running action.
	/// </summary>
	public virtual void calcData_Interception_FieldPlayer() {
		if (player_control.state_handler.isInBarreraState()
			|| player_control.state_handler.isInInterceptionOrPreInterceptionState()
			|| player_control.state_handler.isInAirInterceptionState()
			|| player_control.state_handler.isInTackleState()
			|| player_control.state_handler.isInCatchState()
			|| player_control.state_handler.isGroundShooting()
			|| player_control.state_handler.isGroundPassing()
			|| player_control.state_handler.estado == StateHandler.ESTADO_TACKLED	// HACK added to fix jump state when being tackled
			) return;
		player_control.player_stats_control.setWinNextTakeBallDuel(false);

		test_mode = false;
		is_atajada = false;
		is_globito_close_range = false;
		can_touch_ball_with_hands = false;
		barrera_interception = false;

		// The band starts at ground; do_calcData_Interception_Params recomputes it for plain
		// shots.
		height_id = HEIGHT_ID_GROUND;
		do_calcData_Interception();

		// startInterception decides from range and distance whether the player actually moves.
		startInterception();
	}

	/// <summary>
	/// Close-range lob interception. It computes the contact height and starts without the range
	/// gate, so the player always commits.
	/// </summary>
	public virtual void calcData_Interception_GlobitoCloseRange() {
		if (player_control.state_handler.isInBarreraState()
			|| player_control.state_handler.isInInterceptionOrPreInterceptionState()
			|| player_control.state_handler.isInAirInterceptionState()
			|| player_control.state_handler.isInTackleOrPreTackleState()
			) return;
		player_control.player_stats_control.setWinNextTakeBallDuel(false);

		test_mode = false;
		is_atajada = false;
		is_globito_close_range = true;
		can_touch_ball_with_hands = false;
		barrera_interception = false;

		do_calcData_Interception();

		calcBallContactHPos();
		do_startInterception();
	}

	/// <summary>
	/// Turns an anticipation into an interception of a translated pass, taking contact
	/// INTERCEPTION_CONTACT_TIME before the pass ends.
	/// </summary>
	public virtual void calcDataInterception_TranslatedPassAnticipation() {
		player_control.player_stats_control.setWinNextTakeBallDuel(false);

		test_mode = false;
		is_atajada = false;
		is_globito_close_range = false;
		can_touch_ball_with_hands = false;
		barrera_interception = false;

		ball_time_to_contact_point = ball_control.trayectory_data.pass_time - StateHandler.INTERCEPTION_CONTACT_TIME;

		// The contact point is the rolling-plane ball position at that time.
		ball_contact_point.x = ball_control.parabolic_motion_control.getRollPlanePosX(ball_time_to_contact_point);
		ball_contact_point.y = ball_control.parabolic_motion_control.getRollPlanePosY(ball_time_to_contact_point);
		// Required speed is (distance minus low reach) divided by the time; for example a distance
		// of 5, a reach of 1 and a time of 2 give 2. Above RUN_SPEED it is clamped and marked out
		// of range.
		player_speed_to_contact_point_magnitude = (SimpleVector.magnitude(
				ball_contact_point.x - player_control.posX()
			, ball_contact_point.y - player_control.posY()
			) - StateHandler.INTERCEPTION_LOW_LENGTH) / ball_time_to_contact_point;

		if (player_speed_to_contact_point_magnitude > PlayerStatsControl.RUN_SPEED) {
			player_speed_to_contact_point_magnitude = PlayerStatsControl.RUN_SPEED;
			range_mode = OUT_OF_RANGE;
		} else {
			range_mode = IN_RANGE_CATCH;
		}

		// The motion starts whatever the range; the check below only decides the state and the
		// duel.
		do_startInterception();

       // The anticipation states switch to interception, and the duel is won, only in catch range
       // and only when this player is closer to the landing spot than the controlled player of the
       // team with the ball; otherwise the result is marked out of range.
       if (range_mode == IN_RANGE_CATCH && player_control.getDistToRefPosPow2_SimpleVector(ball_control.trayectory_data.fall_pos) < player_control.matchControl.getTeamWithBallControlledPlayer().getDistToRefPosPow2_SimpleVector(ball_control.trayectory_data.fall_pos)) {
           if (player_control.state_handler.estado == StateHandler.ESTADO_ANTICIPATION_LOW_R) {
               player_control.state_handler.setNextState(StateHandler.ESTADO_INTERCEPTION_LOW_R);
           } else if (player_control.state_handler.estado == StateHandler.ESTADO_ANTICIPATION_LOW_L) {
               player_control.state_handler.setNextState(StateHandler.ESTADO_INTERCEPTION_LOW_L);
           } else if (player_control.state_handler.next_estado == StateHandler.ESTADO_ANTICIPATION_LOW_R) {
               player_control.state_handler.setNextState(StateHandler.ESTADO_INTERCEPTION_LOW_R);
           } else if (player_control.state_handler.next_estado == StateHandler.ESTADO_ANTICIPATION_LOW_L) {
               player_control.state_handler.setNextState(StateHandler.ESTADO_INTERCEPTION_LOW_L);
           }

           player_control.player_stats_control.setWinNextTakeBallDuel(true);
       } else {
           range_mode = OUT_OF_RANGE;
       }


	}

	/// <summary>
	/// Last-ditch goal protection. It always starts and clears the lob, deflection and effect flags
	/// on the shared ball, so the straight projection and timing apply.
	/// </summary>
	public virtual void calcData_Interception_ProtectGoal() {
		player_control.player_stats_control.setWinNextTakeBallDuel(false);

		test_mode = false;
		is_atajada = false;
		is_globito_close_range = false;
		can_touch_ball_with_hands = false;
		barrera_interception = false;

		ball_control.setIsQuickPassGlobito(false);
		ball_control.shoot_deflected = false;
		ball_control.parabolic_motion_control.trayectory_effect_type = ParabolicMotionControl.TRAYECTORY_EFFECT_TYPE_NO;
		do_calcData_Interception();
		do_startInterception();
		// The contact time is written again after start, and an out-of-range result is raised to
		// deflect so the attempt still shows as a deflection.
		player_control.state_handler.estado_contact_time = ball_time_to_contact_point;
		if (range_mode == OUT_OF_RANGE) range_mode = IN_RANGE_DEFLECT;

	}

	/// <summary>
	/// Plain lob interception: no free deflect and no supplied point.
	/// </summary>
	public virtual void calcData_Interception_Globito() {
		calcData_Interception_Globito(false, null, 0, 0, 0);
	}
	/// <summary>
	/// With _is_free_deflect the caller supplies point, time, height and band; otherwise the lob is
	/// met at its landing spot at pass air height.
	/// </summary>
	public virtual void calcData_Interception_Globito(bool _is_free_deflect, SimpleVector _contact_point, float _contact_time, float _ball_contact_h_pos, int _height_id) {
		if (player_control.state_handler.isInBarreraState()
			|| player_control.state_handler.isInInterceptionOrPreInterceptionState()
			|| player_control.state_handler.isInTackleState()
			) return;
		player_control.player_stats_control.setWinNextTakeBallDuel(false);

		test_mode = false;
		is_atajada = false;
		is_globito_close_range = false;
		can_touch_ball_with_hands = false;
		barrera_interception = false;

		if (_is_free_deflect) {
			height_id = _height_id;
			ball_contact_point.Set(_contact_point.x, _contact_point.y, 0);
			ball_contact_h_pos = _ball_contact_h_pos;
			ball_time_to_contact_point = _contact_time;
			player_dist_to_contact_point = getPlayerDistToContactPoint();
			// For ground contact the low-interception reach is taken off the distance before the
			// speed check.
			if (_height_id == HEIGHT_ID_GROUND) {
				player_dist_to_contact_point -= StateHandler.INTERCEPTION_LOW_LENGTH;
			}
			calcSpeedAndRangeData();
		} else {
			height_id = HEIGHT_ID_HI;
			ball_contact_h_pos = PassData.PASS_AIR_HEIGHT;
			do_calcData_Interception_Globito();
		}
		do_startInterception();
		// A free-deflect ground contact always queues the right-hand low interception state.
		if (_is_free_deflect) {
			if (height_id == HEIGHT_ID_GROUND) {
				player_control.state_handler.setNextState(StateHandler.ESTADO_INTERCEPTION_LOW_R);
			}
		}
	}

	/// <summary>
	/// Wall jump. It computes the perpendicular point, distance and time only; the range is not
	/// classified, and startInterception_Barrera picks standing or jump from the distance.
	/// </summary>
	public virtual void calcData_Interception_Barrera() {
		player_control.player_stats_control.setWinNextTakeBallDuel(false);

		test_mode = false;
		is_atajada = false;
		is_globito_close_range = false;
		can_touch_ball_with_hands = false;
		barrera_interception = true;

		calcBallContactPoint_Perpendicular();
		player_dist_to_contact_point = getPlayerDistToContactPoint();

		calcBallTimeToContactPoint();
		updateBallContactPoint_TrayectoryEffect();

		startInterception_Barrera();
	}

	/// <summary>
	/// Anticipation of a translated pass: it intercepts at the landing spot but shows anticipation
	/// states instead of interception states.
	/// </summary>
	public virtual void calcData_Anticipation_TranslatedPass() {
		if (player_control.state_handler.isInBarreraState()
			|| player_control.state_handler.isInInterceptionOrPreInterceptionState()
			|| player_control.state_handler.isInAirInterceptionState()
			|| player_control.state_handler.isInTackleState()
			) return;

		// Only a player who is in normal or turning state starts an anticipation.
		if (player_control.state_handler.inEstadoNormalOrTurning() || (player_control.state_handler.isInInterceptionOrPreInterceptionState() && range_mode == OUT_OF_RANGE)) {
			PlayerControl attacker = player_control.matchControl.getTeamWithBallControlledPlayer();

			player_control.player_stats_control.setWinNextTakeBallDuel(false);

			// Only the controlled player of the team without the ball, or a player closely marking
			// the receiver, can anticipate.
			if (player_control.index == player_control.matchControl.getTeamWithoutBallControlledPlayerIndex()
			|| helper_playerIsMarkingReceptor(attacker)
			) {
				// The player must be within 4 of the landing spot (16 squared) or within 6 of the
				// attacker (36 squared).
				if (player_control.getDistToRefPosPow2_SimpleVector(ball_control.trayectory_data.fall_pos) < 16
				|| player_control.getDistToPlayerPow2_ByControl(attacker) < 36) {

					test_mode = false;
					is_atajada = false;
					is_globito_close_range = false;
					can_touch_ball_with_hands = false;
					barrera_interception = false;

					contact_point_is_inside_line = true;
					// The landing spot becomes the contact point; time, effect shift, distance,
					// speed and distance limit then follow in the usual order.
					ball_contact_point.Set(ball_control.trayectory_data.fall_pos.x, ball_control.trayectory_data.fall_pos.y, 0);
					calcBallTimeToContactPoint();
					updateBallContactPoint_TrayectoryEffect();
					player_dist_to_contact_point = getPlayerDistToContactPoint();
					calcSpeedAndRangeData();
					checkRangeLimitDist();
					SimpleVector intercept_pos_to_me = new SimpleVector();
					intercept_pos_to_me.setOrientationFromStartPosToEndPos(player_control.posX(), player_control.posY(), ball_control.trayectory_data.fall_pos.x, ball_control.trayectory_data.fall_pos.y);

					// After start, any interception low state, current or queued, is renamed to
					// the matching anticipation state.
					do_startInterception();

					if (player_control.state_handler.estado == StateHandler.ESTADO_INTERCEPTION_LOW_R) {
						player_control.state_handler.estado = StateHandler.ESTADO_ANTICIPATION_LOW_R;
					} else if (player_control.state_handler.estado == StateHandler.ESTADO_INTERCEPTION_LOW_L) {
						player_control.state_handler.estado = StateHandler.ESTADO_ANTICIPATION_LOW_L;
					} else if (player_control.state_handler.next_estado == StateHandler.ESTADO_INTERCEPTION_LOW_R) {
						player_control.state_handler.next_estado = StateHandler.ESTADO_ANTICIPATION_LOW_R;
					} else if (player_control.state_handler.next_estado == StateHandler.ESTADO_INTERCEPTION_LOW_L) {
						player_control.state_handler.next_estado = StateHandler.ESTADO_ANTICIPATION_LOW_L;
					}
				}
			}
		}

	}

	/// <summary>
	/// True only when the player has at least one mark, the first marked rival is the receiver, and
	/// the pressure is at least MARKING_PRESS_HI; only the first mark is checked.
	/// </summary>
	public virtual bool helper_playerIsMarkingReceptor(PlayerControl _receptor) {
		bool result = player_control.marking_data.num_assigned_marks > 0;

		if (result) {
			result = player_control.marking_data.marked_rivals[0].index == _receptor.index;
		}
		if (result) {
			result = player_control.marking_data.marking_pressure >= MarkingData.MARKING_PRESS_HI;
		}

		return result;
	}

	/// <summary>
	/// Classifies a hypothetical ground pass without moving the player.
	/// do_calcData_Interception_Test reads test_player_pos as it stands, so that position (for
	/// example from calcTestPlayerFuturePos) must be set beforehand.
	/// </summary>
	public virtual void calcData_Interception_FieldPlayer_Test(
		  PlayerControl _pass_receptor
		, SimpleVector _ball_target_pos
		, SimpleVector _ball_start_pos
		, SimpleVector _ball_speed0
		, SimpleVector _ball_speed_deaccel
		, float _max_std_marking_dist_pow2
		, bool _pass_sender_will_rotate
		, bool _after_translation_test
	) {
		test_mode = true;
		is_atajada = false;
		can_touch_ball_with_hands = false;
		barrera_interception = false;

		// The reset makes an early return inside the test report OUT_OF_RANGE.
		clearTestParams();

		test_ball_target_pos = _ball_target_pos;

		do_calcData_Interception_Test(_pass_receptor, _ball_target_pos, _ball_start_pos, _ball_speed0, _ball_speed_deaccel, _max_std_marking_dist_pow2, _after_translation_test);

		debug_last_test_result = range_mode;
	}

	/// <summary>
	/// Classifies a hypothetical lob; the result is left in range_mode and debug_last_test_result.
	/// </summary>
	public virtual void calcData_Interception_FieldPlayer_Globito_Test(SimpleVector _ball_target_pos, SimpleVector _ball_start_pos, float _ball_speed) {
		test_mode = true;
		is_atajada = false;
		can_touch_ball_with_hands = false;
		barrera_interception = false;

		clearTestParams();


		test_ball_target_pos = _ball_target_pos;
		do_calcData_Interception_Globito_Test(_ball_target_pos, _ball_start_pos, _ball_speed);
		debug_last_test_result = range_mode;
	}

	/// <summary>
	/// Goalkeeper pass test, skipped while a save or interception is already running; it uses the
	/// ray-based test routine.
	/// </summary>
	public virtual void calcData_Interception_GK_Test(SimpleVector _ball_target_pos, SimpleVector _ball_start_pos, float _ball_speed, bool _pass_sender_will_rotate) {
		if (player_control.state_handler.isInAtajadaOrPreAtajadaState()
			|| player_control.state_handler.isInInterceptionOrPreInterceptionState()
			) return;

		test_mode = true;
		is_atajada = false;
		is_globito_close_range = false;
		can_touch_ball_with_hands = true;
		barrera_interception = false;

		clearTestParams();


		test_ball_target_pos = _ball_target_pos;
		do_calcData_Interception_Test_OLD(_ball_target_pos, _ball_start_pos, _ball_speed);
		debug_last_test_result = range_mode;
	}

	/// <summary>
	/// Starts every test from out of range and off the line, so the tests only ever upgrade.
	/// </summary>
	public virtual void clearTestParams() {
		contact_point_is_inside_line = false;
		range_mode = OUT_OF_RANGE;
		test_alt_range_mode = OUT_OF_RANGE;
	}

	/// <summary>
	/// Predicts the player four frames ahead by extrapolating the current speed linearly.
	/// </summary>
	public virtual void calcTestPlayerFuturePos() {
		test_player_pos.Set(
			  player_control.posX() + 4 * StateHandler.FRAME_TIME * player_control.motion_handler.speed_x
			, player_control.posY() + 4 * StateHandler.FRAME_TIME * player_control.motion_handler.speed_y
			, 0);
	}

	/// <summary>
	/// This must be called before a new batch of tests, otherwise calcTestDistToPassStartPosPow2
	/// keeps returning the previous distance.
	/// </summary>
	public virtual void clearTestDistToPassStartPosPow2() {
		has_test_player_dist_to_pass_start_pos_pow2 = false;
	}
	/// <summary>
	/// The squared distance to the ball is computed once per batch and then reused by every test
	/// until clearTestDistToPassStartPosPow2.
	/// </summary>
	public virtual void calcTestDistToPassStartPosPow2() {
		if (!has_test_player_dist_to_pass_start_pos_pow2) {
			test_player_dist_to_pass_start_pos_pow2 = player_control.getDistToRefPosPow2(
				player_control.matchControl.ball_control.posX(), player_control.matchControl.ball_control.posY());
			has_test_player_dist_to_pass_start_pos_pow2 = true;
		}
	}

	/// <summary>
	/// Distance covered at run speed during the quick-pass contact time, computed once at type
	/// initialization.
	/// </summary>
	public static float INTERCEPT_TEST_PLAYER_MOVE_ERROR = PlayerStatsControl.RUN_SPEED * StateHandler.QUICK_PASS_CONTACT_TIME;
	/// <summary>
	/// Test for a ground pass. It first classifies marking by distance to the target (unless this
	/// is after a translation), then projects the player onto the pass, times the ball along x, and
	/// upgrades range_mode to catch or blocking when the player can get there.
	/// </summary>
	public virtual void do_calcData_Interception_Test(
		  PlayerControl _pass_receptor
		, SimpleVector _ball_target_pos
		, SimpleVector _ball_start_pos
		, SimpleVector _ball_speed0
		, SimpleVector _ball_speed_deaccel
		, float _max_std_marking_dist_pow2
		, bool _after_translation_test
	) {
		// A player in a long bad state or a charge is left at OUT_OF_RANGE.
		if (player_control.state_handler.inBadState_LongTime() || player_control.state_handler.inChargeState()) return;

		GameUtils.temp_simple_vector.Set(test_player_pos.x, test_player_pos.y);
		test_player_dist_to_target_pow2 = SimpleVector.distPow2(GameUtils.temp_simple_vector, _ball_target_pos);

		if (!_after_translation_test) {
			// The marking class narrows in order: close within 2.5, then standard within the
			// caller's limit or when marking a nearby receiver, then far within 12; beyond that it
			// stays out of range.
			if (test_player_dist_to_target_pow2 < 6.25f) {	//2.5*2.5
				range_mode = TEST_MODE_CLOSE_MARKING;
			} else if (test_player_dist_to_target_pow2 < _max_std_marking_dist_pow2) {
				range_mode = TEST_MODE_STD_MARKING;
			}else if (helper_playerIsMarkingReceptor(_pass_receptor)
				&& player_control.getDistToPlayerPow2_ByControl(_pass_receptor) < 9	//3 METROS
			) {
				range_mode = TEST_MODE_STD_MARKING;
			} else if (test_player_dist_to_target_pow2 < 144) {	//12*12
				range_mode = TEST_MODE_FAR_MARKING;
			}
		}

		// The projection uses the predicted position; a point off the segment skips every upgrade
		// below.
		ball_contact_point = do_calcBallContactPoint_Perpendicular(test_player_pos, _ball_start_pos, _ball_target_pos);
		checkContactPointIsInsidePassLine();

		if (contact_point_is_inside_line) {
			test_player_dist_to_intercept = SimpleVector.magnitude(ball_contact_point.x - test_player_pos.x, ball_contact_point.y - test_player_pos.y);
			test_player_dist_to_intercept_fixed = test_player_dist_to_intercept - StateHandler.INTERCEPTION_LOW_LENGTH - 1.5f;

            // Without deceleration the time is just the x distance divided by the x speed.
            if (_ball_speed_deaccel.x == 0) {
                ball_time_to_intercept = Mathf.Abs((ball_contact_point.x - _ball_start_pos.x) / _ball_speed0.x);
            } else {
                // This solves 0.5·a·t² − v0·t + dx = 0 for the decelerating ball. For example v0 =
                // 10, a = 4 and dx = 8 give a discriminant of 36, roots 4 and 1, and a time of 1.
                float A, B, C, Discr, T1, T2;
                A = 0.5f * _ball_speed_deaccel.x;
                B = -_ball_speed0.x;
                C = ball_contact_point.x - _ball_start_pos.x;
                Discr = B * B - 4 * A * C;

                // A negative discriminant means the ball stops short of the point; the time used
                // is then v0/a, when its speed reaches zero.
                if (Discr < 0) {
                    ball_time_to_intercept = -B / (2 * A);
                } else {
                    T1 = (-B + Mathf.Sqrt(Discr)) / (2 * A);
                    T2 = (-B - Mathf.Sqrt(Discr)) / (2 * A);

                    // The earliest non-negative root is used.
                    if (T1 < 0) ball_time_to_intercept = T2;
                    else if (T2 < 0) ball_time_to_intercept = T1;
                    else ball_time_to_intercept = Mathf.Min(T1, T2);
                }
            }

			float max_speed = getMaxInterceptionSpeed();

			float INTERCEPTION_CONTACT_TIME_FACTOR = 1f;
			float PLAYER_TIME_TO_CROSS_MAX_SECURE_FACTOR = 0.3f;
			// Secure reach grows with time: low reach, plus movement error, plus 0.3 of the ball
			// time.
			float player_cross = PLAYER_TIME_TO_CROSS_MAX_SECURE_FACTOR * ball_time_to_intercept;
			float player_dist_to_intercept_max_secure = StateHandler.INTERCEPTION_LOW_LENGTH + INTERCEPT_TEST_PLAYER_MOVE_ERROR + player_cross;
			// If the ball arrives before the contact animation could finish and the player is
			// beyond secure reach, only far blocking is possible, and only when the fixed distance
			// is under 4.
			if (ball_time_to_intercept < INTERCEPTION_CONTACT_TIME_FACTOR * StateHandler.INTERCEPTION_CONTACT_TIME
			&& test_player_dist_to_intercept > player_dist_to_intercept_max_secure
			) {
				if (test_player_dist_to_intercept_fixed < 4) {
					range_mode = TEST_MODE_FAR_BLOCKING;
				}
			} else if (test_player_dist_to_intercept_fixed < 2 || test_player_dist_to_intercept_fixed / (1.3f * EASY_CATCH_SPEED_FACTOR * max_speed) < ball_time_to_intercept) {
				calcTestDistToPassStartPosPow2();
				// Easy catch needs the player to be more than 2 from the ball; closer than that it
				// is only a catch, and only if the pass duel allows it.
				if (test_player_dist_to_pass_start_pos_pow2 > MIN_EASY_CATCH_TEST_DIST_POW2) {
					test_alt_range_mode = range_mode;
					range_mode = IN_RANGE_EASY_CATCH;
				} else if (player_control.player_stats_control.test_pass_duel_result >= 0) {
					test_alt_range_mode = range_mode;
					range_mode = IN_RANGE_CATCH;
				}
			} else if (player_control.player_stats_control.test_pass_duel_result >= 0) {
				// Catch if the player gets there at full speed in time; otherwise, unless this is
				// after a translation, blocking if the fixed distance is under 5 or the point is
				// reachable at 1.2 × max speed.
				float time_to_intercept_at_max_speed = test_player_dist_to_intercept_fixed / max_speed;
				if (time_to_intercept_at_max_speed < ball_time_to_intercept) {
					test_alt_range_mode = range_mode;
					range_mode = IN_RANGE_CATCH;
				} else {
					if (_after_translation_test) {
						// After a translation the marking classification is kept unchanged.
						return;
					}

					if (test_player_dist_to_intercept_fixed < 5 || test_player_dist_to_intercept_fixed / (1.2f * max_speed) < ball_time_to_intercept) {
						range_mode = TEST_MODE_FAR_BLOCKING;
					}
				}
			}
		}
	}


	/// <summary>
	/// Lob test: the ball is assumed to travel straight to the target at constant speed, and the
	/// player has to get within 2.5 of the target.
	/// </summary>
	public virtual void do_calcData_Interception_Globito_Test(SimpleVector _ball_target_pos, SimpleVector _ball_start_pos, float _ball_speed) {
		if (player_control.state_handler.inBadState_LongTime()) return;

		GameUtils.temp_simple_vector.Set(test_player_pos.x, test_player_pos.y);
		test_player_dist_to_target_pow2 = SimpleVector.distPow2(GameUtils.temp_simple_vector, _ball_target_pos);

		test_player_dist_to_intercept = SimpleVector.magnitude(
				  _ball_target_pos.x - test_player_pos.x
				, _ball_target_pos.y - test_player_pos.y);
		test_player_dist_to_intercept_fixed = test_player_dist_to_intercept - 2.5f;


		float ball_travel_dist = SimpleVector.magnitude(
				  _ball_target_pos.x - _ball_start_pos.x
				, _ball_target_pos.y - _ball_start_pos.y);

		ball_time_to_intercept = ball_travel_dist / _ball_speed;

		float max_speed = getMaxInterceptionSpeed();
		float interception_time_at_max_speed = test_player_dist_to_intercept_fixed / max_speed;
		// Only an upgrade to catch is possible; otherwise range_mode keeps its previous value.
		if (interception_time_at_max_speed <= ball_time_to_intercept) {
			test_alt_range_mode = range_mode;
			range_mode = IN_RANGE_CATCH;
		}

		player_speed_to_contact_point_magnitude = test_player_dist_to_intercept_fixed / ball_time_to_intercept;
	}

	/// <summary>
	/// Ray-based pass test used for goalkeepers, working on a position predicted 0.3 s ahead.
	/// </summary>
	public virtual void do_calcData_Interception_Test_OLD(SimpleVector _ball_target_pos, SimpleVector ball_start_pos, float _ball_speed) {
		float cross = -1;
		Ray ball_trayectory;
		Vector3 pos;
		float dist_to_intercept;
		float ball_travel_dist;
		float time_to_intercept;


		debug_ball_contact_point = new Vector3(-1000, -1000, -1000);

		// A bad state that has not finished yet counts as too far.
		if (player_control.state_handler.isInBadState() && player_control.state_handler.estado_time < player_control.state_handler.getTimeForState(player_control.state_handler.estado)) {
			range_mode = OUT_OF_RANGE_TEST_MODE_TOO_FAR;
		} else {
			// Ray is a struct, so ball_trayectory is a copy and setting it does not change
			// temp_ray; Unity also normalises Ray.direction when it is assigned.
			ball_trayectory = temp_ray;
			ball_trayectory.origin = new Vector3(
					ball_start_pos.x
				, ball_start_pos.y
				, 0);
			ball_trayectory.direction = new Vector3(
					  _ball_target_pos.x - ball_start_pos.x
					, _ball_target_pos.y - ball_start_pos.y
					, 0);

			SimpleVector future_pos = player_control.getFuturePosXY(0.3f);

			pos = new Vector3(future_pos.x, future_pos.y, 0);

			cross = Mathf.Sqrt(getPlayerDistToInterceptionPoint_Pow2(ball_trayectory, pos));
			debug_player_cross = cross;

			// The reach plus 1 is taken off the perpendicular distance, clamped at zero for
			// players already inside reach.
			dist_to_intercept = cross - StateHandler.INTERCEPTION_LOW_LENGTH - 1f;
			if (dist_to_intercept < 0) dist_to_intercept = 0;
			player_dist_to_contact_point = dist_to_intercept;
			ball_travel_dist = Mathf.Sqrt(getBallTravelDistToInterceptionPoint_Pow2(ball_trayectory, pos));
			// Ball time is the along-line distance divided by the ball speed, plus the quick-pass
			// send contact time.
			time_to_intercept = ball_travel_dist / _ball_speed + player_control.state_handler.getContactTimeForState(StateHandler.ESTADO_SEND_QUICK_PASS_R) + 0;

			player_speed_to_contact_point_magnitude = dist_to_intercept / time_to_intercept;

			debug_ball_tray_orig = ball_trayectory.direction;
			debug_ball_tray_dir = ball_trayectory.origin;
			debug_player_dist_to_intercept = dist_to_intercept;
			debug_ball_dist_to_intercept = ball_travel_dist;
			debug_player_test_pos = pos;
			debug_ball_time_to_intercept = time_to_intercept;
			debug_ball_start_pos = ball_start_pos;
			debug_ball_target_pos = _ball_target_pos;
			debug_player_pos = pos;
			debug_ball_speed = _ball_speed;
			debug_ball_travel_dist = ball_travel_dist;

			checkContactPointIsInsidePassLine();
			if (!contact_point_is_inside_line) {
				range_mode = OUT_OF_RANGE_TEST_MODE_TOO_FAR;
			} else {
				// test_mode is true here, so the speed check never runs the easy-catch refinement.
				do_calcSpeedAndRangeData(dist_to_intercept);
			}


			// Whatever the speeds say, a player within 2 of the target is treated as a catch and
			// the method returns straight away.
			if (range_mode >= OUT_OF_RANGE) {
				float sqr_dist = new Vector2(
					  player_control.posX() - _ball_target_pos.x
					, player_control.posY() - _ball_target_pos.y
					).sqrMagnitude;
				if (sqr_dist < 4) {	// 2.0f*2.0f
					range_mode = IN_RANGE_CATCH;
					return;
				}
			}

			checkRangeLimitDist();

			// A player much further from the passer than the pass length is too far, and one about
			// as far is close marking; for example with a pass of 10, a player at 15 is too far,
			// one at 8 is close marking and one at 5 keeps his range.
			if (range_mode <= IN_RANGE_DEFLECT) {
				float ball_dist = new Vector2(
					  _ball_target_pos.x - ball_start_pos.x
					, _ball_target_pos.y - ball_start_pos.y
					).magnitude;
				float player_dist = new Vector2(
					  player_control.posX() - ball_start_pos.x
					, player_control.posY() - ball_start_pos.y
					).magnitude;

				if (player_dist >= 1.3f * ball_dist && player_dist >= ball_dist + 4) {
					range_mode = OUT_OF_RANGE_TEST_MODE_TOO_FAR;
					debug_too_far_asign = 1;
				} else if (player_dist >= 0.7f * ball_dist && player_dist >= ball_dist - 4) {
					range_mode = TEST_MODE_CLOSE_MARKING;
					debug_too_far_asign = 1;
				}
			}
		}



	}
	/// <summary>
	/// Lob contact at the landing spot, followed by the shared parameter pipeline.
	/// </summary>
	public virtual void do_calcData_Interception_Globito() {
		calcBallContactPoint_FromPassTargetPos();
		do_calcData_Interception_Params();
	}

	/// <summary>
	/// Contact on the kick-to-fall line nearest the player, followed by the shared parameter
	/// pipeline.
	/// </summary>
	public virtual void do_calcData_Interception() {
		calcBallContactPoint_Perpendicular();
		do_calcData_Interception_Params();
	}
	/// <summary>
	/// Shared pipeline: line check, time, effect shift, hands check, height for shots, distance and
	/// speed classification, in that order.
	/// </summary>
	public virtual void do_calcData_Interception_Params() {
		// For plain balls a point off the pass returns early and leaves range_mode and the timing
		// from before; callers check contact_point_is_inside_line before using them.
		if (!ball_control.is_quick_pass_globito && !ball_control.shoot_deflected) {
			checkContactPointIsInsidePassLine();
			if (!contact_point_is_inside_line) {
				return;
			}
		}

		calcBallTimeToContactPoint();
		updateBallContactPoint_TrayectoryEffect();

		// Hands are only allowed while the contact point is inside the own goal area.
		if (can_touch_ball_with_hands && !player_control.matchControl.pointIsInsideTeamGoalArea(ball_contact_point.x, ball_contact_point.y, player_control.team)) {
			can_touch_ball_with_hands = false;
		}

		// Height is only checked for plain shots. An unreachable height lets a save try super
		// height, while an interception gives up as out of range.
		if (!ball_control.is_quick_pass_globito && !ball_control.shoot_deflected && ball_control.is_shoot) {
			calcBallContactHPos();
			calcBallContactHeightId();

			if (height_id == HEIGHT_ID_UNREACHABLE) {
				if (is_atajada) {
					tryToFindSuperHiAtajadaContactPoint();
				} else {
					range_mode = OUT_OF_RANGE;
					return;
				}
			}
		}

		player_dist_to_contact_point = getPlayerDistToContactPoint();
		calcSpeedAndRangeData();
	}

	/// <summary>
	/// Caps long runs at high speed: in tests beyond a distance of 6 above 1.2 × base speed, live
	/// beyond 5 above base speed. Saves, and live lobs or deflections, are exempt.
	/// </summary>
	public virtual void checkRangeLimitDist() {
		if (test_mode) {
			if (!is_atajada && player_dist_to_contact_point > 6 && player_speed_to_contact_point_magnitude > 1.2f * PlayerStatsControl.BASE_SPEED) {
				range_mode = OUT_OF_RANGE;
			}
		} else {
			if (!ball_control.is_quick_pass_globito && !ball_control.shoot_deflected && !is_atajada && player_dist_to_contact_point > 5 && player_speed_to_contact_point_magnitude > PlayerStatsControl.BASE_SPEED) {
				range_mode = OUT_OF_RANGE;
			}
		}
	}

	/// <summary>
	/// Places the save point on the keeper's Y along the kick-to-fall direction. The kick-to-fall
	/// vector is scaled with the keeper's Y offset from the kick and added to the kick position.
	/// </summary>
	public virtual void calcBallContactPoint_Save() {
		SimpleVector ball_dir = null, ball_vector = null;
		float ball_dist_to_keeper;
		TrayectoryData bt;

		bt = ball_control.trayectory_data;
		ball_dir = new SimpleVector(bt.fall_pos.x - bt.kick_pos.x, bt.fall_pos.y - bt.kick_pos.y);
		ball_vector = ball_dir.clone();
		ball_dist_to_keeper = player_control.posY() - bt.kick_pos.y;
		ball_vector.scaleToMatchYComponent(ball_dist_to_keeper);
		ball_contact_point.Set(ball_control.trayectory_data.kick_pos.x + ball_vector.x, ball_control.trayectory_data.kick_pos.y + ball_vector.y, 0);
	}

	/// <summary>
	/// Looks for a point where the ball is still at super height. Without a vertical effect it asks
	/// the trajectory for that height; with one it solves the time and adds the effect translation
	/// to the linear motion.
	/// </summary>
	public virtual void tryToFindSuperHiAtajadaContactPoint() {
		if (ball_control.parabolic_motion_control.trayectory_effect_type == ParabolicMotionControl.TRAYECTORY_EFFECT_TYPE_NO || ball_control.parabolic_motion_control.trayectory_effect_vector.z == 0) {
			calcBallContactPoint_Save_HeightSuper();
		} else {
			ball_time_to_contact_point = ball_control.trayectory_data.getTimeFromGroundTo_XHeight(HEIGHT_HI_SUPER);
			ball_contact_point = ball_control.parabolic_motion_control.getTrayectoryEffectTranslation(ball_time_to_contact_point);
			ball_contact_point.x += ball_control.parabolic_motion_control.pos_x0 + ball_control.parabolic_motion_control.speed_x * ball_time_to_contact_point;
			ball_contact_point.y += ball_control.parabolic_motion_control.pos_y0 + ball_control.parabolic_motion_control.speed_y * ball_time_to_contact_point;
		}

		// A point beyond the field end is clamped to it and keeps its unreachable band.
		if (Mathf.Abs(ball_contact_point.y) <= MatchControl.getFIELD_HALF_HEIGHT()) {
			height_id = HEIGHT_ID_HI_SUPER;
			ball_contact_h_pos = HEIGHT_HI_SUPER;
		} else {
			ball_contact_point.y = Mathf.Sign(ball_contact_point.y) * MatchControl.getFIELD_HALF_HEIGHT();
		}

		// The effect branch has already set the time, so only the plain branch recomputes it.
		if (ball_control.parabolic_motion_control.trayectory_effect_type == ParabolicMotionControl.TRAYECTORY_EFFECT_TYPE_NO || ball_control.parabolic_motion_control.trayectory_effect_vector.z == 0) {
			calcBallTimeToContactPoint();
		}
	}

	/// <summary>
	/// The effect shift depends on ball_time_to_contact_point, so it must run after the time is
	/// computed; it also changes z.
	/// </summary>
	public virtual void updateBallContactPoint_TrayectoryEffect() {
		Vector3 effect_translation;
		if (ball_control.parabolic_motion_control.trayectory_effect_type != ParabolicMotionControl.TRAYECTORY_EFFECT_TYPE_NO) {
			//----adding trayectory effect translation ----
			effect_translation = ball_control.parabolic_motion_control.getTrayectoryEffectTranslation(ball_time_to_contact_point);
			ball_contact_point.x += effect_translation.x;
			ball_contact_point.y += effect_translation.y;
			ball_contact_point.z += effect_translation.z;
		}
	}

	/// <summary>
	/// Live projection from the player's current position; it overwrites test_player_pos.
	/// </summary>
	public virtual void calcBallContactPoint_Perpendicular() {
		test_player_pos.Set(player_control.posX(), player_control.posY(), 0);
		ball_contact_point = do_calcBallContactPoint_Perpendicular(test_player_pos, ball_control.trayectory_data.kick_pos, ball_control.trayectory_data.fall_pos);
	}
	public virtual void calcBallContactPoint_FromPassTargetPos() {
		ball_contact_point.Set(player_control.matchControl.ball_control.trayectory_data.fall_pos.x, player_control.matchControl.ball_control.trayectory_data.fall_pos.y, 0);
	}

	/// <summary>
	/// Ray.direction is normalised, so this is the squared perpendicular distance from the player
	/// to the ball line.
	/// </summary>
	public virtual float getPlayerDistToInterceptionPoint_Pow2(Ray ball_trayectory, Vector3 player_pos) {
		return Vector3.Cross(ball_trayectory.direction, player_pos - ball_trayectory.origin).sqrMagnitude;
	}
	/// <summary>
	/// The along-line distance is squared, so a player behind the origin gives the same positive
	/// value as one ahead.
	/// </summary>
	public virtual float getBallTravelDistToInterceptionPoint_Pow2(Ray ball_trayectory, Vector3 player_pos) {
		float travel_dist = Vector3.Dot(ball_trayectory.direction, player_pos - ball_trayectory.origin);
		return travel_dist * travel_dist;
	}

	/// <summary>
	/// Projects the player onto the ball line: origin plus the unit direction times the dot
	/// product. The result can lie beyond either end of the pass.
	/// </summary>
	public virtual Vector3 do_calcBallContactPoint_Perpendicular(Vector3 _player_pos, SimpleVector ball_start_pos, SimpleVector ball_final_pos) {
		temp_ray.origin = new Vector3(ball_start_pos.x, ball_start_pos.y, 0);
		temp_ray.direction = new Vector3(ball_final_pos.x - ball_start_pos.x, ball_final_pos.y - ball_start_pos.y, 0);
		return temp_ray.origin + temp_ray.direction * Vector3.Dot(temp_ray.direction, _player_pos - temp_ray.origin);
	}

	/// <summary>
	/// Slope-intercept version: it intersects the ball line with the perpendicular through the
	/// player's current position.
	/// </summary>
	public virtual void calcBallContactPoint_Perpendicular_OLD(SimpleVector ball_start_pos, SimpleVector ball_final_pos) {
		SimpleVector ball_dir = null;
		float ball_slope, ball_offset;
		float player_slope, player_offset;
		float point_x;

		ball_dir = new SimpleVector(ball_final_pos.x - ball_start_pos.x, ball_final_pos.y - ball_start_pos.y);
		//ball line: y = ball_slope * x + ball_offset
		ball_slope = ball_dir.y / ball_dir.x;
		ball_offset = ball_start_pos.y - ball_start_pos.x * ball_slope;
		//perpendicular line through the player: y = player_slope * x + player_offset
		player_slope = -ball_dir.x / ball_dir.y;
		player_offset = player_control.posY() - player_control.posX() * player_slope;

		point_x = (player_offset - ball_offset) / (ball_slope - player_slope);
		ball_contact_point.Set(
			point_x
			, ball_slope * point_x + ball_offset
			, 0
			);
	}






	/// <summary>
	/// Bounding-box test. For a point projected onto the line it matches a segment test, but an
	/// effect shift can move the point off the line.
	/// </summary>
	public virtual void checkContactPointIsInsidePassLine() {
		float min_x;
		float min_y;
		float max_x;
		float max_y;

		// In test mode the box spans the ball's current position and test_ball_target_pos, not the
		// start position passed to the test.
		if (test_mode) {
			min_x = Mathf.Min(ball_control.posX(), test_ball_target_pos.x);
			max_x = Mathf.Max(ball_control.posX(), test_ball_target_pos.x);
			min_y = Mathf.Min(ball_control.posY(), test_ball_target_pos.y);
			max_y = Mathf.Max(ball_control.posY(), test_ball_target_pos.y);
		} else {
			min_x = Mathf.Min(ball_control.trayectory_data.fall_pos.x, ball_control.trayectory_data.kick_pos.x);
			max_x = Mathf.Max(ball_control.trayectory_data.fall_pos.x, ball_control.trayectory_data.kick_pos.x);
			min_y = Mathf.Min(ball_control.trayectory_data.fall_pos.y, ball_control.trayectory_data.kick_pos.y);
			max_y = Mathf.Max(ball_control.trayectory_data.fall_pos.y, ball_control.trayectory_data.kick_pos.y);
		}

		if (ball_contact_point.x < min_x || ball_contact_point.x > max_x || ball_contact_point.y < min_y || ball_contact_point.y > max_y) {
			contact_point_is_inside_line = false;
		} else {
			contact_point_is_inside_line = true;
		}
	}

	public virtual void calcBallContactPoint_Save_HeightSuper() {
		ball_contact_point = ball_control.trayectory_data.getContactPosForHPos(HEIGHT_HI_SUPER).toVector3();
	}

	/// <summary>
	/// The needed speed is (distance minus reach) divided by time; for example a distance of 3, a
	/// reach of 1 and a time of 0.5 give 4. A player already inside reach gets a negative value,
	/// which the next step makes positive.
	/// </summary>
	public virtual void calcSpeedAndRangeData() {
		float dist_to_intercept = player_dist_to_contact_point - getBodyRangeFromHeight();

		player_speed_to_contact_point_magnitude = dist_to_intercept / ball_time_to_contact_point;

		do_calcSpeedAndRangeData(player_dist_to_contact_point);

		debug_real_player_dist_to_contact_point_magnitude = dist_to_intercept;
	}

	/// <summary>
	/// Classifies by speed as a fraction of max speed: over 1 is out of range (the speed is
	/// clamped), over 0.8 is deflect, over 0.6 is catch. Below that, tests are easy, while live
	/// play rechecks with the easy reach and needs at most 0.3 for an easy catch.
	/// </summary>
	public virtual void do_calcSpeedAndRangeData(float _player_dist_to_contact_point) {
		float dist_to_intercept;
		float EASY_CATCH_MIN_PLAYER_SPEED;
		float MAX_INTERCEPTION_SPEED;

		if (player_speed_to_contact_point_magnitude < 0) {
			player_speed_to_contact_point_magnitude = -player_speed_to_contact_point_magnitude;
		}

		MAX_INTERCEPTION_SPEED = getMaxInterceptionSpeed();

		if (player_speed_to_contact_point_magnitude > MAX_INTERCEPTION_SPEED) {
			range_mode = OUT_OF_RANGE;
			player_speed_to_contact_point_magnitude = MAX_INTERCEPTION_SPEED;
		} else if (player_speed_to_contact_point_magnitude > DEFLECT_CATCH_SPEED_FACTOR * MAX_INTERCEPTION_SPEED) {
			range_mode = IN_RANGE_DEFLECT;
		} else if (player_speed_to_contact_point_magnitude > EASY_CATCH_SPEED_FACTOR * MAX_INTERCEPTION_SPEED) {
			range_mode = IN_RANGE_CATCH;
		} else if (test_mode) {
			range_mode = IN_RANGE_EASY_CATCH;
		} else {
			dist_to_intercept = _player_dist_to_contact_point - getBodyRangeFromHeight_Easy();

			EASY_CATCH_MIN_PLAYER_SPEED = dist_to_intercept / ball_time_to_contact_point;
			if (EASY_CATCH_MIN_PLAYER_SPEED <= (0.3f * MAX_INTERCEPTION_SPEED)) {
				player_speed_to_contact_point_magnitude = EASY_CATCH_MIN_PLAYER_SPEED;
				range_mode = IN_RANGE_EASY_CATCH;
			} else {
				range_mode = IN_RANGE_CATCH;
			}
		}

		// Live outfield interceptions rated catch or easy drop to deflect while the ball is still
		// more than 4 away (16 squared).
		if (!test_mode && !is_atajada && !can_touch_ball_with_hands && range_mode <= IN_RANGE_CATCH) {
			if (player_control.getDistToRefPosPow2(player_control.matchControl.ball_control.posX(), player_control.matchControl.ball_control.posY()) > MIN_EASY_CATCH_DIST_POW2) {
				range_mode = IN_RANGE_DEFLECT;
			}
		}

	}

	/// <summary>
	/// Speed fractions and distance limits used by the range classification and by the tests.
	/// </summary>
	public static float MIN_EASY_CATCH_DIST_POW2 = 16;
	public static float MIN_EASY_CATCH_TEST_DIST_POW2 = 2 * 2;
	public static float EASY_CATCH_SPEED_FACTOR = 0.6f;
	public static float DEFLECT_CATCH_SPEED_FACTOR = 0.8f;

	/// <summary>
	/// Saves use the save speed; every other case uses run speed.
	/// </summary>
	public virtual float getMaxInterceptionSpeed() {
		float MAX_INTERCEPTION_SPEED;
		if (is_atajada) {
			MAX_INTERCEPTION_SPEED = Const.ATAJADA_SPEED;
		} else {
		if (ball_control.is_quick_pass_globito) {
			MAX_INTERCEPTION_SPEED = PlayerStatsControl.RUN_SPEED;
		} else {
			MAX_INTERCEPTION_SPEED = PlayerStatsControl.RUN_SPEED;
		}
	}

	return MAX_INTERCEPTION_SPEED;
	}

	/// <summary>
	/// Shared by every instance; a caller must read a result before the next method that writes the
	/// same temporary.
	/// </summary>
	private static SimpleVector temp_simple_vector = new SimpleVector();
	private static SimpleVector temp_simple_vector2 = new SimpleVector();
	/// <summary>
	/// Static and shared; Unity normalises Ray.direction when it is assigned.
	/// </summary>
	public static Ray temp_ray;

	/// <summary>
	/// GK losing the side is out of range; otherwise the accuracy id maps to catch, deflect or out,
	/// and any other id keeps the computed range.
	/// </summary>
	public virtual void fixRangeDataFromPenaltyDuel() {
		if (!player_control.matchControl.penalty_duel_handler.gk_wins_side) {
			range_mode = OUT_OF_RANGE;
		} else {
			if (player_control.matchControl.penalty_duel_handler.save_accuracy_id == PenaltyDuelHandler.SAVE_ACCURACY_CATCH) {
				range_mode = IN_RANGE_CATCH;
			} else if (player_control.matchControl.penalty_duel_handler.save_accuracy_id == PenaltyDuelHandler.SAVE_ACCURACY_PUNCH) {
				range_mode = IN_RANGE_DEFLECT;
			} else if (player_control.matchControl.penalty_duel_handler.save_accuracy_id == PenaltyDuelHandler.SAVE_ACCURACY_MISS) {
				range_mode = OUT_OF_RANGE;
			}
		}
	}

	/// <summary>
	/// Reach taken off the distance before the speed check. It depends on hands, lob, height, close
	/// range and shot flags, and for GK lob catches it comes from the state's contact offset.
	/// </summary>
	public virtual float getBodyRangeFromHeight() {
		if (can_touch_ball_with_hands) {
			if (!player_control.matchControl.ball_control.is_quick_pass_globito) {
				if (ball_contact_h_pos < HEIGHT_HI_SUPER) {
					// A close-range save with the point beyond the side arm uses the side-arm
					// length as reach.
					if (is_close_range_atajada && player_dist_to_contact_point > StateHandler.ATAJADA_CLOSE_RANGE_SIDE_ARM_LENGTH) {
						return StateHandler.ATAJADA_CLOSE_RANGE_SIDE_ARM_LENGTH;
					}
					return StateHandler.ATAJADA_MED_GK_ARM_LENGTH;
				} else {
					if (ball_control.is_shoot) {
						return StateHandler.ATAJADA_HEIGHT_PLUS_SIDE_ARM_LENGTH;
					} else {
						// A super-high contact that is not a shot gets no reach, so the full
						// distance counts.
						return 0f;
					}
				}
			} else {
				if (ball_contact_h_pos < HEIGHT_HI_SUPER) {
					if (ball_contact_h_pos < HEIGHT_MID) {
						return  -player_control.state_handler.getContactPosForState(StateHandler.ESTADO_INTERCEPTION_HANDS_LOW_GK).y;
					} else {
						return  -player_control.state_handler.getContactPosForState(StateHandler.ESTADO_INTERCEPTION_HANDS_MED_GK).y;
					}
				} else {
					return -player_control.state_handler.getContactPosForState(StateHandler.ESTADO_INTERCEPTION_HANDS_SUPERHI_GK).y;
				}
			}
		} else {
			if (!is_globito_close_range) {
				if (!ball_control.is_quick_pass_globito) {
					// Undeflected shots use the mid reach; other ground balls use the low reach.
					if (ball_control.is_shoot && !ball_control.deflected) {
						return StateHandler.INTERCEPTION_MID_LENGTH;
					} else {
						return StateHandler.INTERCEPTION_LOW_LENGTH;
					}
				} else {
					// A lob gets the low reach only when it was deflected below mid height;
					// otherwise it gets none.
					if (ball_control.deflected && height_id < HEIGHT_ID_MID) {
						return StateHandler.INTERCEPTION_LOW_LENGTH;
					} else {
						return 0f;
					}
				}
			} else {
				return StateHandler.INTERCEPTION_LOW_LENGTH;
			}
		}
	}

	/// <summary>
	/// Reach used for the easy-catch recheck and for desperate easy contacts.
	/// </summary>
	public virtual float getBodyRangeFromHeight_Easy() {
		if (can_touch_ball_with_hands) {
			if (height_id < HEIGHT_ID_HI_SUPER) {
				return StateHandler.ATAJADA_EASY_HI_ARM_LENGTH;
			} else {
				return StateHandler.ATAJADA_HEIGHT_PLUS_ARM_LENGTH;
			}
		} else {
			return StateHandler.INTERCEPTION_LOW_LENGTH;
		}
	}

	public virtual void startInterception() {
		// Starts only on the pass line, and then only for a save, an in-range result, a contact
		// point within 4, or a shot with the ball within 2 (4 squared).
		if (contact_point_is_inside_line && (is_atajada || range_mode != OUT_OF_RANGE || player_dist_to_contact_point <= 4 || (player_control.matchControl.ball_control.is_shoot && player_control.getDistToBallPow2() < 4))) {	//2.0f * 2.0f
			do_startInterception();
		}
	}

	/// <summary>
	/// Points the player at the contact point at the required speed, picks the side and states,
	/// applies the desperate check, and then sets states and rotation.
	/// </summary>
	public virtual void do_startInterception() {
		SimpleVector angles = null;
		SimpleVector target = null;
		int interception_side;
		int pre_inter_state;
		int inter_state;
		bool must_clear_bad_states;

		angles = temp_simple_vector;
		assignPlayerDirToContactPoint(angles);
		target = GameUtils.SimpleVectorFromAnglesMagnitude(angles.x, angles.y, player_speed_to_contact_point_magnitude);

		player_control.motion_handler.startRawAngularMotion(target.x, target.y, -1);

		// Mathf.Sign returns 1 for zero, so the side here is always +1 or −1, flipped by teamSign.
		interception_side = (int)(Mathf.Sign(angles.x) * player_control.teamSign());

		pre_inter_state = getInterceptionPreState(interception_side);
		inter_state = getInterceptionState(interception_side);

		// The magnitude of the unnormalised player-to-contact vector is the planar distance used
		// in the desperate check.
		checkRange_DesperateInterception(Mathf.Sqrt(angles.magnitudePow2()));


		// Running catch attempts are cancelled from a bad state, except for a keeper who is
		// waiting or in the first quarter of getting up after a deflection.
		must_clear_bad_states = player_control.state_handler.isInBadState();
		if (player_control.isGK()) {
			if (
			     player_control.state_handler.estado == StateHandler.ESTADO_WAIT_A_SEC
			  || player_control.state_handler.estado == StateHandler.ESTADO_WAIT_A_SEC_SHORT
			  || (player_control.state_handler.estado == StateHandler.ESTADO_ATAJADA_GETUP_DEFLECTED && player_control.state_handler.estado_time < 0.25f * player_control.state_handler.getTimeForCurrentState())
			  ) {
				must_clear_bad_states = false;
			}
		}

			if (needToApplyInterceptionSkillPenalty()) {
				player_control.player_stats_control.setInterceptSkillPenalty(PlayerStatsControl.DEFAULT_INTERCEPTION_SKILL_PENALTY);
			} else {
				player_control.player_stats_control.setInterceptSkillPenalty(0);
			}

		// A result of −1 means there is no time to prepare, so the interception state starts at
		// once with the contact time. Otherwise the pre-state lasts until contact minus
		// INTERCEPTION_CONTACT_TIME and then hands over.
		if (pre_inter_state == -1) {
			player_control.state_handler.setState(inter_state);
			player_control.state_handler.estado_contact_time = ball_time_to_contact_point;
		} else {
			player_control.state_handler.setState(pre_inter_state);
			player_control.state_handler.estado_time = ball_time_to_contact_point - StateHandler.INTERCEPTION_CONTACT_TIME;
			player_control.state_handler.setNextState(inter_state);

			// An outfield player preparing to meet a lob or a deflected shot becomes his team's
			// controlled player.
			if (pre_inter_state == StateHandler.ESTADO_PRE_INTERCEPTION
			&& !is_globito_close_range
			) {
				if (!player_control.isGK()
				&& (player_control.matchControl.ball_control.is_quick_pass_globito || player_control.matchControl.ball_control.shoot_deflected)
				) {
					player_control.matchControl.setControlledPlayer(player_control.team, player_control.index);
				}
			}
		}


		if (pre_inter_state == -1) {
			// Only an immediate save with hands keeps its facing; when that save is an easy catch
			// the keeper turns toward teamSign along Y.
			if (!can_touch_ball_with_hands || !is_atajada) {
				player_control.setRotationTweenFromSpeed();
			} else if (range_mode == IN_RANGE_EASY_CATCH) {
				player_control.rotation_handler.rotatePlayerToAngles(0, player_control.teamSign(), 0.3f, 0);
			}
		}

		// Saves face sideways toward the dive side.
		if (is_atajada) {
				player_control.rotation_handler.rotatePlayerToAngles(interception_side * player_control.teamSign(), 0, 0.3f, 0);
		}

		if (must_clear_bad_states) {
			player_control.state_handler.cancelActiveCatchings();
		}

	}

	/// <summary>
	/// Penalty version of starting the save. The side and facing come from the duel selections
	/// rather than the contact direction when the GK lost the side or chose neither left nor right.
	/// </summary>
	public virtual void startInterception_Penalty() {
		SimpleVector angles = null;
		SimpleVector target = null;
		int interception_side;
		int pre_inter_state;
		int inter_state;
		PenaltyDuelHandler duel_handler = null;

		// The sign is −1 when match_half is 4 and teamSign otherwise; it turns selected sides into
		// field directions.
		float sign = -1;
		if (player_control.matchControl.match_half != 4) {
			sign = player_control.teamSign();
		}

		duel_handler = player_control.matchControl.penalty_duel_handler;
		if (!duel_handler.gk_wins_side || (duel_handler.side_selection[player_control.team] != PenaltyDuelHandler.SIDE_LEFT && duel_handler.side_selection[player_control.team] != PenaltyDuelHandler.SIDE_RIGHT)) {
			if (duel_handler.side_selection[player_control.team] == PenaltyDuelHandler.SIDE_LEFT) {
				interception_side = -(int)(sign);
			} else if (duel_handler.side_selection[player_control.team] == PenaltyDuelHandler.SIDE_RIGHT) {
				interception_side = (int)(sign);
			} else {
				interception_side = 0;
			}
			// The keeper dives sideways at twice the side value; a side of 0 gives no motion.
			player_control.motion_handler.startRawAngularMotion(-2 * interception_side, 0, -1);
		} else {
			angles = temp_simple_vector;
			assignPlayerDirToContactPoint(angles);
			target = GameUtils.SimpleVectorFromAnglesMagnitude(angles.x, angles.y, player_speed_to_contact_point_magnitude);

			player_control.motion_handler.startRawAngularMotion(target.x, target.y, -1);

			// Here the side can be 0, unlike in do_startInterception.
			interception_side = (int)(Mathf.Sign(angles.x) * sign);
		}

		pre_inter_state = getInterceptionPreState(interception_side);
		inter_state = getInterceptionState(interception_side);

		if (pre_inter_state == -1) {
			player_control.state_handler.setState(inter_state);
			player_control.state_handler.estado_contact_time = ball_time_to_contact_point;
		} else {
			player_control.state_handler.setState(pre_inter_state);
			player_control.state_handler.estado_time = ball_time_to_contact_point - StateHandler.INTERCEPTION_CONTACT_TIME;
			player_control.state_handler.setNextState(inter_state);
		}


		// With no side the facing follows the chosen state: right or left desperate saves face
		// sideways, anything else faces along Y.
		if (interception_side == 0) {
			if (inter_state == StateHandler.ESTADO_ATAJADA_DESESPERADA_R) {
				player_control.rotation_handler.rotatePlayerToAngles(sign, 0, 0.3f, 0);
			} else if (inter_state == StateHandler.ESTADO_ATAJADA_DESESPERADA_L) {
				player_control.rotation_handler.rotatePlayerToAngles(-sign, 0, 0.3f, 0);
			} else {
				player_control.rotation_handler.rotatePlayerToAngles(0, sign, 0.3f, 0);
			}
		} else {
			player_control.rotation_handler.rotatePlayerToAngles(sign * interception_side, 0, 0.3f, 0);
		}

	}

	/// <summary>
	/// The wall always uses side 0. Given enough time it waits standing, and the jump succeeds only
	/// within 0.501 of the contact point.
	/// </summary>
	public virtual void startInterception_Barrera() {
		int pre_inter_state;
		int inter_state;

		pre_inter_state = getInterceptionPreState(0);
		inter_state = getInterceptionState(0);

		if (pre_inter_state == -1) {
			player_control.state_handler.setState(inter_state);
			player_control.state_handler.estado_contact_time = ball_time_to_contact_point;
		} else {
			player_control.state_handler.setState(pre_inter_state);
			player_control.state_handler.estado_time = ball_time_to_contact_point - StateHandler.INTERCEPTION_CONTACT_TIME;
			player_control.state_handler.setNextState(inter_state);
		}

	}

	/// <summary>
	/// With less time than the contact animation needs, a non-save in range becomes a deflect if
	/// already within reach, or out of range if not.
	/// </summary>
	public virtual void checkRange_DesperateInterception(float _dist_to_contact_point) {
		if (ball_time_to_contact_point < StateHandler.INTERCEPTION_CONTACT_TIME && !is_atajada && range_mode != OUT_OF_RANGE) {
			float range;
			if (range_mode == IN_RANGE_EASY_CATCH) {
				range = getBodyRangeFromHeight_Easy();
			} else {
				range = getBodyRangeFromHeight();
			}
			if (_dist_to_contact_point <= range) {
				range_mode = IN_RANGE_DEFLECT;
			} else {
				range_mode = OUT_OF_RANGE;
			}
		}
	}



	/// <summary>
	/// Pre-save states apply only to shots with hands; everything else uses the outfield pre-state.
	/// </summary>
	public virtual int getInterceptionPreState(int _atajada_side) {
		if (can_touch_ball_with_hands && ball_control.is_shoot) {
			return getInterceptionPreState_Atajada(_atajada_side);
		} else {
			return getInterceptionPreState_FieldPlayer(_atajada_side);
		}
	}
	/// <summary>
	/// −1 means there is not enough time for a pre-state before ATAJADA_CONTACT_TIME.
	/// </summary>
	public virtual int getInterceptionPreState_FieldPlayer(int _atajada_side) {
		if (ball_time_to_contact_point >= StateHandler.ATAJADA_CONTACT_TIME) {
			if (!barrera_interception) {
				return StateHandler.ESTADO_PRE_INTERCEPTION;
			} else {
				return StateHandler.ESTADO_BARRERA_STANDING;
			}
		} else {
			return -1;
		}
	}
	/// <summary>
	/// The side times teamSign equal to 1 picks R and anything else picks L, so side 0 gets the
	/// left pre-save.
	/// </summary>
	public virtual int getInterceptionPreState_Atajada(int _atajada_side) {
		if (ball_time_to_contact_point >= StateHandler.ATAJADA_CONTACT_TIME) {
			if (range_mode != IN_RANGE_EASY_CATCH) {
				if (_atajada_side * player_control.teamSign() == 1) {
					return StateHandler.ESTADO_PRE_ATAJADA_R;
				} else {
					return StateHandler.ESTADO_PRE_ATAJADA_L;
				}
			} else {
				if (_atajada_side * player_control.teamSign() == 1) {
					return StateHandler.ESTADO_PRE_ATAJADA_EASY_R;
				} else {
					return StateHandler.ESTADO_PRE_ATAJADA_EASY_L;
				}
			}
		} else {
			return -1;
		}
	}

	public virtual int getInterceptionState(int _atajada_side) {
		if (can_touch_ball_with_hands) {

			if (!ball_control.is_shoot) {
				// A plain pass uses low hands; lobs and deflected balls choose low, medium or
				// super-high hands by band.
				if (!ball_control.is_quick_pass_globito && !ball_control.deflected) {
					return StateHandler.ESTADO_INTERCEPTION_HANDS_LOW_GK;
				} else {
					if (height_id < HEIGHT_ID_HI_SUPER) {
						if (height_id < HEIGHT_ID_MID) {
							return StateHandler.ESTADO_INTERCEPTION_HANDS_LOW_GK;
						} else {
							return StateHandler.ESTADO_INTERCEPTION_HANDS_MED_GK;
						}
					} else {
						return StateHandler.ESTADO_INTERCEPTION_HANDS_SUPERHI_GK;
					}
				}
			} else {
				return getInterceptionState_Atajada(_atajada_side);
			}
		} else {
			return getInterceptionState_FieldPlayer(_atajada_side);
		}
	}

	public virtual int getInterceptionState_FieldPlayer(int _atajada_side) {
		int result;
		// The wall jump succeeds only when the player is within 0.501 of the contact point.
		if (barrera_interception) {
			if (player_dist_to_contact_point < 0.501f) {
				result = StateHandler.ESTADO_BARRERA_JUMP;
			} else {
				result = StateHandler.ESTADO_BARRERA_JUMP_FAILED;
			}
		} else if (is_globito_close_range) {
			result = StateHandler.ESTADO_INTERCEPTION_GLOBITO_CLOSE_RANGE;
		} else if (ball_control.is_quick_pass_globito) {
			// Deflected lobs below mid-high: LOW and MID use the low-to-mid catch, GROUND uses the
			// ground catch.
			if (ball_control.deflected && height_id < HEIGHT_ID_MID_HI) {
				if (height_id == HEIGHT_ID_MID || height_id == HEIGHT_ID_LOW) {
					result = StateHandler.ESTADO_CATCH_DEFLECTED_PASS_LOW_TO_MID;
				} else {
					result = StateHandler.ESTADO_CATCH_DEFLECTED_PASS_GROUND;
				}
			} else {
				result = StateHandler.ESTADO_INTERCEPTION_PECHO;
			}
		} else {

			// When the opponent's controlled player is about to take a translated pass and the
			// contact point is within 1 of its landing spot, the interception shows as an
			// anticipation.
			if (!ball_control.deflected && !ball_control.shoot_deflected && player_control.matchControl.getTeamWithBallControlledPlayer().state_handler.next_estado == StateHandler.ESTADO_CATCH_QUICK_PASS_TRANSLATED) {
				float contact_point_dist = SimpleVector.magnitudePow2(ball_contact_point.x - ball_control.trayectory_data.fall_pos.x, ball_contact_point.y - ball_control.trayectory_data.fall_pos.y);
				if (contact_point_dist < 1) {
					if (_atajada_side == 1) {
						result = StateHandler.ESTADO_ANTICIPATION_LOW_R;
					} else {
						result = StateHandler.ESTADO_ANTICIPATION_LOW_L;
					}
					return result;
				}
			}






			if (_atajada_side == 1) {
				result = StateHandler.ESTADO_INTERCEPTION_LOW_R;
			} else {
				result = StateHandler.ESTADO_INTERCEPTION_LOW_L;
			}
		}
		return result;
	}

	/// <summary>
	/// Picks the save animation: desperate when there is too little time, super-high by band,
	/// otherwise easy centre, close-range or medium by side.
	/// </summary>
	public virtual int getInterceptionState_Atajada(int _atajada_side) {
		int result;
		if (ball_time_to_contact_point < StateHandler.ATAJADA_CONTACT_TIME) {
			if (_atajada_side == 1) {
				result = StateHandler.ESTADO_ATAJADA_DESESPERADA_R;
			} else {
				result = StateHandler.ESTADO_ATAJADA_DESESPERADA_L;
			}
		} else if (height_id >= HEIGHT_ID_HI_SUPER) {
			if (range_mode == IN_RANGE_EASY_CATCH || _atajada_side == 0) {
				result = StateHandler.ESTADO_ATAJADA_HI_SUPER;
			} else {
				if (_atajada_side == 1) {
					result = StateHandler.ESTADO_ATAJADA_HI_SUPER_R;
				} else {
					result = StateHandler.ESTADO_ATAJADA_HI_SUPER_L;
				}
			}
		} else
			 {
			if (range_mode == IN_RANGE_EASY_CATCH) {
				result = StateHandler.ESTADO_ATAJADA_HI_C;
			} else {

				// do_startInterception never passes 0, so side 0 comes from the penalty start.
				// There the GK's own selection picks the centre save when he won the side, and the
				// shooter's selection picks the dive when he did not.
				if (_atajada_side == 0) {
					PenaltyDuelHandler penalty_duel_handler = player_control.matchControl.penalty_duel_handler;
					if (penalty_duel_handler.gk_wins_side) {
						if (penalty_duel_handler.side_selection[player_control.team] == PenaltyDuelHandler.SIDE_UP) {
							result = StateHandler.ESTADO_ATAJADA_HI_C;
						} else if (penalty_duel_handler.side_selection[player_control.team] == PenaltyDuelHandler.SIDE_CENTER) {
							result = StateHandler.ESTADO_ATAJADA_MED_C;
						} else if (penalty_duel_handler.side_selection[player_control.team] == PenaltyDuelHandler.SIDE_DOWN) {
							result = StateHandler.ESTADO_ATAJADA_LOW_GROUND_C;
						} else {
							result = 0;
						}
					} else {
						if (penalty_duel_handler.side_selection[1 - player_control.team] == PenaltyDuelHandler.SIDE_LEFT) {
							result = StateHandler.ESTADO_ATAJADA_DESESPERADA_R;
						} else if (penalty_duel_handler.side_selection[1 - player_control.team] == PenaltyDuelHandler.SIDE_RIGHT) {
							result = StateHandler.ESTADO_ATAJADA_DESESPERADA_L;
						} else if (penalty_duel_handler.side_selection[1 - player_control.team] == PenaltyDuelHandler.SIDE_UP) {
							// Against a shot aimed up, a GK who lost the side dives right or left
							// at random with equal chance.
							result = (UnityEngine.Random.value <= 0.5f)
								? StateHandler.ESTADO_ATAJADA_DESESPERADA_R
								: StateHandler.ESTADO_ATAJADA_DESESPERADA_L;
						} else if (penalty_duel_handler.side_selection[1 - player_control.team] == PenaltyDuelHandler.SIDE_DOWN) {
							result = StateHandler.ESTADO_ATAJADA_HI_SUPER;
						} else {
							result = 0;
						}
					}
				} else {
							if (is_close_range_atajada && player_dist_to_contact_point > StateHandler.ATAJADA_CLOSE_RANGE_SIDE_ARM_LENGTH) {
								if (_atajada_side == 1) {
									result = StateHandler.ESTADO_ATAJADA_CLOSE_RANGE_R;
								} else {
									result = StateHandler.ESTADO_ATAJADA_CLOSE_RANGE_L;
								}
							} else {
							if (_atajada_side == 1) {
								result = StateHandler.ESTADO_ATAJADA_MED_R;
							} else {
								result = StateHandler.ESTADO_ATAJADA_MED_L;
							}
							}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Stores the ball's time to the contact point in ball_time_to_contact_point; the returned
	/// value is always 0 and is not the time.
	/// </summary>
	public virtual float calcBallTimeToContactPoint() {
		UnityEngine.Vector2 ball_to_point;
		float ball_dist;
		UnityEngine.Vector2 ball_speed;
		float ball_speed_magnitude;

		ball_speed = new UnityEngine.Vector2(ball_control.parabolic_motion_control.speed_x, ball_control.parabolic_motion_control.speed_y);
		ball_speed_magnitude = ball_speed.magnitude;

		ball_to_point = new UnityEngine.Vector2(ball_contact_point.x - ball_control.posX(), ball_contact_point.y - ball_control.posY());
		ball_dist = ball_to_point.magnitude;

		// Tests and rolling balls use distance over the current planar speed.
		if (test_mode || ball_control.parabolic_motion_control.is_rolling) {
			ball_time_to_contact_point = ball_dist / ball_speed_magnitude;
		} else if (ball_control.is_quick_pass_globito || ball_control.shoot_deflected) {
			// Lobs and deflected shots divide the x offset by the x plane speed, falling back to y
			// when the x speed is zero.
			if (ball_control.parabolic_motion_control.getPlaneSpeedX() != 0) {
				ball_time_to_contact_point =(ball_contact_point.x - ball_control.posX())
				/ ball_control.parabolic_motion_control.getPlaneSpeedX();
			} else {
				ball_time_to_contact_point =(ball_contact_point.y - ball_control.posY())
				/ ball_control.parabolic_motion_control.getPlaneSpeedY();
			}
		} else {
			// Airborne shots ask the trajectory data for the time to cover the distance.
			ball_time_to_contact_point = ball_control.trayectory_data.getBallTimeToTravelDist(ball_dist);
		}

		debug_real_ball_speed = ball_speed_magnitude;
		debug_real_ball_travel_dist = ball_dist;

		return 0;
	}

	/// <summary>
	/// The height comes from the bounce profile at the contact time, plus any vertical effect
	/// shift; the time must therefore be set first.
	/// </summary>
	public virtual void calcBallContactHPos() {
		ball_contact_h_pos = ball_control.trayectory_data.getBounceHPosOnTimeFromNow(ball_time_to_contact_point);
		if (ball_control.parabolic_motion_control.trayectory_effect_type != ParabolicMotionControl.TRAYECTORY_EFFECT_TYPE_NO && ball_control.parabolic_motion_control.trayectory_effect_vector.z != 0) {
			//----adding trayectory effect vertical translation ----
			ball_contact_h_pos += ball_control.parabolic_motion_control.getTrayectoryEffectTranslation(ball_time_to_contact_point).z;
		}
	}

	/// <summary>
	/// Inclusive upper bounds checked in order; for example 1.2 becomes HI, because values between
	/// MID and HI map to HI.
	/// </summary>
	public virtual void calcBallContactHeightId() {
		if (ball_contact_h_pos <= HEIGHT_GROUND) height_id = HEIGHT_ID_GROUND;
		else if (ball_contact_h_pos <= HEIGHT_LOW) height_id = HEIGHT_ID_LOW;
		else if (ball_contact_h_pos <= HEIGHT_MID) height_id = HEIGHT_ID_MID;
		else if (ball_contact_h_pos <= HEIGHT_HI) height_id = HEIGHT_ID_HI;
		else if (ball_contact_h_pos <= HEIGHT_HI_GK) height_id = HEIGHT_ID_HI_GK;
		else if (ball_contact_h_pos <= HEIGHT_HI_GK_PLUS) height_id = HEIGHT_ID_HI_GK_PLUS;
		else if (ball_contact_h_pos <= HEIGHT_HI_SUPER) height_id = HEIGHT_ID_HI_SUPER;
		else height_id = HEIGHT_ID_UNREACHABLE;

		// Without hands anything above HI is unreachable; for example 1.8 is HI_GK for a keeper
		// but unreachable for an outfield player.
		if (!can_touch_ball_with_hands && height_id > HEIGHT_ID_HI) {
			height_id = HEIGHT_ID_UNREACHABLE;
		}
	}

	public virtual float getPlayerDistToContactPoint() {
		return SimpleVector.magnitude(ball_contact_point.x - player_control.posX(), ball_contact_point.y - player_control.posY());
	}

	/// <summary>
	/// Writes the unnormalised player-to-contact vector; its length is the distance to the contact
	/// point.
	/// </summary>
	public virtual void assignPlayerDirToContactPoint(SimpleVector _result) {
		_result.Set(ball_contact_point.x - player_control.posX(), ball_contact_point.y - player_control.posY());
	}

	/// <summary>
	/// True when the keeper's Y, scaled by teamSign, is at most the kick's Y scaled the same way.
	/// </summary>
	private bool helper_gkIsInDefaultSavePosition() {
		TrayectoryData bt = null;
		int result;

		bt = ball_control.trayectory_data;
		if (player_control.posY() * player_control.teamSign() <= bt.kick_pos.y * player_control.teamSign()) {
			result = 1;
		} else {
			result = 0;
		}

		return result == 1;
	}

	/// <summary>
	/// The skill penalty applies while the player is in a pre-tackle state.
	/// </summary>
	public virtual bool needToApplyInterceptionSkillPenalty() {
		return player_control.state_handler.isInPreTackleState();
	}

}

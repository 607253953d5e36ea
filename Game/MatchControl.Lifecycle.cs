/*
 * Holds the match-wide tuning constants (GUI depths, field geometry, set-piece and tutorial ids),
 * builds the match's helpers and looks up its scene objects in Awake, and drives a match's start
 * and teardown. Awake must run first, because it creates every array and per-team helper that
 * StartMatch, the quick-pass methods and TerminateMatch read or write. Most helpers come in pairs
 * indexed by team, 0 and 1. The quick-pass methods share quick_pass_queue and quick_pass_count:
 * the queue is a flat array sliced per team by getQuickPassIndex, and the count says how many
 * entries of a team's slice are live. StartMatch resets the per-team counters and either resumes
 * into startNewHalf or starts the entry cinematic. TerminateMatch undoes the per-match objects it
 * and the rest of the match created.
 */
using UnityEngine;

[System.Serializable]
public partial class MatchControl : MonoBehaviour 
{
	// START DEFINE CONSTANTS
	public  static int GUI_DEPTH_DEFAULT = 120;
	/// <summary>
	/// Depth values step down from 120 for the default layer to 50 for the layer over the title, in
	/// the order listed here.
	/// </summary>
	public  static int GUI_DEPTH_FIELD_PLAYER_NAMES = 110;
	public  static int GUI_DEPTH_JOYSTICK = 100;
	public  static int GUI_DEPTH_BACKGROUND = 90;
	public  static int GUI_DEPTH_MENU_BACKGROUND = 85;
	public  static int GUI_DEPTH_UPPER = 80;
	public  static int GUI_DEPTH_TOP = 70;
	public  static int GUI_DEPTH_TITLE = 60;
	public  static int GUI_DEPTH_OVER_TITLE = 50;

	/// <summary>
	/// All three channels are the same, so this is a neutral grey at about 61% brightness on
	/// Unity's 0 to 1 colour scale.
	/// </summary>
	public  static Color DEFAULT_AMBIENT_LIGHT = new Color (0.61176f, 0.61176f, 0.61176f);

	public  static float ONSCREEN_JOYSTICK_WALK_FORCE_LIMIT = 0.75f;
	public  static float GRAVITY = 9.8f;
	public  static float VR_MAX_ROTATION_DELAY = 1f;
	/// <summary>
	/// There is no 0 here; TerminateMatch sets match_phase to MATCH_PHASE_PREGAME instead.
	/// </summary>
	public  static int MATCH_PHASE_INGAME = 1;
	public  static int MATCH_PHASE_POSTGAME = 2;

	/// <summary>
	/// Consecutive ids from 1 to 24, numbered in the order the list gives.
	/// </summary>
	public  static int TUTORIAL_PHASE_DPAD = 1;
	public  static int TUTORIAL_PHASE_PASS = 2;
	public  static int TUTORIAL_PHASE_SHOOT = 3;
	public  static int TUTORIAL_PHASE_POST_SHOOT = 4;
	public  static int TUTORIAL_PHASE_TAKE_BALL = 5;
	public  static int TUTORIAL_PHASE_POST_TAKE_BALL = 6;
	public  static int TUTORIAL_PHASE_BASIC_CONTROLS_END = 7;
	public  static int TUTORIAL_PHASE_DETAILED_CONTROLS_START = 8;
	public  static int TUTORIAL_PHASE_RUN = 9;
	public  static int TUTORIAL_PHASE_HEALTH_BAR = 10;
	public  static int TUTORIAL_PHASE_DF_CHANGE_PLAYER = 11;
	public  static int TUTORIAL_PHASE_TACKLE = 12;
	public  static int TUTORIAL_PHASE_DRIBBLING = 13;
	public  static int TUTORIAL_PHASE_CHARGE = 14;
	public  static int TUTORIAL_PHASE_PASS_TRANSLATED = 15;
	public  static int TUTORIAL_PHASE_PASS_TRANSLATED_B = 16;
	public  static int TUTORIAL_PHASE_AIR_PASS_TWB = 17;
	public  static int TUTORIAL_PHASE_HEADUP_TWB = 18;
	public  static int TUTORIAL_PHASE_HEADUP_TWXB = 19;
	public  static int TUTORIAL_PHASE_MORAL01 = 20;
	public  static int TUTORIAL_PHASE_MORAL02 = 21;
	public  static int TUTORIAL_PHASE_MORAL03 = 22;
	public  static int TUTORIAL_PHASE_POWERS = 23;
	public  static int TUTORIAL_PHASE_END = 24;

	/// <summary>
	/// Value 3 names the combination of the other two modes: extra time followed by penalties.
	/// </summary>
	public static int FINISH_MODE_ADDITIONAL_TIME = 1;
	public static int FINISH_MODE_PENALES = 2;
	public static int FINISH_MODE_ADDITIONAL_TIME_AND_PENALES = 3;

	public static int TEXTURE_DETAIL_MID = 1;
	public static int TEXTURE_DETAIL_HI = 2;
	public static int LIGHTING_PRERENDERED_HI = 1;
	public static int LIGHTING_DYNAMIC = 2;

	/// <summary>
	/// Difficulty ids run from 1 to 5, but MAX_DIFFICULTY below takes the value of
	/// DIFFICULTY_NORMAL, 3, not of DIFFICULTY_LEGEND.
	/// </summary>
	public static int DIFFICULTY_VERY_EASY = 1;
	public static int DIFFICULTY_EASY = 2;
	public static int DIFFICULTY_NORMAL = 3;
	public static int DIFFICULTY_HARD = 4;
	public static int DIFFICULTY_LEGEND = 5;

	public static int GAME_TIME_ID_5_0 = 1;
	public static int GAME_TIME_ID_10_0 = 2;
	public static int GAME_TIME_ID_15_0 = 3;

	public static int MAX_DIFFICULTY = DIFFICULTY_NORMAL;
	public static int MAX_QUICK_PASS_COUNT_FOR_TEAM = 1;
	/// <summary>
	/// One slot per team times two teams gives 2, the size of quick_pass_queue. Raising the
	/// per-team value also grows the queue and changes the stride used by getQuickPassIndex.
	/// </summary>
	public static int MAX_QUICK_PASS_COUNT = 2*MAX_QUICK_PASS_COUNT_FOR_TEAM;

	public static float PLAYER_DISTANCE_TO_TOUCH_BALL = 0.5f;
	/// <summary>
	/// Squared forms let callers compare them against squared distances: 0.5 gives 0.25 and 4 gives
	/// 16.
	/// </summary>
	public static float PLAYER_DISTANCE_TO_TOUCH_BALL_POW2 = PLAYER_DISTANCE_TO_TOUCH_BALL * PLAYER_DISTANCE_TO_TOUCH_BALL;
	public static float PLAYER_DISTANCE_TO_REACT = 4;
	public static float PLAYER_DISTANCE_TO_REACT_POW2 = PLAYER_DISTANCE_TO_REACT * PLAYER_DISTANCE_TO_REACT;

	public static float PLAYER_COLLISION_DISTANCE = 0.4f;
	/// <summary>
	/// 0.4 squared is 0.16 and half of it is 0.2. The with-ball values below copy these, so all
	/// three pairs are equal.
	/// </summary>
	public static float PLAYER_COLLISION_DISTANCE_POW2 =  PLAYER_COLLISION_DISTANCE * PLAYER_COLLISION_DISTANCE;
	public static float PLAYER_COLLISION_DISTANCE_HALF = 0.5f * PLAYER_COLLISION_DISTANCE;
	public static float PLAYER_WITH_BALL_COLLISION_DISTANCE = PLAYER_COLLISION_DISTANCE;
	public static float PLAYER_WITH_BALL_COLLISION_DISTANCE_POW2 = PLAYER_WITH_BALL_COLLISION_DISTANCE * PLAYER_WITH_BALL_COLLISION_DISTANCE;
	public static float PLAYER_WITH_BALL_COLLISION_DISTANCE_HALF = 0.5f * PLAYER_WITH_BALL_COLLISION_DISTANCE;

	public static float MARKING_DISTANCE = 4;
	public static float MARKING_DISTANCE_HIPASS = 1.5f;
	public static float PLAYER_DISTANCE_OFFSIDE_ALERT = 2;

	public static float COBRO_ATTACKER_TEAM_DIST = 6.5f;
	/// <summary>
	/// Squared set-piece distances: 6.5 gives 42.25 and 7.6 gives 57.76.
	/// </summary>
	public static float COBRO_ATTACKER_TEAM_DIST_POW2 = COBRO_ATTACKER_TEAM_DIST * COBRO_ATTACKER_TEAM_DIST;
	public static float COBRO_DEFENDER_TEAM_DIST = 7.6f;
	public static float COBRO_DEFENDER_TEAM_DIST_POW2 = COBRO_DEFENDER_TEAM_DIST * COBRO_DEFENDER_TEAM_DIST;
	public static float SAQUE_DEFENDER_TEAM_DIST = 7.6f;
	public static float SAQUE_DEFENDER_TEAM_DIST_POW2 = SAQUE_DEFENDER_TEAM_DIST * SAQUE_DEFENDER_TEAM_DIST;

	/// <summary>
	/// C# runs static field initializers in textual order, so every derived value here must stay
	/// below the fields it reads, or it would read 0. Half width is 27.2, half height 42 and
	/// quarter height 21.
	/// </summary>
	private static float FIELD_WIDTH = 54.4f;
	private static float FIELD_HEIGHT = 84;
	public static float FIELD_HALF_WIDTH = FIELD_WIDTH / 2;
	public static float FIELD_HALF_HEIGHT = FIELD_HEIGHT / 2;
	private static float FIELD_QUARTER_HEIGHT = FIELD_HALF_HEIGHT / 2;
	private static float FIELD_CENTER_RADIUS = 9.5f;
	public static float PENALTY_POINT_DIST_TO_GOAL = 8.8f; 
	public static float GOAL_AREA_SIZE_X = 32.24f;
	public static float GOAL_AREA_HALF_SIZE_X = 0.5f * GOAL_AREA_SIZE_X;
	public static float GOAL_AREA_SIZE_Y = 13.2f;
	public static float GOAL_AREA_HALF_SIZE_Y = 0.5f * GOAL_AREA_SIZE_Y;
	public static float SMALL_GOAL_AREA_SIZE_Y = 4.4f;
	public static float SMALL_GOAL_AREA_SIZE_X = 14.64f;
	public static float SMALL_GOAL_AREA_HALF_SIZE_X = 0.5f * SMALL_GOAL_AREA_SIZE_X;
	public static float GOAL_HEIGHT = 2.44f;
	public static float HALF_GOAL_HEIGHT = 0.5f * GOAL_HEIGHT;
	public static float GOAL_WIDTH = 7.32f;
	public static float HALF_GOAL_WIDTH = 0.5f * GOAL_WIDTH;
	public static float GOAL_BAR_RADIUS = 0.1f;
	/// <summary>
	/// The goal-area limit is -42 + 13.2 = -28.8, which makes LINE_BREAKING_RECOVERY -23.8. The
	/// advance limit is 21, the return limit 36.5, and the return limit with the ball 21 - 5 = 16.
	/// </summary>
	private static float GOAL_AREA_LIMIT_Y = -FIELD_HALF_HEIGHT + GOAL_AREA_SIZE_Y;
	private static float LINE_BREAKING_RECOVERY = GOAL_AREA_LIMIT_Y + 5; 
	private static float DEFENSE_ADVANCE_LIMIT = 0.5f * FIELD_HALF_HEIGHT;
	private static float DEFENSE_RETURN_LIMIT = FIELD_HALF_HEIGHT - 5.5f;
	private static float DEFENSE_RETURN_LIMIT_WITH_BALL = FIELD_HALF_HEIGHT / 2 - 5;
	/// <summary>
	/// The centre band is 6.8 wide, and formations may shift by up to 8.16 sideways (0.15 of 54.4).
	/// </summary>
	private static float FIELD_CENTER_WIDTH = 0.125f * FIELD_WIDTH;
	private static float FORMATION_MAX_AXIS_DESP = 0.15f * FIELD_WIDTH;
	public static float MAX_FORWARD_FACTOR = 0.8f;
	/// <summary>
	/// 28.8 - 0.089 * 42 gives about 25.06 for the maximum; the minimum is 0.3 * 42 = 12.6.
	/// </summary>
	public static float MAX_FORWARD_FACTOR_Y_POS = -GOAL_AREA_LIMIT_Y -0.089f * FIELD_HALF_HEIGHT;
	public static float MIN_FORWARD_FACTOR_Y_POS = 0.3f * FIELD_HALF_HEIGHT;
	public static float FIELD_MARKING_CENTER_ZONE = 0.5f * FIELD_HALF_WIDTH;
	/// <summary>
	/// Mid pressure starts at 0.3 * -28.8 = -8.64 and high pressure at -28.8 + 8 = -20.8, both
	/// measured from the own-goal side, where y is negative.
	/// </summary>
	public static float MARKING_MID_PRESSURE_START_LINE = 0.3f * GOAL_AREA_LIMIT_Y;
	public static float MARKING_HI_PRESSURE_START_LINE = GOAL_AREA_LIMIT_Y + 8;

	// equipo del usuario (0) y equipo rival (1)
	public static int TEAM_LOCAL_PLAYER = 0;
	/// <summary>
	/// Team ids double as indexes into every two-slot per-team array built in Awake;
	/// hlp_team_inverse switches between them.
	/// </summary>
	public static int TEAM_REMOTE_PLAYER = 1;

	/// <summary>
	/// Only COBRO_NO is a compile-time const, so only it can be used as a switch case label.
	/// COBRO_NORMAL shares its value 0, meaning open play. The set-piece ids that follow run from 1
	/// to 13.
	/// </summary>
	public const int COBRO_NO = 0;
	public static int COBRO_NORMAL = COBRO_NO;
	public static int COBRO_SAQUE_INICIAL = 1;
	public static int COBRO_SAQUE_DE_BANDA = 2;
	public static int COBRO_TIRO_DE_ESQUINA = 3;
	public static int COBRO_SAQUE_DE_META = 4;
	public static int COBRO_OFFSIDE = 5;
	public static int COBRO_TIRO_LIBRE = 6;
	public static int COBRO_TIRO_INDIRECTO = 7;
	public static int COBRO_PENALTY = 8;
	public static int COBRO_SAQUE_GOAL = 9;
	public static int COBRO_FIN_PARTIDO = 10;
	public static int COBRO_FINAL_PENALTY = 11;
	public static int COBRO_POSTFIN_PARTIDO = 12;
	public static int COBRO_SAQUE_TUTORIAL = 13;
	// el primer pase del saque inicial y del saque despues de gol
	public static int COBRO_SAQUE_DE_PRIMERO_INICIAL = COBRO_SAQUE_INICIAL;
	public static int COBRO_SAQUE_DE_PRIMERO_GOAL = COBRO_SAQUE_GOAL;

	/// <summary>
	/// A set piece moves through these three states; StartMatch puts the kickoff in the first one.
	/// </summary>
	public static int ESTADO_COBRO_PITADO = 1;
	public static int ESTADO_COBRO_PREPARADO = 2;
	public static int ESTADO_COBRO_INICIADO = 3;

	/// <summary>
	/// 0.26 * 42 gives 10.92.
	/// </summary>
	public static float ALLOW_SHOOT_FOR_TIRO_LIBRE_LIMIT_DIST = 0.26f * FIELD_HALF_HEIGHT;

	public static int SELECTING_COBRO_SHOOTER_STATE_PENDING = 1;
	public static int SELECTING_COBRO_SHOOTER_STATE_SELECTING = 2;

	public static int REPLAY_CONTROL_USER = 1;
	public static int REPLAY_MODE_RECORDING = 1;
	public static int REPLAY_MODE_PENDING = 2;
	public static int REPLAY_MODE_ON = 3;
	public static float MAX_DELAY_TO_SAVE_START_REPLAY_RECORD = 1;
	/// <summary>
	/// Replays play at 0.3 of normal speed.
	/// </summary>
	public static float REPLAY_TIMESCALE = 0.3f;

	/// <summary>
	/// 0.38 * 42 gives 15.96.
	/// </summary>
	public static float START_FINALIZATION_Y_POS = 0.38f * FIELD_HALF_HEIGHT;

	public static int APP_STATE_INGAME = 1;
	// END DEFINE CONSTANTS

	public virtual void Awake ()
	{
		// GameControl, SoundControl and CinematicHandler all come from Camera.main, which returns
		// null when no camera is tagged MainCamera; in that case these lookups fail.
		gameControl = (GameControl)Camera.main.GetComponent(typeof(GameControl)); 
		// Thirty-two player slots. destroySimpleTeam uses 0-10 and 22-26, and destroyPlayers walks
		// all of them.
		players = new PlayerControl[32]; 
		players_default = new PlayerControl[32]; 
		except_list = new int[11]; 
		clearExceptList (); 
		// GameObject.Find only returns active objects with the exact name, so renaming or
		// disabling Cancha, Porterias, Balon, LightShafts or CAM breaks Awake at the first
		// dereference.
		cancha = GameObject.Find ("Cancha"); 
		main_light = (Light)cancha.GetComponentInChildren (typeof(Light)); 
		field_collider = (MeshCollider)cancha.GetComponent (typeof(MeshCollider)); 
		marco_collider = new MeshCollider[2]; 
		// The goal colliders are taken by child position, 0 and 1 under Porterias, so the order of
		// those children in the scene decides which array slot each goal gets.
		marco_collider [0] = (MeshCollider)GameObject.Find ("Porterias").transform.GetChild (0).gameObject.GetComponent (typeof(MeshCollider)); 
		marco_collider [1] = (MeshCollider)GameObject.Find ("Porterias").transform.GetChild (1).gameObject.GetComponent (typeof(MeshCollider)); 
		// Each AI helper is built once per team index and given this controller, so each one can
		// reach the shared match state.
		teamAI = new AITeamControl[2]; 
		teamAI [0] = new AITeamControl (this, 0); 
		teamAI [1] = new AITeamControl (this, 1); 
		teamSupportAI = new AITeamSupportControl[2]; 
		teamSupportAI [0] = new AITeamSupportControl (this, 0); 
		teamSupportAI [1] = new AITeamSupportControl (this, 1); 
		playerAI = new AIPlayerControl[2]; 
		playerAI [0] = new AIPlayerControl (this, 0); 
		playerAI [1] = new AIPlayerControl (this, 1); 
		user_interface = new UserInterface[2]; 
		user_interface [0] = new UserInterface (); 
		user_interface [1] = new UserInterface (); 
		pause_handler = new PauseHandler (this); 
		radar_handler = new Radar (this); 
		clock_handler = new ClockHandler (this); 
		tap_handler = new TapHandler (this); 
		auto_cobro_handler = new AutoCobroHandler (this); 
		clic_handler = new ClicHandler (this); 
		shoot_power_bar = new ShootPowerBar[2]; 
		shoot_power_bar [0] = new ShootPowerBar (this); 
		shoot_power_bar [1] = new ShootPowerBar (this); 
		field_player_names = new FieldPlayerName[2]; 
		field_player_names [0] = new FieldPlayerName (this); 
		field_player_names [1] = new FieldPlayerName (this); 
		// Both name overlays get the same screen scale from GameControl at startup; scale changes
		// after Awake are not picked up here.
		field_player_names [0].configureScaling (gameControl.getScreenScale ()); 
		field_player_names [1].configureScaling (gameControl.getScreenScale ()); 
		ball_object = GameObject.Find ("Balon"); 
		ball_control = (BallControl)ball_object.GetComponent (typeof(BallControl)); 
		light_shaftL_renderer = (MeshRenderer)GameObject.Find ("LightShafts").transform.GetChild (0).GetComponent (typeof(MeshRenderer)); 
		// The shaft renderers are chosen by child index 0 and 5, so reordering the LightShafts
		// children changes which objects are used.
		light_shaftR_renderer = (MeshRenderer)GameObject.Find ("LightShafts").transform.GetChild (5).GetComponent (typeof(MeshRenderer)); 
		cameraControl = (CameraControl)GameObject.Find ("CAM").GetComponent (typeof(CameraControl)); 
		globalSoundControl = (SoundControl)Camera.main.GetComponent (typeof(SoundControl)); 
		cinematic_handler = (CinematicHandler)Camera.main.GetComponent (typeof(CinematicHandler)); 

		// Three separate instances come from one prefab. The prefab fields must be assigned in the
		// Inspector before Awake, or Instantiate has nothing to copy.
		quick_pass_target_control = (PassTargetControl)((GameObject) MonoBehaviour.Instantiate (prefab_pass_target_touchscreen)).GetComponent (typeof(PassTargetControl));
		pass_target_control = (PassTargetControl)((GameObject) MonoBehaviour.Instantiate (prefab_pass_target_touchscreen)).GetComponent (typeof(PassTargetControl));
		shoot_target_control = (PassTargetControl)((GameObject) MonoBehaviour.Instantiate (prefab_pass_target_touchscreen)).GetComponent (typeof(PassTargetControl));

		pass_arrow_control = (PassArrowControl)((GameObject) MonoBehaviour.Instantiate (prefab_pass_arrow)).GetComponent (typeof(PassArrowControl));
		pared_pre_pass_arrow_control = (PassArrowControl)((GameObject) MonoBehaviour.Instantiate (prefab_pass_arrow)).GetComponent (typeof(PassArrowControl));
		player_run_arrow_control = (PassArrowControl)((GameObject) MonoBehaviour.Instantiate (prefab_player_run_arrow)).GetComponent (typeof(PassArrowControl));
		player_field_joystick = (PlayerFieldJoystick)((GameObject) MonoBehaviour.Instantiate (prefab_player_field_joystick)).GetComponent (typeof(PlayerFieldJoystick));
		// The on-screen field joystick is bound to team 0, the local player's team.
		player_field_joystick.team = 0;

		current_team_formation_config = new int[2]; 
		team_formation_data = new FormationData[2]; 
		team_formation_data [0] = new FormationData (); 
		team_formation_data [1] = new FormationData (); 
		// Each formation-line table has 14 slots, shared by both teams' lines.
		num_jugadores_linea = new int[14]; 
		base_dist_between_players = new float[14]; 
		next_linea = new int[14]; 
		prev_linea = new int[14]; 
		first_line_player = new int[14]; 
		dist_lineaY = new float[14]; 
		lineaY = new float[14]; 
		lineaY_base_expansion = new float[14]; 
		lineaY_dynamic_expansion = new float[14]; 
		zona_fw_lineaY = new float[14]; 
		zona_bk_lineaY = new float[14]; 
		offside_line = new float[2]; 
		goal_area_is_safe = new bool[2]; 
		force_advance_lines_dist = new float[2]; 
		// The queue has MAX_QUICK_PASS_COUNT slots, two, and each team's count starts at 0, so
		// getCurrentQuickPass returns null until a pass is added.
		quick_pass_queue = new QuickPassData[MAX_QUICK_PASS_COUNT]; 
		quick_pass_count = new int[2]; 
		trying_to_shoot = new bool[2]; 
		trying_to_shoot [0] = false; 
		trying_to_shoot [1] = false; 
		divided_ball_duel_handler = new DividedBallDuelHandler (this);  
		interception_duel_handler = new InterceptionDuelHandler (this);  
		penalty_duel_handler = new PenaltyDuelHandler (this);  
		penalty_shootout_handler = new PenaltyShootoutHandler (this);  

		// Six substitution entries plus per-team queue and remaining counts, all starting at zero.
		substitution_data = new SimpleVector3[6]; 
		substitution_queue_count = new int[2]; 
		substitutions_left = new int[2]; 

		user_character = new UserCharacter ();  
		carrera = new CarreraData ();
		carrera.initPlayersLoadingOrder ();

		// Set last, after every field above is built.
		started = true; 
	}

	public virtual void Start ()
	{
		CuadricSolver cuadri = new CuadricSolver (2.5f, 2, 1.5f, 1, -7);
		NumericSolver nume = new NumericSolver (2.5f, 2, 1.5f, 1, -7, 5);

		BaseChanger baseChanger = new BaseChanger (new Vector2 (3, 1), new Vector2 (-1, -2));
		baseChanger.convertFromB (new SimpleVector (2, 3), new SimpleVector ()); 

	}

	/// <summary>
	/// Sets up team 0 only: create, load the formation, configure it with the default mode, place
	/// the players, then fill their stats.
	/// </summary>
	public virtual void createSimpleTeam ()
	{
		MatchControl _g = this; 

		// 0
		_g.createTeam (0); 
		loadTeamFormation (0); 
		configTeamFormation (0, FormationData.CONFIG_MODE_DEFAULT); 
		configPlayersTeamPositions (0); 
		fillPlayersStats (0);
	}

	public virtual void destroySimpleTeam ()
	{
		int i;
		int _g; 
		ball_control.deAttach ();

		// Maps _g 0-15 onto player slots 0-10 and then 22-26: _g = 11 gives 22 and _g = 15 gives
		// 26. The ball is detached first. Each cleared slot is set to null.
		for (_g = 0; _g < 16; _g++)
		{
			if (_g < 11) i = _g; else i = 22 + (_g - 11); 
			players[i].destroyShadow();
			UnityEngine.Object.Destroy (players [i].gameObject); 
			players [i] = null; 
		}
	}

	/// <summary>
	/// Resets per-team pass, shoot, tackle and quick-pass state for both teams, then cancels any
	/// pending tap.
	/// </summary>
	public virtual void clearAllPassData ()
	{
		clearHiPassData (0);
		clearHiPassData (1);
		clearShootData (0);
		clearShootData (1);
		clearTackleData (0);
		clearTackleData (1);
		resetQuickPassData (0);
		resetQuickPassData (1);
		tap_handler.cancelTap ();
	}

	public virtual void clearHiPassData (int _team)
	{
	}

	public virtual void clearShootData (int _team)
	{
		// The flag set by startShootData; only this flag is cleared.
		trying_to_shoot [_team] = false;
	}

	public virtual void clearTackleData (int _team)
	{
	}

	public virtual void resetQuickPassData ()
	{
		resetQuickPassData (0);
		resetQuickPassData (1);
	}

	/// <summary>
	/// Only the count is zeroed; old entries stay in the queue, but getCurrentQuickPass ignores
	/// them while the count is 0 or less.
	/// </summary>
	public virtual void resetQuickPassData (int _team)
	{
		quick_pass_count [_team] = 0;
	}

	public virtual void startHiPassData (int _team, PlayerControl _pass_receptor, SimpleVector _pos)
	{
	}

	public virtual void startShootData (int _team)
	{
		trying_to_shoot [_team] = true;
	}

	/// <summary>
	/// Overwrites the team's first slot and sets the count to 1, so a new pass replaces any earlier
	/// one instead of queuing behind it.
	/// </summary>
	public virtual void addQuickPass (int _team, QuickPassData _new_quick_pass)
	{
		PlayerControl rival_player;

		quick_pass_queue [getQuickPassIndex (_team, 0)] = _new_quick_pass;
		quick_pass_count [_team] = 1;

		rival_player = getTeamWithoutBallControlledPlayer ();
		// A rival in the auto-tackle state that has not yet made contact gets its duel result
		// cleared and recomputed against the new pass.
		if (rival_player.state_handler.estado == StateHandler.ESTADO_AUTO_QUITE_R && !rival_player.state_handler.state_post_contacted)
		{
			rival_player.player_stats_control.has_take_ball_duel_result = false;
			rival_player.player_stats_control.calcTakeBallFromRivalDuelResult ();
		}

		// The run arrow is hidden only when it is attached to a player other than the new
		// receptor.
		if (player_run_arrow_control.visible && player_run_arrow_control.attached_player_control != null && player_run_arrow_control.attached_player_control.index != _new_quick_pass.receptor_control.index)
			player_run_arrow_control.setVisible (false);

		// Kickoff and after-goal restarts keep the receptor's current support mode; any other
		// situation makes the receptor follow the pass target.
		if (cobro != COBRO_SAQUE_GOAL && cobro != COBRO_SAQUE_INICIAL)
			_new_quick_pass.receptor_control.support_handler.setSupportMode (SupportHandler.MODE_TWB_FOLLOW_PASS_TARGET);
	}

	public virtual int getQuickPassIndex (int _team, int _quick_pass_team_index)
	{
		// With one slot per team, team 1, entry 0 maps to 1 * 1 + 0 = 1.
		return _team * MAX_QUICK_PASS_COUNT_FOR_TEAM + _quick_pass_team_index;
	}

	/// <summary>
	/// Same storage as addQuickPass, but without the rival duel, run-arrow or support-mode side
	/// effects.
	/// </summary>
	public virtual void addDividedActionQuickPass (int _team, QuickPassData _new_quick_pass)
	{
		quick_pass_queue [getQuickPassIndex (_team, 0)] = _new_quick_pass;
		quick_pass_count [_team] = 1;
	}

	/// <summary>
	/// Decrements first, then shifts the remaining entries forward. With one slot per team the
	/// count goes from 1 to 0 and the loop body never runs. On an empty queue the count drops below
	/// zero; getCurrentQuickPass still returns null for that, and the next add sets it back to 1.
	/// </summary>
	public virtual void consumeQuickPass (int _team)
	{
		int i;

		quick_pass_count [_team] = quick_pass_count [_team] - 1;
		for (i = 0; i < quick_pass_count [_team]; i++)
			quick_pass_queue [getQuickPassIndex (_team, i)] = quick_pass_queue [getQuickPassIndex (_team, i + 1)];
	}

	public virtual QuickPassData getCurrentQuickPass (int _team)
	{
		if (quick_pass_count [_team] <= 0)
			return null;
		return quick_pass_queue [getQuickPassIndex (_team, 0)];
	}

	public virtual HiPassData getUserControlledHiPassData ()
	{
		return null;
	}

	// el partido comienza cuando termina la carga de recursos (Update, frames_to_call_start_match), tras JUGAR en el
	// menu previo. Un partido nuevo (aun en el menu: app_state) empieza con todo a cero, el equipo del usuario en sus
	// manos y la entrada de los equipos, que al terminar muestra el gui y llama a startNewHalf. Tras el descanso
	// (enterHalftimeStrategyMenu ya paso a la parte siguiente) la parte empieza como termina esa entrada
	public virtual void StartMatch ()
	{
		int team;

		// The kickoff and its whistled state are set before the branch, so both a resumed half and
		// a new match begin on a whistled kickoff.
		match_phase = MATCH_PHASE_INGAME;
		assignCobro (COBRO_SAQUE_INICIAL);
		setEstadoCobro (ESTADO_COBRO_PITADO);
		// app_state already being in-game means this call resumes after the half-time break rather
		// than starting a new match.
		if (app_state == APP_STATE_INGAME)
		{
			cinematic_handler.finishCinematic ();
			gameControl.showIngameGui ();
			startNewHalf ();
			return;
		}
		app_state = APP_STATE_INGAME;
		match_half = 0;
		gameControl.createIngameGui ();
		for (team = 0; team < 2; team++)
		{
			score [team] = 0;
			gameControl.ingame_team_flags.setTextScore (team, 0);
			foul_count [team] = 0;
			yellow_card_count [team] = 0;
			red_card_count [team] = 0;
			shoot_to_goal_count [team] = 0;
			ball_posesion_time [team] = 0;
			gk_dribbled_count [team] = 0;
			user_interface [team].setup (team, this);
			user_interface [team].controlled_by = UserInterface.CONTROL_AI;
			teamAI [team].configure ();
			playerAI [team].configure ();
		}
		user_interface [user_controlled_team].controlled_by = UserInterface.CONTROL_HUMAN;
		// Random.Range with integers excludes the upper bound, so this yields 0 or 1.
		first_kickoff_team = Random.Range (0, 2);
		tap_handler.setTouchJoystickControl (gameControl.onscreen_joystick_control);
		clic_handler.setClicModeRealTime ();
		createCrowd ();
		createTackleParticleSystem ();
		loadRadarDots ();
		radar_handler.Configure (gameControl.getScreenScale ());
		clock_handler.Configure ();
		calcCurrentAiBonusProgression ();
		// el tutorial no es un partido: sin registro ni entrada de los equipos, su parte empieza al terminar la carga
		// (afterloading_start_tutorial)
		if (gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL)
			return;
		UnityAnalyticsWatcher.recordStartMatch (this);
		// The entry cinematic is queued as pending, then activated.
		cinematic_handler.addPendingCinematic (CinematicHandler.CINEMATIC_ID_ENTER_MATCH);
		cinematic_handler.activate (CinematicHandler.CINEMATIC_ID_ENTER_MATCH);
	}

	public static int hlp_team_inverse (int _team)
	{
		// Maps 0 to 1 and 1 to 0; any other input falls outside the team range, for example 2
		// gives -1.
		return 1 - _team;
	}

	/// <summary>
	/// Order matters here: the ball is detached and set to its radius height before the players are
	/// destroyed. The main light is forced on here, regardless of lighting_mode. Music is stopped
	/// only in the tutorial.
	/// </summary>
	public virtual void TerminateMatch ()
	{
		match_phase = MATCH_PHASE_PREGAME;
		globalSoundControl.ambience_fader.stop ();
		globalSoundControl.emotion_fader.stop ();
		globalSoundControl.goal_fader.stop ();
		if (gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL)
			globalSoundControl.stopCurrentMusic ();
		cameraControl.setReferences (-1, -1);
		dropBodyTextures (0);
		dropBodyTextures (1);
		ball_control.deAttach ();
		ball_control.setPosH (BallControl.BALL_RADIUS);
		destroyPlayers ();
		destroyCrowd ();
		field_player_names [0].clearPlayer ();
		field_player_names [1].clearPlayer ();
		radar_handler.setVisible (false);
		clock_handler.setVisible (false);
		penalty_shootout_handler.finish ();
		destroyDpadPenalty ();
		destroyRadarDots ();
		destroyTackleParticleSystem ();
		cinematic_handler.destroyPapelesCampeon ();
		main_light.enabled = true;
		cameraControl.setFocusMode (CameraControl.FOCUS_MODE_FIN_PARTIDO);
		gameControl.hideIngameGui ();
		configureLightShaftsVisibility ();
		destroyReplayBanner ();
		// Forces a full garbage collection after the match objects have been released.
		System.GC.Collect ();
	}

	public virtual void destroyPlayers ()
	{
		int i;

		// Expects every one of the players.Length slots to hold a player, because each one is
		// dereferenced before its slot is set to null.
		for (i = 0; i < players.Length; i++)
		{
			players [i].destroyShadow ();
			UnityEngine.Object.Destroy (players [i].gameObject);
			players [i] = null;
		}
	}

	public virtual void configureLightObject ()
	{
		// The light is on only for LIGHTING_DYNAMIC (2); LIGHTING_PRERENDERED_HI (1) or any other
		// value turns it off.
		main_light.enabled = lighting_mode == LIGHTING_DYNAMIC;
	}

	public virtual void createTackleParticleSystem ()
	{
		// Paired with destroyTackleParticleSystem, which dereferences tackle_particles_control, so
		// this must have run first.
		GameObject particles = (GameObject) MonoBehaviour.Instantiate (prefab_tackle_particles);
		tackle_particles_control = (SlidingTackleFXControl)particles.GetComponent (typeof(SlidingTackleFXControl));
	}

	public virtual void destroyTackleParticleSystem ()
	{
		UnityEngine.Object.Destroy (tackle_particles_control.gameObject);
		tackle_particles_control = null;
	}

	public virtual void loadRadarDots ()
	{
		// Reads the Teams component on this same GameObject. Each team's radar icon and alternate
		// icon are picked by the main colour index of that team's uniform.
		Teams teams = (Teams)gameObject.GetComponent (typeof(Teams));
		DotTeam0 = teams.radar_icons [gameControl.team_uniform_data [0].uniform_main_color_index];
		DotTeam0_alt = teams.radar_icons_alt [gameControl.team_uniform_data [0].uniform_main_color_index];
		DotTeam1 = teams.radar_icons [gameControl.team_uniform_data [1].uniform_main_color_index];
		DotTeam1_alt = teams.radar_icons_alt [gameControl.team_uniform_data [1].uniform_main_color_index];
	}

	public virtual void destroyRadarDots ()
	{
	}

	public virtual void loadCarreraTeamFormation ()
	{
		// Copies the strategy of the team in slot 0 into the career data; the single-style setters
		// below then overwrite one style each.
		TeamStrategyData strategy = Teams.getTeamStrategyData (gameControl.team_id [0]);
		setCarreraTeamFormation (strategy.formation, strategy.df_style, strategy.mf_style, strategy.fw_style);
	}

	public virtual void setCarreraTeamFormation (int _formation, int _df_style, int _mf_style, int _fw_style)
	{
		carrera.team_formation = _formation;
		carrera.team_df_style = _df_style;
		carrera.team_mf_style = _mf_style;
		carrera.team_fw_style = _fw_style;
	}

	public virtual void setCarreraFwStyle (int _style)
	{
		carrera.team_fw_style = _style;
	}

	public virtual void setCarreraMfStyle (int _style)
	{
		carrera.team_mf_style = _style;
	}

	public virtual void setCarreraDfStyle (int _style)
	{
		carrera.team_df_style = _style;
	}

	public virtual void loadQualifiers2018TeamFormation ()
	{
		// Same pattern as the career loader, but writing into qualifiers2018.
		TeamStrategyData strategy = Teams.getTeamStrategyData (gameControl.team_id [0]);
		setQualifiers2018TeamFormation (strategy.formation, strategy.df_style, strategy.mf_style, strategy.fw_style);
	}

	public virtual void setQualifiers2018TeamFormation (int _formation, int _df_style, int _mf_style, int _fw_style)
	{
		qualifiers2018.team_formation = _formation;
		qualifiers2018.team_df_style = _df_style;
		qualifiers2018.team_mf_style = _mf_style;
		qualifiers2018.team_fw_style = _fw_style;
	}

	public virtual void setQualifiers2018FwStyle (int _style)
	{
		qualifiers2018.team_fw_style = _style;
	}

	public virtual void setQualifiers2018MfStyle (int _style)
	{
		qualifiers2018.team_mf_style = _style;
	}

	public virtual void setQualifiers2018DfStyle (int _style)
	{
		qualifiers2018.team_df_style = _style;
	}

	public virtual void loadLatam2015TeamFormation ()
	{
		// Same pattern again, writing into latam2015.
		TeamStrategyData strategy = Teams.getTeamStrategyData (gameControl.team_id [0]);
		setLatam2015TeamFormation (strategy.formation, strategy.df_style, strategy.mf_style, strategy.fw_style);
	}

	public virtual void setLatam2015TeamFormation (int _formation, int _df_style, int _mf_style, int _fw_style)
	{
		latam2015.team_formation = _formation;
		latam2015.team_df_style = _df_style;
		latam2015.team_mf_style = _mf_style;
		latam2015.team_fw_style = _fw_style;
	}

	public virtual void setLatam2015FwStyle (int _style)
	{
		latam2015.team_fw_style = _style;
	}

	public virtual void setLatam2015MfStyle (int _style)
	{
		latam2015.team_mf_style = _style;
	}

	public virtual void setLatam2015DfStyle (int _style)
	{
		latam2015.team_df_style = _style;
	}
}

using UnityEngine;
using System;

public partial class MatchControl : MonoBehaviour {

	/// <summary>
	/// Public fields of this MonoBehaviour are serialized by Unity. Values set in the inspector
	/// replace the initializers written here, and an initializer only seeds a freshly added
	/// component.
	/// </summary>
	public Material test_material;
    public GameObject prefab_player;
    public GameObject prefab_tackle_particles;

    public GameObject prefab_attack_boost_creator_fx;
    public GameObject prefab_attack_boost_receptor_fx;

    public GameObject prefab_pass_target_touchscreen;
    public GameObject prefab_pass_arrow;
    public GameObject prefab_player_run_arrow;
    public GameObject prefab_player_field_joystick;
    public GameObject prefab_dpad_penalty; 
    public GameObject prefab_replay_gui;
    public GameObject prefab_replay_banner; // ojo que te ponen anuncios en el replay, lo podríamos quitar o dejar siempre.
    public GameObject prefab_tutorial_renderer;
    public GameObject prefab_papeles_campeon01;
    public GameObject prefab_papeles_campeon02;
    public GameObject[] prefab_copa;
    public GameObject prefab_crowd;
    public GameObject prefab_flash;
    public GameObject prefab_flags;
    public GameObject prefab_flags2;

    public Material bandera_tribuna01a_material;
    public Material bandera_tribuna01b_material;
    public Material bandera_tribuna02a_material;
    public Material bandera_tribuna02b_material;

	public Font[] font_list;
	/// <summary>
	/// MatchTeamLogos reads gameControl.getScreenScale and team_id in its Awake, so this must
	/// already be set, from the inspector or from code, when that Awake runs.
	/// </summary>
	public GameControl gameControl;

	/// <summary>
	/// This is private and not marked for serialization, so Unity never fills it. It stays null
	/// until code in this class assigns it.
	/// </summary>
	private GameObject ball_object;
    #region Second home(half_2)
    /// <summary>
    /// Protected fields are not serialized by Unity either, so both renderers must be assigned from
    /// code before they are used.
    /// </summary>
    protected MeshRenderer light_shaftL_renderer;
	protected MeshRenderer light_shaftR_renderer;
    #endregion

    public Texture[] power_icon_textures;
    public Texture[] training_icon_textures;
    public Texture locked_tournament_texture;
    public Texture won_tournament_texture;
    public Texture unknown_rival_texture;
    public Texture toggle_button_bright_texture;
	public Texture deactivated_button_texture;
    public Texture rival_button_texture;
    public Texture selected_player_button_texture;
    public Texture selected_rival_button_texture;
    /// <summary>
    /// The length 4 is only the default for a new component. A serialized array keeps the length
    /// stored in the scene, so any fixed index into it depends on that stored length, not on this
    /// initializer.
    /// </summary>
    public Texture[] selected_button_border = new Texture[4];
    public Texture radar_field_background_vertical;
    public Texture radar_field_background_horizontal;
    public Texture ingame_label_background;
    public Texture ingame_score_background;
    public Texture empty_img;
    public Texture xp_icon;
    public Texture radar_ball_icon;
	public Texture tshirt_empty_img;
	public Texture img_slide_arrow_L;
	public Texture img_slide_arrow_R;
    public Texture img_slide_arrow_U;
    public Texture img_slide_arrow_D;

    public Texture penalty_icon_notshooted;
    public Texture penalty_icon_scored;
    public Texture penalty_icon_failed;

    public Texture button_replay_cam_bw_texture;
    public Texture button_replay_cam_fw_texture;
    public Texture button_replay_cam_rot_texture; 
    public Texture button_replay_ctr_play_texture;
    public Texture button_replay_ctr_pause_texture;

    public Texture[] health_bar_texture;
    public Texture health_bar_background;
    public Texture shoot_power_bar_border_texture;
    public Texture[] shoot_power_bar_texture = new Texture[4];
    
    public Texture yellow_card_texture;
    public Texture red_card_texture;

    public Texture cronometro_texture;
    public Texture button_select_cobro_controlled_player_default_texture;
    public Texture button_select_cobro_controlled_player_activated_texture;

    public GUISkin main_skin;

    /// <summary>
    /// MatchTeamLogos draws team names with default_white_center_style, so renaming that field
    /// breaks that component.
    /// </summary>
    public GUIStyle default_white_left_style,
                    default_white_left_style_wrap,
                    default_white_top_left_style_wrap,
                    default_white_center_style,
                    default_white_center_style_wrap,
                    default_white_right_style,
                    default_black_left_style,
                    default_black_center_style,
                    default_black_right_style,
                    ingame_emphasis_style,
                    ingame_black_emphasis_style;

    public bool gui_skin_configured;

    public TouchDPADPenalty dpad_penalty;
    public ReplayGUI replay_gui;
    public AdvertButton replay_banner;
	public PassTargetControl quick_pass_target_control;
	public PassTargetControl shoot_target_control;
	public PassTargetControl pass_target_control;
	public PassArrowControl pass_arrow_control;
    public PassArrowControl pared_pre_pass_arrow_control;
    public PassArrowControl player_run_arrow_control;
    public PlayerFieldJoystick player_field_joystick;

    public GameObject cancha;
	public MeshCollider field_collider;
	public MeshCollider[] marco_collider;
    public Mesh marco_collider_model_default;
    public Mesh marco_collider_model_backward; // tiene cristales donde quieren que vaya la camara y se considere que chocan pero en el resto no tiene cristal

    public bool opt_show_player_menu_selection = true;
    public bool opt_show_cinematics = true;
    public bool opt_show_ingame_run_arrows = true;
    public bool opt_show_shoot_targeting = true;

    // camera debug
    public bool debug_set_cam = false;
    public int debug_focus_mode = 0;
    public int debug_invert = 0;

    public int selected_cam_focus_mode = 0;
    public int selected_cam_invert = 1;
    public float vr_rotation_delay;

	public int match_phase;
	/// <summary>
	/// Static fields are never serialized by Unity, and these are neither const nor readonly. Any
	/// code can reassign them at run time, and every instance sees the change.
	/// </summary>
	public static int MATCH_PHASE_PREGAME = 0;
    
    public int tutorial_phase;
    public static int TUTORIAL_PHASE_START = 0;
    public float tutorial_timer;
    public bool tutorial_flag_tackle_allowed;
    public bool tutorial_flag_charge_allowed;
    public bool tutorial_flag_shoot_allowed;

    public bool tutorial_flag_pass_enabled = false;

    public bool tutorial_flags_power_added = false;
    public bool tutorial_flags_power_allowed = false;
    public bool tutorial_flag_rival_player_name_visible = false;
    
    // si el teammate no esta el 3,11
    public bool include_teammate = false;
    public bool include_rival_gk = false;
    public bool include_rival_player = false;
    public bool include_rival_player2 = false;

	public int match_half = 0;
	public float match_time = 0;
	/// <summary>
	/// This has no initializer, so it holds 0 until assigned. The same applies to
	/// TEXTURE_DETAIL_LOW, GAME_TIME_ID_1_5 and MARKING_LOW_PRESSURE_START_LINE.
	/// </summary>
	public static int FINISH_MODE_SECOND_HALF;
	public float match_time_scale_factor;
	/// <summary>
	/// The static value is copied when the component is constructed. Reassigning
	/// FINISH_MODE_PENALES later does not change this field, and a serialized value overrides it
	/// anyway.
	/// </summary>
	public int match_finish_mode = FINISH_MODE_PENALES;

	/// <summary>
	/// Each of these arrays starts with two entries, for indexes 0 and 1. A length stored in the
	/// scene wins over these initializers, so it must stay at two as well.
	/// </summary>
	public string[] team_name = new string[2];
    public TeamStrategyData[] team_strategy_data_default_list = new TeamStrategyData[2];
    public string[] team_short_name = new string[2];
	public Texture[] img_camiseta_icon = new Texture[2];
	public Texture[] img_bandera = new Texture[2];
    public Texture[] img_score_bandera = new Texture[2];
	public int[] score = new int[2];
	public int[] foul_count = new int[2];
	public int[] yellow_card_count = new int[2];
	public int[] red_card_count = new int[2];
	public int[] shoot_to_goal_count = new int[2];
	public float first_goal_time;
	public int first_goal_team;
	public float[] ball_posesion_time = new float[2];
	public float last_ball_posesion_change_time;
	public int[] gk_dribbled_count = new int[2];
	public Texture img_substitution_in_icon;
	public Texture img_substitution_out_icon;
	public Texture img_yellow_card_icon;
	public Texture img_red_card_icon;
	public Texture img_gk_glove;
	public Texture[] img_stars_icon = new Texture[4];

    public Texture pwb_icon_for_name;

	public int debug_count;

    public AITeamControl[] teamAI;
    public AITeamSupportControl[] teamSupportAI;
    public AIPlayerControl[] playerAI;

    public int[] except_list;

	public bool debug_enabled = false;

	public bool update_time_scale = false;
	public float new_time_scale = 1;

	public GameObject crowd_object;
	public GameObject flash_object;
	public GameObject flags_object, flags_object2;
    public Light main_light;

	public CameraControl cameraControl;
	public int cam_y_invert = 1; // los cambios de vista de la camara normalmente se hacen a la izq de lo que el usuario comunmente vería: para que sea como lo espera el usuario medio le damos la vuelta.
    public BallControl ball_control;
    public SlidingTackleFXControl tackle_particles_control;
	public SoundControl globalSoundControl;
	public CinematicHandler cinematic_handler;
    public TutorialRenderer tutorial_renderer;

    #region Graficos
    public int texture_detail;
    public static int TEXTURE_DETAIL_LOW;

    public int lighting_mode;
    public static int LIGHTING_PRERENDERED = 0;

    public bool need_to_reload_textures;
    public bool need_to_reload_materials;
    #endregion

    public float current_ai_bonus_progression;
    public int game_difficulty;
    public static int DIFFICULTY_TUTORIAL = 0;

    public int game_time;
    public static int GAME_TIME_ID_1_5;

	public int[] team_difficulty = new int[2];

    public UserCharacter user_character;
    public CarreraData carrera;
    public Qualifiers2018Data qualifiers2018; 
    public Latam2015Data latam2015; 
    public Competicion current_campaign;
    /// <summary>
    /// 16 + 8 + 8 gives 32 slots. campaign_players_training_stats uses the same sum, so change both
    /// together to keep one entry per slot.
    /// </summary>
    public int[] campaign_players_loading_order = new int[16 + 8 + 8];
    public int campaign_team_formation;
    public int campaign_team_df_style;
    public int campaign_team_mf_style;
    public int campaign_team_fw_style;
    public int[] campaign_team_training_level = new int[2];
    public TrainingStats[] campaign_players_training_stats = new TrainingStats[16 + 8 + 8];
    public int campaign_team_xp;
    public int campaign_training_points;

    public QuickPassData[] quick_pass_queue;
    public int[] quick_pass_count;
    public bool[] trying_to_shoot;
	public DividedBallDuelHandler divided_ball_duel_handler;
	public InterceptionDuelHandler interception_duel_handler;
	public PenaltyDuelHandler penalty_duel_handler;
	public PenaltyShootoutHandler penalty_shootout_handler;
	public PlayerControl[] players;
	public PlayerControl[] players_default;
	/// <summary>
	/// This starts at -1, outside every index of players, rather than 0, which would name a real
	/// player.
	/// </summary>
	public int player_with_ball = -1;
	public PlayerControl pwb_assisted_by;
	public int team_with_ball;
	public int user_controlled_team;
	/// <summary>
	/// Like player_with_ball, the -1 starting values here and in the fields below fall outside any
	/// array index, so they cannot be taken for a real team or player.
	/// </summary>
	public int team_on_finalization_zone = -1;
    public SimpleVector3[] substitution_data;
    public int[] substitution_queue_count;
    public int[] substitutions_left;
    public string user_team_substitutions_msg;

	public int player_to_attack_ball = -1;
	public float delay_to_exchange_player_to_attack_ball;

	public int teammate_zone_owner = -1;//Para indicar que este jugador (en exclusiva) se ocupa de un espacio determinado, el del companero!
	public PlayerControl last_pass_sender;
	public bool has_last_pass_sender = false;
	public PlayerControl charging_player;
	public bool has_charging_player = false;

    public int last_player_to_touch_ball = -1;

	/// <summary>
	/// This also starts at -1 rather than 0.
	/// </summary>
	public int lines_broken = -1;
	public float break_return_limit;
	/// <summary>
	/// This is private and unserialized, so 2 is the value in use and it cannot be tuned from the
	/// inspector.
	/// </summary>
	private float LINE_BREAK_ANTICIPATION = 2;
	public float fw_factor;
    public float retreat_factor;
    public float fw_expansion_factor;
	public float df_expansion_factor;

    /// <summary>
    /// This is private and unserialized, so it stays null until code in this class creates the
    /// array.
    /// </summary>
    private int[] reception_list;

    private int reception_list_length;

    public Texture DotTeam0, DotTeam1, DotTeam0_alt, DotTeam1_alt;
    public static float MARKING_LOW_PRESSURE_START_LINE;
    public static int ESTADO_COBRO_NO = 0;

	// Comienzo y final del partido
	public int first_kickoff_team;

	public int cobro;
	public int cobro_team;
	public float barrera_limit_y;
    public PlayerControl fouler_player = null;
    public bool need_to_check_for_card = false;
    public PlayerControl[] selected_shooter = new PlayerControl[2];
    /// <summary>
    /// The initializer fixes this at 11 flags unless the scene stores another length.
    /// </summary>
    public bool[] ubicado = new bool[11];
    public bool cobro_penalty = false; // indica si estamos pateando en modo penalty el cobro actual.
    /// <summary>
    /// Static fields are initialized before any instance exists, so this copies ESTADO_COBRO_NO as
    /// it stands at construction time, which is 0 unless reassigned first.
    /// </summary>
    public int estado_cobro = ESTADO_COBRO_NO;

    public float delay_to_cobro;

    public bool user_is_selecting_cobro_controlled_player = false;
    public float cobro_autoselect_player_last_time = 0f; // si el user se queda sin seleccionar un jugador controlable por tiempo, el programa le seleccionará el más cercano al coger el balón.
    public GameObject select_cobro_shooter_menu_prefab;
    public IngameSelectShooter select_cobro_shooter_control;

    public int selecting_cobro_shooter_state;
    public static int SELECTING_COBRO_SHOOTER_STATE_NO = 0;

    public Vector2 cobroTarget = new Vector2();

    public int replay_control;
    public static int REPLAY_CONTROL_AUTO = 0; // an replay record is saved at the end of the match (when the script stop updating)
    public int replay_mode;
    public static int REPLAY_MODE_DISABLED = 0; // simply disabled (normal mode, specially low end devices)

    public float replay_time; // if enabled by replay_control, will be replaced by replay_max_time when record started/resumed. When player enter replay mode, will store actual time.
    public float replay_max_time; // if enabled this will store the limit frame of the record
    public float replay_start_timestamp; // start frame, matching a vector to frames list (equal if index = 0) but it is possible BTW.

    public int replay_start_index; // start index, replay mode can replay only from this index to end of the list, it may be useful to store a list of highlight of the record and work on this highlights independently

    public float delay_to_save_start_replay_record;

    /// <summary>
    /// This starts at -1 rather than 0, so a zero value is never present before the first
    /// assignment.
    /// </summary>
    public float slow_motion_time = -1;
    /// <summary>
    /// These limits are private and unserialized, so the values written here are the ones used.
    /// Changing them needs a code edit, not an inspector change.
    /// </summary>
    private float SLOW_MOTION_MAX_TIME_STEAL_BALL = 0.3f;
    private float SLOW_MOTION_MAX_TIME_SHOOT = 0.5f;
    private float SLOW_MOTION_MAX_TIME_ATAJADA = 0.2f;
    private float SLOW_MOTION_MAX_TIME_PREPARE_SHOOT = 0.15f;
    private float SLOW_MOTION_MAX_TIME_SPECIAL_TACKLE_SUCCESS = 0.6f;
    private float SLOW_MOTION_MAX_TIME_INSIDE_AREA_DRIBBLING = 0.8f;


    public int[] current_team_formation_config;
    public FormationData[] team_formation_data;

    public int[] num_jugadores_linea;
    public float[] base_dist_between_players;
    public int[] next_linea; // es como una list que nos permite recorrerla al reves (y hacia delante!)
    public int[] prev_linea; // es como una list que nos permite recorrerla al reves (y hacia delante!)
    public int[] first_line_player;
    public float[] lineaY;
    public float[] dist_lineaY; // distancia de una linea a la siguiente de cada grupo de jugadores con la misma tarea

    public float[] lineaY_base_expansion;
    public float[] lineaY_dynamic_expansion;

    public float[] zona_fw_lineaY;
    public float[] zona_bk_lineaY;

    public float ejeX;

    public float[] force_advance_lines_dist;
    public float force_advance_lines_time;

    public float[] offside_line;

    /// <summary>
    /// This is private and unserialized, so it is null until code in this class creates the array.
    /// </summary>
    private bool[] goal_area_is_safe;

    public Rect cobro_change_player_rect;
    public Rect selecting_cobro_player_msg_rect;
    public bool has_selecting_cobro_player_msg_rect;
    public bool has_cobro_change_player_rect;
    public SimpleVector select_cobro_player_button_title_pos = new SimpleVector();
    public Vector2 select_cobro_player_button_title_size;
    public Vector2 selecting_cobro_player_msg_size;

    public int app_state;
    public static int PREGAME_MENU = 0;
    /// <summary>
    /// This starts at -1 rather than 0, following the same pattern as the other sentinel fields.
    /// </summary>
    public int frames_to_call_start_match = -1;
    public bool unloading_resources;
    public bool loading_resources;  // shorts bool para no estar preguntando constantemente si hay recursos por cargar, más que nada porque son 8 preguntas cada FixedUpdate que nos podemos ahorrar.
    public int loading_team;
    public int loading_player_index;
    public bool afterloading_create_strategy_menu;
    public bool afterloading_play_menu_music;
    public bool afterloading_set_players_default_animation;
    public bool afterloading_start_tutorial;
    public bool afterloading_start_tutorial_advanced;

    public bool need_to_load_players_hair;
    public Color[] pixels_array_uniform;
    public Color[] pixels_array_uniform_logo;

    public UserInterface[] user_interface;

    public PauseHandler pause_handler;
    public Radar radar_handler;
    public ClockHandler clock_handler;
    public ClicHandler clic_handler;
    public TapHandler tap_handler;
    public AutoCobroHandler auto_cobro_handler;

    public ShootPowerBar[] shoot_power_bar;

    public FieldPlayerName[] field_player_names;

    // control de doble toque
    public float next_touch_allowed_time;
    public int last_touch_frame;

    public TouchJoystick onscreen_joystick_control;
    public TimeReal time_real = new TimeReal();

	public bool debug = false;
    public bool started = false;
}

/*
 * Acts as one Unity component that holds the prefab references for menus, message boxes, in-game
 * GUI, avatars and loading widgets, along with the state for game mode, chosen teams, help flags,
 * screen scaling, saved-game presence and connectivity. Public fields are serialized by Unity, so
 * their values come from the Inspector or the scene and persist with it. Private fields are never
 * serialized: each one starts as null or false when the component loads and lasts only for the
 * running session. The static integers belong to the class, so every instance reads and writes the
 * same value, and Unity does not save them with the scene.
 */
using UnityEngine;

[System.Serializable]
public partial class GameControl : MonoBehaviour {
	/// <summary>
	/// Public and serialized, so a value ticked in the Inspector is kept with the scene; otherwise
	/// it is false.
	/// </summary>
	public bool delete_all;
	
	/// <summary>
	/// Each prefab field stays null until a prefab asset is dragged onto it in the Inspector.
	/// Unity's Object.Instantiate throws when its original is null, so any prefab left unassigned
	/// here fails at the moment it is first instantiated.
	/// </summary>
	public GameObject prefab_start_gamemode_soccer_ball;
	public GameObject prefab_onscreen_joystick;
	
	public GameObject prefab_build_player_avatar;
	public GameObject prefab_friendly_avatar_clic_collider;
	public GameObject prefab_gui_avatar_cam;

	public GameObject prefab_build_player_menu;
	public GameObject prefab_avatar_invalid_name_msgbox;
	
	public GameObject prefab_amistoso_locked_team_alert_msgbox;
	public GameObject prefab_buy_powers_menu;
	public GameObject prefab_buy_power_confirm_msgbox;
	public GameObject prefab_discard_power_msgbox;
	public GameObject prefab_replace_power_msgbox;

	public GameObject prefab_train_body_menu;
	public GameObject prefab_train_skills_menu;
	public GameObject prefab_please_complete_training;
	public GameObject prefab_no_skill_training_point_msgbox;
	public GameObject prefab_no_body_training_point_msgbox;
	public GameObject prefab_create_player_done_menu;
	
	public GameObject prefab_main_menu;
	public GameObject prefab_main_menu_avatar01;
	
	/// <summary>
	/// The screens for updates, connection checks and reconnecting are separate prefabs. The
	/// reconnect prefab is distinct from the ingame_reconnect_msgbox field further down, which
	/// holds a GameObject reference of its own.
	/// </summary>
	public GameObject prefab_check_for_updates;
	public GameObject prefab_check_connection;
	public GameObject prefab_ingame_reconnect;
	
	public GameObject prefab_login_screen;
	public GameObject prefab_login_process_msgbox;
	public GameObject prefab_login_ok_msgbox;
	public GameObject prefab_login_failed_msgbox;
	public GameObject prefab_aviso_actualizacion_msgbox;
	public GameObject prefab_network_error_msgbox;
	public GameObject prefab_requiere_conexion_msgbox;
	
	// carrera mode has its oww set of GameObjects!
	// competiciones
	public GameObject prefab_new_or_continue_carrera_menu;
	
	// for campaigns:
	public GameObject prefab_new_or_continue_campaign_menu;
	public GameObject prefab_new_or_advanced_tutorial_menu;
	
	public GameObject prefab_carrera_menu;
	public GameObject prefab_popup_players_need_rest_carrera;
	public GameObject prefab_popup_can_train_userchar_carrera;
	public GameObject prefab_carrera_desafios_detalles_msgbox;
	
	// menus
	public GameObject prefab_carrera_jugador_menu;
	public GameObject prefab_carrera_equipo_menu;
	public GameObject prefab_carrera_equipo_cambiar_menu;
	public GameObject prefab_carrera_equipo_cambiar_confirm_msgbox;
	public GameObject prefab_equipo_cambiar_leave_competition_alert_msgbox;
	public GameObject prefab_equipo_cambiar_leave_competition_confirm_msgbox;
	public GameObject prefab_carrera_jugador_power_details;
	public GameObject prefab_carrera_create_player_info_msgbox;
	public GameObject prefab_carrera_select_first_team_msgbox;
	public GameObject prefab_carrera_select_first_power_msgbox;
	
	public GameObject prefab_carrera_tabla_partidos;
	
	// cualquier partido, de liga, copa o amistoso...
	public GameObject prefab_carrera_endmatch_puedes_desbloquear_msgbox;
	public GameObject prefab_carrera_equipo_desbloquear_menu_handler;
	public GameObject prefab_carrera_equipo_desbloqueado_msgbox;
	public GameObject prefab_carrera_equipo_desbloquear_confirm_msgbox;
	public GameObject prefab_carrera_partido_menu;
	
	// progress screen generically handles competition and campaign
	public GameObject prefab_carrera_progress;
	public GameObject prefab_campaign_progress;
	
	public GameObject prefab_select_tournament_menu;
	public GameObject prefab_select_tournament_button_slide;
	public GameObject prefab_select_tournament_confirm_msgbox;

	/// <summary>
	/// The two friendly team-select prefabs are independent assets, even though the matching
	/// instance fields below share the AmistosoSelectTeamMenu type.
	/// </summary>
	public GameObject prefab_amistoso_select_team_menu01; // new friendly gamemode
	public GameObject prefab_amistoso_select_team_menu02; // new friendly gamemode
	
	public GameObject prefab_trainging_menu;
	public GameObject prefab_select_team_menu;
	public GameObject prefab_select_time_menu;
	public GameObject prefab_config_options_menu;

	public GameObject prefab_pregame_menu;
	public GameObject prefab_pregame_background;
	public GameObject prefab_menu_background;
	public GameObject prefab_pregame_confirm_menu;
	public GameObject prefab_exit_match_confirm_msgbox;
	public GameObject prefab_restart_match_confirm_msgbox;
	public GameObject prefab_exit_gamemode_confirm_msgbox;
	public GameObject prefab_ingame_team1_gui;
	public GameObject prefab_ingame_team2_gui;
	public GameObject prefab_ingame_score_gui;
	public GameObject prefab_ingame_options_menu;
	public GameObject prefab_ingame_options_general_menu;
	public GameObject prefab_ingame_options_performance_menu;
	public GameObject prefab_strategy_menu;
	public GameObject prefab_rival_team_menu;
	public GameObject prefab_strategy_player_info;
	public GameObject prefab_strategy_player_power_list;
	public GameObject prefab_halftime_advert;
	public GameObject prefab_endgame_menu;
	public GameObject prefab_campaign_endgame_menu;
	public GameObject prefab_carrera_endgame_rewards_menu;
	public GameObject prefab_carrera_campeon_rewards_menu;
	public GameObject prefab_carrera_levelup_rewards_menu;

	public GameObject prefab_carrera_info_container;

	/// <summary>
	/// The Latam2015 and Qualifiers2018 blocks each carry their own prefabs for team choice,
	/// configuration, main menu, tables and endgame. A change to one mode's screen therefore does
	/// not reach the other mode or the carrera screens.
	/// </summary>
	public GameObject prefab_latam2015_elegir_equipo_menu;
	public GameObject prefab_latam2015_config_group;
	public GameObject prefab_latam2015_team_locked;
	public GameObject prefab_latam2015_new_or_continue_menu;
	public GameObject prefab_latam2015_main_menu;
	public GameObject prefab_latam2015_tabla_posiciones;
	public GameObject prefab_latam2015_tabla_partidos;
	public GameObject prefab_latam2015_tabla_eliminacion;
	public GameObject prefab_latam2015_endgame_menu;
	public GameObject prefab_latam2015_equipo_desbloqueado_msgbox;
	public GameObject prefab_latam2015_elegir_equipo_info_msgbox;
	public GameObject prefab_latam2015_config_info_msgbox;
	public GameObject prefab_latam2015_players_need_rest;

	public GameObject prefab_qualifiers2018_elegir_equipo_menu;
	public GameObject prefab_qualifiers2018_config;
	public GameObject prefab_qualifiers2018_team_locked;
	public GameObject prefab_qualifiers2018_new_or_continue_menu;
	public GameObject prefab_qualifiers2018_info_container;
	public GameObject prefab_qualifiers2018_main_menu;
	public GameObject prefab_qualifiers2018_tabla_posiciones;
	public GameObject prefab_qualifiers2018_endgame_menu;
	public GameObject prefab_qualifiers2018_elegir_equipo_info_msgbox;
	public GameObject prefab_qualifiers2018_config_info_msgbox;
	public GameObject prefab_qualifiers2018_details_panel;
	public GameObject prefab_qualifiers2018_calendar_details;
	public GameObject prefab_qualifiers2018_tabla_posiciones_details;
	public GameObject prefab_qualifiers2018_team_training_menu;
	public GameObject prefab_qualifiers2018_buy_powers_menu;
	public GameObject prefab_qualifiers2018_confirm_training_msgbox;
	public GameObject prefab_qualifiers2018_no_training_available_msgbox;
	public GameObject prefab_qualifiers2018_cant_level_up_player;
	public GameObject prefab_qualifiers2018_no_training_points;
	public GameObject prefab_qualifiers2018_desafios_menu;
	public GameObject prefab_qualifiers2018_desafios_detalles_msgbox;
	public GameObject prefab_qualifiers2018_desafio_superado_msgbox;
	public GameObject prefab_qualifiers2018_fase1_superada;
	public GameObject prefab_qualifiers2018_fase1_NOsuperada;
	public GameObject prefab_qualifiers2018_liga_desbloqueada_quick;
	
	public GameObject prefab_loading_icon;
	public GameObject prefab_loading_tip;
	
	//new for bubbles:
	public GameObject prefab_select_team_logo_renderer;
	public GameObject prefab_select_team_logo_cam;

	public GameObject prefab_load_savegame_confirm;
	public GameObject prefab_savegame_erase;
	
	// controls the game mode
	public int game_mode;
	[System.NonSerialized]
	public static int GAME_MODE_NO = 0; 
	
	// sub game mode a partir de 2015
	public int sub_game_mode;
	[System.NonSerialized]
	public static int SUB_GAME_MODE_QF_LATAM_2018; 

	/// <summary>
	/// The false initializers apply only to a freshly added component. Once the scene stores a
	/// value, Unity's deserialization overwrites them.
	/// </summary>
	public bool training_mode = false;
	public bool show_match_list = false;
	
	/// <summary>
	/// Also 0 by default, which matches SELECT_TEAM_FRIENDLY_USER below. That constant has no
	/// initializer, so it is 0 as well.
	/// </summary>
	public int select_team_mode;
	[System.NonSerialized]
	public static int SELECT_TEAM_FRIENDLY_USER;
	
	/// <summary>
	/// No length is given here, so the array size comes from serialized data or from a later
	/// assignment. Indexing past that size throws IndexOutOfRangeException.
	/// </summary>
	public int[] team_id;
	
	// cada team va con su uniform... este arreglo indica cual de los 2 hay que usar (0,1)
	public UniformData[] team_uniform_data;
	public int[] team_gk_uniform_color_code;
	
	/// <summary>
	/// All six help flags default to false and are serialized with the scene. Values edited at
	/// runtime in Play Mode are not written back to the scene.
	/// </summary>
	public bool first_time_tutorial_done;
	public bool first_time_formation_help_done;
	public bool first_time_cambios_help_done;
	public bool first_time_ingame_options_help_done;
	public bool first_time_carrera_help_done;
	public bool first_time_training_help_done;
	
	/// <summary>
	/// Private and unserialized, so it stays null until code assigns it during the session.
	/// </summary>
	private MatchControl matchControl;

	public PlayerName debug_text;

	/// <summary>
	/// All four scales default to 0 unless set in the Inspector or at runtime. For example, a
	/// 100-pixel width multiplied by an unset screen_scale comes out as 0.
	/// </summary>
	public float screen_scale;
	public float screen_scale_x;
	public float screen_scale_y;
	public float max_screen_scale;
	
	// gui experimental
	public AdMobHandler ad_mob_handler;
	
	/// <summary>
	/// Unlike the private instance fields around it, this public reference is serialized, so it can
	/// carry a scene object assigned in the Inspector.
	/// </summary>
	public GameObject ingame_score_gui;
	public TextureButton ingame_options_button;
	public IngameTeamFlags ingame_team_flags;
	
	/// <summary>
	/// The private GameObject fields from here down hold plain object handles. Reaching a script on
	/// one of them needs a GetComponent call, whereas the typed fields hold the component directly.
	/// </summary>
	private GameObject main_menu_avatar;

	private MatchMenu pregame_menu;
	private GameObject pregame_background;
	private MatchMenu ingame_options_menu;

	// for Campaigns
	private GameObject new_or_continue_campaign_menu;
	/// <summary>
	/// Typed as LoadSavegame, while the campaign menu beside it is a plain GameObject. Callers can
	/// therefore use this menu's component members without a lookup.
	/// </summary>
	private LoadSavegame new_or_continue_qualifiers2018_menu;
	
	//-----------------------------------------------------
	// Carrera menu
	//-----------------------------------------------------
	public CarreraMenuHandler carrera_menu;
	private GameObject popup_players_need_rest_carrera;
	private GameObject popup_can_train_userchar_carrera;
	
	// mini-menus que se invocan desde el carrera_menu
	private CarreraJugadorMenuHandler carrera_jugador_menu;
	private CarreraEquipoMenuHandler carrera_equipo_menu_handler;
	/// <summary>
	/// The type CarreraEquipoCambiarMenuHandler is also used by latam2015_elegir_equipo_menu and
	/// qualifiers2018_elegir_equipo_menu, so three fields share one handler class. A change to that
	/// class affects all three team-choice screens.
	/// </summary>
	private CarreraEquipoCambiarMenuHandler carrera_equipo_cambiar_menu_handler;
	
	private CarreraTablaPartidos carrera_tabla_partidos_handler;
	
	/// <summary>
	/// Two separate handlers of the same SimpleMsgBoxHandler type, one for the alert box and one
	/// for the confirm box. Each field can point at its own instance.
	/// </summary>
	private SimpleMsgBoxHandler equipo_cambiar_leave_competition_alert_msgbox_handler;
	private SimpleMsgBoxHandler equipo_cambiar_leave_competition_confirm_msgbox_handler;
	
	private GameObject trainging_menu;
	private GameObject carrera_partido_menu;
	
	// progress se usa tanto en competiciones como campaigns
	private ProgressWindow carrera_progress;
	private GameObject campaign_progress;
	
	// menu para cambiar de competicion, equipo y escoger liga en modo competiciones
	public SelectTournamentMenuHandler select_tournament_menu_handler;
	private MenuSelectTournamentButtonSlide select_tournament_button_slide_handler;
	private SelectTournamentConfirmMsgBoxHandler select_tournament_confirm_msgbox_handler;

	/// <summary>
	/// Public while its confirm box is private, so only the menu handler is visible to other
	/// scripts and the Inspector.
	/// </summary>
	public CarreraEquipoDesbloquearMenuHandler carrera_equipo_desbloquear_menu_handler;
	private CarreraEquipoCambiarConfirmMsgBoxHandler carrera_equipo_desbloquear_confirm_msgbox;

	//-----------------------------------------------------
	// friendly gamemode menus:
	//-----------------------------------------------------
	public AmistosoSelectTeamMenu amistoso_select_team_menu01;
	public AmistosoSelectTeamMenu amistoso_select_team_menu02;
	
	//-----------------------------------------------------
	// reusable carrera_info_container: early tutorial steps for carreras, competiciones, campaigns, etc.
	//-----------------------------------------------------
	public CarreraInfoContainer carrera_info_container;

	//-----------------------------------------------------
	// Latam2015 Gamemode:
	//-----------------------------------------------------
	public CarreraEquipoCambiarMenuHandler latam2015_elegir_equipo_menu;
	/// <summary>
	/// Each Latam2015 reference is public and serialized, so a stale scene reference survives
	/// reloads until it is cleared.
	/// </summary>
	public Latam2015ConfigGroup latam2015_config_group_handler;
	public Latam2015MainMenuHandler latam2015_main_menu;
	public Latam2015TablaPosiciones latam2015_tabla_posiciones;
	public Latam2015TablaPartidos latam2015_tabla_partidos;
	public Latam2015TablaEliminacion latam2015_tabla_eliminacion;
	/// <summary>
	/// Kept as a GameObject, unlike the typed Latam2015 handlers above it.
	/// </summary>
	public GameObject latam2015_players_need_rest;

	//-----------------------------------------------------
	// Qualifiers2018 Gamemode:
	//-----------------------------------------------------
	public CarreraEquipoCambiarMenuHandler qualifiers2018_elegir_equipo_menu;
	/// <summary>
	/// Each Qualifiers2018 screen has its own typed field. Code that needs, for example, the
	/// training menu and its confirm box reads two independent references, and either can be null.
	/// </summary>
	public Qualifiers2018ConfigHandler qualifiers2018_config_handler;
	public Qualifiers2018InfoContainer qualifiers2018_info_container;
	public Qualifiers2018MainMenuHandler qualifiers2018_main_menu;
	public Qualifiers2018TablaPosiciones qualifiers2018_tabla_posiciones;
	public Qualifiers2018DetailsPanel qualifiers2018_details_panel;
	public Qualifiers2018CalendarDetailsHandler qualifiers2018_calendar_details;
	public Qualifiers2018PositionTableDetailsHandler qualifiers2018_tabla_posiciones_details;
	public TeamTrainingMenuHandler qualifiers2018_team_training_menu;
	public ConfirmTrainingMsgBoxHandler qualifiers2018_confirm_training_msgbox;
	public NarrowMsgBoxHandler qualifiers2018_no_training_available_msgbox;
	
	public Qualifiers2018ChallengesPanel qualifiers2018_desafios_menu;
	
	public DesafioInfoMsgBoxHandler qualifiers2018_desafios_detalles_msgbox;

	/// <summary>
	/// The Qualifiers2018 savegame confirm box and the erase box use different component types, so
	/// they do not share behavior through their types.
	/// </summary>
	public Qualifiers2018LoadSavegameConfirm load_savegame_confirm_msgbox;
	public SimpleMsgBoxHandler savegame_erase_msgbox;

	private GameObject select_time_menu;
	private GameObject select_team_menu;
	private GameObject pregame_confirm_menu;
	private GameObject config_options_menu;
	private GameObject strategy_menu;
	private GameObject rival_team_menu;
	
	/// <summary>
	/// is_loading_icon_enabled is stored apart from loading_icon. It can disagree with whether that
	/// object exists or is active unless both are updated together.
	/// </summary>
	private GameObject loading_icon;
	private GameObject loading_tip;
	public bool is_loading_icon_enabled = false;
		
	/// <summary>
	/// One field holds whichever background is current, so it can refer to only one background at a
	/// time.
	/// </summary>
	private GameObject current_background;
	
	private GameObject halftime_advert;
	private GameObject endgame_menu;
	private GameObject campaign_endgame_menu;
	private GameObject carrera_endgame_rewards_menu;

	/// <summary>
	/// The joystick GameObject and its TouchJoystick are separate public fields and can be assigned
	/// independently. has_onscreen_joystick is private and starts false on every load.
	/// </summary>
	public GameObject onscreen_joystick;
	public TouchJoystick onscreen_joystick_control;
	private bool has_onscreen_joystick;
	
	/// <summary>
	/// Public instance of the start-mode ball, distinct from its prefab field at the top.
	/// </summary>
	public GameObject start_gamemode_soccer_ball;
	
	/// <summary>
	/// Three avatar controls share the BuildPlayerAvatarControl type. Only the field used decides
	/// which avatar a call affects.
	/// </summary>
	public BuildPlayerAvatarControl build_player_avatar;
	public BuildPlayerAvatarControl select_team_friendly_avatar01;
	public BuildPlayerAvatarControl select_team_friendly_avatar02;
	public GuiAvatarCameraControl gui_avatar_cam;

	/// <summary>
	/// These menu and message-box handlers are public and typed, so other scripts call into them
	/// directly through this component.
	/// </summary>
	public CreatePlayerMenuHandler create_player_menu_handler;
	public BuyPowersMenuHandler buy_powers_menu_handler;
	public BuyPowerConfirmMsgBoxHandler buy_power_confirm_msgbox_handler;
	public TrainBodyMenuHandler train_body_menu_handler;
	public TrainSkillsMenuHandler train_skills_menu_handler;
	public DiscardPowerMsgBoxHandler discard_power_msgbox_handler;
	public ReplacePowerMsgBoxHandler replace_power_msgbox_handler;
	public StrategyPlayerPowerListHandler strategy_player_power_list_handler;

	// esta variable indica que se ha cargado el gui
	public bool		has_gui			= false;
	/// <summary>
	/// Like has_gui, these flags start false and are serialized, so a value stored in the scene
	/// overrides the initializer.
	/// </summary>
	public bool 	has_player_ref	= false;
	public bool		has_saved_carrera	= false; // indica si tengo un carrera grabado
	public bool		has_saved_latam2015	= false; // indica si tengo un latam2015 grabado
	public bool		has_saved_qualifiers2018	= false; // indica si tengo un qualifiers2018 grabado

	// aqui se guardan las parametros generales del modo competiciones y campaigns
	// es usado por los menus progress y pregame
	
	public bool has_active_tournament;
	public bool has_active_campaign;
	public bool got_tournament_team_offer;
	public bool got_season_team_offer;

	/// <summary>
	/// The show-once message flags also default to false, so none of these messages is pending
	/// until code sets its flag.
	/// </summary>
	public bool need_to_show_first_team_msg;
	public bool need_to_show_first_power_msg;
	public bool need_to_show_latam2015_select_team_msg;
	public bool need_to_show_latam2015_config_msg;
	public bool need_to_show_qualifiers2018_select_team_msg;
	public bool need_to_show_qualifiers2018_config_msg;
	
	// si jugador subio de nivel, mostrar un popup indicando habilidades ganadas
	public bool need_to_show_matchend_level_up;
	
	// suma de habilidades ganadas en las competiciones y copas (no incluye campaña de tutorial)
	public int current_competition_win_skill_points;
	
	/// <summary>
	/// A GameObject reference separate from prefab_ingame_reconnect, so it can point at an object
	/// already in the scene.
	/// </summary>
	public GameObject ingame_reconnect_msgbox;	
	
	// ping timer control for internet connection
	public float fillneed;
	public float fillrate;
	/// <summary>
	/// Starts false until code sets it, so a reader sees no connection before the first update.
	/// </summary>
	public bool has_internet_connection;
	
}

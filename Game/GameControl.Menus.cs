using UnityEngine;
using System.Collections;

// GameControl: el arranque, el despacho de los botones y los metodos de pantallas y menus que las otras partes
// de la clase llaman.
public partial class GameControl : MonoBehaviour {

	private string save_game_code;

	private GameObject main_menu;
	private GameObject new_or_advanced_tutorial_menu;

	//-----------------------------------------------------
	// arranque
	//-----------------------------------------------------
	public virtual void Awake() {
		matchControl = (MatchControl)GetComponent(typeof(MatchControl));
		calcScreenScale();
		// Two entries per array: index 0 is the user's team and index 1 is the rival, as
		// selectUniforms fills them.
		team_id = new int[2];
		team_uniform_data = new UniformData[2];
		team_gk_uniform_color_code = new int[2];

		// GetInt gives 0 for a missing key, so on the first run every help flag is false and the
		// tutorial menu comes first.
		first_time_tutorial_done = PlayerPrefs.GetInt(PLAYER_PREF_FT_TUTORIAL_DONE) == 1;
		first_time_formation_help_done = PlayerPrefs.GetInt(PLAYER_PREF_FT_FORMATION_HELP_DONE) == 1;
		first_time_cambios_help_done = PlayerPrefs.GetInt(PLAYER_PREF_FT_CAMBIOS_HELP_DONE) == 1;
		first_time_ingame_options_help_done = PlayerPrefs.GetInt(PLAYER_PREF_FT_INGAME_OPTIONS_HELP) == 1;
		first_time_carrera_help_done = PlayerPrefs.GetInt(PLAYER_PREF_FT_CARRERA_HELP_DONE) == 1;
		first_time_training_help_done = PlayerPrefs.GetInt(PLAYER_PREF_FT_TRAINING_HELP_DONE) == 1;
	}

	public virtual void Start() {
		matchControl.configureGUI_IfNeeded();
		loadConfigOptions();
		UnityAnalyticsWatcher.recordAppStart();
		Instantiate(prefab_check_connection);
	}

	// escala de la GUI: la pantalla frente a la resolucion de referencia
	public virtual void calcScreenScale() {
		// The ratio of screen to reference size on each axis. For example, width ratios of 1.5 and
		// height ratios of 1.2 give screen_scale 1.2, the smaller one, so the GUI fits on both
		// axes. They give max_screen_scale 1.5.
		screen_scale_x = Screen.width / SceneBuilder.REFERENCE_WIDTH;
		screen_scale_y = Screen.height / SceneBuilder.REFERENCE_HEIGHT;
		screen_scale = Mathf.Min(screen_scale_x, screen_scale_y);
		max_screen_scale = Mathf.Max(screen_scale_x, screen_scale_y);
	}

	public virtual float getScreenScale() {
		return screen_scale;
	}

	public virtual string getSaveGameCode() {
		return save_game_code;
	}

	public virtual void setSaveGameCode(string _save_code) {
		save_game_code = _save_code;
	}

	// la prueba de conexion es testInternetConnection: deja el resultado en has_internet_connection; mientras tanto vale
	// el estado de la conexion probada al arrancar (LoadStadiumAdvert.status)
	public virtual IEnumerator hasInternetConection() {
		// Until the test finishes, has_internet_connection holds the connection state from
		// startup. The test itself only runs when the caller iterates the returned enumerator.
		has_internet_connection = ((LoadStadiumAdvert)transform.parent.GetComponent(typeof(LoadStadiumAdvert))).status == LoadStadiumAdvert.STATUS_CONNECTED;
		return testInternetConnection();
	}

	//-----------------------------------------------------
	// botones: cada id a lo que dice su nombre
	//-----------------------------------------------------
	public virtual void notifyButtonClick(MainMenuButton _button) {
		// The ids are checked in order, and the ranges are inclusive on both ends, so no single id
		// inside a range may be reused elsewhere. Anything unmatched goes to the game mode
		// dispatchers in turn. Each one returns true if it handled the button, the first true
		// stops the chain, and an id none of them handles is only logged.
		int id = _button.button_id;

		// menu principal
		if (id == BUTTON_ID_MAIN_MENU_AMISTOSO) on_main_menu_amistoso_clic(_button);
		else if (id == BUTTON_ID_MAIN_MENU_LIGAS) on_main_menu_tournament_clic(_button, SUB_GAME_MODE_NATLEAGUE_2016);
		else if (id == BUTTON_ID_MAIN_MENU_QUALIFIERS2018) on_main_menu_tournament_clic(_button, SUB_GAME_MODE_QF_LATAM_2018);
		else if (id == BUTTON_ID_MAIN_MENU_LATAM2015) on_main_menu_latam2015_clic(_button);
		else if (id == BUTTON_ID_MAIN_MENU_TUTORIAL) {
			destroyMainMenu();
			createNewOrAdvancedTutorialMenu();
		}
		else if (id == BUTTON_ID_MAIN_MENU_OPCIONES) {
			destroyMainMenu();
			// The back button id is set right after the menu is created. It is what makes the
			// options menu return to the menu that opened it: main, pregame or in game.
			createConfigOptionsMenu();
			((OptionsMenu_MasterMenuHandler)config_options_menu.GetComponent(typeof(OptionsMenu_MasterMenuHandler))).setBackButtonId(BUTTON_ID_MENU_MAIN_OPCIONES_ATRAS);
		}
		else if (id == BUTTON_LINK_WEBSITE) Application.OpenURL(WEBSITE_URL);
		else if (id == BUTTON_LINK_TWITTER) Application.OpenURL(TWITTER_URL);
		else if (id == BUTTON_LINK_FACEBOOK) Application.OpenURL(FACEBOOK_URL);

		// actualizacion y conexion
		else if (id == BUTTON_UPDATE_APP_NO) {
			destroyParentMenu(_button);
			createMainMenu();
		}
		else if (id == BUTTON_UPDATE_APP_YES) {
			destroyParentMenu(_button);
			Application.OpenURL(APPLICATION_STORE_URL);
			createMainMenu();
		}
		else if (id == BUTTON_NO_INTERNET_CONTINUE) {
			destroyParentMenu(_button);
			createTutorialOrMainMenu();
		}
		else if (id == BUTTON_NO_INTERNET_TRY_AGAIN) {
			destroyParentMenu(_button);
			Instantiate(prefab_check_connection);
		}

		// amistoso: equipos, duracion, confirmacion y menu previo al partido
		else if (id >= BUTTON_ID_AMISTOSO_SELECT_TEAM01_LIGA_SUB && id <= BUTTON_ID_AMISTOSO_SELECT_TEAM02_TEAM_ADD) on_amistoso_select_team_clic(id);
		else if (id == BUTTON_ID_AMISTOSO_TEAM_SELECTION_DONE) on_amistoso_team_selection_done();
		else if (id == BUTTON_ID_AMISTOSO_LOCKED_TEAM_ALERT_OK) on_amistoso_locked_team_alert_ok(_button);
		else if (id == BUTTON_ID_SELECT_TEAM_AMISTOSO_ATRAS) on_amistoso_select_team_atras();
		else if (id >= BUTTON_ID_SELECT_TIME_1_5 && id <= BUTTON_ID_SELECT_TIME_15) on_select_time_clic(id);
		else if (id == BUTTON_ID_SELECT_TIME_ATRAS) on_select_time_atras();
		else if (id == BUTTON_PREGAME_CONFIRM_START_MATCH) on_pregame_confirm_start_match();
		else if (id == BUTTON_PREGAME_CONFIRM_VOLVER) on_pregame_confirm_volver();
		else if (id == BUTTON_PREGAME_CONFIRM_CHANGE_DIFFICULTY) {
			matchControl.cycleGameDifficulty();
			((PreGameMenu_Confirm)pregame_confirm_menu.GetComponent(typeof(PreGameMenu_Confirm))).updateButtonDifficultyMsg();
		}
		else if (id == BUTTON_PREGAME_CONFIRM_CHANGE_DURATION) {
			matchControl.cycleGameTime();
			((PreGameMenu_Confirm)pregame_confirm_menu.GetComponent(typeof(PreGameMenu_Confirm))).updateButtonTimeMsg();
		}
		else if (id == BUTTON_ID_PREGAME_MENU_JUGAR) on_pregame_menu_jugar();
		else if (id == BUTTON_ID_PREGAME_MENU_ESTRATEGIA) {
			createStrategyMenu();
			destroyPreGameMenu();
		}
		else if (id == BUTTON_ID_PREGAME_MENU_OPCIONES) {
			destroyPreGameMenu();
			createConfigOptionsMenu();
			((OptionsMenu_MasterMenuHandler)config_options_menu.GetComponent(typeof(OptionsMenu_MasterMenuHandler))).setBackButtonId(BUTTON_ID_MENU_PREGAME_OPCIONES_ATRAS);
		}
		else if (id == BUTTON_ID_PREGAME_MENU_SALIR_DEL_PARTIDO) on_pregame_menu_salir();

		// descanso y fin del partido
		else if (id == BUTTON_ID_HALFTIME_BANNER_OK) on_halftime_advert_ok();
		else if (id == BUTTON_ID_ENDGAME_MENU_REINICIAR_PARTIDO) on_endgame_menu_reiniciar();
		else if (id == BUTTON_ID_ENDGAME_MENU_SALIR_DEL_PARTIDO) {
			destroyEndgameMenu();
			// The qualifiers mode has its own way back from the end of a match.
			if (game_mode == GAME_MODE_QUALIFIERS2018) qualifiers2018MatchEndToMainMenu();
			else matchEndToMainMenu();
		}

		// pausa en el partido: el boton de opciones, el menu de pausa (estrategia y opciones vuelven a el) y las confirmaciones
		// de reiniciar y salir
		else if (id == BUTTON_ID_INGAME_OPTIONS) createIngameOptionsMenu();
		else if (id == BUTTON_ID_INGAME_MENU_JUGAR) on_ingame_menu_jugar();
		else if (id == BUTTON_ID_INGAME_MENU_ESTRATEGIA) {
			destroyIngameOptionsMenu();
			createStrategyMenu();
		}
		else if (id == BUTTON_ID_INGAME_MENU_OPCIONES) {
			destroyIngameOptionsMenu();
			createConfigOptionsMenu();
			((OptionsMenu_MasterMenuHandler)config_options_menu.GetComponent(typeof(OptionsMenu_MasterMenuHandler))).setBackButtonId(BUTTON_ID_MENU_INGAME_OPCIONES_ATRAS);
		}
		else if (id == BUTTON_ID_INGAME_MENU_REINICIAR_PARTIDO) on_ingame_menu_confirm(prefab_restart_match_confirm_msgbox);
		else if (id == BUTTON_ID_INGAME_MENU_SALIR_DEL_PARTIDO) on_ingame_menu_confirm(prefab_exit_match_confirm_msgbox);
		else if (id == BUTTON_ID_SALIR_DEL_PARTIDO_CONFIRM_CANCEL || id == BUTTON_ID_REINICIAR_PARTIDO_CONFIRM_CANCEL) {
			destroyParentMenu(_button);
			createIngameOptionsMenu();
		}
		else if (id == BUTTON_ID_SALIR_DEL_PARTIDO_CONFIRM_OK) on_salir_del_partido_confirm_ok(_button);
		else if (id == BUTTON_ID_REINCIIAR_PARTIDO_CONFIRM_OK) on_reiniciar_partido_confirm_ok(_button);

		// repeticion (ReplayGUI)
		else if (id == BUTTON_ID_REPLAY_EXIT) matchControl.replay_gui.exit();
		else if (id == BUTTON_ID_REPLAY_REWIND) matchControl.replay_gui.rewind();
		else if (id == BUTTON_ID_REPLAY_PLAY_PAUSE) {
			matchControl.replay_gui.playPause();
			// The label shows the action the button now offers: paused shows SEGUIR, playing shows
			// PAUSA.
			_button.button_msg = matchControl.replay_gui.paused ? "SEGUIR" : "PAUSA";
		}
		else if (id == BUTTON_ID_REPLAY_CYCLE_CAM) matchControl.replay_gui.cycleCam();

		// estrategia y equipo rival
		else if (id == BUTTON_ID_INGAME_ESTRATEGIA_TERMINAR) on_strategy_menu_terminar();
		else if (id == BUTTON_ID_INGAME_ESTRATEGIA_CHANGE_FW_STYLE) getStrategyMenu().cycleFWStyle();
		else if (id == BUTTON_ID_INGAME_ESTRATEGIA_CHANGE_MF_STYLE) getStrategyMenu().cycleMFStyle();
		else if (id == BUTTON_ID_INGAME_ESTRATEGIA_CHANGE_DF_STYLE) getStrategyMenu().cycleDFStyle();
		else if (id == BUTTON_ID_INGAME_ESTRATEGIA_CHANGE_GEN_STYLE) getStrategyMenu().cycleTeamFormation();
		else if (id == BUTTON_ID_INGAME_ESTRATEGIA_RESET_STYLE) getStrategyMenu().resetTeamFormation();
		else if (id == BUTTON_ID_INGAME_ESTRATEGIA_AYUDA) getStrategyMenu().showHelp();
		else if (id == BUTTON_ID_ESTRATEGIA_PLAYER_POWER_LIST_CLOSE) on_strategy_player_power_list_close(_button);
		else if (id == BUTTON_ID_ESTRATEGIA_PLAYER_POWER_LIST_SHOW_DETAILS) strategy_player_power_list_handler.showPowerDetails(_button.button_flag);
		else if (id == BUTTON_ID_ESTRATEGIA_PLAYER_POWER_DETAILS_CLOSE) strategy_player_power_list_handler.hidePowerDetails();
		else if (id == BUTTON_ID_PREGAME_MENU_RIVAL_TEAM) {
			createRivalTeamMenu();
			destroyPreGameMenu();
		}
		else if (id == BUTTON_ID_RIVAL_TEAM_MENU_SALIR) on_rival_team_menu_salir();

		// opciones
		else if (id == BUTTON_ID_MENU_MAIN_OPCIONES_ATRAS) {
			destroyConfigOptionsMenu();
			// Every back path saves the options, so changes persist whichever menu opened them.
			saveConfigOptions();
			createMainMenu();
		}
		else if (id == BUTTON_ID_MENU_PREGAME_OPCIONES_ATRAS) {
			destroyConfigOptionsMenu();
			saveConfigOptions();
			createPreGameMenu();
		}
		else if (id == BUTTON_ID_MENU_INGAME_OPCIONES_ATRAS) {
			destroyConfigOptionsMenu();
			saveConfigOptions();
			createIngameOptionsMenu();
		}
		else if (id == BUTTON_ID_MENU_OPCIONES_CAMARA) {
			matchControl.cycleCamFocusMode();
			((OptionsMenu_GeneralMenuHandler)_button.transform.parent.GetComponent(typeof(OptionsMenu_GeneralMenuHandler))).updateButtonCameraModeMsg();
		}
		else if (id == BUTTON_ID_MENU_OPCIONES_INVERTIR_CAMARA) {
			// Negating flips the inversion between 1 and -1.
			matchControl.setSelectedInvertMode(-matchControl.selected_cam_invert);
			((OptionsMenu_GeneralMenuHandler)_button.transform.parent.GetComponent(typeof(OptionsMenu_GeneralMenuHandler))).updateButtonCameraInvertMsg();
		}
		else if (id == BUTTON_ID_MENU_OPCIONES_DIFICULTAD) {
			matchControl.cycleGameDifficulty();
			((OptionsMenu_GeneralMenuHandler)_button.transform.parent.GetComponent(typeof(OptionsMenu_GeneralMenuHandler))).updateButtonDifficultyMsg();
		}
		else if (id == BUTTON_ID_MENU_OPCIONES_SONIDO) {
			matchControl.globalSoundControl.sound_enabled = !matchControl.globalSoundControl.sound_enabled;
			((OptionsMenu_GeneralMenuHandler)_button.transform.parent.GetComponent(typeof(OptionsMenu_GeneralMenuHandler))).updateButtonSoundMsg();
		}
		else if (id == BUTTON_ID_MENU_OPCIONES_TEXTURE_DETAIL) {
			matchControl.selectNextTextureDetail();
			((OptionsMenu_PerformanceMenuHandler)_button.transform.parent.GetComponent(typeof(OptionsMenu_PerformanceMenuHandler))).updateTextureButtonMsg();
		}
		else if (id == BUTTON_ID_MENU_OPCIONES_LIGHTING_MODE) {
			matchControl.selectNextLightingMode();
			((OptionsMenu_PerformanceMenuHandler)_button.transform.parent.GetComponent(typeof(OptionsMenu_PerformanceMenuHandler))).updateLightingButtonMsg();
		}

		// los modos de juego despachan sus botones en sus partes (GameControl.Tutorial, .Carrera, .Latam2015, .Qualifiers2018)
		else if (!notifyTutorialButtonClick(_button) && !notifyCarreraButtonClick(_button) && !notifyLatam2015ButtonClick(_button)
			&& !notifyQualifiers2018ButtonClick(_button)) Debug.Log("notifyButtonClick: boton sin accion " + id);
	}

	// el boton esta en un menu (su padre): se quita el menu entero
	public virtual void destroyParentMenu(MainMenuButton _button) {
		Destroy(_button.transform.parent.gameObject);
	}

	//-----------------------------------------------------
	// arranque y menu principal
	//-----------------------------------------------------
	public virtual void createTutorialOrMainMenu() {
		LoadStadiumAdvert load_stadium_advert;
		if (!first_time_tutorial_done) {
			createNewOrAdvancedTutorialMenu();
			return;
		}
		// con conexion se revisa si hay una nueva version antes del menu principal (CheckForUpdatesHandler)
		load_stadium_advert = (LoadStadiumAdvert)transform.parent.GetComponent(typeof(LoadStadiumAdvert));
		// Without a connection the update check is skipped and the main menu opens at once.
		if (load_stadium_advert.status == LoadStadiumAdvert.STATUS_CONNECTED) Instantiate(prefab_check_for_updates);
		else createMainMenu();
	}

	public virtual void createNewOrAdvancedTutorialMenu() {
		new_or_advanced_tutorial_menu = (GameObject)Instantiate(prefab_new_or_advanced_tutorial_menu);
	}

	public virtual void createMainMenu() {
		// Reaching the main menu always clears the game mode.
		game_mode = GAME_MODE_NO;
		main_menu = (GameObject)Instantiate(prefab_main_menu);
		// The avatar survives returns to the main menu. It is created only while none exists, and
		// only destroyMainMenuAvatar removes it.
		if (main_menu_avatar == null) main_menu_avatar = (GameObject)Instantiate(prefab_main_menu_avatar01);
		matchControl.cameraControl.doSetFocusMode(CameraControl.FOCUS_MODE_PREGAME_MAINMENU);
	}

	public virtual void destroyMainMenu() {
		if (main_menu != null) Destroy(main_menu);
		main_menu = null;
	}

	public virtual void destroyMainMenuAvatar() {
		if (main_menu_avatar != null) Destroy(main_menu_avatar);
		main_menu_avatar = null;
	}

	public virtual void on_main_menu_amistoso_clic(MainMenuButton _button) {
		destroyMainMenu();
		destroyMainMenuAvatar();
		game_mode = GAME_MODE_FRIENDLY;
		select_team_mode = SELECT_TEAM_FRIENDLY_USER;
		createAmistosoSelectTeamMenus();
	}

	//-----------------------------------------------------
	// amistoso: los dos equipos (menu01 el del usuario, menu02 el rival), la duracion y la confirmacion
	//-----------------------------------------------------
	public virtual void createAmistosoSelectTeamMenus() {
		amistoso_select_team_menu01 = (AmistosoSelectTeamMenu)((GameObject)Instantiate(prefab_amistoso_select_team_menu01)).GetComponent(typeof(AmistosoSelectTeamMenu));
		amistoso_select_team_menu02 = (AmistosoSelectTeamMenu)((GameObject)Instantiate(prefab_amistoso_select_team_menu02)).GetComponent(typeof(AmistosoSelectTeamMenu));
		amistoso_select_team_menu02.setShowMode(CarreraEquipoCambiarMenuHandler.SHOW_MODE_FRIENDLY_RIVAL_TEAM);
		createGuiPlayerAvatar();
		matchControl.cameraControl.doSetFocusMode(CameraControl.FOCUS_MODE_PREGAME_FRIENDLY);
	}

	public virtual void destroyAmistosoSelectTeamMenus() {
		Destroy(amistoso_select_team_menu01.gameObject);
		Destroy(amistoso_select_team_menu02.gameObject);
		amistoso_select_team_menu01 = null;
		amistoso_select_team_menu02 = null;
		DestroyGuiPlayerAvatar();
	}

	// 300-303 el equipo del usuario, 304-307 el rival: liga -, liga +, equipo -, equipo +
	public virtual void on_amistoso_select_team_clic(int _id) {
		AmistosoSelectTeamMenu menu;
		BuildPlayerAvatarControl avatar;
		int action;
		// This relies on every menu01 id being below TEAM02_LIGA_SUB. The offset from the first id
		// of each group picks the action. For example, 306 - 304 = 2 calls teamSub on the rival
		// menu.
		if (_id < BUTTON_ID_AMISTOSO_SELECT_TEAM02_LIGA_SUB) {
			menu = amistoso_select_team_menu01;
			avatar = select_team_friendly_avatar01;
			action = _id - BUTTON_ID_AMISTOSO_SELECT_TEAM01_LIGA_SUB;
		}
		else {
			menu = amistoso_select_team_menu02;
			avatar = select_team_friendly_avatar02;
			action = _id - BUTTON_ID_AMISTOSO_SELECT_TEAM02_LIGA_SUB;
		}
		// The menus are disabled while the locked team alert is shown, so clicks are ignored until
		// its OK.
		if (!menu.is_enabled) return;
		if (action == 0) menu.ligaSub();
		else if (action == 1) menu.ligaAdd();
		else if (action == 2) menu.teamSub();
		else menu.teamAdd();
		avatar.updateFriendlyTeamAvatar();
	}

	// un equipo bloqueado no juega: el aviso dice como desbloquearlo
	public virtual void on_amistoso_team_selection_done() {
		// The user's team is checked first. Only one alert is shown, for the first locked team
		// found.
		if (!amistoso_select_team_menu01.is_enabled) return;
		if (!amistoso_select_team_menu01.currentTeamIsAvailable()) createAmistosoLockedTeamAlert(amistoso_select_team_menu01);
		else if (!amistoso_select_team_menu02.currentTeamIsAvailable()) createAmistosoLockedTeamAlert(amistoso_select_team_menu02);
		else {
			destroyAmistosoSelectTeamMenus();
			selectUniforms();
			createSelectTimeMenu();
		}
	}

	public virtual void createAmistosoLockedTeamAlert(AmistosoSelectTeamMenu _menu) {
		GameObject alert = (GameObject)Instantiate(prefab_amistoso_locked_team_alert_msgbox);
		((SimpleMsgBoxHandler)alert.GetComponent(typeof(SimpleMsgBoxHandler))).menu_msg = _menu.str_team_unlock_info;
		// Both menus stay disabled until on_amistoso_locked_team_alert_ok enables them again.
		amistoso_select_team_menu01.setEnabled(false);
		amistoso_select_team_menu02.setEnabled(false);
	}

	public virtual void on_amistoso_locked_team_alert_ok(MainMenuButton _button) {
		destroyParentMenu(_button);
		amistoso_select_team_menu01.setEnabled(true);
		amistoso_select_team_menu02.setEnabled(true);
	}

	public virtual void on_amistoso_select_team_atras() {
		if (!amistoso_select_team_menu01.is_enabled) return;
		destroyAmistosoSelectTeamMenus();
		createMainMenu();
	}

	public virtual void createSelectTimeMenu() {
		select_time_menu = (GameObject)Instantiate(prefab_select_time_menu);
	}

	// 40-43: 1'5'', 5', 10', 15' (MatchControl.GAME_TIME_ID_*)
	public virtual void on_select_time_clic(int _id) {
		// The time button ids must be contiguous and in the same order as
		// MatchControl.GAME_TIME_ID_*. For example, id 42 gives GAME_TIME_ID_1_5 + 2, which is
		// 10'.
		matchControl.game_time = MatchControl.GAME_TIME_ID_1_5 + _id - BUTTON_ID_SELECT_TIME_1_5;
		Destroy(select_time_menu);
		select_time_menu = null;
		createPregameConfirmMenu();
	}

	public virtual void on_select_time_atras() {
		Destroy(select_time_menu);
		select_time_menu = null;
		createAmistosoSelectTeamMenus();
	}

	// confirmar: se arman los dos equipos y se cargan sus uniformes y logos (MatchControl.Update); al terminar la
	// carga MatchControl crea el menu previo al partido (afterloading_create_strategy_menu)
	public virtual void on_pregame_confirm_start_match() {
		Destroy(pregame_confirm_menu);
		pregame_confirm_menu = null;
		matchControl.gameTimeIdToTimeScale();
		createLoadingIcon();
		createLoadingTip();
		matchControl.createTeams();
		matchControl.need_to_load_players_hair = true;
		matchControl.afterloading_create_strategy_menu = true;
		matchControl.startLoadingResources();
	}

	// VOLVER: en amistoso, a la duracion; en el Latam2015, a su menu
	public virtual void on_pregame_confirm_volver() {
		// In any other game mode VOLVER does nothing and the confirm menu stays.
		if (game_mode == GAME_MODE_FRIENDLY) {
			Destroy(pregame_confirm_menu);
			pregame_confirm_menu = null;
			createSelectTimeMenu();
		}
		else if (game_mode == GAME_MODE_LATAM2015) {
			Destroy(pregame_confirm_menu);
			pregame_confirm_menu = null;
			latam2015AfterEndgameMenu();
		}
		else if (game_mode == GAME_MODE_QUALIFIERS2018) {
			Destroy(pregame_confirm_menu);
			pregame_confirm_menu = null;
			createQualifiers2018InfoContainer();
		}
	}

	public virtual void on_pregame_menu_jugar() {
		destroyPreGameMenu();
		Destroy(pregame_background);
		pregame_background = null;
		matchControl.frames_to_call_start_match = 2;
	}

	// sin jugar el partido: los equipos armados se quitan y se vuelve al menu principal; en el descanso se deja el partido
	public virtual void on_pregame_menu_salir() {
		destroyPreGameMenu();
		Destroy(pregame_background);
		pregame_background = null;
		// At halftime app_state is in game, so leaving here counts as an unfinished match (true)
		// and goes through TerminateMatch.
		if (matchControl.app_state == MatchControl.APP_STATE_INGAME) {
			UnityAnalyticsWatcher.recordEndMatch(matchControl, true);
			matchEndToMainMenu();
			return;
		}
		// Before the match, the teams built on confirm still hold their body textures and players,
		// and both teams' textures are dropped before the players are destroyed.
		matchControl.dropBodyTextures(0);
		matchControl.dropBodyTextures(1);
		matchControl.destroyPlayers();
		createMainMenu();
	}

	// LIGAS y QUALIFIERS2018: el mismo modo de juego con otro sub modo (ver getSavesListKey)
	public virtual void on_main_menu_tournament_clic(MainMenuButton _button, int _sub_game_mode) {
		destroyMainMenu();
		// LIGAS and QUALIFIERS2018 both run as GAME_MODE_QUALIFIERS2018. Only sub_game_mode tells
		// them apart.
		game_mode = GAME_MODE_QUALIFIERS2018;
		sub_game_mode = _sub_game_mode;
		StartCoroutine(launchTournamentNew());
	}

	public virtual void createNetworkErrorMsgBox() {
		Instantiate(prefab_network_error_msgbox);
	}

	public virtual void createLoginProcessMsgBox() {
		Instantiate(prefab_login_process_msgbox);
	}

	public virtual void createLoadingIcon() {
		// At most one loading icon exists. The flag is set on every call, even when the icon was
		// already there.
		if (loading_icon == null) loading_icon = (GameObject)Instantiate(prefab_loading_icon);
		is_loading_icon_enabled = true;
	}

	public virtual void destroyLoadingIcon() {
		if (loading_icon != null) Destroy(loading_icon);
		loading_icon = null;
		is_loading_icon_enabled = false;
	}

	// un consejo al azar de LanguageHandler.loading_tips_msg mientras se carga el partido
	public virtual void createLoadingTip() {
		// Random.Range with ints excludes the upper bound, so the index runs from 0 to Length - 1.
		// loading_tips_msg must hold at least one tip.
		if (loading_tip == null) loading_tip = (GameObject)Instantiate(prefab_loading_tip);
		((SimpleMsgBoxHandler)loading_tip.GetComponent(typeof(SimpleMsgBoxHandler))).menu_msg = LanguageHandler.loading_tips_msg[Random.Range(0, LanguageHandler.loading_tips_msg.Length)];
	}

	public virtual void destroyLoadingTip() {
		if (loading_tip != null) Destroy(loading_tip);
		loading_tip = null;
	}

	//-----------------------------------------------------
	// opciones: SVCD-001 camara (modo e inversion), SVCD-002 dificultad, SVCD-003 sonido, SVCD-004 texturas, SVCD-005 luces
	//-----------------------------------------------------
	public virtual void createConfigOptionsMenu() {
		config_options_menu = (GameObject)Instantiate(prefab_config_options_menu);
	}

	public virtual void destroyConfigOptionsMenu() {
		OptionsMenu_MasterMenuHandler master = (OptionsMenu_MasterMenuHandler)config_options_menu.GetComponent(typeof(OptionsMenu_MasterMenuHandler));
		// An open options panel is removed through the master handler before the menu itself is
		// destroyed.
		if (master.current_options_panel != null) master.destroyCurrentOptionsPanel();
		Destroy(config_options_menu);
		config_options_menu = null;
	}

	// el modo de camara y su inversion (1 o -1) se guardan juntos: (modo + 1) * inversion
	public virtual void saveConfigOptions() {
		// The +1 keeps mode 0 from losing its sign: mode 0 inverted would give 0 * -1 = 0. For
		// example, mode 2 with invert -1 saves -3, and mode 0 with invert -1 saves -1.
		PlayerPrefs.SetInt(PLAYER_PREF_FOCUS_MODE, (matchControl.selected_cam_focus_mode + 1) * matchControl.selected_cam_invert);
		PlayerPrefs.SetInt(PLAYER_PREF_DIFFICULTY, matchControl.game_difficulty);
		PlayerPrefs.SetInt(PLAYER_PREF_SOUND_ENABLED, matchControl.globalSoundControl.sound_enabled ? 1 : 0);
		PlayerPrefs.SetInt(PLAYER_PREF_TEXTURES_DETAIL, matchControl.texture_detail);
		PlayerPrefs.SetInt(PLAYER_PREF_LIGHT_MODE, matchControl.lighting_mode);
		// Save writes the preferences to disk now, rather than waiting for the application to
		// quit.
		PlayerPrefs.Save();
	}

	public virtual void loadConfigOptions() {
		int focus;
		// The inversion starts at 1 so that saving without a stored value never writes 0, which
		// would load back as mode -1.
		if (matchControl.selected_cam_invert == 0) matchControl.selected_cam_invert = 1;
		if (PlayerPrefs.HasKey(PLAYER_PREF_FOCUS_MODE)) {
			focus = PlayerPrefs.GetInt(PLAYER_PREF_FOCUS_MODE);
			// The sign is the inversion and the absolute value minus one is the mode. For example,
			// -3 loads invert -1 and mode 2. A stored 0 would load invert 1 and mode -1.
			matchControl.selected_cam_invert = focus < 0 ? -1 : 1;
			matchControl.selected_cam_focus_mode = Mathf.Abs(focus) - 1;
		}
		// A key not yet saved leaves the current MatchControl value as it is.
		if (PlayerPrefs.HasKey(PLAYER_PREF_DIFFICULTY)) matchControl.game_difficulty = PlayerPrefs.GetInt(PLAYER_PREF_DIFFICULTY);
		if (PlayerPrefs.HasKey(PLAYER_PREF_SOUND_ENABLED)) matchControl.globalSoundControl.sound_enabled = PlayerPrefs.GetInt(PLAYER_PREF_SOUND_ENABLED) == 1;
		if (PlayerPrefs.HasKey(PLAYER_PREF_TEXTURES_DETAIL)) matchControl.texture_detail = PlayerPrefs.GetInt(PLAYER_PREF_TEXTURES_DETAIL);
		if (PlayerPrefs.HasKey(PLAYER_PREF_LIGHT_MODE)) matchControl.lighting_mode = PlayerPrefs.GetInt(PLAYER_PREF_LIGHT_MODE);
		// The light is configured after lighting_mode is loaded, so the saved mode takes effect at
		// start.
		matchControl.configureLightObject();
	}

	//-----------------------------------------------------
	// avatar y uniformes
	//-----------------------------------------------------
	// el avatar con el uniforme del equipo en los menus de modo de juego; en amistoso uno por equipo (friendly_team 0 y 1),
	// a cada lado frente a la camara del amistoso (CameraControl.FOCUS_MODE_PREGAME_FRIENDLY)
	public virtual void createGuiPlayerAvatar() {
		if (game_mode == GAME_MODE_FRIENDLY) {
			select_team_friendly_avatar01 = (BuildPlayerAvatarControl)((GameObject)Instantiate(prefab_build_player_avatar)).GetComponent(typeof(BuildPlayerAvatarControl));
			select_team_friendly_avatar02 = (BuildPlayerAvatarControl)((GameObject)Instantiate(prefab_build_player_avatar)).GetComponent(typeof(BuildPlayerAvatarControl));
			// avatar01 keeps its default friendly_team, and avatar02 is the rival (1).
			select_team_friendly_avatar02.friendly_team = 1;
			// The avatars are mirrored on x at the same depth, one on each side of the friendly
			// camera.
			select_team_friendly_avatar01.transform.position = new Vector3(-0.8f, 0f, 26f);
			select_team_friendly_avatar02.transform.position = new Vector3(0.8f, 0f, 26f);
		}
		else build_player_avatar = (BuildPlayerAvatarControl)((GameObject)Instantiate(prefab_build_player_avatar)).GetComponent(typeof(BuildPlayerAvatarControl));
	}

	public virtual void DestroyGuiPlayerAvatar() {
		if (select_team_friendly_avatar01 != null) Destroy(select_team_friendly_avatar01.gameObject);
		if (select_team_friendly_avatar02 != null) Destroy(select_team_friendly_avatar02.gameObject);
		if (build_player_avatar != null) Destroy(build_player_avatar.gameObject);
		select_team_friendly_avatar01 = null;
		select_team_friendly_avatar02 = null;
		build_player_avatar = null;
	}

	// los dos equipos con su primer uniforme; si el rival tiene el mismo color principal, usa el segundo
	public virtual void selectUniforms() {
		UniformData[] rival_uniforms;
		selectUserTeamUniform();
		rival_uniforms = Teams.getTeamUniformDataList(team_id[1]);
		// The rival switches to its second uniform only when its first has the same main colour
		// index as the user's uniform. In that case the rival's list needs at least two entries.
		if (rival_uniforms[0].uniform_main_color_index == team_uniform_data[0].uniform_main_color_index) team_uniform_data[1] = rival_uniforms[1];
		else team_uniform_data[1] = rival_uniforms[0];
		// Both goalkeepers use colour code 0.
		team_gk_uniform_color_code[1] = 0;
	}

	// el equipo del usuario (team_id[0]) con su primer uniforme; el portero con el primero de STUBTeam_Stats.getGKUniformDataList
	public virtual void selectUserTeamUniform() {
		team_uniform_data[0] = Teams.getTeamUniformDataList(team_id[0])[0];
		team_gk_uniform_color_code[0] = 0;
	}

	//-----------------------------------------------------
	// pregame, partido y endgame
	//-----------------------------------------------------
	public virtual void createPreGameMenu() {
		pregame_menu = (MatchMenu)((GameObject)Instantiate(prefab_pregame_menu)).GetComponent(typeof(MatchMenu));
	}

	public virtual void destroyPreGameMenu() {
		if (pregame_menu != null) Destroy(pregame_menu.gameObject);
		pregame_menu = null;
	}

	public virtual void createPreGameBackground() {
		if (pregame_background == null) pregame_background = (GameObject)Instantiate(prefab_pregame_background);
	}

	// los equipos del partido con sus logos, la duracion y la dificultad (PreGameMenu_Confirm, MatchTeamLogos)
	public virtual void createPregameConfirmMenu() {
		pregame_confirm_menu = (GameObject)Instantiate(prefab_pregame_confirm_menu);
	}

	//-----------------------------------------------------
	// estrategia (StrategyMenu, equipo 0) y equipo rival (el mismo menu con el equipo 1), antes del partido y en el
	// descanso (MatchControl.enterHalftimeStrategyMenu vuelve al menu previo)
	//-----------------------------------------------------
	public virtual void createStrategyMenu() {
		matchControl.updateUserTeamSubstitutionsMsg();
		strategy_menu = (GameObject)Instantiate(prefab_strategy_menu);
	}

	public virtual StrategyStubMenu getStrategyMenu() {
		return (StrategyStubMenu)strategy_menu.GetComponent(typeof(StrategyStubMenu));
	}

	public virtual void destroyStrategyMenu() {
		// Closing the power list first also re-enables the strategy menu, and no list is left
		// behind without its menu.
		if (strategy_player_power_list_handler != null) on_strategy_player_power_list_close(null as MainMenuButton);
		if (strategy_menu != null) Destroy(strategy_menu);
		strategy_menu = null;
	}

	// TERMINAR: desde el menu de un torneo (training_mode), a ese menu; antes del partido y en el descanso, al menu previo; en el partido (desde la pausa), al menu de pausa
	public virtual void on_strategy_menu_terminar() {
		// These tournament paths return before destroyStrategyMenu. The tournament methods handle
		// the menu themselves.
		if (training_mode && game_mode == GAME_MODE_LATAM2015) {
			latam2015StrategyToMainMenu();
			return;
		}
		if (training_mode && game_mode == GAME_MODE_QUALIFIERS2018) {
			qualifiers2018StrategyToMainMenu();
			return;
		}
		destroyStrategyMenu();
		// In any other match phase the strategy menu is destroyed and nothing takes its place.
		if (matchControl.match_phase == MatchControl.MATCH_PHASE_PREGAME) createPreGameMenu();
		else if (matchControl.match_phase == MatchControl.MATCH_PHASE_INGAME) createIngameOptionsMenu();
	}

	public virtual void createRivalTeamMenu() {
		rival_team_menu = (GameObject)Instantiate(prefab_rival_team_menu);
	}

	public virtual void on_rival_team_menu_salir() {
		if (rival_team_menu != null) Destroy(rival_team_menu);
		rival_team_menu = null;
		// Outside the pregame phase, no menu is created on leaving.
		if (matchControl.match_phase == MatchControl.MATCH_PHASE_PREGAME) createPreGameMenu();
	}

	// modo DOTACION: los poderes del jugador tocado (StTeam); el menu de estrategia espera a que se cierre la lista
	public virtual void createStrategyPlayerPowerList(PlayerControl _player) {
		// Only one power list exists at a time. Opening another closes the first.
		if (strategy_player_power_list_handler != null) on_strategy_player_power_list_close(null as MainMenuButton);
		strategy_player_power_list_handler = (StrategyPlayerPowerListHandler)((GameObject)Instantiate(prefab_strategy_player_power_list)).GetComponent(typeof(StrategyPlayerPowerListHandler));
		strategy_player_power_list_handler.setPlayer(_player);
		setStrategyMenuEnabled(false);
	}

	public virtual void on_strategy_player_power_list_close(MainMenuButton _button) {
		Destroy(strategy_player_power_list_handler.gameObject);
		strategy_player_power_list_handler = null;
		setStrategyMenuEnabled(true);
	}

	// el menu de estrategia o el del equipo rival, el que este abierto
	public virtual void setStrategyMenuEnabled(bool _e) {
		// When both menus exist, the strategy menu is the one affected.
		GameObject menu = strategy_menu != null ? strategy_menu : rival_team_menu;
		// The menu is expected to carry a StrategyStubMenu and to have a StTeam among its
		// children.
		if (menu == null) return;
		((StrategyStubMenu)menu.GetComponent(typeof(StrategyStubMenu))).setEnabled(_e);
		((StTeam)menu.GetComponentInChildren(typeof(StTeam))).setEnabled(_e);
	}

	// el gui del partido, una vez (has_gui): el joystick en pantalla (UserInput guarda su TouchJoystick), la barra de
	// arriba (ingame_score_gui, con el boton de opciones) y los equipos con sus goles (IngameTeamFlags); empieza oculto
	public virtual void createIngameGui() {
		// The GUI is created only once. Later calls return without touching it.
		if (has_gui) return;
		onscreen_joystick = (GameObject)Instantiate(prefab_onscreen_joystick);
		onscreen_joystick_control = (TouchJoystick)onscreen_joystick.GetComponent(typeof(TouchJoystick));
		has_onscreen_joystick = true;
		ingame_score_gui = (GameObject)Instantiate(prefab_ingame_score_gui);
		ingame_options_button = (TextureButton)ingame_score_gui.GetComponent(typeof(TextureButton));
		ingame_team_flags = new IngameTeamFlags(matchControl);
		has_gui = true;
		hideIngameGui();
	}

	// los equipos y el marcador, el reloj y el boton de opciones; el radar, los nombres y el joystick van con las cinematicas
	public virtual void showIngameGui() {
		// There is no has_gui guard here, so this must only be called after createIngameGui.
		ingame_team_flags.setVisible(true);
		matchControl.clock_handler.setVisible(true);
		ingame_options_button.visible = true;
	}

	public virtual void hideIngameGui() {
		// Before the GUI exists, hiding does nothing.
		if (!has_gui) return;
		ingame_team_flags.setVisible(false);
		matchControl.clock_handler.setVisible(false);
		hideIngameOptionsButton();
		hideOnscreenJoystick();
	}

	public virtual void hideIngameOptionsButton() {
		ingame_options_button.visible = false;
	}

	public virtual bool hasOnscreenJoystick() {
		return has_onscreen_joystick;
	}

	public virtual GameObject getOnscreenJoystick() {
		return onscreen_joystick;
	}

	public virtual void showOnscreenJoystick() {
		onscreen_joystick.SetActive(true);
	}

	public virtual void hideOnscreenJoystick() {
		onscreen_joystick.SetActive(false);
	}

	// el anuncio del descanso: la imagen del anunciante de turno (LoadStadiumAdvert, se baja al mostrarla) con OK (72).
	// MatchControl lo pide en cada frame del final de la cinematica del descanso: se crea una vez
	public virtual void createHalftimeAdvert() {
		LoadStadiumAdvert load_stadium_advert;
		// MatchControl asks for the advert on every frame. Only the first call creates it, until
		// OK clears halftime_advert.
		if (halftime_advert != null) return;
		halftime_advert = (GameObject)Instantiate(prefab_halftime_advert);
		load_stadium_advert = (LoadStadiumAdvert)transform.parent.GetComponent(typeof(LoadStadiumAdvert));
		// Without downloaded textures the advert keeps the prefab's own background and nothing is
		// downloaded.
		if (load_stadium_advert.advertisement_halftime_textures != null) {
			((SimpleMsgBoxHandler)halftime_advert.GetComponent(typeof(SimpleMsgBoxHandler))).background = load_stadium_advert.advertisement_halftime_textures[LoadStadiumAdvert.CURRENT_HALFTIME_ADVERTISER];
			StartCoroutine(load_stadium_advert.downloadNextHalftimeAdvertisement());
		}
		UnityAnalyticsWatcher.recordShowAdvert();
	}

	// el mismo anuncio al final del partido (tras la cinematica del final); su OK lleva al resultado
	public virtual void createHalftimeAdvert_EndMatch() {
		createHalftimeAdvert();
	}

	// OK del anuncio: el siguiente anunciante para la proxima vez; en el descanso el menu previo a la otra parte
	// (MatchControl.enterHalftimeStrategyMenu), al final del partido (COBRO_POSTFIN_PARTIDO) el resultado
	public virtual void on_halftime_advert_ok() {
		LoadStadiumAdvert load_stadium_advert = (LoadStadiumAdvert)transform.parent.GetComponent(typeof(LoadStadiumAdvert));
		Destroy(halftime_advert);
		halftime_advert = null;
		// The advertiser only advances when there are textures to cycle.
		if (load_stadium_advert.advertisement_halftime_textures != null) load_stadium_advert.cycleHalftimeAdvert();
		// At the end of the match the qualifiers mode gets its own result menu. Every other mode
		// gets the common one. Before the end of the match, halftime goes on to the strategy menu.
		if (matchControl.cobro == MatchControl.COBRO_POSTFIN_PARTIDO && game_mode == GAME_MODE_QUALIFIERS2018) createQualifiers2018EndgameMenu();
		else if (matchControl.cobro == MatchControl.COBRO_POSTFIN_PARTIDO) createEndgameMenu();
		else matchControl.enterHalftimeStrategyMenu();
	}

	// la repeticion de un modo que pide conexion la perdio (MatchControl.processReplayActions lo pide en cada frame, con
	// el tiempo detenido): un CheckConnection sobre el partido que vuelve a conectar; conectado, la repeticion sigue; si
	// falla se quita y se crea de nuevo
	public virtual void createIngameReconnectMsgBox() {
		if (ingame_reconnect_msgbox == null) ingame_reconnect_msgbox = (GameObject)Instantiate(prefab_ingame_reconnect);
	}

	// el resultado final: los dos equipos con sus goles (y la tanda de penales si la hubo) y si gano el usuario;
	// REPETIR PARTIDO (60) y SALIR (70); en el Latam2015 el resultado en el torneo (createLatam2015EndgameMenu)
	public virtual void createEndgameMenu() {
		string msg;
		if (game_mode == GAME_MODE_LATAM2015) {
			createLatam2015EndgameMenu();
			return;
		}
		endgame_menu = (GameObject)Instantiate(prefab_endgame_menu);
		msg = LanguageHandler.EndgameTitle + "\n" + matchControl.team_name[0] + " " + matchControl.score[0] + " - " + matchControl.score[1] + " " + matchControl.team_name[1];
		// The penalty score is added only when match_half is 4.
		if (matchControl.match_half == 4) msg += "\n(" + matchControl.penalty_shootout_handler.penalty_score[0] + " - " + matchControl.penalty_shootout_handler.penalty_score[1] + ")";
		// A draw is checked before the winner. A match that is not a draw and that the user's team
		// is not winning counts as a loss.
		if (matchControl.matchIsDraw()) msg += "\n" + LanguageHandler.EndgameTie;
		else if (matchControl.teamIsWinningMatch(matchControl.user_controlled_team)) msg += "\n" + matchControl.team_name[matchControl.user_controlled_team] + LanguageHandler.EndgameWin;
		else msg += "\n" + LanguageHandler.EndgameLoose;
		((SimpleMsgBoxHandler)endgame_menu.GetComponent(typeof(SimpleMsgBoxHandler))).menu_msg = msg;
		UnityAnalyticsWatcher.recordEndMatch(matchControl, false);
	}

	public virtual void destroyEndgameMenu() {
		Destroy(endgame_menu);
		endgame_menu = null;
	}

	// se deja el partido: MatchControl.TerminateMatch quita los jugadores, el publico y el gui del partido
	public virtual void leaveMatch() {
		// app_state is set before TerminateMatch, which then runs with the match already left.
		matchControl.app_state = MatchControl.PREGAME_MENU;
		matchControl.TerminateMatch();
	}

	public virtual void matchEndToMainMenu() {
		leaveMatch();
		if (game_mode == GAME_MODE_LATAM2015) latam2015AfterEndgameMenu();
		else createMainMenu();
	}

	// repetir el partido: los mismos equipos, duracion y dificultad, armados y cargados de nuevo hasta el menu previo
	public virtual void on_endgame_menu_reiniciar() {
		destroyEndgameMenu();
		leaveMatch();
		on_pregame_confirm_start_match();
	}

	// pausa: el tiempo se detiene (PauseHandler, PAUSE_MODE_OPTIONS) y el menu de pausa (InGamePauseButtonSlide, 20-25)
	// toma el lugar del boton de opciones
	public virtual void createIngameOptionsMenu() {
		if (ingame_options_menu != null) return;
		// The pause is set before the menu appears. A second call while the menu is open changes
		// nothing.
		matchControl.pause_handler.setPauseMode(PauseHandler.PAUSE_MODE_OPTIONS);
		hideIngameOptionsButton();
		ingame_options_menu = (MatchMenu)((GameObject)Instantiate(prefab_ingame_options_menu)).GetComponent(typeof(MatchMenu));
	}

	public virtual void destroyIngameOptionsMenu() {
		if (ingame_options_menu != null) Destroy(ingame_options_menu.gameObject);
		ingame_options_menu = null;
	}

	// JUGAR: el partido sigue donde estaba, con su escala de tiempo
	public virtual void on_ingame_menu_jugar() {
		destroyIngameOptionsMenu();
		matchControl.pause_handler.setPauseMode(PauseHandler.PAUSE_MODE_NO);
		ingame_options_button.visible = true;
	}

	// REINICIAR y SALIR piden confirmacion (55-58); el partido sigue en pausa y cancelar vuelve al menu de pausa
	public virtual void on_ingame_menu_confirm(GameObject _prefab_msgbox) {
		destroyIngameOptionsMenu();
		Instantiate(_prefab_msgbox);
	}

	// reiniciar: fuera de la pausa, el partido se deja y se arma de nuevo como REPETIR PARTIDO (on_endgame_menu_reiniciar)
	public virtual void on_reiniciar_partido_confirm_ok(MainMenuButton _button) {
		destroyParentMenu(_button);
		// The pause is lifted before leaving, so the rebuilt match does not start paused.
		matchControl.pause_handler.setPauseMode(PauseHandler.PAUSE_MODE_NO);
		leaveMatch();
		on_pregame_confirm_start_match();
	}

	// salir: fuera de la pausa, el partido se deja sin terminar y se vuelve al menu principal
	public virtual void on_salir_del_partido_confirm_ok(MainMenuButton _button) {
		destroyParentMenu(_button);
		matchControl.pause_handler.setPauseMode(PauseHandler.PAUSE_MODE_NO);
		// true records the match as left unfinished, unlike the false sent from the result menu.
		UnityAnalyticsWatcher.recordEndMatch(matchControl, true);
		matchEndToMainMenu();
	}
}

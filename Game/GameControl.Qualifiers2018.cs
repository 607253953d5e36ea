/*
 * Runs the menus of one game mode inside the partial GameControl. notifyQualifiers2018ButtonClick
 * sends button ids to handlers and returns true when it used the id, or false so another
 * dispatcher can try. A new game goes from startQualifiers2018Creation to the team menu, then the
 * config menu, and then on_qualifiers2018_config_ok resets the tournament, saves it and opens the
 * info container. Loading skips those steps and also ends at the info container. The tournament
 * lives in matchControl.qualifiers2018. team_id[0] is set to its user team before the uniform is
 * chosen, and two need_to_show flags decide whether each creation step first shows its info box.
 */
using UnityEngine;
using System.Collections;

// GameControl: las eliminatorias 2018 y las ligas nacionales 2016.
// Una partida grabada por sub modo (codigo "0"): la lista de partidas (getSavesListKey) guarda el codigo, la partida
// (getSingleSaveKey) el Qualifiers2018Data y los detalles (getDetailsSaveKey) lo que muestra el menu de cargar.
public partial class GameControl : MonoBehaviour {

	// la tabla de posiciones del menu principal abre los detalles; cada fecha del calendario es un boton
	public static int BUTTON_ID_QUALIFIERS2018_MAIN_TABLA = 423;
	/// <summary>
	/// Only one id for every date button, so on_select_match_date gets the clicked button and not
	/// the id.
	/// </summary>
	public static int BUTTON_ID_QUALIFIERS2018_SELECT_DATE = 426;

	/// <summary>
	/// Joined to getSingleSaveKey() and getDetailsSaveKey() to form the keys of the one saved game,
	/// and stored as the value of getSavesListKey().
	/// </summary>
	public static string QUALIFIERS2018_SAVE_CODE = "0";

	// los botones de este modo; false si el id no es suyo
	public virtual bool notifyQualifiers2018ButtonClick(MainMenuButton _button) {
		// Branch order matters: the TEAM_TRAINING_CANCEL test with no confirm box comes before the
		// general cancel, and the savegame guard comes before new, load and erase. Every id above
		// the game_mode test is handled in any mode, and the ids below it only in this mode.
		int id = _button.button_id;

		// Qualifiers2018
		if (id == BUTTON_ID_QUALIFIERS2018_MAIN_SALIR) on_qualifiers2018_mainmenu_salir(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_MAIN_OK) on_qualifiers2018_mainmenu_ok(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_OPCIONES) on_qualifiers2018_opciones(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_OPCIONES_ATRAS) on_qualifiers2018_opciones_volver(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_MAIN_DESAFIOS) on_qualifiers2018_desafios(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_MAIN_ESTRATEGIA) on_qualifiers2018_strategy(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_MAIN_TEAM_TRAINING) on_qualifiers2018_team_training(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_DETAILS_BACK) on_qualifiers2018_details_back(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_BACK) on_qualifiers2018_team_training_back(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_START) on_qualifiers2018_team_training_start(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_CANCEL && qualifiers2018_confirm_training_msgbox == null) {
			// la caja sin entrenamientos disponibles: se cierra y el menu de entrenamiento sigue
			destroyParentMenu(_button);
			// The training menu gets input back, as it does after
			// on_qualifiers2018_special_training_back.
			qualifiers2018_team_training_menu_set_enabled();
		}
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_CANCEL) on_qualifiers2018_team_training_cancel(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_OK) on_qualifiers2018_team_training_ok(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_NO_SKILL_POINTS_OK) on_qualifiers2018_no_skill_points_ok(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_AYUDA) on_qualifiers2018_team_training_ayuda(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_FINAL_RESULT_OK) on_qualifiers2018_final_result_ok(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_DESAFIOS_DETALLES_BACK) on_qualifiers2018_desafios_detalles_back(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_DESAFIOS_BACK) on_qualifiers2018_desafios_back(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_DESAFIO_TERMINADO_MSGBOX_OK) on_qualifiers2018_desafio_terminado_msgbox_ok(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_FINAL_FASE1_MSGBOX_OK) on_qualifiers2018_finalfase1_msgbox_ok(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_SPECIALS_TRAINING_START) on_qualifiers2018_special_training_start(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_SPECIALS_TRAINING_BAK) on_qualifiers2018_special_training_back();
		else if (id == BUTTON_ID_QUALIFIERS2018_LIGA_DESBLOQUEADA) {
			// The OK of the box from createLigaDesbloqueadaQuickMsgBox leads to the general main
			// menu, not to this mode's menu.
			destroyParentMenu(_button);
			createMainMenu();
		}
		else if (id == BUTTON_ID_QUALIFIERS2018_MAIN_TABLA) on_qualifiers2018_tabla_clic();
		else if (id == BUTTON_ID_QUALIFIERS2018_SELECT_DATE) on_select_match_date(_button);

		// nueva, continuar, cargar y borrar (el menu de partidas espera mientras una confirmacion esta abierta)
		else if ((id == BUTTON_ID_SAVEGAME_NEW_GAME || id == BUTTON_ID_SAVEGAME_LOAD || id == BUTTON_ID_SAVEGAME_ERASE) && (load_savegame_confirm_msgbox != null || savegame_erase_msgbox != null)) return true;
		else if (id == BUTTON_ID_QUALIFIERS2018_NEW || id == BUTTON_ID_SAVEGAME_NEW_GAME) on_qualifiers2018_new(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_CONTINUAR) on_qualifiers2018_load_confirm();
		else if (id == BUTTON_ID_SAVEGAME_LOAD) load_savegame_confirm_msgbox = (Qualifiers2018LoadSavegameConfirm)((GameObject)Instantiate(prefab_load_savegame_confirm)).GetComponent(typeof(Qualifiers2018LoadSavegameConfirm));
		else if (id == BUTTON_ID_SAVEGAME_ERASE) savegame_erase_msgbox = (SimpleMsgBoxHandler)((GameObject)Instantiate(prefab_savegame_erase)).GetComponent(typeof(SimpleMsgBoxHandler));
		else if (id == BUTTON_ID_SAVEGAME_CONFIRM) {
			// The erase box wins when it exists; otherwise CONFIRM loads, and
			// on_qualifiers2018_load_confirm accepts a null load box.
			if (savegame_erase_msgbox != null) on_qualifiers2018_erase_confirm();
			else on_qualifiers2018_load_confirm();
		}
		else if (id == BUTTON_ID_SAVEGAME_CANCEL) on_qualifiers2018_savegame_cancel(_button);

		// equipo y configuracion
		else if (id == BUTTON_ID_QUALIFIERS2018_SELECT_TEAM_INFO_MSGBOX_OK) {
			destroyParentMenu(_button);
			// With the flag cleared, coming back to the team menu from config does not show the
			// box again.
			need_to_show_qualifiers2018_select_team_msg = false;
			qualifiers2018_elegir_equipo_menu.is_enabled = true;
		}
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_LOCKED_MSGBOX_OK) {
			// The box from on_qualifiers2018_select_team_ok when the team is locked. The menu it
			// disabled is enabled again, and the first-time flag stays as it is.
			destroyParentMenu(_button);
			qualifiers2018_elegir_equipo_menu.is_enabled = true;
		}
		else if (id == BUTTON_ID_QUALIFIERS2018_SELECT_TEAM_CANCEL) on_qualifiers2018_select_team_cancel();
		else if (id >= BUTTON_ID_QUALIFIERS2018_TEAM_SUB && id <= BUTTON_ID_QUALIFIERS2018_TEAM_ADD || id >= BUTTON_ID_QUALIFIERS2018_LIGA_SUB && id <= BUTTON_ID_QUALIFIERS2018_LIGA_ADD) on_qualifiers2018_select_team_clic(id);
		else if (id == BUTTON_ID_QUALIFIERS2018_SELECT_TEAM_OK) on_qualifiers2018_select_team_ok();
		else if (id == BUTTON_ID_QUALIFIERS2018_SELECT_GROUP_INFO_MSGBOX_OK) {
			destroyParentMenu(_button);
			// Same as the team info box: cleared once, so a later config menu opens already
			// enabled.
			need_to_show_qualifiers2018_config_msg = false;
			qualifiers2018_config_handler.is_enabled = true;
		}
		else if (id == BUTTON_ID_QUALIFIERS2018_DIFFICULTY_CYCLE) qualifiers2018_config_handler.cycleDifficulty();
		else if (id == BUTTON_ID_QUALIFIERS2018_CONFIG_ATRAS) on_qualifiers2018_config_atras();
		else if (id == BUTTON_ID_QUALIFIERS2018_CONFIG_OK) on_qualifiers2018_config_ok();

		// el resto solo en este modo: salir del modo, la compra de poderes (entrenamiento especial) y sin conexion
		else if (game_mode != GAME_MODE_QUALIFIERS2018) return false;
		else if (id == BUTTON_ID_EXIT_GAMEMODE_CONFIRM_OK) {
			// Exit confirmed: the confirm box and this mode's main menu are removed, and then the
			// general main menu is built.
			destroyParentMenu(_button);
			destroyQualifiers2018MainMenu();
			createMainMenu();
		}
		else if (id == BUTTON_ID_EXIT_GAMEMODE_CONFIRM_CANCEL) {
			// Cancel gives input back to this mode's main menu.
			destroyParentMenu(_button);
			qualifiers2018_main_menu.setEnabled(true);
		}
		else if (id >= 3000 && id < 3000 + PowerData.USER_SPECIAL_POWERS_COUNT) on_buy_power_clic(_button);
		else if (id == BUTTON_ID_CANCEL_BUY_POWER) {
			// The power list was disabled in on_buy_power_clic, so cancelling turns it back on.
			destroyParentMenu(_button);
			buy_powers_menu_handler.enabled = true;
		}
		else if (id == BUTTON_ID_CONFIRM_BUY_POWER) on_confirm_buy_power(_button);
		else return false;
		// Reached by every branch that handled the id; only the final else returns false.
		return true;
	}

	//-----------------------------------------------------
	// partidas grabadas
	//-----------------------------------------------------
	public virtual void getHasSavedQualifiers2018() {
		// A missing key comes back from GetString as an empty string, so after
		// on_qualifiers2018_erase_confirm deletes the list key this reads false.
		has_saved_qualifiers2018 = PlayerPrefs.GetString(getSavesListKey()) != string.Empty;
	}

	// lo que muestra el menu de cargar: el equipo, la fecha y la dificultad
	public virtual void saveQualifiers2018LoadingDetails() {
		Qualifiers2018Data qf = matchControl.qualifiers2018;
		// The date is clamped to the last one. With an 18-date calendar, current_group_match 0
		// gives "Fecha 1/18", and 18 (all dates played) gives min(18,17)+1, so "Fecha 18/18".
		string details = Teams.team_names[qf.user_team] + " - Fecha " + (Mathf.Min(qf.current_group_match, qf.group_calendar.Length - 1) + 1) + "/" + qf.group_calendar.Length + " - " + LanguageHandler.game_difficulty_name[qf.difficulty];
		// Stored under the details key plus the current save code.
		PlayerPrefs.SetString(getDetailsSaveKey() + getSaveGameCode(), details);
		// The list key holds the code, which is how getQualifiers2018LoadingDetails, the loader
		// and the eraser find this game.
		PlayerPrefs.SetString(getSavesListKey(), getSaveGameCode());
		// Writes the PlayerPrefs changes to disk now.
		PlayerPrefs.Save();
	}

	public virtual string getQualifiers2018LoadingDetails() {
		// A two-step lookup: the list key gives the code, and the code selects the details entry.
		return PlayerPrefs.GetString(getDetailsSaveKey() + PlayerPrefs.GetString(getSavesListKey()));
	}

	public virtual void on_qualifiers2018_new(MainMenuButton _button) {
		destroyParentMenu(_button);
		destroyMainMenuAvatar();
		matchControl.destroyCrowd();
		// A new game shows both first-time info boxes; each box's OK clears its own flag.
		need_to_show_qualifiers2018_select_team_msg = true;
		need_to_show_qualifiers2018_config_msg = true;
		startQualifiers2018Creation();
	}

	public virtual void on_qualifiers2018_load_confirm() {
		// CONTINUAR reaches here with no confirm box open, hence the null check; the field is
		// cleared either way so the dispatcher guard no longer blocks.
		if (load_savegame_confirm_msgbox != null) Destroy(load_savegame_confirm_msgbox.gameObject);
		load_savegame_confirm_msgbox = null;
		Destroy(new_or_continue_qualifiers2018_menu.gameObject);
		destroyMainMenuAvatar();
		matchControl.destroyCrowd();
		// The game to load is named by the code stored in the list key.
		loadSavedQualifiers2018(PlayerPrefs.GetString(getSavesListKey()));
		createQualifiers2018InfoContainer();
	}

	// la partida, sus detalles y la lista; se vuelve al menu principal
	public virtual void on_qualifiers2018_erase_confirm() {
		// The code is read before the list key is deleted, since the other two keys depend on it.
		string code = PlayerPrefs.GetString(getSavesListKey());
		PlayerPrefs.DeleteKey(getSingleSaveKey() + code);
		PlayerPrefs.DeleteKey(getDetailsSaveKey() + code);
		PlayerPrefs.DeleteKey(getSavesListKey());
		PlayerPrefs.Save();
		// Keeps the flag in step without reading PlayerPrefs again through
		// getHasSavedQualifiers2018.
		has_saved_qualifiers2018 = false;
		Destroy(savegame_erase_msgbox.gameObject);
		// Cleared so CONFIRM and the dispatcher guard stop treating an erase as pending.
		savegame_erase_msgbox = null;
		Destroy(new_or_continue_qualifiers2018_menu.gameObject);
		createMainMenu();
	}

	// cancelar cierra la confirmacion abierta; sin confirmacion, el menu de partidas
	public virtual void on_qualifiers2018_savegame_cancel(MainMenuButton _button) {
		// With no confirm box open, the cancel came from the savegame menu itself, so it goes back
		// to the main menu.
		if (load_savegame_confirm_msgbox == null && savegame_erase_msgbox == null) {
			destroyParentMenu(_button);
			createMainMenu();
			return;
		}
		// Otherwise the cancel's parent is the open confirm box. Both references are cleared so
		// the guard lets new, load and erase through again, and the savegame menu stays.
		destroyParentMenu(_button);
		load_savegame_confirm_msgbox = null;
		savegame_erase_msgbox = null;
	}

	//-----------------------------------------------------
	// nueva partida: equipo y liga, configuracion
	//-----------------------------------------------------
	// eliminatorias: las selecciones; ligas nacionales: la primera liga con sus clubes
	public virtual void startQualifiers2018Creation() {
		// SUB_GAME_MODE_QF_LATAM_2018 picks League.LATAM2015; any other sub mode picks
		// League.COLOMBIA.
		int league = (sub_game_mode == SUB_GAME_MODE_QF_LATAM_2018) ? League.LATAM2015 : League.COLOMBIA;
		matchControl.qualifiers2018 = new Qualifiers2018Data();
		matchControl.qualifiers2018.user_league = league;
		// The team menu starts on the first team of that league's list.
		matchControl.qualifiers2018.user_team = League.getLeague(league).team_list[0];
		matchControl.qualifiers2018.difficulty = MatchControl.DIFFICULTY_NORMAL;
		// team_id[0], then loadQualifiers2018TeamFormation, then selectUserTeamUniform: the same
		// steps run in on_qualifiers2018_select_team_ok whenever the team changes.
		team_id[0] = matchControl.qualifiers2018.user_team;
		matchControl.loadQualifiers2018TeamFormation();
		selectUserTeamUniform();
		createQualifiers2018SelectTeamMenu();
	}

	public virtual void createQualifiers2018SelectTeamMenu() {
		qualifiers2018_elegir_equipo_menu = (CarreraEquipoCambiarMenuHandler)((GameObject)Instantiate(prefab_qualifiers2018_elegir_equipo_menu)).GetComponent(typeof(CarreraEquipoCambiarMenuHandler));
		qualifiers2018_elegir_equipo_menu.setShowMode(CarreraEquipoCambiarMenuHandler.SHOW_MODE_QUALIFIERS2018);
		// A new avatar each time, so on_qualifiers2018_config_atras destroys the old one before it
		// calls here again.
		createGuiPlayerAvatar();
		matchControl.cameraControl.doSetFocusMode(CameraControl.FOCUS_MODE_PREGAME_GAMEMODEMENU);
		// Only on a new game's first pass: the menu stays disabled until the info box's OK, which
		// enables it and clears the flag.
		if (need_to_show_qualifiers2018_select_team_msg) {
			qualifiers2018_elegir_equipo_menu.is_enabled = false;
			Instantiate(prefab_qualifiers2018_elegir_equipo_info_msgbox);
		}
	}

	public virtual void on_qualifiers2018_select_team_cancel() {
		// While an info box is open the menu is disabled, and its clicks do nothing.
		if (!qualifiers2018_elegir_equipo_menu.is_enabled) return;
		Destroy(qualifiers2018_elegir_equipo_menu.gameObject);
		DestroyGuiPlayerAvatar();
		createMainMenu();
	}

	public virtual void on_qualifiers2018_select_team_clic(int _id) {
		if (!qualifiers2018_elegir_equipo_menu.is_enabled) return;
		// The dispatcher sends both id ranges here. Any id that is not TEAM_SUB, TEAM_ADD or
		// LIGA_SUB goes to ligaAdd.
		if (_id == BUTTON_ID_QUALIFIERS2018_TEAM_SUB) qualifiers2018_elegir_equipo_menu.teamSub();
		else if (_id == BUTTON_ID_QUALIFIERS2018_TEAM_ADD) qualifiers2018_elegir_equipo_menu.teamAdd();
		else if (_id == BUTTON_ID_QUALIFIERS2018_LIGA_SUB) qualifiers2018_elegir_equipo_menu.ligaSub();
		else qualifiers2018_elegir_equipo_menu.ligaAdd();
		// The avatar follows the menu's current team after every change.
		build_player_avatar.updateAvatarTeam(qualifiers2018_elegir_equipo_menu.current_team);
	}

	// un equipo bloqueado avisa; si no, el equipo y su liga quedan elegidos y sigue la configuracion
	public virtual void on_qualifiers2018_select_team_ok() {
		if (!qualifiers2018_elegir_equipo_menu.is_enabled) return;
		// A locked team keeps the menu disabled until the OK of the locked box.
		if (!qualifiers2018_elegir_equipo_menu.currentTeamIsAvailable()) {
			qualifiers2018_elegir_equipo_menu.is_enabled = false;
			Instantiate(prefab_qualifiers2018_team_locked);
			return;
		}
		// Only here do the chosen team and league reach the tournament data.
		matchControl.qualifiers2018.user_team = qualifiers2018_elegir_equipo_menu.current_team;
		matchControl.qualifiers2018.user_league = qualifiers2018_elegir_equipo_menu.current_league;
		team_id[0] = matchControl.qualifiers2018.user_team;
		matchControl.loadQualifiers2018TeamFormation();
		selectUserTeamUniform();
		// The avatar stays for the config screen; only the team menu is removed.
		Destroy(qualifiers2018_elegir_equipo_menu.gameObject);
		qualifiers2018_config_handler = (Qualifiers2018ConfigHandler)((GameObject)Instantiate(prefab_qualifiers2018_config)).GetComponent(typeof(Qualifiers2018ConfigHandler));
		// Same first-time rule as the team menu: config waits for its info box's OK.
		if (need_to_show_qualifiers2018_config_msg) {
			qualifiers2018_config_handler.is_enabled = false;
			Instantiate(prefab_qualifiers2018_config_info_msgbox);
		}
	}

	public virtual void on_qualifiers2018_config_atras() {
		// Ignored while the config info box is open.
		if (!qualifiers2018_config_handler.is_enabled) return;
		Destroy(qualifiers2018_config_handler.gameObject);
		DestroyGuiPlayerAvatar();
		// Back to team selection, keeping the team already chosen in the menu's new instance.
		createQualifiers2018SelectTeamMenu();
	}

	// el torneo nuevo: calendario de la liga elegida, grabado en la partida del sub modo
	public virtual void on_qualifiers2018_config_ok() {
		Qualifiers2018Data qf = matchControl.qualifiers2018;
		// qf is read before the guard, but nothing changes unless the config menu is enabled.
		if (!qualifiers2018_config_handler.is_enabled) return;
		// The difficulty comes from the config menu and the team and league from the previous
		// step.
		qf.reset(qf.user_team, qf.user_league, qualifiers2018_config_handler.difficulty);
		Destroy(qualifiers2018_config_handler.gameObject);
		DestroyGuiPlayerAvatar();
		// Set before saveQualifiers2018, so getSaveGameCode returns it from then on, as in
		// saveQualifiers2018LoadingDetails.
		setSaveGameCode(QUALIFIERS2018_SAVE_CODE);
		saveQualifiers2018();
		createQualifiers2018InfoContainer();
	}

	//-----------------------------------------------------
	// menu principal
	//-----------------------------------------------------
	public virtual void createQualifiers2018InfoContainer() {
		// Reached after both creation and loading, so team_id[0] and the uniform are refreshed
		// from the tournament data here.
		team_id[0] = matchControl.qualifiers2018.user_team;
		selectUserTeamUniform();
		qualifiers2018_info_container = (Qualifiers2018InfoContainer)((GameObject)Instantiate(prefab_qualifiers2018_info_container)).GetComponent(typeof(Qualifiers2018InfoContainer));
	}

	public virtual void createQualifiers2018MainMenu() {
		createQualifiers2018MainMenuButtons();
		// Set after the buttons and before createGuiPlayerAvatar, so the avatar shows the user
		// team.
		team_id[0] = matchControl.qualifiers2018.user_team;
		createGuiPlayerAvatar();
		matchControl.cameraControl.doSetFocusMode(CameraControl.FOCUS_MODE_PREGAME_GAMEMODEMENU);
	}

	public virtual void createQualifiers2018MainMenuButtons() {
		qualifiers2018_main_menu = (Qualifiers2018MainMenuHandler)((GameObject)Instantiate(prefab_qualifiers2018_main_menu)).GetComponent(typeof(Qualifiers2018MainMenuHandler));
		// The standings table comes with the buttons; its click opens the details through
		// on_qualifiers2018_tabla_clic.
		createQualifiers2018MainMenu_TablaPosiciones();
	}

	// TERMINAR de la estrategia del menu principal: la formacion queda grabada (MatchControl.setQualifiers2018TeamFormation)
	public virtual void qualifiers2018StrategyToMainMenu() {
		destroyStrategyMenu();
		// Leaves training mode before the team is torn down and the menu rebuilt.
		training_mode = false;
		// The simple team is destroyed by a coroutine on the next frame, not at once.
		StartCoroutine(destroySimpleTeamNextFrame());
		// Saves so the formation finished in the strategy menu is stored with the tournament.
		saveQualifiers2018();
		createQualifiers2018MainMenu();
	}

	//-----------------------------------------------------
	// entrenamiento especial: los poderes del jugador elegido (BuyPowersMenuHandler en modo qualifiers2018)
	//-----------------------------------------------------
	public virtual void on_qualifiers2018_special_training_back() {
		Destroy(buy_powers_menu_handler.gameObject);
		// Cleared so no code keeps using the destroyed list.
		buy_powers_menu_handler = null;
		qualifiers2018_team_training_menu_set_enabled();
	}

	// la lista espera (no se dibuja ni toma los toques) mientras la caja de confirmacion esta abierta
	public virtual void on_buy_power_clic(MainMenuButton _button) {
		buy_powers_menu_handler.enabled = false;
		buy_power_confirm_msgbox_handler = (BuyPowerConfirmMsgBoxHandler)((GameObject)Instantiate(prefab_buy_power_confirm_msgbox)).GetComponent(typeof(BuyPowerConfirmMsgBoxHandler));
		// Every button in the buy range is a BuyPowerButton, and the confirm box gets it to know
		// which power to show.
		buy_power_confirm_msgbox_handler.Configure((BuyPowerButton)_button);
	}

	// comprado: la lista se arma de nuevo sin el poder y con los puntos que quedan
	public virtual void on_confirm_buy_power(MainMenuButton _button) {
		// The purchase runs while the confirm box still exists; destroyParentMenu removes it
		// afterwards.
		buy_power_confirm_msgbox_handler.buyPower(-1);
		destroyParentMenu(_button);
		buy_power_confirm_msgbox_handler = null;
		Destroy(buy_powers_menu_handler.gameObject);
		// The old list is destroyed and a new one is built instead of updating it in place.
		createBuyPowersMenu(2);
	}

	//-----------------------------------------------------
	// despues del partido
	//-----------------------------------------------------
	// una liga desbloqueada para los amistosos: un aviso con su nombre; su OK lleva al menu principal
	public virtual void createLigaDesbloqueadaQuickMsgBox(int _league, string _league_name) {
		// The league name goes on a second line under the fixed unlocked-league text.
		GameObject msgbox = (GameObject)Instantiate(prefab_qualifiers2018_liga_desbloqueada_quick);
		((SimpleMsgBoxHandler)msgbox.GetComponent(typeof(SimpleMsgBoxHandler))).menu_msg = LanguageHandler.LigaDesbloqueada + "\n" + _league_name;
	}
}

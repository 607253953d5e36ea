using UnityEngine;
using System.Collections;

// GameControl: el torneo Latam 2015.
// Se guarda en PlayerPrefs: PLAYER_PREF_LATAM2015_SAVES_LIST (SVCD-015) el codigo del torneo guardado y
// PLAYER_PREF_LATAM2015_SAVE_ID (SVCD-016) + codigo el torneo (Latam2015Data.ToString).
public partial class GameControl : MonoBehaviour {

	// los botones de este modo; false si el id no es suyo
	public virtual bool notifyLatam2015ButtonClick(MainMenuButton _button) {
		// Returns true whenever the id belongs to this mode, even when a disabled menu makes the
		// click do nothing.
		int id = _button.button_id;

		// Latam2015
		if (id == BUTTON_ID_LATAM2015_NEW) on_latam2015_new(_button);
		else if (id == BUTTON_ID_LATAM2015_CONTINUAR) on_latam2015_continuar(_button);
		else if (id == BUTTON_ID_LATAM2015_MAIN_SALIR) on_latam2015_salir(_button);
		else if (id == BUTTON_ID_LATAM2015_SELECT_TEAM_CANCEL) on_latam2015_select_team_cancel();
		else if (id == BUTTON_ID_LATAM2015_TEAM_SUB) on_latam2015_team_sub();
		else if (id == BUTTON_ID_LATAM2015_TEAM_ADD) on_latam2015_team_add();
		else if (id == BUTTON_ID_LATAM2015_SELECT_TEAM_OK) on_latam2015_select_team_ok();
		else if (id == BUTTON_ID_LATAM2015_TEAM_LOCKED_MSGBOX_OK) {
			destroyParentMenu(_button);
			latam2015_elegir_equipo_menu.setEnabled(true);
		}
		else if (id == BUTTON_ID_LATM2015_SELECT_TEAM_INFO_MSGBOX_OK) {
			destroyParentMenu(_button);
			need_to_show_latam2015_select_team_msg = false;
			latam2015_elegir_equipo_menu.setEnabled(true);
		}
		else if (id == BUTTON_ID_LATM2015_SELECT_GROUP_INFO_MSGBOX_OK) {
			destroyParentMenu(_button);
			need_to_show_latam2015_config_msg = false;
			latam2015_config_group_handler.setEnabled(true);
		}
		else if (id >= BUTTON_ID_LATAM2015_CONFIG_TEAM01 && id <= BUTTON_ID_LATAM2015_CONFIG_TEAM04) on_latam2015_config_team(_button);
		else if (id == BUTTON_ID_LATAM2015_CONFIG_RANDOMIZE) {
			if (latam2015_config_group_handler.is_enabled) latam2015_config_group_handler.randomizeGroup();
		}
		else if (id == BUTTON_ID_LATAM2015_DIFFICULTY_CYCLE) {
			// The click is consumed while the group menu is disabled, so no other handler sees it.
			if (!latam2015_config_group_handler.is_enabled) return true;
			matchControl.cycleGameDifficulty();
			_button.button_msg = LanguageHandler.Dificultad + LanguageHandler.game_difficulty_name[matchControl.game_difficulty];
		}
		else if (id == BUTTON_ID_LATAM2015_CONFIG_ATRAS) on_latam2015_config_atras();
		else if (id == BUTTON_ID_LATAM2015_CONFIG_OK) on_latam2015_config_ok();
		else if (id == BUTTON_ID_LATAM2015_MAIN_OK) on_latam2015_main_ok();
		else if (id == BUTTON_ID_LATAM2015_MAIN_ESTRATEGIA) on_latam2015_main_estrategia();
		else if (id == BUTTON_ID_LATAM2015_OPCIONES) {
			if (!latam2015_main_menu.is_enabled) return true;
			destroyLatam2015MainMenu();
			// The options back button is retargeted so leaving options returns to the tournament
			// menu.
			createConfigOptionsMenu();
			((OptionsMenu_MasterMenuHandler)config_options_menu.GetComponent(typeof(OptionsMenu_MasterMenuHandler))).setBackButtonId(BUTTON_ID_LATAM2015_OPCIONES_ATRAS);
		}
		else if (id == BUTTON_ID_LATAM2015_OPCIONES_ATRAS) {
			destroyConfigOptionsMenu();
			// Options are saved only when leaving the options menu.
			saveConfigOptions();
			createLatam2015MainMenu();
		}
		else if (id == BUTTON_ID_LATAM2015_CANCEL || id == BUTTON_ID_LATAM2015_NEW_OR_CONTINUE_CANCEL || id == BUTTON_ID_LATAM2015_EQUIPO_DESBLOQUEADO_MSGBOX_OK) {
			destroyParentMenu(_button);
			createMainMenu();
		}
		// salir del modo (ExitGameModeConfirmMsgboxHandler): al menu principal o de vuelta al menu del torneo
		else if (id == BUTTON_ID_EXIT_GAMEMODE_CONFIRM_OK && game_mode == GAME_MODE_LATAM2015) {
			destroyParentMenu(_button);
			destroyLatam2015MainMenu();
			DestroyGuiPlayerAvatar();
			createMainMenu();
		}
		else if (id == BUTTON_ID_EXIT_GAMEMODE_CONFIRM_CANCEL && game_mode == GAME_MODE_LATAM2015) {
			destroyParentMenu(_button);
			latam2015_main_menu.setEnabled(true);
		}
		else return false;
		return true;
	}

	//-----------------------------------------------------
	// guardar y cargar
	//-----------------------------------------------------
	public virtual void getHasSavedLatam2015() {
		// A save exists only when both the list key and the data key named after its code are
		// present.
		has_saved_latam2015 = PlayerPrefs.HasKey(PLAYER_PREF_LATAM2015_SAVES_LIST)
			&& PlayerPrefs.HasKey(PLAYER_PREF_LATAM2015_SAVE_ID + PlayerPrefs.GetString(PLAYER_PREF_LATAM2015_SAVES_LIST));
	}

	public virtual void loadSavedLatam2015(string _save_code) {
		// The code is set first, because saveLatam2015 writes under getSaveGameCode.
		setSaveGameCode(_save_code);
		matchControl.latam2015 = Latam2015Data.FromString(PlayerPrefs.GetString(PLAYER_PREF_LATAM2015_SAVE_ID + _save_code));
	}

	public virtual void saveLatam2015() {
		// The list key holds a single code, so only one tournament is ever saved.
		PlayerPrefs.SetString(PLAYER_PREF_LATAM2015_SAVES_LIST, getSaveGameCode());
		PlayerPrefs.SetString(PLAYER_PREF_LATAM2015_SAVE_ID + getSaveGameCode(), matchControl.latam2015.ToString());
		PlayerPrefs.Save();
	}

	// el torneo termino (campeon o eliminado): no queda nada que continuar
	public virtual void deleteSavedLatam2015() {
		// The code must be read from the list key before that key is deleted.
		PlayerPrefs.DeleteKey(PLAYER_PREF_LATAM2015_SAVE_ID + PlayerPrefs.GetString(PLAYER_PREF_LATAM2015_SAVES_LIST));
		PlayerPrefs.DeleteKey(PLAYER_PREF_LATAM2015_SAVES_LIST);
		PlayerPrefs.Save();
	}

	//-----------------------------------------------------
	// equipo y grupos
	//-----------------------------------------------------
	// un equipo bloqueado no juega: el aviso dice como desbloquearlo; si no, los grupos con el equipo elegido
	public virtual void on_latam2015_select_team_ok() {
		GameObject alert;
		// A locked team disables the menu. The locked msgbox's OK re-enables it.
		if (!latam2015_elegir_equipo_menu.is_enabled) return;
		if (!latam2015_elegir_equipo_menu.currentTeamIsAvailable()) {
			latam2015_elegir_equipo_menu.setEnabled(false);
			alert = (GameObject)Instantiate(prefab_latam2015_team_locked);
			((SimpleMsgBoxHandler)alert.GetComponent(typeof(SimpleMsgBoxHandler))).menu_msg = latam2015_elegir_equipo_menu.str_team_unlock_info;
			return;
		}
		Destroy(latam2015_elegir_equipo_menu.gameObject);
		// A new tournament always uses code "0", replacing any save under that code.
		setSaveGameCode("0");
		// user_team is set before reset, and the group index before randomizeGroup; keep this
		// order.
		matchControl.latam2015.user_team = latam2015_elegir_equipo_menu.current_team;
		matchControl.latam2015.reset();
		matchControl.latam2015.calcTeamGroupIndex();
		matchControl.latam2015.randomizeGroup();
		// team_id[0] must be set before selectUserTeamUniform and the avatar update.
		team_id[0] = matchControl.latam2015.user_team;
		selectUserTeamUniform();
		matchControl.loadLatam2015TeamFormation();
		build_player_avatar.updateAvatarTeam(team_id[0]);
		createLatam2015ConfigGroup();
	}

	public virtual void createLatam2015ConfigGroup() {
		latam2015_config_group_handler = (Latam2015ConfigGroup)((GameObject)Instantiate(prefab_latam2015_config_group)).GetComponent(typeof(Latam2015ConfigGroup));
		// Child 5 of the prefab is taken as the difficulty button; reordering its children breaks
		// this.
		latam2015_config_group_handler.transform.GetChild(5).GetComponent<MainMenuButton>().button_msg = LanguageHandler.Dificultad + LanguageHandler.game_difficulty_name[matchControl.game_difficulty];
		// The info msgbox stays until its OK clears need_to_show_latam2015_config_msg, then
		// re-enables this menu.
		if (need_to_show_latam2015_config_msg) {
			latam2015_config_group_handler.setEnabled(false);
			Instantiate(prefab_latam2015_config_info_msgbox);
		}
	}

	// un rival del grupo por otro del mismo nivel; el grupo del usuario no cambia
	public virtual void on_latam2015_config_team(MainMenuButton _button) {
		Latam2015SelectTeamButton slot = (Latam2015SelectTeamButton)_button.GetComponent(typeof(Latam2015SelectTeamButton));
		Latam2015Data latam = matchControl.latam2015;
		if (!latam2015_config_group_handler.is_enabled) return;
		// The user's own slot cannot be replaced.
		if (slot.group_index == latam.user_team_group_index) return;
		// The next team of the same level, cycling level positions 0, 1, 2. Example: position 2
		// wraps to 0.
		latam.group_rival_teams[slot.group_index] = latam.getNthTeamWithLevel((latam.getTeamLevelPos(slot.team) + 1) % 3, Teams.team_level[slot.team]);
		slot.loadInfo();
	}

	public virtual void on_latam2015_config_atras() {
		if (!latam2015_config_group_handler.is_enabled) return;
		Destroy(latam2015_config_group_handler.gameObject);
		latam2015_elegir_equipo_menu = (CarreraEquipoCambiarMenuHandler)((GameObject)Instantiate(prefab_latam2015_elegir_equipo_menu)).GetComponent(typeof(CarreraEquipoCambiarMenuHandler));
		latam2015_elegir_equipo_menu.setShowMode(CarreraEquipoCambiarMenuHandler.SHOW_MODE_LATAM2015);
	}

	// la dificultad elegida es la minima de los partidos del torneo (MatchControl.cycleGameDifficulty)
	public virtual void on_latam2015_config_ok() {
		if (!latam2015_config_group_handler.is_enabled) return;
		Destroy(latam2015_config_group_handler.gameObject);
		// This acts as a floor. on_latam2015_main_ok raises game_difficulty to it before each
		// match and never lowers it.
		matchControl.latam2015.difficulty = matchControl.game_difficulty;
		saveLatam2015();
		createLatam2015MainMenu();
	}

	//-----------------------------------------------------
	// menu principal del torneo: la tabla del grupo (posiciones o partidos) o la de eliminacion
	//-----------------------------------------------------
	public virtual void createLatam2015MainMenu() {
		game_mode = GAME_MODE_LATAM2015;
		team_id[0] = matchControl.latam2015.user_team;
		latam2015_main_menu = (Latam2015MainMenuHandler)((GameObject)Instantiate(prefab_latam2015_main_menu)).GetComponent(typeof(Latam2015MainMenuHandler));
		// Child 0 is the play button; its label reads "match: user - rival".
		latam2015_main_menu.transform.GetChild(0).GetComponent<MainMenuButton>().button_extra_msg = matchControl.latam2015.getSelectedMatchName() + ": " + Teams.team_names[team_id[0]] + " - " + Teams.team_names[matchControl.latam2015.getCurrentRivalId()];
		// Once elimination starts, its table replaces the group table.
		if (matchControl.latam2015.eliminationPhaseIsStarted())
			latam2015_tabla_eliminacion = (Latam2015TablaEliminacion)((GameObject)Instantiate(prefab_latam2015_tabla_eliminacion)).GetComponent(typeof(Latam2015TablaEliminacion));
		else createLatam2015MainMenu_TablaPosiciones();
	}

	public virtual void destroyLatam2015MainMenu() {
		// The main menu is destroyed without a check, so it must exist. The tables are checked for
		// null.
		Destroy(latam2015_main_menu.gameObject);
		latam2015_main_menu = null;
		destroyLatam2015MainMenu_TablaPosiciones();
		destroyLatam2015MainMenu_TablaPartidos();
		if (latam2015_tabla_eliminacion != null) Destroy(latam2015_tabla_eliminacion.gameObject);
		latam2015_tabla_eliminacion = null;
	}

	public virtual void createLatam2015MainMenu_TablaPosiciones() {
		latam2015_tabla_posiciones = (Latam2015TablaPosiciones)((GameObject)Instantiate(prefab_latam2015_tabla_posiciones)).GetComponent(typeof(Latam2015TablaPosiciones));
	}

	public virtual void destroyLatam2015MainMenu_TablaPosiciones() {
		if (latam2015_tabla_posiciones != null) Destroy(latam2015_tabla_posiciones.gameObject);
		latam2015_tabla_posiciones = null;
	}

	public virtual void createLatam2015MainMenu_TablaPartidos() {
		latam2015_tabla_partidos = (Latam2015TablaPartidos)((GameObject)Instantiate(prefab_latam2015_tabla_partidos)).GetComponent(typeof(Latam2015TablaPartidos));
	}

	public virtual void destroyLatam2015MainMenu_TablaPartidos() {
		if (latam2015_tabla_partidos != null) Destroy(latam2015_tabla_partidos.gameObject);
		latam2015_tabla_partidos = null;
	}

	// el partido del torneo contra el rival de turno: la confirmacion (duracion y dificultad) y la carga
	public virtual void on_latam2015_main_ok() {
		if (!latam2015_main_menu.is_enabled) return;
		destroyLatam2015MainMenu();
		DestroyGuiPlayerAvatar();
		team_id[0] = matchControl.latam2015.user_team;
		team_id[1] = matchControl.latam2015.getCurrentRivalId();
		if (matchControl.game_difficulty < matchControl.latam2015.difficulty) matchControl.game_difficulty = matchControl.latam2015.difficulty;
		selectUniforms();
		createPregameConfirmMenu();
	}

	// la estrategia del equipo del torneo (Latam2015Data.team_formation y estilos, MatchControl.setLatam2015TeamFormation)
	// con el equipo solo, sin rival
	public virtual void on_latam2015_main_estrategia() {
		if (!latam2015_main_menu.is_enabled) return;
		destroyLatam2015MainMenu();
		DestroyGuiPlayerAvatar();
		// Stays true until latam2015StrategyToMainMenu clears it.
		training_mode = true;
		team_id[0] = matchControl.latam2015.user_team;
		selectUserTeamUniform();
		matchControl.createSimpleTeam();
		createStrategyMenu();
	}

	// TERMINAR de la estrategia (on_strategy_menu_terminar): se guarda y se vuelve al menu del torneo; los jugadores se
	// quitan en el frame siguiente, cuando el menu (que los dibuja tras su boton en el mismo OnGUI) ya no esta
	public virtual void latam2015StrategyToMainMenu() {
		destroyStrategyMenu();
		training_mode = false;
		StartCoroutine(destroySimpleTeamNextFrame());
		// Saved after the strategy menu is gone, so the chosen formation is stored.
		saveLatam2015();
		createLatam2015MainMenu();
		createGuiPlayerAvatar();
	}

	public virtual IEnumerator destroySimpleTeamNextFrame() {
		yield return null;
		matchControl.destroySimpleTeam();
	}

	//-----------------------------------------------------
	// fin del partido
	//-----------------------------------------------------
	public virtual void createLatam2015EndgameMenu() {
		// The result is registered and saved before the endgame menu is created.
		latam2015_aftermatch_register_score();
		endgame_menu = (GameObject)Instantiate(prefab_latam2015_endgame_menu);
		UnityAnalyticsWatcher.recordEndMatch(matchControl, false);
	}

	// el resultado en el torneo: en los grupos, la fecha (al final del grupo, los dos primeros pasan a cuartos); en la
	// eliminacion, el ganador pasa de ronda y el que gana la final es el campeon
	public virtual void latam2015_aftermatch_register_score() {
		Latam2015Data latam = matchControl.latam2015;
		if (!latam.eliminationPhaseIsStarted()) {
			// current_group_match counts 0 to 2, so this runs after the third group match. It is
			// incremented either way, and reaching 3 without elimination means the user is out.
			if (latam.current_group_match == 2) latam.tryToStartEliminationPhase(matchControl);
			if (!latam.eliminationPhaseIsStarted()) {
				latam.registerCurrentGroupUserScore(matchControl);
				latam.registerCurrentGroupAltMatchScore(matchControl);
			}
			else latam.phase = Latam2015Data.PHASE_ELIMINACION;
			latam.current_group_match++;
		}
		else if (matchControl.teamIsWinningMatch(0)) {
			// Elimination rounds 0, 1, 2. Winning round 2 stores the score in slot 6 and makes the
			// user champion.
			if (latam.current_elimination_match < 2) latam.moveToNextEliminationRound(matchControl);
			else {
				latam.elimination_scores[6] = new SimpleVector(matchControl.score[0], matchControl.score[1]);
				latam.user_won_tournament = true;
			}
		}
		else latam.elimination_scores[latam.current_elimination_match == 0 ? 0 : latam.current_elimination_match == 1 ? 4 : 6] = new SimpleVector(matchControl.score[0], matchControl.score[1]);
		// Saved after every match, even a finished tournament, which latam2015AfterEndgameMenu
		// then deletes.
		saveLatam2015();
	}

	public virtual bool latam2015IsFinished() {
		Latam2015Data latam = matchControl.latam2015;
		if (latam.user_won_tournament) return true;
		if (!latam.eliminationPhaseIsStarted()) return latam.current_group_match == 3;
		// The same round-to-slot mapping as in latam2015_aftermatch_register_score; a stored score
		// there means the user lost.
		return latam.elimination_scores[latam.current_elimination_match == 0 ? 0 : latam.current_elimination_match == 1 ? 4 : 6] != null;
	}

	// tras el partido (o al dejarlo, o sin jugarlo): el menu del torneo; si termino, el campeon desbloquea equipos para los amistosos
	// segun la dificultad (como GameControl.qualifiers2018AfterEndgameMenu) y se vuelve al menu principal
	public virtual void latam2015AfterEndgameMenu() {
		UnityScript.Lang.Array new_unlocked_teams = new UnityScript.Lang.Array();
		if (!latam2015IsFinished()) {
			createLatam2015MainMenu();
			createGuiPlayerAvatar();
			matchControl.cameraControl.doSetFocusMode(CameraControl.FOCUS_MODE_PREGAME_GAMEMODEMENU);
			return;
		}
		// Deleted whether the user won or lost.
		deleteSavedLatam2015();
		if (matchControl.latam2015.user_won_tournament) {
			// Very easy or lower unlocks Uruguay, easy unlocks Chile, and anything harder unlocks
			// Brasil and Argentina.
			if (matchControl.latam2015.difficulty <= MatchControl.DIFFICULTY_VERY_EASY) new_unlocked_teams.Add(Teams.TEAM_LATAM2015_URUGUAY);
			else if (matchControl.latam2015.difficulty == MatchControl.DIFFICULTY_EASY) new_unlocked_teams.Add(Teams.TEAM_LATAM2015_CHILE);
			else {
				new_unlocked_teams.Add(Teams.TEAM_LATAM2015_BRASIL);
				new_unlocked_teams.Add(Teams.TEAM_LATAM2015_ARGENTINA);
			}
			// Reverse order, so RemoveAt does not shift indices still to be visited. Teams already
			// unlocked are dropped.
			for (int i = new_unlocked_teams.length - 1; i >= 0; i--)
				if (FriendlyUnlockedTeams.friendly_unlocked_teams[(int)new_unlocked_teams[i]]) new_unlocked_teams.RemoveAt(i);
			// With nothing new the main menu opens directly. Otherwise the msgbox's OK leads
			// there.
			if (new_unlocked_teams.length > 0) {
				createLatam2015DesbloquearEquipoMenu((int[])new_unlocked_teams.ToBuiltin(typeof(int)));
				return;
			}
		}
		createMainMenu();
	}

	// los equipos quedan desbloqueados para los amistosos (SaveGameManager) y se avisa; su OK lleva al menu principal
	public virtual void createLatam2015DesbloquearEquipoMenu(int[] _teams) {
		string msg = LanguageHandler.EquipoDesbloqueado;
		GameObject msgbox;
		for (int i = 0; i < _teams.Length; i++) {
			// Each team is saved as unlocked before the msgbox appears. The message lists one team
			// per line.
			SaveGameManager.sInstance.unlockFriendlyTeamAndSave(_teams[i]);
			msg += "\n" + Teams.team_names[_teams[i]];
		}
		msgbox = (GameObject)Instantiate(prefab_latam2015_equipo_desbloqueado_msgbox);
		((SimpleMsgBoxHandler)msgbox.GetComponent(typeof(SimpleMsgBoxHandler))).menu_msg = msg;
	}
}

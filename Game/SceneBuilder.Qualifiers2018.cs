/*
 * Builds the Qualifiers2018 screens in the order the player meets them: save-game choice, team and
 * league selection, configuration, main menu and table, details, challenges, training, power
 * purchase and end of match. The power icons and the buy-power box are guarded by null checks, so
 * whichever part runs first creates them and later parts reuse them. Children are added in the
 * order that each handler indexes, and okMsgBoxPrefab and labelStyle are small helpers used only
 * by this part.
 */
using UnityEngine;

// SceneBuilder: los prefabs del Qualifiers2018 (eliminatorias 2018 y ligas nacionales 2016): partidas grabadas, equipo,
// configuracion, menu principal con la tabla, detalles (posiciones y calendario), desafios, entrenamiento (con sus cajas),
// entrenamiento especial (compra de poderes), fin del partido y sus avisos. La caja de confirmar la compra de un poder
// (tambien de la carrera) y los iconos de los poderes se hacen aqui si nadie los hizo antes; las de requiere conexion y
// salir del modo son las de SceneBuilder.Latam2015.
public partial class SceneBuilder
{
	static partial void configQualifiers2018(GameControl _gc)
	{
		GameObject p;
		GameObject b;
		MatchControl mc = (MatchControl)_gc.GetComponent(typeof(MatchControl));

		if (mc.power_icon_textures == null)
		{
			// The array gets 64 entries, named "poder_0" to "poder_63". An array that is already
			// set is left as it is, together with its textures.
			mc.power_icon_textures = new Texture[64];
			for (int i = 0; i < mc.power_icon_textures.Length; i++) mc.power_icon_textures[i] = blankTexture("poder_" + i, 4, 4);
		}

		// cajas compartidas
		if (_gc.prefab_buy_power_confirm_msgbox == null)
		{
			// hijos: 0 cancelar, 1 comprar (BuyPowerConfirmMsgBoxHandler lo desactiva si no alcanza)
			p = newPrefab("prefab_buy_power_confirm_msgbox");
			// This box is built by hand instead of through msgBoxPrefab, so its background texture
			// is set directly on the buy-power handler.
			BuyPowerConfirmMsgBoxHandler confirm = (BuyPowerConfirmMsgBoxHandler)p.AddComponent(typeof(BuyPowerConfirmMsgBoxHandler));
			confirm.background = blankTexture("msgbox_background", 4, 4);
			confirm.inactive_button_texture = blankTexture("boton_inactivo", 4, 4);
			confirm.icon_special_point = blankTexture("icono_sp", 4, 4);
			addBackButton(newButton(p, GameControl.BUTTON_ID_CANCEL_BUY_POWER, "CANCELAR", -260, 300, 400, 100));
			newButton(p, GameControl.BUTTON_ID_CONFIRM_BUY_POWER, "COMPRAR", 260, 300, 400, 100);
			_gc.prefab_buy_power_confirm_msgbox = p;
		}

		// partida grabada: nueva, cargar, borrar
		p = newPrefab("prefab_qualifiers2018_new_or_continue_menu");
		addBackground(p, "menu_background");
		// The save-game menu gets a LoadSavegame component on top of the background and its four
		// buttons.
		p.AddComponent(typeof(LoadSavegame));
		newButton(p, GameControl.BUTTON_ID_SAVEGAME_NEW_GAME, "NUEVA PARTIDA", 0, -100, 560, 100);
		newButton(p, GameControl.BUTTON_ID_SAVEGAME_LOAD, "CARGAR PARTIDA", 0, 20, 560, 100);
		newButton(p, GameControl.BUTTON_ID_SAVEGAME_ERASE, "BORRAR PARTIDA", 0, 140, 560, 100);
		addBackButton(newButton(p, GameControl.BUTTON_ID_SAVEGAME_CANCEL, "ATRAS", 0, 380, 360, 90));
		_gc.prefab_qualifiers2018_new_or_continue_menu = p;

		// Qualifiers2018LoadSavegameConfirm goes through the cast in msgBoxPrefab, so it must
		// derive from SimpleMsgBoxHandler. The load and erase boxes send the same CONFIRMAR and
		// CANCELAR ids, so the id alone does not tell which box was answered.
		p = msgBoxPrefab("prefab_load_savegame_confirm", typeof(Qualifiers2018LoadSavegameConfirm), "¿Cargar la partida?");
		newButton(p, GameControl.BUTTON_ID_SAVEGAME_CONFIRM, "CONFIRMAR", 260, 230, 400, 100);
		addBackButton(newButton(p, GameControl.BUTTON_ID_SAVEGAME_CANCEL, "CANCELAR", -260, 230, 400, 100));
		_gc.prefab_load_savegame_confirm = p;

		p = msgBoxPrefab("prefab_savegame_erase", typeof(SimpleMsgBoxHandler), "¿Borrar la partida grabada?");
		newButton(p, GameControl.BUTTON_ID_SAVEGAME_CONFIRM, "CONFIRMAR", 260, 230, 400, 100);
		addBackButton(newButton(p, GameControl.BUTTON_ID_SAVEGAME_CANCEL, "CANCELAR", -260, 230, 400, 100));
		_gc.prefab_savegame_erase = p;

		// equipo y liga (CarreraEquipoCambiarMenuHandler en SHOW_MODE_QUALIFIERS2018)
		p = newPrefab("prefab_qualifiers2018_elegir_equipo_menu");
		addBackground(p, "menu_background");
		// The team menu reuses the career selection handler with the same logo sizes as the Latam
		// 2015 team menu (120 and 160).
		CarreraEquipoCambiarMenuHandler menu = (CarreraEquipoCambiarMenuHandler)p.AddComponent(typeof(CarreraEquipoCambiarMenuHandler));
		menu.LEAGUE_LOGO_SIZE = 120;
		menu.TEAM_LOGO_SIZE = 160;
		menu.back_texture = blankTexture("select_team_back", 4, 4);
		menu.locked_team_texture = blankTexture("locked_team", 4, 4);
		// The league arrows sit on the row at -270. The team arrows are taller (130) and sit on
		// the row at -60, where the team logo is shown.
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_LIGA_SUB, "< LIGA", 60, -270, 200, 90);
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_LIGA_ADD, "LIGA >", 470, -270, 200, 90);
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_TEAM_SUB, "< EQUIPO", 30, -60, 200, 130);
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_TEAM_ADD, "EQUIPO >", 500, -60, 200, 130);
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_SELECT_TEAM_OK, "LISTO", 600, 430, 360, 90);
		addBackButton(newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_SELECT_TEAM_CANCEL, "CANCELAR", -600, 430, 360, 90));
		_gc.prefab_qualifiers2018_elegir_equipo_menu = p;

		// Both boxes come from okMsgBoxPrefab, so they are narrow and their OK also answers the
		// back key.
		_gc.prefab_qualifiers2018_elegir_equipo_info_msgbox = okMsgBoxPrefab("prefab_qualifiers2018_elegir_equipo_info_msgbox", "Elige el equipo con el que jugaras el torneo", GameControl.BUTTON_ID_QUALIFIERS2018_SELECT_TEAM_INFO_MSGBOX_OK);
		_gc.prefab_qualifiers2018_team_locked = okMsgBoxPrefab("prefab_qualifiers2018_team_locked", "Este equipo esta bloqueado", GameControl.BUTTON_ID_QUALIFIERS2018_TEAM_LOCKED_MSGBOX_OK);

		// configuracion: hijos 0 dificultad, 1 atras, 2 listo
		p = newPrefab("prefab_qualifiers2018_config");
		addBackground(p, "menu_background");
		p.AddComponent(typeof(Qualifiers2018ConfigHandler));
		// The difficulty button starts with an empty label.
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_DIFFICULTY_CYCLE, string.Empty, 0, 0, 400, 100);
		addBackButton(newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_CONFIG_ATRAS, "ATRAS", -600, 430, 360, 90));
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_CONFIG_OK, "COMENZAR", 600, 430, 360, 90);
		_gc.prefab_qualifiers2018_config = p;

		_gc.prefab_qualifiers2018_config_info_msgbox = okMsgBoxPrefab("prefab_qualifiers2018_config_info_msgbox", "Elige la dificultad del torneo: todos los equipos de la liga juegan contra todos", GameControl.BUTTON_ID_QUALIFIERS2018_SELECT_GROUP_INFO_MSGBOX_OK);

		// The info container is a bare prefab with only its component, no buttons or background.
		p = newPrefab("prefab_qualifiers2018_info_container");
		p.AddComponent(typeof(Qualifiers2018InfoContainer));
		_gc.prefab_qualifiers2018_info_container = p;

		// menu principal y su tabla
		p = newPrefab("prefab_qualifiers2018_main_menu");
		// Unlike the other Qualifiers menus, the main menu gets no FullscreenBackground here. Its
		// six buttons form a column at x -660, 110 apart from y -120 to 430.
		p.AddComponent(typeof(Qualifiers2018MainMenuHandler));
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_MAIN_OK, "JUGAR", -660, -120, 420, 90);
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_MAIN_TEAM_TRAINING, "ENTRENAMIENTO", -660, -10, 420, 90);
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_MAIN_DESAFIOS, "DESAFIOS", -660, 100, 420, 90);
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_MAIN_ESTRATEGIA, "ESTRATEGIA", -660, 210, 420, 90);
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_OPCIONES, "OPCIONES", -660, 320, 420, 90);
		addBackButton(newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_MAIN_SALIR, "SALIR", -660, 430, 420, 90));
		_gc.prefab_qualifiers2018_main_menu = p;

		p = newPrefab("prefab_qualifiers2018_tabla_posiciones");
		// This table sets its own layout instead of calling configLatam2015Tabla: a 40 margin,
		// 56-high rows with 62 between lines, and data starting at x 760. It also carries the
		// button that opens the details panel.
		Qualifiers2018TablaPosiciones tabla = (Qualifiers2018TablaPosiciones)p.AddComponent(typeof(Qualifiers2018TablaPosiciones));
		tabla.team_logo_margin = 40;
		tabla.interline_y_dist = 62;
		tabla.first_line_pos_y = 80;
		tabla.table_row_height = 56;
		tabla.info_start_pos_x = 760;
		tabla.table_title_background = blankTexture("tabla_titulo", 4, 4);
		tabla.table_row_background = blankTexture("tabla_fila", 4, 4);
		tabla.table_row_highlighted_background = blankTexture("tabla_fila_resaltada", 4, 4);
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_MAIN_TABLA, "POSICIONES Y CALENDARIO", 570, 460, 640, 80);
		_gc.prefab_qualifiers2018_tabla_posiciones = p;

		// detalles: hijos 0 POSICIONES, 1 CALENDARIO, 2 volver
		p = newPrefab("prefab_qualifiers2018_details_panel");
		addBackground(p, "menu_background");
		p.AddComponent(typeof(Qualifiers2018DetailsPanel));
		newToggle(p, "POSICIONES", -300, -460, 400, 80);
		newToggle(p, "CALENDARIO", 300, -460, 400, 80);
		addBackButton(newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_DETAILS_BACK, "VOLVER", -760, -460, 300, 80));
		_gc.prefab_qualifiers2018_details_panel = p;

		p = newPrefab("prefab_qualifiers2018_tabla_posiciones_details");
		Qualifiers2018PositionTableDetailsHandler details = (Qualifiers2018PositionTableDetailsHandler)p.AddComponent(typeof(Qualifiers2018PositionTableDetailsHandler));
		details.table_row_background = blankTexture("tabla_fila", 4, 4);
		details.table_row_highlighted_background = blankTexture("tabla_fila_resaltada", 4, 4);
		_gc.prefab_qualifiers2018_tabla_posiciones_details = p;

		p = newPrefab("prefab_qualifiers2018_calendar_details");
		p.AddComponent(typeof(Qualifiers2018CalendarDetailsHandler));
		// The calendar gets a single date button, 1400x68 at y -360, on a child named "fecha".
		b = newObject("fecha", p);
		Qualifiers2018SelectDateButton date = (Qualifiers2018SelectDateButton)b.AddComponent(typeof(Qualifiers2018SelectDateButton));
		date.button_id = GameControl.BUTTON_ID_QUALIFIERS2018_SELECT_DATE;
		date.pos_y = -360;
		date.button_width = 1400;
		date.button_height = 68;
		date.button_texture = blankTexture("fecha_fondo", 4, 4);
		_gc.prefab_qualifiers2018_calendar_details = p;

		// desafios: un boton por desafio (GameControl.on_select_challenge_clic) y volver
		p = newPrefab("prefab_qualifiers2018_desafios_menu");
		addBackground(p, "menu_background");
		p.AddComponent(typeof(Qualifiers2018ChallengesPanel));
		// There is one button per entry in Qualifiers2018Data.challenges_id, and all of them send
		// BUTTON_ID_CARRERA_DESAFIOS. Rows are 130 apart from y -340, so with five challenges the
		// last row is at 180, and the VOLVER button that follows becomes child 5.
		for (int i = 0; i < Qualifiers2018Data.challenges_id.Length; i++)
		{
			b = newObject("desafio_" + i, p);
			DesafioButton desafio = (DesafioButton)b.AddComponent(typeof(DesafioButton));
			desafio.button_id = GameControl.BUTTON_ID_CARRERA_DESAFIOS;
			desafio.pos_y = -340 + 130 * i;
			desafio.button_width = 1100;
			desafio.button_height = 110;
			desafio.button_texture = blankTexture("desafio_fondo", 4, 4);
			desafio.sp_icon = blankTexture("icono_tp", 4, 4);
			// Each call creates a new GUIStyle, so no two buttons share a style object.
			desafio.text_gui_style = labelStyle(TextAnchor.MiddleCenter);
			desafio.extra_msg_gui_style = labelStyle(TextAnchor.MiddleRight);
		}
		addBackButton(newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_DESAFIOS_BACK, "VOLVER", 0, 440, 360, 90));
		_gc.prefab_qualifiers2018_desafios_menu = p;

		// GetComponent finds the handler that msgBoxPrefab has just added, and the cast works only
		// because the handler type matches.
		p = msgBoxPrefab("prefab_qualifiers2018_desafios_detalles_msgbox", typeof(DesafioInfoMsgBoxHandler), string.Empty);
		((DesafioInfoMsgBoxHandler)p.GetComponent(typeof(DesafioInfoMsgBoxHandler))).sp_icon = blankTexture("icono_tp", 4, 4);
		addBackButton(newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_DESAFIOS_DETALLES_BACK, "CERRAR", 0, 280, 360, 90));
		_gc.prefab_qualifiers2018_desafios_detalles_msgbox = p;

		p = msgBoxPrefab("prefab_qualifiers2018_desafio_superado_msgbox", typeof(DesafioSuperadoInfoMsgBoxHandler), string.Empty);
		((DesafioSuperadoInfoMsgBoxHandler)p.GetComponent(typeof(DesafioSuperadoInfoMsgBoxHandler))).sp_icon = blankTexture("icono_tp", 4, 4);
		((DesafioSuperadoInfoMsgBoxHandler)p.GetComponent(typeof(DesafioSuperadoInfoMsgBoxHandler))).desafio_superado = blankTexture("desafio_superado", 4, 4);
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_DESAFIO_TERMINADO_MSGBOX_OK, "OK", 0, 280, 360, 90);
		_gc.prefab_qualifiers2018_desafio_superado_msgbox = p;

		// entrenamiento: hijos 0 fondo, 1 campo, 2 equipo, 3 volver, 4 entrenar, 5 especial, 6 ayuda
		p = newPrefab("prefab_qualifiers2018_team_training_menu");
		TeamTrainingMenuHandler training = (TeamTrainingMenuHandler)p.AddComponent(typeof(TeamTrainingMenuHandler));
		training.help_darken_background = blankTexture("ayuda_fondo_oscuro", 4, 4);
		// The background, field and team are plain children made with newObject, created before
		// the buttons, so the first button (VOLVER) is child 3.
		FullscreenBackground background = (FullscreenBackground)newObject("fondo", p).AddComponent(typeof(FullscreenBackground));
		background.background = blankTexture("estrategia_fondo", 4, 4);
		background.render_self = false;
		StMenuField field = (StMenuField)newObject("campo", p).AddComponent(typeof(StMenuField));
		field.background = blankTexture("estrategia_campo", 4, 4);
		field.alignment_x = StMenuField.ALIGNMENT_X_CENTER;
		newObject("equipo", p).AddComponent(typeof(StTeam));
		addBackButton(newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_BACK, "VOLVER", -760, 440, 300, 90));
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_START, "ENTRENAR", -760, -100, 300, 90);
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_TEAM_SPECIALS_TRAINING_START, "ESPECIAL", -760, 10, 300, 90);
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_AYUDA, "AYUDA", 820, -470, 200, 70);
		_gc.prefab_qualifiers2018_team_training_menu = p;

		// hijos: 0 la opcion de entrenamiento (ConfirmTrainingMsgBoxHandler la copia), 1 cancelar, 2 entrenar
		p = newPrefab("prefab_qualifiers2018_confirm_training_msgbox");
		ConfirmTrainingMsgBoxHandler confirm_training = (ConfirmTrainingMsgBoxHandler)p.AddComponent(typeof(ConfirmTrainingMsgBoxHandler));
		confirm_training.background = blankTexture("msgbox_background", 4, 4);
		confirm_training.menu_msg1 = "Elige un entrenamiento (coste en TP)";
		confirm_training.interbutton_spacing = 30;
		// The option template gets only a size, textures and a screen-coordinate anchor and no
		// position; the copies made from it are the choices in this box.
		SelectTrainingToggleButton option = (SelectTrainingToggleButton)newObject("opcion", p).AddComponent(typeof(SelectTrainingToggleButton));
		option.anchor = ToggleButton.ANCHOR_SCREEN_COORDINATES;
		option.button_width = 360;
		option.button_height = 110;
		option.button_texture_on = blankTexture("entrenamiento_elegido", 4, 4);
		option.button_texture_off = blankTexture("entrenamiento", 4, 4);
		addBackButton(newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_CANCEL, "CANCELAR", -260, 200, 400, 100));
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_OK, "CONFIRMAR", 260, 200, 400, 100);
		_gc.prefab_qualifiers2018_confirm_training_msgbox = p;

		// OK sends TEAM_TRAINING_CANCEL, the same id as CANCELAR in the confirm box, and the back
		// key triggers it too.
		p = msgBoxPrefab("prefab_qualifiers2018_no_training_available_msgbox", typeof(NarrowMsgBoxHandler), "No hay mas entrenamientos para este jugador");
		addBackButton(newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_CANCEL, "OK", 0, 130, 360, 90));
		_gc.prefab_qualifiers2018_no_training_available_msgbox = p;

		// The no-points box keeps the default 1400x700 size from msgBoxPrefab, but its OK has the
		// narrow-box layout at y 130.
		p = msgBoxPrefab("prefab_qualifiers2018_no_training_points", typeof(NoTrainingPointsMsgBoxHandler), string.Empty);
		((NoTrainingPointsMsgBoxHandler)p.GetComponent(typeof(NoTrainingPointsMsgBoxHandler))).npoint_icon_texture = blankTexture("icono_tp", 4, 4);
		addBackButton(newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_NO_SKILL_POINTS_OK, "OK", 0, 130, 360, 90));
		_gc.prefab_qualifiers2018_no_training_points = p;

		// entrenamiento especial: hijos 0 volver, 1 el boton de poder que BuyPowersMenuHandler copia
		p = newPrefab("prefab_qualifiers2018_buy_powers_menu");
		addBackground(p, "menu_background");
		BuyPowersMenuHandler powers = (BuyPowersMenuHandler)p.AddComponent(typeof(BuyPowersMenuHandler));
		// At most five power rows are visible. The template row below sets only its position and
		// size, 1100x110 at y -300.
		powers.NUM_VISIBLE_BUTTONS = 5;
		powers.titles_background = blankTexture("poderes_titulos", 4, 4);
		powers.power_available_button_background = blankTexture("poder_disponible", 4, 4);
		powers.power_not_available_button_background = blankTexture("poder_no_disponible", 4, 4);
		powers.icon_special_points = blankTexture("icono_sp", 4, 4);
		// VOLVER is created before the template row, so the back button is child 0 and the
		// template is child 1.
		addBackButton(newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_TEAM_SPECIALS_TRAINING_BAK, "ATRAS", 760, 440, 300, 90));
		b = newObject("poder", p);
		BuyPowerButton power = (BuyPowerButton)b.AddComponent(typeof(BuyPowerButton));
		power.pos_y = -300;
		power.button_width = 1100;
		power.button_height = 110;
		_gc.prefab_qualifiers2018_buy_powers_menu = p;

		// fin del partido: hijos 0 continuar, 1 RESULTADOS, 2 DETALLES (ToggleButton)
		p = newPrefab("prefab_qualifiers2018_endgame_menu");
		// item_to_item_delay is 0.3 seconds. The two icons use the "icono_tp" and "icono_sp"
		// textures that also appear on the challenge and power screens.
		MenuQualifiers2018Endgame endgame = (MenuQualifiers2018Endgame)p.AddComponent(typeof(MenuQualifiers2018Endgame));
		endgame.background = blankTexture("endgame_background", 4, 4);
		endgame.gui_style = new GUIStyle();
		endgame.sp_icon = blankTexture("icono_tp", 4, 4);
		endgame.ssp_icon = blankTexture("icono_sp", 4, 4);
		endgame.item_to_item_delay = 0.3f;
		// CONTINUAR is created before the two toggles, so it is child 0 and the toggles are
		// children 1 and 2.
		newButton(p, GameControl.BUTTON_ID_QUALIFIERS2018_FINAL_RESULT_OK, "CONTINUAR", 0, 440, 400, 100);
		newToggle(p, "RESULTADOS", -300, 330, 400, 80);
		newToggle(p, "DETALLES", 300, 330, 400, 80);
		_gc.prefab_qualifiers2018_endgame_menu = p;

		// Each message joins LanguageHandler strings with a line break and a space. Both phase-1
		// boxes send the same OK id, whether the team qualified or not.
		_gc.prefab_qualifiers2018_fase1_superada = okMsgBoxPrefab("prefab_qualifiers2018_fase1_superada", LanguageHandler.Qualifiers2018Fase1End_MsgB_Clasifica + "\n" + LanguageHandler.Qualifiers2018Fase1End_MsgClasificaA + " " + LanguageHandler.Qualifiers2018Fase1End_MsgClasificaB, GameControl.BUTTON_ID_QUALIFIERS2018_FINAL_FASE1_MSGBOX_OK);
		_gc.prefab_qualifiers2018_fase1_NOsuperada = okMsgBoxPrefab("prefab_qualifiers2018_fase1_NOsuperada", LanguageHandler.Qualifiers2018Fase1End_TitleC + "\n" + LanguageHandler.Qualifiers2018Fase1End_MsgB_NoClasifica, GameControl.BUTTON_ID_QUALIFIERS2018_FINAL_FASE1_MSGBOX_OK);
		// The league-unlocked box sends its own id, BUTTON_ID_QUALIFIERS2018_LIGA_DESBLOQUEADA,
		// instead of the phase-1 OK id.
		_gc.prefab_qualifiers2018_liga_desbloqueada_quick = okMsgBoxPrefab("prefab_qualifiers2018_liga_desbloqueada_quick", LanguageHandler.LigaDesbloqueada, GameControl.BUTTON_ID_QUALIFIERS2018_LIGA_DESBLOQUEADA);
	}

	public static GameObject okMsgBoxPrefab(string _name, string _msg, int _ok_button_id)
	{
		// Builds a narrow message box with one OK button 360x90 at y 130, marked as the back
		// button, the same layout that the no-training boxes build by hand.
		GameObject p = msgBoxPrefab(_name, typeof(NarrowMsgBoxHandler), _msg);
		addBackButton(newButton(p, _ok_button_id, "OK", 0, 130, 360, 90));
		return p;
	}

	public static GUIStyle labelStyle(TextAnchor _alignment)
	{
		// Returns a fresh GUIStyle with only its alignment set; everything else keeps the GUIStyle
		// defaults.
		GUIStyle style = new GUIStyle();
		style.alignment = _alignment;
		return style;
	}
}

using UnityEngine;

// SceneBuilder: los prefabs del torneo Latam 2015 (nuevo o continuar, eleccion del equipo, grupos, menu principal con
// sus tablas, fin del partido, equipos desbloqueados) y las cajas que comparte con los otros torneos (requiere conexion,
// salir del modo de juego). Posiciones en la resolucion de referencia, relativas al centro de la pantalla; las tablas
// ocupan la mitad derecha.
public partial class SceneBuilder
{
	/// <summary>
	/// Runs from configGameControl after configCarrera and before configQualifiers2018. Whichever
	/// part runs first builds the null-guarded boxes below, and later calls keep them. The
	/// unguarded prefabs are rebuilt on every call and replace their field.
	/// </summary>
	static partial void configLatam2015(GameControl _gc)
	{
		GameObject p;
		Latam2015EquipoCambiarMenuHandler equipo;
		Latam2015TablaPartidos partidos;
		Latam2015TablaEliminacion eliminacion;
		Latam2015MainMenuHandler main_menu;
		MenuLatam2015Endgame endgame;
		// MatchControl must sit on the same GameObject as _gc; otherwise mc is null and the loop
		// below throws.
		MatchControl mc = (MatchControl)_gc.GetComponent(typeof(MatchControl));

		// la estrategia del equipo del usuario en los torneos (MatchControl.loadTeamFormation la toma del torneo): como
		// en la escena de Unity, el arreglo serializado trae sus dos elementos
		for (int i = 0; i < mc.team_strategy_data_default_list.Length; i++)
			if (mc.team_strategy_data_default_list[i] == null) mc.team_strategy_data_default_list[i] = new TeamStrategyData();

		// el campeon de un torneo (CinematicHandler.configEndMatchCinematic_Campeon): la copa en su mano y los papeles
		if (mc.prefab_copa == null)
		{
			// The guard tests only prefab_copa, so when another part has already set it, the two
			// papeles prefabs are left as they are too.
			mc.prefab_copa = new GameObject[] { newPrefab("prefab_copa") };
			mc.prefab_copa[0].AddComponent(typeof(MeshRenderer));
			mc.prefab_papeles_campeon01 = newPrefab("prefab_papeles_campeon01");
			mc.prefab_papeles_campeon01.AddComponent(typeof(ParticleSystem));
			mc.prefab_papeles_campeon02 = newPrefab("prefab_papeles_campeon02");
			mc.prefab_papeles_campeon02.AddComponent(typeof(ParticleSystem));
		}

		// sin conexion: conectar (prueba la conexion otra vez) o cancelar (menu principal)
		if (_gc.prefab_requiere_conexion_msgbox == null)
		{
			// Qualifiers2018 uses this box and the exit box below without building them, so this
			// part has to run before configQualifiers2018.
			p = msgBoxPrefab("prefab_requiere_conexion_msgbox", typeof(SimpleMsgBoxHandler), LanguageHandler.RequiereConexion);
			// Sends the same id as REINTENTAR in prefab_network_error_msgbox. CONECTAR goes on the
			// right, and CANCELAR, the back button, goes on the left.
			newButton(p, GameControl.BUTTON_NO_INTERNET_TRY_AGAIN, "CONECTAR", 260, 180, 400, 100);
			addBackButton(newButton(p, GameControl.BUTTON_ID_LATAM2015_CANCEL, "CANCELAR", -260, 180, 400, 100));
			_gc.prefab_requiere_conexion_msgbox = p;
		}

		// salir del modo de juego (ExitGameModeConfirmMsgboxHandler pone el mensaje del modo)
		if (_gc.prefab_exit_gamemode_confirm_msgbox == null)
		{
			p = msgBoxPrefab("prefab_exit_gamemode_confirm_msgbox", typeof(ExitGameModeConfirmMsgboxHandler), string.Empty);
			newButton(p, GameControl.BUTTON_ID_EXIT_GAMEMODE_CONFIRM_OK, "SALIR", 260, 180, 400, 100);
			addBackButton(newButton(p, GameControl.BUTTON_ID_EXIT_GAMEMODE_CONFIRM_CANCEL, "CANCELAR", -260, 180, 400, 100));
			_gc.prefab_exit_gamemode_confirm_msgbox = p;
		}

		p = newPrefab("prefab_latam2015_new_or_continue_menu");
		addBackground(p, "menu_background");
		// Rows 120 apart with 100-high buttons leave a 20 gap: -120, 0, 120.
		newButton(p, GameControl.BUTTON_ID_LATAM2015_NEW, "NUEVO TORNEO", 0, -120, 600, 100);
		newButton(p, GameControl.BUTTON_ID_LATAM2015_CONTINUAR, "CONTINUAR", 0, 0, 600, 100);
		addBackButton(newButton(p, GameControl.BUTTON_ID_LATAM2015_NEW_OR_CONTINUE_CANCEL, "CANCELAR", 0, 120, 600, 100));
		_gc.prefab_latam2015_new_or_continue_menu = p;

		// la seleccion (liga Latam 2015): equipo -/+ junto al logo, LISTO y ATRAS
		p = newPrefab("prefab_latam2015_elegir_equipo_menu");
		// Same logo sizes (120 and 160) as the Qualifiers2018 team menu.
		equipo = (Latam2015EquipoCambiarMenuHandler)p.AddComponent(typeof(Latam2015EquipoCambiarMenuHandler));
		equipo.LEAGUE_LOGO_SIZE = 120;
		equipo.TEAM_LOGO_SIZE = 160;
		equipo.back_texture = blankTexture("select_team_back", 4, 4);
		equipo.locked_team_texture = blankTexture("locked_team", 4, 4);
		// The -/+ buttons have no text and flank the team logo. With centres at ±200 and a width
		// of 90, their inner edges sit at ±155, 75 clear of a 160 logo (half 80).
		newButton(p, GameControl.BUTTON_ID_LATAM2015_TEAM_SUB, string.Empty, -200, -160, 90, 130);
		newButton(p, GameControl.BUTTON_ID_LATAM2015_TEAM_ADD, string.Empty, 200, -160, 90, 130);
		newButton(p, GameControl.BUTTON_ID_LATAM2015_SELECT_TEAM_OK, "LISTO", 600, 430, 360, 90);
		addBackButton(newButton(p, GameControl.BUTTON_ID_LATAM2015_SELECT_TEAM_CANCEL, "ATRAS", -600, 430, 360, 90));
		_gc.prefab_latam2015_elegir_equipo_menu = p;

		p = msgBoxPrefab("prefab_latam2015_elegir_equipo_info_msgbox", typeof(SimpleMsgBoxHandler), "Elige la selección con la que jugarás el Torneo Latinoamericano 2015");
		newButton(p, GameControl.BUTTON_ID_LATM2015_SELECT_TEAM_INFO_MSGBOX_OK, "OK", 0, 230, 360, 90);
		_gc.prefab_latam2015_elegir_equipo_info_msgbox = p;

		// equipo bloqueado: el mensaje es como desbloquearlo (GameControl.on_latam2015_select_team_ok)
		p = msgBoxPrefab("prefab_latam2015_team_locked", typeof(SimpleMsgBoxHandler), string.Empty);
		newButton(p, GameControl.BUTTON_ID_LATAM2015_TEAM_LOCKED_MSGBOX_OK, "OK", 0, 230, 360, 90);
		_gc.prefab_latam2015_team_locked = p;

		// los grupos: hijos 0-3 un equipo por grupo (Latam2015SelectTeamButton, el nivel del grupo), 4 sortear,
		// 5 dificultad (el texto lo pone GameControl.createLatam2015ConfigGroup), 6 ATRAS, 7 LISTO
		p = newPrefab("prefab_latam2015_config_group");
		addBackground(p, "latam2015_config_background");
		p.AddComponent(typeof(Latam2015ConfigGroup));
		// The four group buttons must be created first so they become children 0-3. Their ids are
		// CONFIG_TEAM01 plus the group index, so those ids must be consecutive. Rows sit at y =
		// -330 + 130i (-330, -200, -70, 60), each 110 high with a 20 gap.
		for (int i = 0; i < 4; i++)
			((Latam2015SelectTeamButton)newButton(p, GameControl.BUTTON_ID_LATAM2015_CONFIG_TEAM01 + i, string.Empty, 0, -330 + 130 * i, 700, 110).gameObject.AddComponent(typeof(Latam2015SelectTeamButton))).group_index = i;
		newButton(p, GameControl.BUTTON_ID_LATAM2015_CONFIG_RANDOMIZE, "SORTEAR", -600, 0, 400, 100);
		newButton(p, GameControl.BUTTON_ID_LATAM2015_DIFFICULTY_CYCLE, string.Empty, 600, 0, 400, 100);
		// ATRAS is created before LISTO so it is child 6 and LISTO is child 7; swapping the two
		// lines swaps the indexes.
		addBackButton(newButton(p, GameControl.BUTTON_ID_LATAM2015_CONFIG_ATRAS, "ATRAS", -600, 430, 360, 90));
		newButton(p, GameControl.BUTTON_ID_LATAM2015_CONFIG_OK, "LISTO", 600, 430, 360, 90);
		_gc.prefab_latam2015_config_group = p;

		p = msgBoxPrefab("prefab_latam2015_config_info_msgbox", typeof(SimpleMsgBoxHandler), "Tu grupo: un equipo de cada nivel. Toca un rival para cambiarlo o sortea el grupo, y elige la dificultad");
		newButton(p, GameControl.BUTTON_ID_LATM2015_SELECT_GROUP_INFO_MSGBOX_OK, "OK", 0, 230, 360, 90);
		_gc.prefab_latam2015_config_info_msgbox = p;

		// menu principal: hijos 0 JUGAR (con el partido de turno), 1 OPCIONES, 2-3 posiciones y partidos
		// (Latam2015MainMenuHandler), 4 SALIR, 5 ESTRATEGIA
		p = newPrefab("prefab_latam2015_main_menu");
		addBackground(p, "latam2015_main_background");
		main_menu = (Latam2015MainMenuHandler)p.AddComponent(typeof(Latam2015MainMenuHandler));
		main_menu.is_enabled = true;
		// Creation order sets the child indexes, not screen order. ESTRATEGIA is drawn at -80,
		// between JUGAR (y -200) and OPCIONES (160), but it is added last as child 5.
		newButton(p, GameControl.BUTTON_ID_LATAM2015_MAIN_OK, "JUGAR", -500, -200, 500, 110);
		newButton(p, GameControl.BUTTON_ID_LATAM2015_OPCIONES, "OPCIONES", -500, 160, 500, 100);
		// The two tabs sit on the right half, 300 apart and 280 wide, leaving a 20 gap.
		newToggle(p, "POSICIONES", 240, -420, 280, 80);
		newToggle(p, "PARTIDOS", 540, -420, 280, 80);
		addBackButton(newButton(p, GameControl.BUTTON_ID_LATAM2015_MAIN_SALIR, "SALIR", -500, 280, 500, 100));
		newButton(p, GameControl.BUTTON_ID_LATAM2015_MAIN_ESTRATEGIA, "ESTRATEGIA", -500, -80, 500, 100);
		_gc.prefab_latam2015_main_menu = p;

		p = newPrefab("prefab_latam2015_tabla_posiciones");
		configLatam2015Tabla((Latam2015TablaPosiciones)p.AddComponent(typeof(Latam2015TablaPosiciones)), 80, -200);
		_gc.prefab_latam2015_tabla_posiciones = p;

		p = newPrefab("prefab_latam2015_tabla_partidos");
		// configLatam2015Tabla takes a Latam2015TablaPosiciones, so this type and
		// Latam2015TablaEliminacion must be assignable to it.
		partidos = (Latam2015TablaPartidos)p.AddComponent(typeof(Latam2015TablaPartidos));
		configLatam2015Tabla(partidos, 0, -240);
		partidos.team_logo_size = 60;
		partidos.same_match_logo_spacing_x = 160;
		_gc.prefab_latam2015_tabla_partidos = p;

		// cuartos, semifinales y final
		p = newPrefab("prefab_latam2015_tabla_eliminacion");
		eliminacion = (Latam2015TablaEliminacion)p.AddComponent(typeof(Latam2015TablaEliminacion));
		configLatam2015Tabla(eliminacion, 56, -380);
		eliminacion.escalera_background = blankTexture("latam2015_escalera_background", 4, 4);
		_gc.prefab_latam2015_tabla_eliminacion = p;

		// el resultado en el torneo: hijo 0 CONTINUAR (70, GameControl.matchEndToMainMenu)
		p = newPrefab("prefab_latam2015_endgame_menu");
		endgame = (MenuLatam2015Endgame)p.AddComponent(typeof(MenuLatam2015Endgame));
		endgame.background = blankTexture("latam2015_endgame_background", 4, 4);
		endgame.gui_style = new GUIStyle();
		// Id 70 is the same id that SALIR sends in prefab_endgame_menu (SceneBuilder.Match).
		newButton(p, 70, LanguageHandler.EndgameContinuar.ToUpper(), 0, 300, 440, 100);
		_gc.prefab_latam2015_endgame_menu = p;

		p = msgBoxPrefab("prefab_latam2015_equipo_desbloqueado_msgbox", typeof(SimpleMsgBoxHandler), string.Empty);
		newButton(p, GameControl.BUTTON_ID_LATAM2015_EQUIPO_DESBLOQUEADO_MSGBOX_OK, "OK", 0, 230, 360, 90);
		_gc.prefab_latam2015_equipo_desbloqueado_msgbox = p;
	}

	/// <summary>
	/// Layout shared by the three Latam 2015 tables. Only row height and first-line y vary per
	/// table; the other values and the three textures are the same for all.
	/// </summary>
	public static void configLatam2015Tabla(Latam2015TablaPosiciones _tabla, float _row_height, float _first_line_pos_y)
	{
		_tabla.team_logo_margin = 6;
		_tabla.interline_y_dist = 10;
		_tabla.interdata_x_dist = 20;
		_tabla.first_line_pos_y = _first_line_pos_y;
		_tabla.table_row_height = _row_height;
		_tabla.info_start_pos_x = 20;
		_tabla.table_title_background = blankTexture("latam2015_table_title", 4, 4);
		_tabla.table_row_background = blankTexture("latam2015_table_row", 4, 4);
		_tabla.table_row_highlighted_background = blankTexture("latam2015_table_row_highlighted", 4, 4);
	}
}

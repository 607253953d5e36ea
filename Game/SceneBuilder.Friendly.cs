using UnityEngine;

// SceneBuilder: los prefabs del partido amistoso (eleccion de los dos equipos, aviso de equipo bloqueado, duracion,
// confirmacion), del menu previo al partido y de la carga del partido (icono y consejo), el avatar de los menus y
// los jugadores del partido (MatchControl.prefab_player, con los modelos de cabello que cargan).
// Posiciones y tamaños en la resolucion de referencia, relativos al centro de la pantalla (MainMenuButton); los
// botones de una lista (ButtonHSlide) van en coordenadas de la lista.
public partial class SceneBuilder
{
	public static void configFriendly(GameControl _gc)
	{
		GameObject p;
		AmistosoSelectTeamMenu menu;
		FriendlyVersusLogo versus;
		SimpleMsgBoxHandler msgbox;
		MatchControl mc = (MatchControl)_gc.GetComponent(typeof(MatchControl));
		GameObject[] hair_models = new GameObject[LanguageHandler.hair_model_name.Length];

		// modelos de cabello: los del avatar y los que carga cada jugador (Resources, PlayerControl.loadHair)
		for (int i = 0; i < hair_models.Length; i++)
		{
			hair_models[i] = newPrefab(LanguageHandler.hair_model_name[i]);
			hair_models[i].AddComponent(typeof(MeshRenderer));
			// The same objects later become avatar.hair_models_prefabs, so the avatar and the
			// players share these hair models.
			Resources.Register(LanguageHandler.HairModelsPath + LanguageHandler.hair_model_name[i], hair_models[i]);
		}

		// renderizador de un logo (SelectTeamLogoRendererControl): su camara y la malla del logo
		p = newPrefab("prefab_select_team_logo_renderer");
		p.AddComponent(typeof(SelectTeamLogoRendererControl));
		newObject("Camara", p).AddComponent(typeof(Camera));
		newObject("Logo", p).AddComponent(typeof(MeshRenderer));
		_gc.prefab_select_team_logo_renderer = p;

		p = newPrefab("prefab_select_team_logo_cam");
		p.AddComponent(typeof(Camera));
		_gc.prefab_select_team_logo_cam = p;

		// equipo del usuario (izquierda), con el logo VS y ATRAS (8); liga -/+ junto al logo de la liga, equipo -/+ junto al del equipo
		p = newPrefab("prefab_amistoso_select_team_menu01");
		menu = (AmistosoSelectTeamMenu)p.AddComponent(typeof(AmistosoSelectTeamMenu));
		// The two halves are drawn 800 apart: -665 for the user's team and 135 for the rival.
		configAmistosoSelectTeamMenu(menu, -665);
		newButton(p, GameControl.BUTTON_ID_AMISTOSO_SELECT_TEAM01_LIGA_SUB, string.Empty, -570, -270, 90, 90);
		newButton(p, GameControl.BUTTON_ID_AMISTOSO_SELECT_TEAM01_LIGA_ADD, string.Empty, -230, -270, 90, 90);
		newButton(p, GameControl.BUTTON_ID_AMISTOSO_SELECT_TEAM01_TEAM_SUB, string.Empty, -600, -60, 90, 130);
		newButton(p, GameControl.BUTTON_ID_AMISTOSO_SELECT_TEAM01_TEAM_ADD, string.Empty, -200, -60, 90, 130);
		addBackButton(newButton(p, 8, "ATRAS", -600, 430, 360, 90));
		versus = (FriendlyVersusLogo)p.AddComponent(typeof(FriendlyVersusLogo));
		versus.versus_logo = blankTexture("versus_logo", 4, 4);
		versus.VERSUS_LOGO_WIDTH = 160;
		_gc.prefab_amistoso_select_team_menu01 = p;

		// equipo rival (derecha), con LISTO (11)
		p = newPrefab("prefab_amistoso_select_team_menu02");
		menu = (AmistosoSelectTeamMenu)p.AddComponent(typeof(AmistosoSelectTeamMenu));
		configAmistosoSelectTeamMenu(menu, 135);
		newButton(p, GameControl.BUTTON_ID_AMISTOSO_SELECT_TEAM02_LIGA_SUB, string.Empty, 230, -270, 90, 90);
		newButton(p, GameControl.BUTTON_ID_AMISTOSO_SELECT_TEAM02_LIGA_ADD, string.Empty, 570, -270, 90, 90);
		newButton(p, GameControl.BUTTON_ID_AMISTOSO_SELECT_TEAM02_TEAM_SUB, string.Empty, 200, -60, 90, 130);
		newButton(p, GameControl.BUTTON_ID_AMISTOSO_SELECT_TEAM02_TEAM_ADD, string.Empty, 600, -60, 90, 130);
		newButton(p, 11, "LISTO", 600, 430, 360, 90);
		_gc.prefab_amistoso_select_team_menu02 = p;

		// equipo bloqueado, OK (12): el mensaje es como desbloquearlo (GameControl.createAmistosoLockedTeamAlert)
		p = msgBoxPrefab("prefab_amistoso_locked_team_alert_msgbox", typeof(SimpleMsgBoxHandler), string.Empty);
		newButton(p, 12, "OK", 0, 230, 360, 90);
		_gc.prefab_amistoso_locked_team_alert_msgbox = p;

		// avatar con el uniforme del equipo (BuildPlayerAvatarControl): 13 materiales en Armature/Root, el hueso de la cabeza
		p = newPrefab("prefab_build_player_avatar");
		// 13 material slots for the avatar's uniform, against one for a match player.
		buildPlayerSkeleton(p, 13);
		p.AddComponent(typeof(Animation));
		BuildPlayerAvatarControl avatar = (BuildPlayerAvatarControl)p.AddComponent(typeof(BuildPlayerAvatarControl));
		avatar.skin_textures = new Texture[LanguageHandler.skin_texture_name.Length];
		for (int i = 0; i < avatar.skin_textures.Length; i++) avatar.skin_textures[i] = blankTexture(LanguageHandler.skin_texture_name[i], 4, 4);
		avatar.hair_models_prefabs = hair_models;
		avatar.hair_models_textures = new Texture[hair_models.Length];
		for (int i = 0; i < hair_models.Length; i++) avatar.hair_models_textures[i] = blankTexture(LanguageHandler.hair_model_name[i], 4, 4);
		_gc.prefab_build_player_avatar = p;

		// duracion del partido: hijos 0-3 en la lista (MenuSelectTimeButtonSlide, 40-43), 4 ATRAS (44)
		p = newPrefab("prefab_select_time_menu");
		addBackground(p, "menu_background");
		p.AddComponent(typeof(MenuSelectTimeButtonSlide));
		// Buttons sit at x 0, 440, 880 and 1320 in list coordinates, each 400 wide with 40
		// between. game_time_name needs at least four entries.
		for (int i = 0; i < 4; i++) newButton(p, 40 + i, LanguageHandler.game_time_name[i], i * 440, 0, 400, 200);
		addBackButton(newButton(p, 44, "ATRAS", 0, 380, 360, 90));
		_gc.prefab_select_time_menu = p;

		// confirmacion: los dos equipos (MatchTeamLogos); hijos 0 duracion, 1 dificultad (PreGameMenu_Confirm), 2 confirmar, 3 volver
		p = newPrefab("prefab_pregame_confirm_menu");
		addBackground(p, "pregame_confirm_background");
		configMatchTeamLogos(p);
		p.AddComponent(typeof(PreGameMenu_Confirm));
		// Creation order sets the child indices PreGameMenu_Confirm uses (0 duration, 1
		// difficulty, 2 confirm, 3 back), so keep it.
		newButton(p, GameControl.BUTTON_PREGAME_CONFIRM_CHANGE_DURATION, string.Empty, -250, 120, 400, 100);
		newButton(p, GameControl.BUTTON_PREGAME_CONFIRM_CHANGE_DIFFICULTY, string.Empty, 250, 120, 400, 100);
		newButton(p, GameControl.BUTTON_PREGAME_CONFIRM_START_MATCH, "CONFIRMAR", 250, 380, 400, 100);
		addBackButton(newButton(p, GameControl.BUTTON_PREGAME_CONFIRM_VOLVER, "VOLVER", -250, 380, 400, 100));
		_gc.prefab_pregame_confirm_menu = p;

		// carga del partido: el consejo sobre el icono de carga (prefab_loading_icon)
		p = msgBoxPrefab("prefab_loading_tip", typeof(SimpleMsgBoxHandler), string.Empty);
		msgbox = (SimpleMsgBoxHandler)p.GetComponent(typeof(SimpleMsgBoxHandler));
		msgbox.img_height = 200;
		_gc.prefab_loading_tip = p;

		p = newPrefab("prefab_pregame_background");
		addBackground(p, "pregame_background");
		_gc.prefab_pregame_background = p;

		// menu previo: los dos equipos; hijos 0-4 en la lista (PreGameMenuButtonSlide, 50-54), 5 el equipo rival (48)
		p = newPrefab("prefab_pregame_menu");
		p.AddComponent(typeof(MatchMenu));
		configMatchTeamLogos(p);
		p.AddComponent(typeof(PreGameMenuButtonSlide));
		// List buttons are placed every 340 units and are 300 wide. EQUIPO RIVAL must stay the
		// sixth child, after the five list buttons.
		newButton(p, 50, "JUGAR", 0, 0, 300, 110);
		newButton(p, 51, "ESTRATEGIA", 340, 0, 300, 110);
		newButton(p, 52, "AYUDA", 680, 0, 300, 110);
		newButton(p, 53, "OPCIONES", 1020, 0, 300, 110);
		newButton(p, 54, "SALIR", 1360, 0, 300, 110);
		newButton(p, 48, "EQUIPO RIVAL", 400, 20, 360, 80);
		_gc.prefab_pregame_menu = p;

		// The player prefab goes to MatchControl, not to GameControl like the rest.
		mc.prefab_player = playerPrefab();
	}

	public static void configAmistosoSelectTeamMenu(AmistosoSelectTeamMenu _menu, float _draw_offset_x)
	{
		_menu.draw_offset_x = _draw_offset_x;
		_menu.LEAGUE_LOGO_SIZE = 120;
		_menu.TEAM_LOGO_SIZE = 160;
		_menu.back_texture = blankTexture("select_team_back", 4, 4);
		_menu.locked_team_texture = blankTexture("locked_team", 4, 4);
	}

	public static void configMatchTeamLogos(GameObject _menu)
	{
		MatchTeamLogos logos = (MatchTeamLogos)_menu.AddComponent(typeof(MatchTeamLogos));
		logos.LOGO_SIZE = 256;
		logos.logo_pos_x = 400;
		logos.logo_pos_y = -220;
	}

	// el esqueleto de un jugador: Armature/Root (la malla, con _material_count materiales) y los huesos que se buscan
	public static void buildPlayerSkeleton(GameObject _player, int _material_count)
	{
		GameObject root, spine002, arm;
		Material[] materials = new Material[_material_count];

		root = newObject("Root", newObject("Armature", _player));
		// Each slot gets its own material, so each can be changed separately.
		for (int i = 0; i < _material_count; i++) materials[i] = new Material(Shader.Find("Diffuse"));
		((SkinnedMeshRenderer)root.AddComponent(typeof(SkinnedMeshRenderer))).materials = materials;
		spine002 = newObject("Spine002", newObject("Spine001", newObject("Spine000", root)));
		// Both arms get the same Arm000 to Arm003 chain under Spine002, differing only by the _L
		// or _R suffix.
		foreach (string side in new string[] { "_L", "_R" })
		{
			arm = newObject("Arm000" + side, spine002);
			newObject("Arm003" + side, newObject("Arm002" + side, newObject("Arm001" + side, arm)));
		}
		newObject("Head", newObject("Spine003", spine002));
	}

	// un jugador (PlayerControl): hijos 0 Armature, 1 Sombra, 2 las particulas de moral
	public static GameObject playerPrefab()
	{
		GameObject p = newPrefab("prefab_player");

		buildPlayerSkeleton(p, 1);
		// Armature already exists from buildPlayerSkeleton, so Sombra and Moral become children 1
		// and 2. Keep this order.
		newObject("Sombra", p).AddComponent(typeof(MeshRenderer));
		newObject("Moral", p).AddComponent(typeof(ParticleSystem));
		p.AddComponent(typeof(ParticleSystem));
		p.AddComponent(typeof(Animation));
		p.layer = ClicHandler.CLIC_LAYER_PLAYERS;
		BoxCollider clic_collider = (BoxCollider)p.AddComponent(typeof(BoxCollider));
		// The box, centered at y 1 with height 2, covers y 0 to 2 of the player.
		clic_collider.center = new Vector3(0, 1, 0);
		clic_collider.size = new Vector3(1, 2, 1);
		p.AddComponent(typeof(PlayerStatsControl));
		p.AddComponent(typeof(ReplayDataHandler));
		p.AddComponent(typeof(PlayerControl));
		return p;
	}
}

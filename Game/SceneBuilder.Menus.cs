/*
 * Builds the prefabs for GameControl's own screens (startup, connection and update boxes, tutorial
 * choice, main menu, options) and then calls the setup of each game mode. The shared helpers
 * (msgBoxPrefab, addBackground, newButton, newToggle, addBackButton) are the pieces every
 * SceneBuilder part uses. Each button or toggle becomes a new child of its prefab, so the order of
 * the calls sets the child indices that the menu handlers expect.
 */
using UnityEngine;

// SceneBuilder: los prefabs de las pantallas de GameControl (arranque, menu principal, opciones).
// Posiciones y tamaños en la resolucion de referencia, relativos al centro de la pantalla (MainMenuButton).
public partial class SceneBuilder
{
	public static void configGameControl(GameControl _gc)
	{
		GameObject p;

		// The handler is created in code and not added as a component, so it exists before any
		// menu that shows ads is built.
		_gc.ad_mob_handler = new AdMobHandler();

		// conexion, actualizacion y errores
		p = msgBoxPrefab("prefab_check_connection", typeof(SimpleMsgBoxHandler), string.Empty);
		// Both connection prefabs are message boxes that also draw a full-screen background behind
		// the box.
		addBackground(p, "menu_background");
		p.AddComponent(typeof(CheckConnection));
		_gc.prefab_check_connection = p;

		p = msgBoxPrefab("prefab_ingame_reconnect", typeof(SimpleMsgBoxHandler), LanguageHandler.Conectando);
		addBackground(p, "menu_background");
		p.AddComponent(typeof(CheckConnection));
		_gc.prefab_ingame_reconnect = p;

		p = msgBoxPrefab("prefab_network_error_msgbox", typeof(SimpleMsgBoxHandler), LanguageHandler.ErrorDeConexion);
		p.AddComponent(typeof(NetworkErrorMessage));
		// CONTINUAR and REINTENTAR use the same ids as the buttons in the connection boxes of the
		// game modes, so one GameControl handler serves every screen with these buttons.
		newButton(p, GameControl.BUTTON_NO_INTERNET_CONTINUE, "CONTINUAR", -260, 180, 400, 100);
		newButton(p, GameControl.BUTTON_NO_INTERNET_TRY_AGAIN, "REINTENTAR", 260, 180, 400, 100);
		_gc.prefab_network_error_msgbox = p;

		p = msgBoxPrefab("prefab_login_process_msgbox", typeof(SimpleMsgBoxHandler), "Iniciando sesion en Google Play Juegos");
		_gc.prefab_login_process_msgbox = p;

		p = newPrefab("prefab_check_for_updates");
		p.AddComponent(typeof(CheckForUpdatesHandler));
		_gc.prefab_check_for_updates = p;

		p = msgBoxPrefab("prefab_aviso_actualizacion_msgbox", typeof(BigMsgBoxHandler), string.Empty);
		// Marking MAS TARDE as the back button means the device back key turns the update down.
		addBackButton(newButton(p, GameControl.BUTTON_UPDATE_APP_NO, "MAS TARDE", -260, 380, 400, 100));
		newButton(p, GameControl.BUTTON_UPDATE_APP_YES, "ACTUALIZAR", 260, 380, 400, 100);
		_gc.prefab_aviso_actualizacion_msgbox = p;

		p = newPrefab("prefab_loading_icon");
		addBackground(p, "loading_background");
		_gc.prefab_loading_icon = p;

		// tutorial: basico, avanzado o cancelar
		p = newPrefab("prefab_new_or_advanced_tutorial_menu");
		addBackground(p, "menu_background");
		newButton(p, GameControl.BUTTON_ID_NEWORADVANCED_TUTORIAL_GOTO_BASIC, "TUTORIAL BASICO", 0, -120, 600, 100);
		newButton(p, GameControl.BUTTON_ID_NEWORADVANCED_TUTORIAL_GOTO_ADVANCED, "TUTORIAL DETALLADO", 0, 0, 600, 100);
		addBackButton(newButton(p, GameControl.BUTTON_ID_NEWORADVANCED_TUTORIAL_CANCEL, "CANCELAR", 0, 120, 600, 100));
		_gc.prefab_new_or_advanced_tutorial_menu = p;

		// menu principal (el modo carrera, BUTTON_ID_MAIN_MENU_CARRERA = -200, no tiene boton)
		p = newPrefab("prefab_main_menu");
		addBackground(p, "menu_background");
		newButton(p, GameControl.BUTTON_ID_MAIN_MENU_AMISTOSO, "AMISTOSO", 0, -330, 560, 90);
		newButton(p, GameControl.BUTTON_ID_MAIN_MENU_LIGAS, "LIGAS", 0, -220, 560, 90);
		newButton(p, GameControl.BUTTON_ID_MAIN_MENU_QUALIFIERS2018, "CLASIFICACION 2018", 0, -110, 560, 90);
		newButton(p, GameControl.BUTTON_ID_MAIN_MENU_LATAM2015, "LATAM 2015", 0, 0, 560, 90);
		newButton(p, GameControl.BUTTON_ID_MAIN_MENU_TUTORIAL, "TUTORIAL", 0, 110, 560, 90);
		newButton(p, GameControl.BUTTON_ID_MAIN_MENU_OPCIONES, "OPCIONES", 0, 220, 560, 90);
		// The three link buttons are 280 wide at x -320, 0 and 320, which leaves 40 between them
		// on the bottom row.
		newButton(p, GameControl.BUTTON_LINK_WEBSITE, "WEB", -320, 420, 280, 80);
		newButton(p, GameControl.BUTTON_LINK_TWITTER, "TWITTER", 0, 420, 280, 80);
		newButton(p, GameControl.BUTTON_LINK_FACEBOOK, "FACEBOOK", 320, 420, 280, 80);
		_gc.prefab_main_menu = p;

		_gc.prefab_main_menu_avatar01 = newPrefab("prefab_main_menu_avatar01");

		// opciones: hijo 0 panel de rendimiento, 1 atras, 2 panel general (OptionsMenu_MasterMenuHandler)
		p = newPrefab("prefab_config_options_menu");
		((OptionsMenu_MasterMenuHandler)p.AddComponent(typeof(OptionsMenu_MasterMenuHandler))).background = blankTexture("options_background", 4, 4);
		// GENERAL is drawn above RENDIMIENTO (y -240 against -120) but is created last, so moving
		// these calls around would change the child indices the handler reads.
		newToggle(p, "RENDIMIENTO", -700, -120, 360, 100);
		addBackButton(newButton(p, 0, "ATRAS", -700, 360, 360, 100));
		newToggle(p, "GENERAL", -700, -240, 360, 100);
		_gc.prefab_config_options_menu = p;

		// hijos: 0 invertir camara, 1 dificultad, 2 camara, 3 sonido (OptionsMenu_GeneralMenuHandler)
		p = newPrefab("prefab_ingame_options_general_menu");
		p.AddComponent(typeof(OptionsMenu_GeneralMenuHandler));
		// Child order and screen order differ: top to bottom the rows are camara (-200), invertir
		// (-80), dificultad (40), sonido (160), each 120 apart.
		newButton(p, GameControl.BUTTON_ID_MENU_OPCIONES_INVERTIR_CAMARA, string.Empty, 300, -80, 400, 90);
		newButton(p, GameControl.BUTTON_ID_MENU_OPCIONES_DIFICULTAD, string.Empty, 300, 40, 400, 90);
		newButton(p, GameControl.BUTTON_ID_MENU_OPCIONES_CAMARA, string.Empty, 300, -200, 400, 90);
		newButton(p, GameControl.BUTTON_ID_MENU_OPCIONES_SONIDO, string.Empty, 300, 160, 400, 90);
		_gc.prefab_ingame_options_general_menu = p;

		// hijos: 0 detalle de texturas, 1 modo de luces (OptionsMenu_PerformanceMenuHandler)
		p = newPrefab("prefab_ingame_options_performance_menu");
		p.AddComponent(typeof(OptionsMenu_PerformanceMenuHandler));
		// As in the general panel, texture detail is child 0 but drawn above lighting mode.
		newButton(p, GameControl.BUTTON_ID_MENU_OPCIONES_TEXTURE_DETAIL, string.Empty, 300, -200, 400, 90);
		newButton(p, GameControl.BUTTON_ID_MENU_OPCIONES_LIGHTING_MODE, string.Empty, 300, -80, 400, 90);
		_gc.prefab_ingame_options_performance_menu = p;

		// configLatam2015 runs before configQualifiers2018, so the shared connection and exit
		// boxes that the Latam part creates already exist when the Qualifiers screens are built.
		// Any box that configCarrera fills in is also kept by the null checks in the later parts.
		configFriendly(_gc);
		configStrategy(_gc);
		configPause(_gc);
		configTutorial(_gc);
		configCarrera(_gc);
		configLatam2015(_gc);
		configQualifiers2018(_gc);
	}

	// los prefabs de cada modo de juego, en su parte (SceneBuilder.Tutorial, .Carrera, .Latam2015, .Qualifiers2018)
	static partial void configTutorial(GameControl _gc);
	static partial void configCarrera(GameControl _gc);
	static partial void configLatam2015(GameControl _gc);
	static partial void configQualifiers2018(GameControl _gc);

	//-----------------------------------------------------
	// piezas de los menus
	//-----------------------------------------------------
	public static GameObject msgBoxPrefab(string _name, System.Type _handler, string _msg)
	{
		// Every message box is built here. The component named by _handler is cast to
		// SimpleMsgBoxHandler, so _handler must be that type or a subclass (Big, Narrow and the
		// others used here). Any other type makes the cast throw InvalidCastException. The box
		// size defaults to 1400x700, and callers may overwrite it afterwards, for example 512x512
		// for the halftime advert.
		GameObject p = newPrefab(_name);
		SimpleMsgBoxHandler msgbox = (SimpleMsgBoxHandler)p.AddComponent(_handler);
		msgbox.menu_msg = _msg;
		msgbox.img_width = 1400;
		msgbox.img_height = 700;
		msgbox.background = blankTexture("msgbox_background", 4, 4);
		return p;
	}

	/// <summary>
	/// Adds a FullscreenBackground with its own texture. A prefab can carry it alongside a message
	/// box handler, as the connection boxes do.
	/// </summary>
	public static void addBackground(GameObject _prefab, string _texture_name)
	{
		((FullscreenBackground)_prefab.AddComponent(typeof(FullscreenBackground))).background = blankTexture(_texture_name, 4, 4);
	}

	/// <summary>
	/// The child object and its texture are named from the id, so id 60 gives "button_60" for both.
	/// Positions are in the reference resolution, and the MainMenuButton is returned so the call
	/// can be wrapped in addBackButton.
	/// </summary>
	public static MainMenuButton newButton(GameObject _menu, int _id, string _msg, float _pos_x, float _pos_y, int _width, int _height)
	{
		GameObject go = newObject("button_" + _id, _menu);
		MainMenuButton button = (MainMenuButton)go.AddComponent(typeof(MainMenuButton));
		button.button_id = _id;
		button.button_msg = _msg;
		button.pos_x = _pos_x;
		button.pos_y = _pos_y;
		button.button_width = _width;
		button.button_height = _height;
		button.button_texture = blankTexture("button_" + _id, 4, 4);
		return button;
	}

	/// <summary>
	/// Toggles carry no id, so their handlers find them by child index. Names come from the label,
	/// so "POSICIONES" gives the object "toggle_POSICIONES" and the textures "toggle_POSICIONES_on"
	/// and "toggle_POSICIONES_off".
	/// </summary>
	public static ToggleButton newToggle(GameObject _menu, string _name, float _pos_x, float _pos_y, int _width, int _height)
	{
		GameObject go = newObject("toggle_" + _name, _menu);
		ToggleButton toggle = (ToggleButton)go.AddComponent(typeof(ToggleButton));
		toggle.pos_x = _pos_x;
		toggle.pos_y = _pos_y;
		toggle.button_width = _width;
		toggle.button_height = _height;
		toggle.button_texture_on = blankTexture("toggle_" + _name + "_on", 4, 4);
		toggle.button_texture_off = blankTexture("toggle_" + _name + "_off", 4, 4);
		return toggle;
	}

	// la tecla atras del dispositivo pulsa este boton
	public static MainMenuButton addBackButton(MainMenuButton _button)
	{
		// The same button is returned, which lets the call wrap newButton inline. A prefab with
		// two back buttons would have both responding to the key.
		_button.gameObject.AddComponent(typeof(ActivateOnDeviceBackButton));
		return _button;
	}
}

using UnityEngine;

// SceneBuilder: lo del partido. El balon (lo que BallControl busca en "Balon"), las mallas de las porterias, los
// prefabs que instancia MatchControl (particulas de la barrida y del ataque, pad del penal, eleccion del cobrador,
// repeticion, publico, banderas), el nombre del jugador de las cinematicas (CinematicHandler), las texturas del radar
// y del gui del partido, y los prefabs del gui de GameControl: el joystick en pantalla, la barra de arriba con el
// boton de opciones, el anuncio del descanso y el resultado final.
// Posiciones y tamaños en la resolucion de referencia, relativos al centro de la pantalla (MainMenuButton).
public partial class SceneBuilder
{
	/// <summary>
	/// _mc's GameObject must also hold GameControl, Teams and CinematicHandler, and its parent must
	/// hold a CameraControl. A missing one leaves a null reference that throws when its fields are
	/// set below.
	/// </summary>
	public static void configMatch(MatchControl _mc, GameObject _balon)
	{
		GameObject p, viento;
		GameControl gc = (GameControl)_mc.GetComponent(typeof(GameControl));
		Teams teams = (Teams)_mc.GetComponent(typeof(Teams));
		CinematicHandler cinematic_handler = (CinematicHandler)_mc.GetComponent(typeof(CinematicHandler));
		CinematicPlayerName cinematic_player_name;
		TouchJoystick joystick;
		MainMenuButton options_button;
		CameraControl camera_control;

		// el balon: su repeticion, el brillo, la estela, su collider, el viento (con la pieza que clona como primer hijo) y la sombra
		_balon.AddComponent(typeof(BallReplayDataHandler));
		_balon.AddComponent(typeof(SphereCollider));
		newObject("Brillo", _balon).AddComponent(typeof(ParticleSystem));
		newObject("Estela", _balon).AddComponent(typeof(TrailRenderer));
		viento = newObject("Viento", _balon);
		viento.AddComponent(typeof(BallWindEmissionControl));
		// PiezaViento is created right after Viento so it is Viento's first child.
		newObject("PiezaViento", viento).AddComponent(typeof(MeshRenderer));
		newObject("Sombra", _balon).AddComponent(typeof(MeshRenderer));

		// la camara: sus vectores (en la escena de Unity los crea su serializacion)
		camera_control = (CameraControl)_mc.transform.parent.GetComponent(typeof(CameraControl));
		camera_control.focus_dir = new SimpleVector();
		camera_control.focus_param_orient = new SimpleVector();
		camera_control.focus_param_pos = new SimpleVector();

		// goalMesh builds a new Mesh on each call, so the default and backward models are separate
		// instances.
		_mc.marco_collider_model_default = goalMesh();
		_mc.marco_collider_model_backward = goalMesh();

		// radar, reloj del cobro automatico, marcador, penales y el boton de elegir jugador en un cobro
		for (int i = 0; i < teams.radar_icons.Length; i++)
		{
			// radar_icons_alt is indexed with the same i, so it must be at least as long as
			// radar_icons.
			teams.radar_icons[i] = blankTexture("radar_icon_" + i, 4, 4);
			teams.radar_icons_alt[i] = blankTexture("radar_icon_alt_" + i, 4, 4);
		}
		_mc.radar_field_background_vertical = blankTexture("radar_vertical", 4, 4);
		_mc.radar_field_background_horizontal = blankTexture("radar_horizontal", 4, 4);
		_mc.radar_ball_icon = blankTexture("radar_balon", 4, 4);
		_mc.cronometro_texture = blankTexture("cronometro", 4, 4);
		_mc.ingame_score_background = blankTexture("ingame_score_background", 4, 4);
		_mc.penalty_icon_notshooted = blankTexture("penal_sin_tirar", 4, 4);
		_mc.penalty_icon_scored = blankTexture("penal_gol", 4, 4);
		_mc.penalty_icon_failed = blankTexture("penal_fallado", 4, 4);
		_mc.button_select_cobro_controlled_player_default_texture = blankTexture("elegir_jugador", 4, 4);
		_mc.button_select_cobro_controlled_player_activated_texture = blankTexture("elegir_jugador_activo", 4, 4);

		// las particulas de la barrida (SlidingTackleFXControl) y las del ataque del creador y del receptor (AutoDropFxHandler)
		p = newPrefab("prefab_tackle_particles");
		// ParticleSystem is added before SlidingTackleFXControl, so it is already present when the
		// control is added.
		p.AddComponent(typeof(ParticleSystem));
		p.AddComponent(typeof(SlidingTackleFXControl));
		_mc.prefab_tackle_particles = p;
		_mc.prefab_attack_boost_creator_fx = fxPrefab("prefab_attack_boost_creator_fx");
		_mc.prefab_attack_boost_receptor_fx = fxPrefab("prefab_attack_boost_receptor_fx");

		p = newPrefab("prefab_dpad_penalty");
		p.AddComponent(typeof(TouchDPADPenalty));
		_mc.prefab_dpad_penalty = p;

		p = newPrefab("select_cobro_shooter_menu_prefab");
		p.AddComponent(typeof(IngameSelectShooter));
		_mc.select_cobro_shooter_menu_prefab = p;

		p = newPrefab("prefab_replay_gui");
		p.AddComponent(typeof(ReplayGUI));
		// Four buttons 440 apart (-660, -220, 220, 660), each 280 wide, leaving 160 between them.
		newButton(p, GameControl.BUTTON_ID_REPLAY_EXIT, "SALIR", -660, 440, 280, 100);
		newButton(p, GameControl.BUTTON_ID_REPLAY_REWIND, "REBOBINAR", -220, 440, 280, 100);
		newButton(p, GameControl.BUTTON_ID_REPLAY_PLAY_PAUSE, "PAUSA", 220, 440, 280, 100);
		newButton(p, GameControl.BUTTON_ID_REPLAY_CYCLE_CAM, "CAMARA", 660, 440, 280, 100);
		_mc.prefab_replay_gui = p;

		// el publico, el flash y las banderas de las tribunas (SceneBuilder.Stadium)
		configCrowd(_mc);

		// el nombre del jugador en las cinematicas (goles, tarjetas)
		p = newPrefab("prefab_cinematic_player_name");
		cinematic_player_name = (CinematicPlayerName)p.AddComponent(typeof(CinematicPlayerName));
		cinematic_player_name.background_texture = blankTexture("cinematic_name_background", 4, 4);
		cinematic_player_name.yellow_card_texture = blankTexture("tarjeta_amarilla_grande", 4, 4);
		cinematic_player_name.red_card_texture = blankTexture("tarjeta_roja_grande", 4, 4);
		cinematic_handler.prefab_cinematic_player_name = p;

		// el joystick en pantalla: 0 la direccion (abajo a la izquierda), 1 cambiar de jugador / correr (abajo a la derecha)
		p = newPrefab("prefab_onscreen_joystick");
		joystick = (TouchJoystick)p.AddComponent(typeof(TouchJoystick));
		// Index 0 is the direction and index 1 the button. Direccion's left edge is 40 from the
		// left edge. Boton1 at -240 with size 200 ends 40 from the right edge, matching the 40
		// from the bottom.
		joystick.gui_texture_buttons = new GUITexture[] { joystickElement(p, "Direccion", 40, 300), joystickElement(p, "Boton1", -240, 200) };
		gc.prefab_onscreen_joystick = p;

		// la barra de arriba: el boton de opciones (pausa) arriba a la derecha; los equipos y el marcador los dibuja IngameTeamFlags
		p = newPrefab("prefab_ingame_score_gui");
		options_button = (MainMenuButton)p.AddComponent(typeof(MainMenuButton));
		// Built by hand rather than with newButton because the button sits on the prefab's root,
		// not on a child, and also gets a TextureButton. Id 10 opens the pause menu, and the
		// texture follows newButton's button_<id> naming.
		options_button.button_id = 10;
		options_button.button_msg = string.Empty;
		options_button.pos_x = 880;
		options_button.pos_y = -470;
		options_button.button_width = 100;
		options_button.button_height = 100;
		options_button.button_texture = blankTexture("button_10", 4, 4);
		p.AddComponent(typeof(TextureButton));
		gc.prefab_ingame_score_gui = p;

		// el anuncio del descanso y del final: la imagen del anunciante (256x256), OK (72)
		p = msgBoxPrefab("prefab_halftime_advert", typeof(SimpleMsgBoxHandler), string.Empty);
		((SimpleMsgBoxHandler)p.GetComponent(typeof(SimpleMsgBoxHandler))).img_width = 512;
		((SimpleMsgBoxHandler)p.GetComponent(typeof(SimpleMsgBoxHandler))).img_height = 512;
		newButton(p, 72, "OK", 0, 330, 360, 90);
		gc.prefab_halftime_advert = p;

		// el resultado final (GameControl.createEndgameMenu pone el mensaje): REPETIR PARTIDO (60), SALIR (70)
		p = msgBoxPrefab("prefab_endgame_menu", typeof(SimpleMsgBoxHandler), string.Empty);
		// REPETIR sends 60. SALIR sends 70, the same id as CONTINUAR in the Latam 2015 endgame
		// menu, and SALIR is the back button.
		newButton(p, 60, LanguageHandler.EndgameRetry.ToUpper(), -260, 230, 440, 100);
		addBackButton(newButton(p, 70, "SALIR", 260, 230, 440, 100));
		gc.prefab_endgame_menu = p;
	}

	// particulas que se quitan solas (AutoDropFxHandler)
	public static GameObject fxPrefab(string _name)
	{
		GameObject p = newPrefab(_name);
		p.AddComponent(typeof(ParticleSystem));
		p.AddComponent(typeof(AutoDropFxHandler));
		return p;
	}

	// un elemento del joystick: su GUITexture en pixels de pantalla (origen abajo a la izquierda) a la escala de la GUI, a
	// _x del borde izquierdo (negativo: del derecho) y a 40 del de abajo
	public static GUITexture joystickElement(GameObject _joystick, string _name, float _x, float _size)
	{
		// The smaller of the two ratios keeps the aspect: a screen at half the reference width and
		// a third of its height gets scale 1/3 on both axes.
		float scale = Mathf.Min(Screen.width / REFERENCE_WIDTH, Screen.height / REFERENCE_HEIGHT);
		GUITexture gui_texture = (GUITexture)newObject(_name, _joystick).AddComponent(typeof(GUITexture));
		gui_texture.texture = blankTexture("joystick_" + _name, 4, 4);
		// A negative _x counts from the right: _x = -240 puts the left edge at Screen.width -
		// 240·scale. Pixel values use the screen size at build time and are not updated
		// afterwards.
		gui_texture.pixelInset = new Rect(_x < 0 ? Screen.width + _x * scale : _x * scale, 40 * scale, _size * scale, _size * scale);
		return gui_texture;
	}

	// una caja de vertices (el modelo de un collider): de -_half_x a _half_x, de _y0 a _y1 en altura y de -_half_z a _half_z
	public static Mesh boxMesh(float _half_x, float _y0, float _y1, float _half_z)
	{
		// Only two opposite corners are set and there are no triangles. The mesh carries just an
		// extent, which its bounds reproduce.
		Mesh mesh = new Mesh();
		mesh.vertices = new Vector3[] { new Vector3(-_half_x, _y0, -_half_z), new Vector3(_half_x, _y1, _half_z) };
		return mesh;
	}

	// el marco de un arco, alrededor de su linea de gol: su ancho y su alto con un margen para el dedo
	public static Mesh goalMesh()
	{
		// With half width w, the box runs from -(w+1) to w+1 across, from 0 to GOAL_HEIGHT + 1 in
		// height, and from -1 to 1 in depth.
		return boxMesh(MatchControl.HALF_GOAL_WIDTH + 1, 0, MatchControl.GOAL_HEIGHT + 1, 1);
	}
}

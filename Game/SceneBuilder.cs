using UnityEngine;

// La escena del juego, construida en codigo en su forma mas simple: los objetos que el codigo busca por
// nombre (CAM, cam_object, Cancha, Porterias, Balon, LightShafts) y los prefabs que GameControl y
// MatchControl instancian. Cada prefab es una plantilla inactiva con sus componentes, sus hijos en el orden
// que lee su handler y los ids de sus botones. Las texturas son placeholders en blanco.
public partial class SceneBuilder
{
	// resolucion de referencia de la GUI (GameControl.getScreenScale)
	public static float REFERENCE_WIDTH = 1920;
	public static float REFERENCE_HEIGHT = 1080;

	/// <summary>
	/// Must not exceed font_sizes.Length. configMatchControl indexes font_sizes up to FONT_COUNT -
	/// 1.
	/// </summary>
	public static int FONT_COUNT = 8;
	public static int[] font_sizes = new int[] { 8, 10, 12, 14, 16, 20, 24, 32 };

	// carga la escena: crea todo inactivo, conecta los campos y activa (Awake) como al cargar la escena en Unity
	public static GameObject loadScene()
	{
		GameObject cancha, porterias, balon, light_shafts, cam, cam_object;
		GameControl game_control;
		MatchControl match_control;

		// las capas y colliders que toca el usuario (ClicHandler): la cancha, los dos arcos y los jugadores (playerPrefab)
		cancha = newObject("Cancha", null);
		cancha.layer = ClicHandler.CLIC_LAYER_FIELD;
		((MeshCollider)cancha.AddComponent(typeof(MeshCollider))).sharedMesh = boxMesh(MatchControl.FIELD_HALF_WIDTH + 10, -1, 0, MatchControl.FIELD_HALF_HEIGHT + 10);
		GameObject luz = newObject("Luz", cancha);
		luz.AddComponent(typeof(Light));

		porterias = newObject("Porterias", null);
		for (int i = 0; i < 2; i++)
		{
			GameObject porteria = newObject(i == 0 ? "Porteria01" : "Porteria02", porterias);
			porteria.layer = ClicHandler.CLIC_LAYER_GOALS;
			// Goal 0 is at z = -FIELD_HALF_HEIGHT and goal 1 at +FIELD_HALF_HEIGHT.
			porteria.transform.position = new Vector3(0, 0, (2 * i - 1) * MatchControl.FIELD_HALF_HEIGHT);
			((MeshCollider)porteria.AddComponent(typeof(MeshCollider))).sharedMesh = goalMesh();
		}

		balon = newObject("Balon", null);
		balon.AddComponent(typeof(MeshRenderer));
		balon.AddComponent(typeof(BallControl));

		light_shafts = newObject("LightShafts", null);
		for (int i = 0; i < 6; i++) newObject("LightShaft0" + i, light_shafts).AddComponent(typeof(MeshRenderer));

		cam = newObject("CAM", null);
		cam.AddComponent(typeof(CameraControl));
		LoadStadiumAdvert load_stadium_advert = (LoadStadiumAdvert)cam.AddComponent(typeof(LoadStadiumAdvert));
		// 1024×128 with one advert per eighth of its height gives 16 px per advert.
		load_stadium_advert.advertisement_stadium_texture = blankTexture("PublicidadWWW", 1024, 128);

		cam_object = newObject("cam_object", cam);
		// The tag lets Camera.main find this object, which is where StadiumAdvertRotator looks for
		// MatchControl.
		cam_object.tag = "MainCamera";
		cam_object.AddComponent(typeof(Camera));
		game_control = (GameControl)cam_object.AddComponent(typeof(GameControl));
		// MatchControl and Teams must stay on the same object as GameControl, because
		// configStrategy fetches them with _gc.GetComponent.
		match_control = (MatchControl)cam_object.AddComponent(typeof(MatchControl));
		cam_object.AddComponent(typeof(Teams));
		cam_object.AddComponent(typeof(SoundControl));
		cam_object.AddComponent(typeof(CinematicHandler));
		ExceptionHandler exception_handler = (ExceptionHandler)cam_object.AddComponent(typeof(ExceptionHandler));
		exception_handler.backg_texture = blankTexture("exception_background", 4, 4);
		cam_object.AddComponent(typeof(UnityAnalyticsIntegration));
		cam_object.AddComponent(typeof(UnityAnalyticsWatcher));

		// Configuration runs while everything is inactive, so each component's Awake sees its
		// fields already filled.
		configMatchControl(match_control);
		configMatch(match_control, balon);
		configGameControl(game_control);

		// Children are already active, so activating each root brings up its whole tree. CAM goes
		// last, and the stadium is built after it.
		cancha.SetActive(true);
		porterias.SetActive(true);
		balon.SetActive(true);
		light_shafts.SetActive(true);
		cam.SetActive(true);
		buildStadium(load_stadium_advert);
		return cam;
	}

	public static void configMatchControl(MatchControl _mc)
	{
		_mc.font_list = new Font[FONT_COUNT];
		for (int i = 0; i < FONT_COUNT; i++)
		{
			_mc.font_list[i] = new Font("Font" + font_sizes[i]);
			_mc.font_list[i].fontSize = font_sizes[i];
		}
		_mc.main_skin = new GUISkin();
		_mc.empty_img = blankTexture("empty_img", 4, 4);
		_mc.deactivated_button_texture = blankTexture("deactivated_button", 4, 4);
		_mc.toggle_button_bright_texture = blankTexture("toggle_button_bright", 4, 4);
		_mc.ingame_label_background = blankTexture("ingame_label_background", 4, 4);
		_mc.img_slide_arrow_L = blankTexture("slide_arrow_L", 4, 4);
		_mc.img_slide_arrow_R = blankTexture("slide_arrow_R", 4, 4);
		_mc.img_slide_arrow_U = blankTexture("slide_arrow_U", 4, 4);
		_mc.img_slide_arrow_D = blankTexture("slide_arrow_D", 4, 4);

		_mc.prefab_pass_target_touchscreen = newPrefab("prefab_pass_target_touchscreen");
		((PassTargetControl)_mc.prefab_pass_target_touchscreen.AddComponent(typeof(PassTargetControl))).circular_target =
			(CircularTargetControl)newObject("Circulo", _mc.prefab_pass_target_touchscreen).AddComponent(typeof(CircularTargetControl));
		_mc.prefab_pass_arrow = newPrefab("prefab_pass_arrow");
		_mc.prefab_pass_arrow.AddComponent(typeof(PassArrowControl));
		_mc.prefab_player_run_arrow = newPrefab("prefab_player_run_arrow");
		_mc.prefab_player_run_arrow.AddComponent(typeof(PassArrowControl));
		_mc.prefab_player_field_joystick = newPrefab("prefab_player_field_joystick");
		_mc.prefab_player_field_joystick.AddComponent(typeof(PlayerFieldJoystick));
	}

	//-----------------------------------------------------
	// ayudas
	//-----------------------------------------------------

	// un objeto inactivo; con padre, hijo suyo en el orden de creacion
	public static GameObject newObject(string _name, GameObject _parent)
	{
		GameObject go = new GameObject(_name);
		// An object without a parent stays inactive, so prefab templates never run Awake. A child
		// is made active so that it comes up with its parent or with the copy made from it.
		go.SetActive(false);
		if (_parent != null)
		{
			// Children are appended, so their index is their creation order.
			go.transform.parent = _parent.transform;
			go.SetActive(true);
		}
		return go;
	}

	// un prefab: plantilla inactiva que solo existe para ser instanciada
	public static GameObject newPrefab(string _name)
	{
		return newObject(_name, null);
	}

	public static Texture2D blankTexture(string _name, int _width, int _height)
	{
		Texture2D t = new Texture2D(_width, _height);
		t.name = _name;
		return t;
	}
}

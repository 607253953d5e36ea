using UnityEngine;

// Menu de entrenamiento del equipo (Qualifiers2018, GameControl.prefab_qualifiers2018_team_training_menu):
// el equipo (StTeam) y la ficha del jugador elegido (player_info1).
// Hijos: 0 el fondo (FullscreenBackground), 1 el campo (StMenuField), 2 el equipo (StTeam), 3 volver (button_exit),
// 4 entrenar, 5 entrenamiento especial (poderes), 6 ayuda. Tocar una camiseta elige al jugador (selected_player_team_index,
// su indice en el equipo); los puntos de entrenamiento (TP) se muestran sobre el campo.
[System.Serializable]
public class TeamTrainingMenuHandler : StrategyStubMenu
{
	// StTeam sin modo de estrategia: tocar una camiseta solo elige al jugador
	[System.NonSerialized] public static int TRAINING_TEAM_MODE = -1;

	public bool is_enabled = true;
	public int selected_player_team_index;
	public MainMenuButton button_exit;

	public FullscreenBackground background;
	public StTeam draw_team;
	public string skill_points_msg;
	public Rect skill_points_msg_rect;
	public string help_msg = "Toca un jugador para elegirlo.\nENTRENAR sube su nivel con puntos de entrenamiento (TP): uno por fecha.\nESPECIAL le compra poderes con puntos especiales (SP).";
	public Rect help_msg_rect;

	private MatchControl matchControl;
	private GameControl gameControl;

	public override void Awake()
	{
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		gameControl = (GameControl)Camera.main.GetComponent(typeof(GameControl));
		player_info1_object = (GameObject)Instantiate(gameControl.prefab_strategy_player_info);
		player_info1_object.transform.parent = transform;
		player_info1 = (StMenuPlayerInfo)player_info1_object.GetComponent(typeof(StMenuPlayerInfo));
		player_info1.team = team;
		background = (FullscreenBackground)GetComponentInChildren(typeof(FullscreenBackground));
		field_background = (StMenuField)GetComponentInChildren(typeof(StMenuField));
		draw_team = (StTeam)GetComponentInChildren(typeof(StTeam));
		button_exit = (MainMenuButton)transform.GetChild(3).GetComponent(typeof(MainMenuButton));
		button_exit.Awake();
		button_exit.buildAllDrawRects();
		help_darken_background_render_rect = new Rect(0, 0, Screen.width, Screen.height);
	}

	public override void Start()
	{
		field_background.Configure();
		draw_team.Configure();
		draw_team.mode = TRAINING_TEAM_MODE;
		player_info1.Configure();
		player_info1.calcPosY();
		// Centers the card in the strip to the right of the field. Take a 1280 wide screen, a 600
		// wide field and a 200 wide card. The field ends at 940 and the strip is 340 wide, so x =
		// 940 + 70 = 1010, which leaves 70 on each side of the card.
		player_info1.setPosX(0.5f * Screen.width + 0.5f * field_background.img_width + 0.5f * (0.5f * Screen.width - 0.5f * field_background.img_width - player_info1.CARD_WIDTH));
		draw_team.selectPlayer(0);
		help_msg_rect = new Rect(0.1f * Screen.width, 0.3f * Screen.height, 0.8f * Screen.width, 0.3f * Screen.height);
		// Comes last in Start because it reads field_background.draw_rect.
		updateSkillPointsMsgRect();
	}

	// el jugador elegido en StTeam
	public override void Update()
	{
		int i;
		// The selection stays frozen while help is shown; draw_team is also disabled during that
		// time.
		if (!is_enabled || show_help) return;
		// If several entries are set, the last one wins. If none is set, the previous index stays.
		for (i = 0; i < draw_team.player_selection.Length; i++)
			if (draw_team.player_selection[i]) selected_player_team_index = draw_team.getLocalIndex(i);
	}

	public override void OnGUI()
	{
		background.renderGui();
		field_background.renderGui();
		draw_team.renderGui();
		GUI.Label(skill_points_msg_rect, skill_points_msg, matchControl.default_white_center_style);
		player_info1.renderGui();
		// Drawn last so that the darkened overlay and the help text cover the rest of the menu.
		if (show_help)
		{
			GUI.DrawTexture(help_darken_background_render_rect, help_darken_background);
			GUI.Label(help_msg_rect, help_msg, matchControl.default_white_center_style_wrap);
			if (GUI.Button(new Rect(0.4f * Screen.width, 0.7f * Screen.height, 0.2f * Screen.width, 0.1f * Screen.height), "CONTINUAR")) hideHelp();
		}
	}

	public override void showHelp()
	{
		show_help = true;
		draw_team.setEnabled(false);
	}

	public override void hideHelp()
	{
		show_help = false;
		draw_team.setEnabled(true);
	}

	// el mensaje de puntos de entrenamiento
	public virtual void updateSkillPointsMsgRect()
	{
		Vector2 size;
		skill_points_msg = "PUNTOS DE ENTRENAMIENTO (TP): " + matchControl.qualifiers2018.getTotalEarnedTP();
		size = matchControl.default_white_center_style.CalcSize(new GUIContent(skill_points_msg));
		// Centered across the screen and placed 1.5 text heights above the top of the field, but
		// never above the screen. A field top of 100 with text height 20 gives y = 70; a field top
		// of 20 gives y = 0.
		skill_points_msg_rect = new Rect(0.5f * Screen.width - 0.5f * size.x, Mathf.Max(0, field_background.draw_rect.y - 1.5f * size.y), size.x, size.y);
	}
}

using UnityEngine;

// Ficha de un jugador en el menu de estrategia (prefab_strategy_player_info; el menu la dibuja con renderGui):
// numero y nombre, posicion, vigor y habilidades del jugador que ocupa el puesto player_team_pos_index (un indice de
// MatchControl.players, como los de StTeam). Con setShowPlayerFutureTraining() muestra tambien lo que sumaria un
// entrenamiento. Sin jugador (-1) no se dibuja.
// CARD_WIDTH, CARD_SHADOW_WIDTH, MARGIN y FONT_SIZE (el tamaño de un digito) quedan en pixels tras Configure().
[System.Serializable]
public class StMenuPlayerInfo : MonoBehaviour {
	public float CARD_WIDTH;
	public float CARD_SHADOW_WIDTH;
	public float MARGIN;
	public Vector2 FONT_SIZE;

	// sin escalar
	public float DEFAULT_CARD_SHADOW_WIDTH = 12;
	public float DEFAULT_MARGIN = 20;

	public Texture background;
	public Texture shadow;

	public int team;
	public int index;
	public int mytag;
	public float pos_x;
	public float pos_y;
	public float card_height;
	public float line_height;
	public Rect background_draw_rect;

	[HideInInspector]
	public int player_team_pos_index = -1;	// -1: ningun jugador
	[HideInInspector]
	public StatsTrainingData show_player_future_training;	// null: sin entrenamiento

	[System.NonSerialized] public static string[] skill_names = new string[]{ "Regate: ", "Tiro: ", "Pase: ", "Intercep: ", "Defensa: ", "Salto: ", "Velocid: ", "Atajada: " };
	/// <summary>
	/// Must match the lines renderGui draws, or the card height will not fit them.
	/// </summary>
	[System.NonSerialized] public static int LINES_COUNT = 11;	// numero y nombre, posicion, vigor, 8 habilidades

	private MatchControl matchControl;
	private GameControl gameControl;
	private Rect line_rect;

	/// <summary>
	/// Must run before calcPosY and renderGui: the card size and matchControl are only set here.
	/// </summary>
	public virtual void Configure() {
		float scale;
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		gameControl = (GameControl)Camera.main.GetComponent(typeof(GameControl));
		scale = gameControl.getScreenScale();
		MARGIN = DEFAULT_MARGIN * scale;
		CARD_SHADOW_WIDTH = DEFAULT_CARD_SHADOW_WIDTH * scale;
		// The height of one digit in the white left style sets the line height. The card width
		// fits the test string plus both margins.
		FONT_SIZE = matchControl.default_white_left_style.CalcSize(new GUIContent(LanguageHandler.digit_str[8]));
		CARD_WIDTH = matchControl.default_white_left_style.CalcSize(new GUIContent(LanguageHandler.PlayerInfo_TestString)).x + 2 * MARGIN;
		// Lines are 15% taller than a digit. E.g. a 20 px digit and 20 px margins give 23 px lines
		// and an 11*23+40 = 293 px card.
		line_height = 1.15f * FONT_SIZE.y;
		card_height = LINES_COUNT * line_height + 2 * MARGIN;
	}

	public virtual void setPosX(float _pos_x) {
		pos_x = _pos_x;
	}

	// la ficha centrada en la pantalla, sin salirse por arriba
	public virtual void calcPosY() {
		// A card taller than the screen starts at the top instead of above it.
		pos_y = Mathf.Max(0, 0.5f * Screen.height - 0.5f * card_height);
	}

	public virtual void setPlayerTeamPosIndex(int _index) {
		player_team_pos_index = _index;
	}

	public virtual void setShowPlayerFutureTraining(StatsTrainingData _training) {
		show_player_future_training = _training;
	}

	public virtual void renderGui() {
		PlayerControl player;
		PlayerStatsControl stats;
		int i;
		int[] skills;
		float[] bonus;

		if (player_team_pos_index == -1) return;
		// The player whose default index is this post; null draws nothing.
		player = matchControl.getPlayerControl_DefaultIndex(player_team_pos_index);
		if (player == null) return;
		stats = player.player_stats_control;

		background_draw_rect = new Rect(pos_x, pos_y, CARD_WIDTH, card_height);
		// The shadow is drawn first, offset right and down by CARD_SHADOW_WIDTH, so the card
		// covers all of it but that edge.
		GUI.DrawTexture(new Rect(pos_x + CARD_SHADOW_WIDTH, pos_y + CARD_SHADOW_WIDTH, CARD_WIDTH, card_height), shadow);
		GUI.DrawTexture(background_draw_rect, background);

		line_rect = new Rect(pos_x + MARGIN, pos_y + MARGIN, CARD_WIDTH - 2 * MARGIN, line_height);
		GUI.Label(line_rect, stats.tshirt_number + " " + stats.player_name, matchControl.default_white_left_style);
		line_rect.y += line_height;
		GUI.Label(line_rect, LanguageHandler.field_position_names[stats.default_position], matchControl.default_white_left_style);
		line_rect.y += line_height;
		GUI.Label(line_rect, "Vigor: ", matchControl.default_white_left_style);
		// Same rect as the label but right-aligned, so name and value share one line.
		GUI.Label(line_rect, Mathf.RoundToInt(stats.currentHealth()) + " /" + Mathf.RoundToInt(stats.max_health), matchControl.default_white_right_style);

		// Order must match skill_names and the bonus array below: dribbling, shoot, pass,
		// intercept, defense, jump, speed, save.
		skills = new int[]{ stats.dribblingBaseSkill0100(), stats.shootBaseSkill0100(), stats.passBaseSkill0100(), stats.interceptBaseSkill0100(), stats.defenseBaseSkill0100(), stats.jumpBaseSkill0100(), stats.speedBaseSkill0100(), stats.saveBaseSkill0100() };
		bonus = null;
		if (show_player_future_training != null) {
			PlayerStats b = show_player_future_training.stats_bonus;
			bonus = new float[]{ b.dribbling, b.shoot, b.pass, b.intercept, b.defense, b.jump, b.speed, b.save };
		}
		for (i = 0; i < skills.Length; i++) {
			line_rect.y += line_height;
			GUI.Label(line_rect, skill_names[i], matchControl.default_white_left_style);
			// Any positive bonus is shown rounded: skill 55 with bonus 2.6 reads "55 +3", and a
			// bonus of 0.3 reads "55 +0".
			if (bonus != null && bonus[i] > 0) GUI.Label(line_rect, skills[i] + " +" + Mathf.RoundToInt(bonus[i]), matchControl.default_white_right_style);
			else GUI.Label(line_rect, skills[i].ToString(), matchControl.default_white_right_style);
		}
	}
}

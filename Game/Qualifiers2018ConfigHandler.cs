using UnityEngine;

// Configuracion de un nuevo Qualifiers2018 (prefab_qualifiers2018_config): el equipo y la liga elegidos y la dificultad
// del torneo. Hijos MainMenuButton: 0 la dificultad (cycleDifficulty), 1 atras, 2 listo
[System.Serializable]
public class Qualifiers2018ConfigHandler : MonoBehaviour{

	public bool is_enabled = true;
	public int difficulty;
	public Rect info_draw_rect;

	protected MatchControl matchControl;
	protected MainMenuButton button_difficulty;

	public virtual void Awake(){
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		// Child 0 must carry a MainMenuButton; its label follows the difficulty.
		button_difficulty = (MainMenuButton)transform.GetChild(0).GetComponent(typeof(MainMenuButton));
		difficulty = matchControl.qualifiers2018.difficulty;
		updateButtonDifficultyMsg();
	}

	public virtual void Start(){
		// Full screen width and zero height, 300 scaled pixels above the screen centre.
		info_draw_rect = new Rect(0, 0.5f * Screen.height - 300 * matchControl.gameControl.getScreenScale(), Screen.width, 0);
	}

	// las dificultades con nombre (LanguageHandler.game_difficulty_name), de muy facil a moderado
	public virtual void cycleDifficulty(){
		if(!is_enabled) return;
		// Wraps back to DIFFICULTY_VERY_EASY once past the last named difficulty. This keeps
		// difficulty a valid index into game_difficulty_name.
		difficulty++;
		if(difficulty >= LanguageHandler.game_difficulty_name.Length)
			difficulty = MatchControl.DIFFICULTY_VERY_EASY;
		updateButtonDifficultyMsg();
	}

	public virtual void updateButtonDifficultyMsg(){
		button_difficulty.button_msg = LanguageHandler.game_difficulty_name[difficulty];
	}

	public virtual void OnGUI(){
		GUI.Label(info_draw_rect, LanguageHandler.league_names[matchControl.qualifiers2018.user_league] + "\n" + Teams.team_names[matchControl.qualifiers2018.user_team] + "\nDificultad:", matchControl.default_white_center_style);
	}

}

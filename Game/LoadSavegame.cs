using UnityEngine;

// Menu de nueva partida o continuar la guardada (GameControl.prefab_qualifiers2018_new_or_continue_menu): el modo y los
// detalles de la partida grabada (GameControl.saveQualifiers2018LoadingDetails); sus botones (nueva, cargar, borrar,
// atras) son hijos MainMenuButton.
[System.Serializable]
public class LoadSavegame : MonoBehaviour {

	public string title;
	public string details;
	public Rect title_draw_rect;
	public Rect details_draw_rect;

	protected MatchControl matchControl;

	public virtual void Awake() {
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
	}

	public virtual void Start() {
		float scale = matchControl.gameControl.getScreenScale();
		// Any sub mode other than SUB_GAME_MODE_QF_LATAM_2018 gets the national league title.
		title = matchControl.gameControl.sub_game_mode == GameControl.SUB_GAME_MODE_QF_LATAM_2018 ? LanguageHandler.TorneoClasificacion2018 : "LIGA NACIONAL 2016";
		details = matchControl.gameControl.getQualifiers2018LoadingDetails();
		// Both labels span the full screen width, at 380 and 260 scaled units above the screen
		// centre.
		title_draw_rect = new Rect(0, 0.5f * Screen.height - 380 * scale, Screen.width, 0);
		details_draw_rect = new Rect(0, 0.5f * Screen.height - 260 * scale, Screen.width, 0);
	}

	public virtual void OnGUI() {
		GUI.Label(title_draw_rect, title, matchControl.ingame_emphasis_style);
		GUI.Label(details_draw_rect, details, matchControl.default_white_center_style);
	}
}

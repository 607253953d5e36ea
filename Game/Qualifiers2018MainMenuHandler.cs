/*
 * Builds a four-line header for the qualifiers main menu once in Start, from MatchControl's
 * qualifiers2018 data, and draws it on every OnGUI frame. Awake must run first so matchControl is
 * set before Start reads it.
 */
using UnityEngine;

// Menu principal del Qualifiers2018 (prefab_qualifiers2018_main_menu): el torneo, el equipo, la fecha que sigue con su
// rival y los puntos (TP de entrenamiento, SP de poderes); sus botones son hijos MainMenuButton
[System.Serializable]
public class Qualifiers2018MainMenuHandler : MonoBehaviour{

	public bool is_enabled = true;
	public string[] header_lines;
	public Rect header_draw_rect;

	protected MatchControl matchControl;

	public virtual void Awake(){
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
	}

	public virtual void Start(){
		Qualifiers2018Data qf = matchControl.qualifiers2018;
		string title = matchControl.gameControl.sub_game_mode == GameControl.SUB_GAME_MODE_QF_LATAM_2018 ? LanguageHandler.TorneoClasificacion2018_Title : LanguageHandler.league_names[qf.user_league] + " 2016";
		string next_match;
		// Called before selected_match and getCurrentRivalId are read, so the next-match line
		// describes the match it selects. Example: selected_match 2 in a 6-date calendar gives
		// "Fecha 3/6".
		qf.selectCurrentDefaultMatch();
		if(qf.current_group_match < qf.group_calendar.Length)
			next_match = "Fecha " + (qf.selected_match + 1) + "/" + qf.group_calendar.Length + ": vs " + Teams.team_names[qf.getCurrentRivalId()];
		else
			next_match = "Fase terminada";
		header_lines = new string[]{ title, Teams.team_names[qf.user_team], next_match, "TP: " + qf.getTotalEarnedTP() + "  SP: " + qf.getTotalEarnedSP() };
		// The height of one line is measured from a sample string in the left style. OnGUI then
		// moves each line down by 1.2 heights.
		header_draw_rect = new Rect(40 * matchControl.gameControl.getScreenScale(), 40 * matchControl.gameControl.getScreenScale(), 0.4f * Screen.width, matchControl.default_white_left_style.CalcSize(new GUIContent(LanguageHandler.GeneralTestString)).y);
	}
	
	public virtual void OnGUI(){
		Rect line_rect = header_draw_rect;
		int i;
		for(i = 0; i < header_lines.Length; i++){
			GUI.Label(line_rect, header_lines[i], matchControl.default_white_left_style);
			line_rect.y += 1.2f * line_rect.height;
		}
	}

	public virtual void setEnabled( bool _e ){
		is_enabled = _e;
	}//...setEnabled

}

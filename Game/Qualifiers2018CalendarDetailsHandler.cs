using UnityEngine;

// Calendario de la fase: una fila por fecha, con un Qualifiers2018SelectDateButton por fecha (GameControl.createQualifiers2018CalendarDetails).
// El hijo 0 es el boton de la primera fecha; los de las demas son copias. Cada uno muestra el partido del usuario y su
// resultado; las fechas siguientes a la actual quedan bloqueadas
[System.Serializable]
public class Qualifiers2018CalendarDetailsHandler : MonoBehaviour{

	public float interline_y_dist = 76;

	protected MatchControl matchControl;

	public virtual void Awake(){
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
	}

	/// <summary>
	/// Child 0 is the template. Later rows are copies made after it was filled for fecha 0, and
	/// every field they show is overwritten. Its pos_y never changes, so fecha 2 sits at
	/// first.pos_y + 152 with the default spacing.
	/// </summary>
	public virtual void Start(){
		Qualifiers2018Data qf = matchControl.qualifiers2018;
		Qualifiers2018SelectDateButton first = (Qualifiers2018SelectDateButton)transform.GetChild(0).GetComponent(typeof(Qualifiers2018SelectDateButton));
		Qualifiers2018SelectDateButton button;
		SimpleVector partido, marcador;
		int match_index;
		int date;
		for(date = 0; date < qf.group_calendar.Length; date++){
			if(date == 0) button = first;
			else{
				button = (Qualifiers2018SelectDateButton)Instantiate(first);
				button.transform.parent = transform;
			}
			button.date = date;
			// Only fechas after current_group_match are locked; the current one is not.
			button.is_locked = date > qf.current_group_match;
			button.pos_y = first.pos_y + date * interline_y_dist;
			match_index = qf.getTeamMatchIndexOnDate(qf.user_team, date);
			partido = qf.group_calendar[date].partidos_por_fecha[match_index];
			marcador = qf.group_scores[date * qf.num_group_matches_on_date + match_index];
			// Fechas are numbered from 1. An unplayed match shows only " - " between the team
			// names.
			button.button_msg = "Fecha " + (date + 1) + ": " + Teams.team_names[(int)partido.x] + (marcador == null ? " - " : " " + (int)marcador.x + " - " + (int)marcador.y + " ") + Teams.team_names[(int)partido.y];
			if(button.is_locked) button.button_msg += " (bloqueada)";
			button.calcSize();
			button.has_draw_rect = false;
		}
	}

}

using UnityEngine;

// Tabla de posiciones del menu principal del Qualifiers2018 (PositionTableData.POSITION_TABLE_QUALIFIERS2018):
// posicion, equipo, partidos jugados y puntos de toda la liga en una columna a la derecha, con el equipo del usuario
// resaltado; su boton (hijo) abre los detalles
[System.Serializable]
public class Qualifiers2018TablaPosiciones : Latam2015TablaPosiciones{

	/// <summary>
	/// Overrides the base Start so the table is read from the Qualifiers2018 data.
	/// </summary>
	public override void Start(){
		position_table = new PositionTableData(PositionTableData.POSITION_TABLE_QUALIFIERS2018);
		position_table.sort();
		calcScaledParams();
		// The column ends scaled_team_logo_margin short of the right edge: x = Screen.width -
		// scaled_info_start_pos_x, width = scaled_info_start_pos_x - scaled_team_logo_margin.
		table_row_draw_rect = new Rect(Screen.width - scaled_info_start_pos_x, scaled_first_line_pos_y, scaled_info_start_pos_x - scaled_team_logo_margin, scaled_table_row_height);
		started = true;
	}

	public override void OnGUI(){
		Rect row = table_row_draw_rect;
		PositionTableTeamData team;
		int i;
		// OnGUI can run before Start has built the table; started guards against that.
		if(!started)
			return;
		GUI.DrawTexture(row, table_title_background);
		GUI.Label(row, "   EQUIPO", matchControl.default_white_left_style);
		GUI.Label(row, "PJ   PTS   ", matchControl.default_white_right_style);
		for(i = 0; i < position_table.team_data.Length; i++){
			team = position_table.team_data[i];
			row.y += scaled_interline_y_dist;
			GUI.DrawTexture(row, team.team_id == matchControl.qualifiers2018.user_team ? table_row_highlighted_background : table_row_background);
			GUI.Label(row, (i + 1) + ". " + Teams.team_names[team.team_id], matchControl.default_white_left_style);
			GUI.Label(row, team.getPJ() + "   " + team.getPt() + "   ", matchControl.default_white_right_style);
		}
	}

}

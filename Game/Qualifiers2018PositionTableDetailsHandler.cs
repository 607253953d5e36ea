/*
 * Builds the qualifiers position table once in Start and draws it on every OnGUI frame. It draws a
 * header row, then one row per team in sorted order, and the row index gives the rank number. The
 * user's team row gets the highlighted background.
 */
using UnityEngine;

// Tabla de posiciones completa de la fase (GameControl.createQualifiers2018TablaPosicionesDetails): por equipo,
// jugados, ganados, empatados, perdidos, goles a favor y en contra, diferencia y puntos
[System.Serializable]
public class Qualifiers2018PositionTableDetailsHandler : MonoBehaviour{

	public Texture table_row_background;
	public Texture table_row_highlighted_background;
	public float table_width = 1400;
	public float first_line_pos_y = 200;
	public float interline_y_dist = 62;

	public PositionTableData position_table;
	protected MatchControl matchControl;

	public virtual void Awake(){
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
	}

	public virtual void Start(){
		position_table = new PositionTableData(PositionTableData.POSITION_TABLE_QUALIFIERS2018);
		position_table.sort();
	}

	public virtual void OnGUI(){
		float scale = matchControl.gameControl.getScreenScale();
		// Sizes are reference values multiplied by the screen scale. The row is centered
		// horizontally, and its height is 90% of the line spacing, which leaves a gap between
		// rows. Example: scale 0.5 and width 1400 give a 700-pixel row starting 350 pixels left of
		// center.
		Rect row = new Rect(0.5f * Screen.width - 0.5f * table_width * scale, first_line_pos_y * scale, table_width * scale, 0.9f * interline_y_dist * scale);
		PositionTableTeamData team;
		int i;
		GUI.Label(row, "EQUIPO", matchControl.default_white_left_style);
		// Both labels share the same row rect; the left and right styles align them to opposite
		// edges.
		GUI.Label(row, "PJ  PG  PE  PP  GF  GC  DG  PTS", matchControl.default_white_right_style);
		for(i = 0; i < position_table.team_data.Length; i++){
			team = position_table.team_data[i];
			row.y += interline_y_dist * scale;
			GUI.DrawTexture(row, team.team_id == matchControl.qualifiers2018.user_team ? table_row_highlighted_background : table_row_background);
			GUI.Label(row, (i + 1) + ". " + Teams.team_names[team.team_id], matchControl.default_white_left_style);
			GUI.Label(row, team.getPJ() + "  " + team.getPG() + "  " + team.getPE() + "  " + team.getPP() + "  " + team.getGF() + "  " + team.getGC() + "  " + team.getGA() + "  " + team.getPt(), matchControl.default_white_right_style);
		}
	}

}

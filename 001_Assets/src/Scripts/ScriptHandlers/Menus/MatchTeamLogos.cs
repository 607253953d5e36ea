using UnityEngine;

// Los logos de los dos equipos del partido en los menus previos: draw_team_logo_rect[0] y [1].
[System.Serializable]
public class MatchTeamLogos : MonoBehaviour
{
	public Rect[] draw_team_logo_rect;
}

using UnityEngine;

// Team names, flags and score at the top of the screen during the match (GameControl.ingame_team_flags)
// La barra de arriba en su forma mas simple: el nombre corto de cada equipo (MatchControl.team_short_name) a los
// lados de su marcador, centrada; el reloj (ClockHandler) va a la izquierda a su misma altura.
[System.Serializable]
public class IngameTeamFlags
{
	public bool visible;
	
	public float pos_y;
	public Vector2 team_name_size;		// size of a team name label (the clock uses its height)

	public string[] score_text = new string[] { "0", "0" };
	public Rect[] team_name_rect;
	public Rect[] score_rect;

	protected MatchControl matchControl;

	public IngameTeamFlags( MatchControl _matchControl )
	{
		float scale;
		Vector2 score_size;

		matchControl = _matchControl;
		scale = matchControl.gameControl.getScreenScale();
		pos_y = 10 * scale;
		// Sizes are measured once, with four wide letters for names and two digits for scores.
		// Longer text may not fit.
		team_name_size = matchControl.default_white_center_style.CalcSize( new GUIContent( "WWWW" ) );
		score_size = matchControl.default_white_center_style.CalcSize( new GUIContent( "88" ) );

		team_name_rect = new Rect[2];
		score_rect = new Rect[2];
		// The two scores meet at the screen centre, with the names outside them. With Screen.width
		// 1280 and a score width of 40, the scores start at x 600 and 640.
		score_rect[0] = new Rect( 0.5f * Screen.width - score_size.x, pos_y, score_size.x, team_name_size.y );
		score_rect[1] = new Rect( 0.5f * Screen.width, pos_y, score_size.x, team_name_size.y );
		team_name_rect[0] = new Rect( score_rect[0].x - team_name_size.x, pos_y, team_name_size.x, team_name_size.y );
		team_name_rect[1] = new Rect( score_rect[1].xMax, pos_y, team_name_size.x, team_name_size.y );
	}

	public virtual void setVisible( bool _visible )
	{
		visible = _visible;
	}

	public virtual void setTextScore( int _team, int _score )
	{
		// _team must be 0 or 1.
		score_text[_team] = _score.ToString();
	}

	public virtual void renderGui()
	{
		int team;

		if( !visible ) return;

		for( team = 0; team < 2; team++ )
		{
			// Each background is drawn before its label so the text ends up on top.
			GUI.DrawTexture( team_name_rect[team], matchControl.ingame_label_background );
			GUI.Label( team_name_rect[team], matchControl.team_short_name[team], matchControl.default_white_center_style );
			GUI.DrawTexture( score_rect[team], matchControl.ingame_score_background );
			GUI.Label( score_rect[team], score_text[team], matchControl.default_white_center_style );
		}
	}
}

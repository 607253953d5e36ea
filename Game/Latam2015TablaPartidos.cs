/*
 * Draws a group-stage fixture table: a title bar, then three rows, one per group match round. Each
 * row shows two matches side by side, each with two team logos, a short name under each logo and
 * two scores. Start gets logos from the base class, then takes matches and score strings from
 * matchControl.latam2015, builds the scaled rects, and finally sets started so OnGUI can draw.
 * matches holds six team-index pairs, two per round. matches_scores_str holds the x-side scores in
 * its first six entries and the y-side scores in the next six.
 */
using UnityEngine;
 
[System.Serializable]
public class Latam2015TablaPartidos : Latam2015TablaPosiciones
{
	// Constant values
	[System.NonSerialized]
	static public string EMPTY_SCORE_STRING = "-";
	
	// Positional parameters
	public float team_logo_size;
	/// <summary>
	/// Horizontal step from one team's logo to the next within a match, before screen scaling.
	/// </summary>
	public float same_match_logo_spacing_x;
	
	public float scaled_team_logo_size;
	public float scaled_same_match_logo_spacing_x;
	
	// Background
	public Rect title_draw_rect;
	
	// Goals write
	public Rect goals_draw_rect;
	
	// Match info
	public SimpleVector[] matches;
	public string[] matches_scores_str;
	/// <summary>
	/// Row to highlight, copied from current_group_match when the data is loaded.
	/// </summary>
	public int current_match_index;
	
	//--------------------------------//
	// Methods
	
	// Constructor
	public Latam2015TablaPartidos()
	{
	}
	
	public override void Start()
	{
		// Calls the base logo loader directly; writeMatchTableRow indexes team_logos by team
		// index.
		base.loadTeamLogos();
		loadMatchesData();
		buildDrawRects();
		started = true;
	}
	
	public override void calcScaledParams()
	{
		base.calcScaledParams();
		// Screen-scaled copies: a logo size of 64 at scale 1.5 becomes 96.
		scaled_same_match_logo_spacing_x = same_match_logo_spacing_x * matchControl.gameControl.getScreenScale();
		scaled_team_logo_size = team_logo_size * matchControl.gameControl.getScreenScale();
	}
	
	public override void buildDrawRects()
	{
		calcScaledParams();
		
		Vector2 textSize;
		string maxTeamNameString = "XXXX";
		string maxGoalsString = "XX";
		
		scaled_team_logo_margin = team_logo_margin * matchControl.gameControl.getScreenScale();
		team_logo_draw_rect = new Rect( 0,
		                                 0, 
		                                scaled_team_logo_size,
		                                scaled_team_logo_size );
		
		textSize = matchControl.ingame_emphasis_style.CalcSize( new GUIContent( maxTeamNameString ) );
		// The name label is as wide as the logo so it centres under it; its height is the sample
		// text's height.
		team_name_draw_rect = new Rect( 0,
		                                 0,
		                                 team_logo_draw_rect.width,
		                                 textSize.y );
		
		// The row starts at the horizontal screen centre. Its height stacks margin, logo, margin,
		// name and margin.
		table_row_draw_rect = new Rect( 0.5f * Screen.width,
		                                0.0f,
		                                580 * matchControl.gameControl.getScreenScale(), 
		                                team_logo_draw_rect.height + 2 * scaled_team_logo_margin + team_name_draw_rect.height + scaled_team_logo_margin );
		
		// Score cell sized for two digits in the label style; this text height also sizes the
		// title bar.
		textSize = matchControl.default_black_center_style.CalcSize( new GUIContent( maxGoalsString ) );
		goals_draw_rect = new Rect( 0,
		                                 0,
		                                 textSize.x,
		                                 table_row_draw_rect.height );
		
		title_draw_rect = new Rect( table_row_draw_rect.x,
		                            0.0f, 
		                            table_row_draw_rect.width,
		                            textSize.y + 2 * scaled_team_logo_margin );
	}
	
	public override void loadMatchesData()
	{
		int i;
		SimpleVector tmpScore = null;
		
		matches = new SimpleVector[ 6 ];	// Given that we fill two rows at the time, we'll have  2*3
		for( i = 0; i < 3; i++ )
		{
			// Even slots take each round's user match and odd slots the other match of that round.
			matches[ 2*i + 0 ] = matchControl.latam2015.getGroupUserMatch( i );
			matches[ 2*i + 1 ] = matchControl.latam2015.getGroupAltMatch( i );
		}
		
		matches_scores_str = new string[ 2 * matches.Length ];	// Multiply by two, as it has two scores per match
		// Only rounds before current_group_match get scores; later rounds show EMPTY_SCORE_STRING.
		// With six matches, round 1's user match puts its x score at entry 2 and its y score at 8;
		// its other match uses 3 and 9.
		for( i = 0; i < 3; i++ )
			if( i < matchControl.latam2015.current_group_match )
			{
				// Score is looked up by the match's x team index and the round number.
				tmpScore = matchControl.latam2015.getGroupScore( (int) matches[ 2 * i + 0 ].x, i );
				matches_scores_str[ 2 * i + 0 ] 				= tmpScore.x.ToString();
				matches_scores_str[ 2 * i + 0 + matches.Length ] = tmpScore.y.ToString();
				
				tmpScore = matchControl.latam2015.getGroupScore( (int) matches[ 2 * i + 1 ].x, i );
				matches_scores_str[ 2 * i + 1 ] 				= tmpScore.x.ToString();
				matches_scores_str[ 2 * i + 1 + matches.Length ] = tmpScore.y.ToString();
			}
			else
			{
				matches_scores_str[ 2 * i + 0 ] 				= EMPTY_SCORE_STRING;
				matches_scores_str[ 2 * i + 0 + matches.Length ] = EMPTY_SCORE_STRING;
				matches_scores_str[ 2 * i + 1 ] 				= EMPTY_SCORE_STRING;
				matches_scores_str[ 2 * i + 1 + matches.Length ] = EMPTY_SCORE_STRING;
			}
		
		current_match_index = matchControl.latam2015.current_group_match;
	}
	
	public override void OnGUI()
	{
		int y;
		int i;
		
		if( !started )
			return;
		
		// The title sits above the first row, separated from it by the interline gap.
		y = (int) ( 0.5f * Screen.height + scaled_first_line_pos_y - scaled_interline_y_dist - title_draw_rect.height );
		title_draw_rect.y = y;
		GUI.DrawTexture( title_draw_rect, table_title_background );
		GUI.Label( title_draw_rect, "Partidos", matchControl.default_black_center_style );
		
		y = (int) ( 0.5f * Screen.height + scaled_first_line_pos_y );
		for( i = 0; i < 3; i++ )
		{
			writeMatchTableRow( i, y );
			y = (int) ( y + ( table_row_draw_rect.height + scaled_interline_y_dist ) );
		}
	}
		
	public override void writeMatchTableRow( int _row, int _y )
	{
		int i;
		int j;
		int teamIndex;
		Texture background = null;
		
		// Draw table row
		table_row_draw_rect.y = _y;
		
		// Highlights the row whose round equals current_match_index.
		if( current_match_index == _row )
			background = table_row_highlighted_background;
		else
			background = table_row_background;
		
		GUI.DrawTexture( table_row_draw_rect, background );
		
		// Teams logo
		team_logo_draw_rect.x = table_row_draw_rect.x + scaled_info_start_pos_x;
		// Logo starts at the row's info offset, one margin below the row top; the name goes one
		// margin below the logo.
		team_logo_draw_rect.y = _y + scaled_team_logo_margin;

		// Teams names
		team_name_draw_rect.x = team_logo_draw_rect.x;
		team_name_draw_rect.y = team_logo_draw_rect.bottom + scaled_team_logo_margin;
		
		// Goals
		goals_draw_rect.y = table_row_draw_rect.y;
		
		// Loop to print data
		for( j = 0; j < 2; j++ )
		{
			// j picks the match and i the team, x first and then y. After both teams, x resets to
			// the row's centre plus the start offset, so the second match fills the right half.
			for( i = 0; i < 2; i++ )
			{
				if( i == 0 )
					teamIndex = (int) matches[ 2 * _row + j ].x;
				else
					teamIndex = (int) matches[ 2 * _row + j ].y;
				
				// The label under each logo shows the name at group_rival_teams[teamIndex], while
				// the logo uses teamIndex itself.
				int rivalIndex = matchControl.latam2015.group_rival_teams[ teamIndex ];
					
				GUI.DrawTexture( team_logo_draw_rect, team_logos[ teamIndex ] );
				GUI.Label( team_name_draw_rect, Teams.team_short_names[ rivalIndex ], matchControl.default_black_center_style );
				if( i == 0)
				{
					// The first team's score goes right of its logo and the second team's left of
					// its own, so both scores sit between the match's two logos.
					goals_draw_rect.x = team_logo_draw_rect.right + scaled_team_logo_margin;
					GUI.Label( goals_draw_rect, matches_scores_str[ 2 * _row + j ], matchControl.default_black_center_style );
				}
				else
				{
					goals_draw_rect.x = team_logo_draw_rect.x - goals_draw_rect.width - scaled_team_logo_margin;
					GUI.Label( goals_draw_rect, matches_scores_str[ 2 * _row + j + matches.Length ], matchControl.default_black_center_style );
				}
				
				// Teams logo
				team_logo_draw_rect.x = team_logo_draw_rect.x + scaled_same_match_logo_spacing_x;

				// Teams names
				team_name_draw_rect.x = team_logo_draw_rect.x;
				
			}
		
			// Teams logo
			team_logo_draw_rect.x = table_row_draw_rect.x + 0.5f * table_row_draw_rect.width + scaled_info_start_pos_x;

			// Teams names
			team_name_draw_rect.x = team_logo_draw_rect.x;
		}
		
	}
}

/*
 * Draws a single-elimination bracket with Unity's immediate-mode GUI. It has eight first-round
 * cells (slots 0–7), four next-round cells (8–11) and two after that (12–13), all read from
 * matchControl.latam2015.elimination_teams. Start loads logos, then builds the scaled draw rects,
 * and only then sets started, so OnGUI draws nothing until both are done. Later-round slots do not
 * build new textures; they share the first-round Texture2D of the same team. The draw rects are
 * shared fields: drawCellBackground and drawCell move them to each cell's position before drawing.
 */
using UnityEngine;
 
[System.Serializable]
public class Latam2015TablaEliminacion : Latam2015TablaPosiciones
{
	//----------------------------------//
	// Public members
	
	// Positional parameters
	public float cell_to_team_logo_dist;
	
	// Background
	public Texture escalera_background;
	
	// Draw rects
	public Rect escalera_draw_rect;
	
	//--------------------------------//
	// Methods
	
	// Constructor
	public Latam2015TablaEliminacion()
	{
	}
	
	public override void Start()
	{
		loadTeamLogos();
		buildDrawRects();
		started = true;
	}

	public override void loadTeamLogos()
	{
		int i;
		int j;
		bool found = false;
		
		// Fourteen slots (8 + 4 + 2), one per bracket cell, in the order OnGUI draws them.
		team_logos = new Texture2D[ 14 ];
		
		// Fase de octavos de final
		for( i = 0; i < 8; i++ )
		{
			team_logos[ i ] = new Texture2D( 256, 256, TextureFormat.ARGB32, true );
			LogoData.buildLogoTexture( team_logos[ i ], matchControl.latam2015.elimination_teams[ i ], matchControl, false, false );
		}
		
		// Fase de cuartos de final
		if( matchControl.latam2015.current_elimination_match >= 1 )
		{
			for( i = 8; i < 12; i++ )
			{
				// Finds the first-round slot holding the same team id and reuses its texture; if
				// no slot matches, this slot stays null.
				for( j = 0, found = false; j < 8 && !found; j++ )
					if( matchControl.latam2015.elimination_teams[ i ] == matchControl.latam2015.elimination_teams[ j ] )
					{
						team_logos[ i ] = team_logos[ j ];
						found = true;
					}
			}
		}
		
		if( matchControl.latam2015.current_elimination_match == 2 )
		{
			// Slot 12 takes slot 8's texture without comparing team ids, while slot 13 is matched
			// by id among slots 8–11.
			team_logos[ 12 ] = team_logos[ 8 ];
			
			i = 13;
			// Semifinales
			for( j = 8, found = false; j < 12 && !found; j++ )
				if( matchControl.latam2015.elimination_teams[ i ] == matchControl.latam2015.elimination_teams[ j ] )
				{
					team_logos[ i ] = team_logos[ j ];
					found = true;
				}
		}
	}
	
	public override void buildDrawRects()
	{
		calcScaledParams();
		
		// Three columns and two gaps fill 580 scaled pixels. At scale 1 with a gap of 10, width =
		// (580 − 20) / 3 ≈ 186.7.
		table_row_draw_rect = new Rect(	0.0f, 
										0.0f,
										( 580 * matchControl.gameControl.getScreenScale() - 2*scaled_interdata_x_dist ) / 3.0f, 
										scaled_table_row_height );
		
		Vector2 textSize;
		string maxTeamNameString = "XXXX";
		
		float logoNameWidth;
		
		scaled_team_logo_margin = team_logo_margin * matchControl.gameControl.getScreenScale();
		// Square logo that fills the row height minus one margin above and one below.
		team_logo_draw_rect = new Rect( 0,
		                                 0, 
		                                 table_row_draw_rect.height - 2*scaled_team_logo_margin,
		                                 table_row_draw_rect.height - 2*scaled_team_logo_margin );
		
		// Name width is measured on a four-character sample, so labels are sized for short team
		// names.
		textSize = matchControl.ingame_emphasis_style.CalcSize( new GUIContent( maxTeamNameString ) );
		team_name_draw_rect = new Rect( 0,
		                                 0,
		                                 textSize.x,
		                                 table_row_draw_rect.height );
		
		logoNameWidth = team_logo_draw_rect.width + team_name_draw_rect.width;
		// Offset that centres the logo-plus-name pair inside a cell: half the cell width minus
		// half the pair width.
		cell_to_team_logo_dist = ( 0.5f * table_row_draw_rect.width - 0.5f * logoNameWidth );
		
		// The ladder background starts at the first column's x. It is tall enough for eight rows
		// with seven gaps: 8 × (row + gap) − gap.
		escalera_draw_rect = new Rect( 	0.5f * Screen.width - scaled_interdata_x_dist,
										0.5f * Screen.height + scaled_first_line_pos_y,
										0,
										8 * ( scaled_table_row_height + scaled_interline_y_dist ) - scaled_interline_y_dist );
		
		// Width is set afterwards because it is measured from the x just assigned, so the right
		// edge lands at 0.5·Screen.width + 3·(row width + gap) − gap.
		escalera_draw_rect.width = 0.5f * Screen.width + 3*(  table_row_draw_rect.width + scaled_interdata_x_dist ) - scaled_interdata_x_dist - escalera_draw_rect.x;
	}
	
	public override void OnGUI()
	{
		int x;
		int y;
		int i;
		Texture cellBackground = null;
		
		if( !started )
			return;
		
		GUI.DrawTexture( escalera_draw_rect, escalera_background );
		
		// Fase de octavos de final
		x = (int) ( 0.5f * Screen.width - scaled_interdata_x_dist );
		y = (int) ( 0.5f * Screen.height + scaled_first_line_pos_y );
		for( i = 0; i < 8; i++ )
		{
			// Only the first cell of the current stage is highlighted: slot 0 at stage 0, slot 8
			// at stage 1, slot 12 at stage 2.
			if( i == 0 && ( matchControl.latam2015.current_elimination_match == 0 ) )
				cellBackground = table_row_highlighted_background;
			else
				cellBackground = table_row_background;					
			drawCell( i,
					  cellBackground,
			          x, y );
			
			y = (int) ( y + ( scaled_table_row_height + scaled_interline_y_dist ) );
		}
		
		// Fase de cuartos de final
		x = (int) ( 0.5f * Screen.width + table_row_draw_rect.width );
		// Each next-round cell is shifted down half a row pitch and spaced two pitches apart, so
		// it sits midway between the two first-round cells before it.
		y = (int) ( 0.5f * Screen.height + scaled_first_line_pos_y + 0.5f * ( table_row_draw_rect.height + scaled_interline_y_dist ) );
		for( i = 8; i < 12; i++ )
		{
			// Until this stage is reached, its cells are drawn as bare backgrounds with no team.
			if( matchControl.latam2015.current_elimination_match >= 1 )
			{
				if( i == 8 && (matchControl.latam2015.current_elimination_match == 1 ) )
				{
					cellBackground = table_row_highlighted_background;
				}
				else
					cellBackground = table_row_background;					
				drawCell( i,
		        		  cellBackground,
				          x, y );
			}
			else
				drawCellBackground( table_row_background,
				                    x, y );
				
			y = (int) ( y + 2 * ( scaled_table_row_height + scaled_interline_y_dist ) );
		}
		
		// Fase de semifinales
		x = (int) ( 0.5f * Screen.width + 2 * ( table_row_draw_rect.width + scaled_interdata_x_dist ) - scaled_interdata_x_dist );
		// Offset 1.5 pitches and step 4 pitches, which centres each cell between two next-round
		// cells.
		y = (int) ( 0.5f * Screen.height + scaled_first_line_pos_y + 1.5f * ( table_row_draw_rect.height + scaled_interline_y_dist ) );
		for( i = 12; i < 14; i++ )
		{
			if( matchControl.latam2015.current_elimination_match == 2 )
			{
				if( i == 12 && ( matchControl.latam2015.current_elimination_match == 2 ) )
				{
					cellBackground = table_row_highlighted_background;
				}
				else
					cellBackground = table_row_background;					
				drawCell( i,
		        		  cellBackground,
				          x, y );
			}
			else
				drawCellBackground( cellBackground,
				                    x, y );
				
			y = (int) ( y + 4 * ( scaled_table_row_height + scaled_interline_y_dist ) );
		}
	}
	
	public override void drawCell( int _team_elimination_index, Texture _background, int _x, int _y )
	{
		// Must run first: it moves table_row_draw_rect to (_x, _y), and the logo and name
		// positions below are taken from that rect.
		drawCellBackground( _background, _x, _y );
		
		// Draw logo
		if( matchControl.latam2015.elimination_teams[ _team_elimination_index ] != 0 )
		{
			// Reached only for a non-zero team id; id 0 leaves just the cell background.
			team_logo_draw_rect.x = table_row_draw_rect.x + cell_to_team_logo_dist;
			team_logo_draw_rect.y = table_row_draw_rect.y + scaled_team_logo_margin;
			GUI.DrawTexture( team_logo_draw_rect, team_logos[ _team_elimination_index ] );
			
			// The name label starts exactly at the logo's right edge.
			team_name_draw_rect.x = team_logo_draw_rect.right;
			team_name_draw_rect.y = table_row_draw_rect.y;
			GUI.Label( team_name_draw_rect, Teams.team_short_names[ matchControl.latam2015.elimination_teams[ _team_elimination_index ] ], matchControl.default_black_center_style );
		}
	}
	
	public override void drawCellBackground( Texture _background, int _x, int _y )
	{
		// Changes the shared row rect, so every later read of it sees this cell's position.
		table_row_draw_rect.x = _x;
		table_row_draw_rect.y = _y;
		
		GUI.DrawTexture( table_row_draw_rect, _background );
	}
}

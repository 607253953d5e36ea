using UnityEngine;
 
// Tabla de posiciones del grupo del usuario en el menu principal del Latam2015: una fila por equipo, ordenada
// (PositionTableData), con su logo, su nombre corto y PJ PG PE PP GF GC Pts; la fila del usuario resaltada.
// Es la base de las otras tablas del menu (Latam2015TablaPartidos, Latam2015TablaEliminacion, CarreraTablaPartidos).
[System.Serializable]
public class Latam2015TablaPosiciones : MonoBehaviour
{
	//----------------------------------//
	// Public members
	
	// Positional parameters (unscaled, scaled by calcScaledParams)
	public float team_logo_margin;
	public float interline_y_dist;
	public float interdata_x_dist;
	public float first_line_pos_y;
	public float table_row_height;
	public float info_start_pos_x;
	
	public float scaled_team_logo_margin;
	public float scaled_interline_y_dist;
	public float scaled_interdata_x_dist;
	public float scaled_first_line_pos_y;
	public float scaled_table_row_height;
	public float scaled_info_start_pos_x;
	
	// Background
	public Texture table_title_background;
	public Texture table_row_background;
	public Texture table_row_highlighted_background;
	
	// Draw rects
	public Rect table_row_draw_rect;
	public Rect team_logo_draw_rect;
	public Rect team_name_draw_rect;
	public Rect column_draw_rect;
	
	// Team logos, by team group index
	public Texture2D[] team_logos;
	
	// Equipos del grupo ordenados por posicion
	public PositionTableData position_table;
	
	[System.NonSerialized]
	static public string[] COLUMN_TITLES = new string[] { "PJ", "PG", "PE", "PP", "GF", "GC", "Pts" };
	
	public bool started;
	
	protected MatchControl matchControl;
	
	//--------------------------------//
	// Methods
	
	public virtual void Awake()
	{
		matchControl = Camera.main.GetComponent<MatchControl>();
	}
	
	public virtual void Start()
	{
		// The order matters: buildDrawRects calls calcScaledParams, and checkTableSizeLimit needs
		// both position_table and the scaled rects. started is set last, so OnGUI draws nothing
		// before all of this is ready.
		loadTeamLogos();
		loadMatchesData();
		buildDrawRects();
		checkTableSizeLimit();
		started = true;
	}
	
	public virtual void calcScaledParams()
	{
		float screen_scale = matchControl.gameControl.getScreenScale();
		
		scaled_team_logo_margin = team_logo_margin * screen_scale;
		scaled_interline_y_dist = interline_y_dist * screen_scale;
		scaled_interdata_x_dist = interdata_x_dist * screen_scale;
		scaled_first_line_pos_y = first_line_pos_y * screen_scale;
		scaled_table_row_height = table_row_height * screen_scale;
		scaled_info_start_pos_x = info_start_pos_x * screen_scale;
	}
	
	// Logos of the group teams, indexed like matchControl.latam2015.group_rival_teams
	public virtual void loadTeamLogos()
	{
		int i;
		
		team_logos = new Texture2D[ matchControl.latam2015.group_rival_teams.Length ];
		for( i = 0; i < team_logos.Length; i++ )
		{
			team_logos[ i ] = new Texture2D( 256, 256, TextureFormat.ARGB32, true );
			LogoData.buildLogoTexture( team_logos[ i ], matchControl.latam2015.group_rival_teams[ i ], matchControl, false, false );
		}
	}
	
	public virtual void loadMatchesData()
	{
		loadMatchesDataFromRivalsList( matchControl.latam2015.group_rival_teams, matchControl.latam2015.group_scores, matchControl.latam2015.current_group_match );
	}
	
	// Los equipos de _rivals_list con los resultados de las fechas ya jugadas (antes de _current_match), ordenados
	public virtual void loadMatchesDataFromRivalsList( int[] _rivals_list, SimpleVector[] _scores_list, int _current_match )
	{
		position_table = new PositionTableData( -1 );
		position_table.loadFromRivalsList( _rivals_list, _scores_list, _current_match );
		position_table.sort();
	}
	
	/// <summary>
	/// Once the elimination phase starts, only the title row is drawn.
	/// </summary>
	public virtual bool needToShowGroupPhase()
	{
		return !matchControl.latam2015.eliminationPhaseIsStarted();
	}
	
	// En el Latam2015 los rivales del grupo se conocen desde el inicio
	public virtual bool rivalIsUnknown( Competicion _tournament, int _i )
	{
		return false;
	}
	
	public virtual void buildDrawRects()
	{
		Vector2 textSize;
		// The name column width comes from this sample string, not from the real names.
		string maxTeamNameString = "XXXX";
		
		calcScaledParams();
		
		// The row starts at the screen centre, so the table fills the right half, 580 scaled units
		// wide.
		table_row_draw_rect = new Rect( 0.5f * Screen.width,
		                                0.0f,
		                                580 * matchControl.gameControl.getScreenScale(),
		                                scaled_table_row_height );
		
		// The logo is a square that fills the row height minus one margin above and one below.
		team_logo_draw_rect = new Rect( 0,
		                                0,
		                                table_row_draw_rect.height - 2 * scaled_team_logo_margin,
		                                table_row_draw_rect.height - 2 * scaled_team_logo_margin );
		
		textSize = matchControl.ingame_emphasis_style.CalcSize( new GUIContent( maxTeamNameString ) );
		team_name_draw_rect = new Rect( 0,
		                                0,
		                                textSize.x,
		                                table_row_draw_rect.height );
		
		// The width left after the info offset, the logo, the name and two margins is split evenly
		// among the 7 columns. For example, (580 - 20 - 40 - 60 - 10) / 7 = 450 / 7 ≈ 64.3.
		column_draw_rect = new Rect( 0,
		                             0,
		                             ( table_row_draw_rect.width - scaled_info_start_pos_x - team_logo_draw_rect.width - team_name_draw_rect.width - 2 * scaled_team_logo_margin ) / COLUMN_TITLES.Length,
		                             table_row_draw_rect.height );
	}
	
	// Las filas (el titulo y un equipo por fila) se acercan hasta caber en la mitad de abajo de la pantalla
	public virtual void checkTableSizeLimit()
	{
		// Only the gap between rows shrinks, by 0.75 per pass; the row height never changes. The
		// loop stops when the table fits or the gap is at most 1. A gap of 8 becomes 6, then 4.5.
		while( 0.5f * Screen.height + scaled_first_line_pos_y + position_table.team_data.Length * ( table_row_draw_rect.height + scaled_interline_y_dist ) > Screen.height
		       && scaled_interline_y_dist > 1 )
			scaled_interline_y_dist *= 0.75f;
	}
	
	public virtual void OnGUI()
	{
		if( !started )
			return;
		
		if( needToShowGroupPhase() )
			drawFullTable();
		else
			drawEmptyTable();
	}
	
	// La fila del titulo: el grupo y los nombres de las columnas
	public virtual void drawEmptyTable()
	{
		int i;
		
		table_row_draw_rect.x = 0.5f * Screen.width;
		// The title row sits one gap plus one row height above the first team row.
		table_row_draw_rect.y = 0.5f * Screen.height + scaled_first_line_pos_y - scaled_interline_y_dist - table_row_draw_rect.height;
		GUI.DrawTexture( table_row_draw_rect, table_title_background );
		
		team_name_draw_rect.x = table_row_draw_rect.x + scaled_info_start_pos_x;
		team_name_draw_rect.y = table_row_draw_rect.y;
		GUI.Label( team_name_draw_rect, "Grupo", matchControl.default_black_center_style );
		
		column_draw_rect.y = table_row_draw_rect.y;
		for( i = 0; i < COLUMN_TITLES.Length; i++ )
		{
			// Columns are right-aligned to the row end: column i starts (7 - i) column widths left
			// of xMax.
			column_draw_rect.x = table_row_draw_rect.xMax - ( COLUMN_TITLES.Length - i ) * column_draw_rect.width;
			GUI.Label( column_draw_rect, COLUMN_TITLES[ i ], matchControl.default_black_center_style );
		}
	}
	
	public virtual void drawFullTable()
	{
		int i;
		int y;
		
		drawEmptyTable();
		
		// Each y is truncated to int, so the fractional part of every row step is dropped.
		y = (int) ( 0.5f * Screen.height + scaled_first_line_pos_y );
		for( i = 0; i < position_table.team_data.Length; i++ )
		{
			writeMatchTableRow( i, y );
			y = (int) ( y + ( table_row_draw_rect.height + scaled_interline_y_dist ) );
		}
	}
	
	// La fila _row de la tabla ordenada: el equipo y sus numeros
	public virtual void writeMatchTableRow( int _row, int _y )
	{
		PositionTableTeamData data = position_table.team_data[ _row ];
		int[] values = new int[] { data.getPJ(), data.getPG(), data.getPE(), data.getPP(), data.getGF(), data.getGC(), data.getPt() };
		int i;
		
		// The user's team is gameControl.team_id[0]; its row gets the highlighted background.
		if( data.team_id == matchControl.gameControl.team_id[ 0 ] )
			drawCell( _row, table_row_highlighted_background, (int) ( 0.5f * Screen.width ), _y );
		else
			drawCell( _row, table_row_background, (int) ( 0.5f * Screen.width ), _y );
		
		column_draw_rect.y = _y;
		for( i = 0; i < values.Length; i++ )
		{
			column_draw_rect.x = table_row_draw_rect.xMax - ( values.Length - i ) * column_draw_rect.width;
			GUI.Label( column_draw_rect, values[ i ].ToString(), matchControl.default_black_center_style );
		}
	}
	
	// La celda de la fila _row: su fondo, el logo y el nombre corto del equipo
	public virtual void drawCell( int _team_elimination_index, Texture _background, int _x, int _y )
	{
		PositionTableTeamData data = position_table.team_data[ _team_elimination_index ];
		
		drawCellBackground( _background, _x, _y );
		
		// drawCellBackground has just moved table_row_draw_rect to this row, and the logo and name
		// are placed from it.
		team_logo_draw_rect.x = table_row_draw_rect.x + scaled_info_start_pos_x;
		team_logo_draw_rect.y = table_row_draw_rect.y + scaled_team_logo_margin;
		// team_logos follows the order of group_rival_teams, not the sorted order, so it is
		// indexed by team_original_pos and not by _team_elimination_index.
		GUI.DrawTexture( team_logo_draw_rect, team_logos[ data.team_original_pos ] );
		
		team_name_draw_rect.x = team_logo_draw_rect.xMax + scaled_team_logo_margin;
		team_name_draw_rect.y = table_row_draw_rect.y;
		GUI.Label( team_name_draw_rect, data.team_short_name, matchControl.default_black_center_style );
	}
	
	public virtual void drawCellBackground( Texture _background, int _x, int _y )
	{
		table_row_draw_rect.x = _x;
		table_row_draw_rect.y = _y;
		
		GUI.DrawTexture( table_row_draw_rect, _background );
	}
}

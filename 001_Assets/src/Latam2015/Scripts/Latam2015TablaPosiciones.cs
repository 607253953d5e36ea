using UnityEngine;
 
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
	
	// Team logos, by team group index
	public Texture2D[] team_logos;
	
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
		throw new System.NotImplementedException();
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
		throw new System.NotImplementedException();
	}
	
	public virtual void loadMatchesDataFromRivalsList( int[] _rivals_list, SimpleVector[] _scores_list, int _current_match )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual bool needToShowGroupPhase()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual bool rivalIsUnknown( Competicion _tournament, int _i )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void buildDrawRects()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void checkTableSizeLimit()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void OnGUI()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void drawEmptyTable()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void drawFullTable()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void writeMatchTableRow( int _row, int _y )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void drawCell( int _team_elimination_index, Texture _background, int _x, int _y )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void drawCellBackground( Texture _background, int _x, int _y )
	{
		throw new System.NotImplementedException();
	}
}

using UnityEngine;

// Los logos de los dos equipos del partido (gameControl.team_id[0] y [1]) en los menus previos al partido, con el
// nombre de cada equipo debajo: draw_team_logo_rect[0] y [1], draw_team_name_rect[0] y [1].
// LOGO_SIZE, logo_pos_x y logo_pos_y van sin escalar, relativos al centro de la pantalla (el equipo 0 a la izquierda).
// Los logos se arman como en CarreraInfoContainer (LogoData.buildLogoTexture) y se destruyen con el menu.
[System.Serializable]
public class MatchTeamLogos : MonoBehaviour
{
	public float LOGO_SIZE;
	public float logo_pos_x;
	public float logo_pos_y;
	
	public Rect[] draw_team_logo_rect;
	public Rect[] draw_team_name_rect;
	public Texture2D[] team_logos;
	
	protected MatchControl matchControl;
	
	public virtual void Awake()
	{
		int i;
		float scale;
		
		// This requires the main camera to carry a MatchControl. Otherwise matchControl is null
		// and the next line throws.
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		scale = matchControl.gameControl.getScreenScale();
		
		draw_team_logo_rect = new Rect[2];
		draw_team_name_rect = new Rect[2];
		team_logos = new Texture2D[2];
		for( i=0; i<2; i++ )
		{
			// (2*i - 1) is -1 for team 0 and +1 for team 1, which mirrors the logos around the
			// centre. For example, at 1920 wide with scale 1, logo_pos_x 300 and LOGO_SIZE 200
			// give x = 560 and 1160.
			draw_team_logo_rect[i] = new Rect( 0.5f*Screen.width + ((2*i - 1)*logo_pos_x - 0.5f*LOGO_SIZE) * scale, 0.5f*Screen.height + (logo_pos_y - 0.5f*LOGO_SIZE) * scale, LOGO_SIZE * scale, LOGO_SIZE * scale );
			// Ancho cero -> texto centrado
			draw_team_name_rect[i] = new Rect( draw_team_logo_rect[i].x + 0.5f*draw_team_logo_rect[i].width, draw_team_logo_rect[i].bottom + 30 * scale, 0, 0 );
			
			// Each 256x256 mipmapped texture is created here and destroyed in OnDestroy.
			team_logos[i] = new Texture2D( 256, 256, TextureFormat.ARGB32, true );
			LogoData.buildLogoTexture( team_logos[i], matchControl.gameControl.team_id[i], matchControl, false, false );
			team_logos[i].name = "logo_" + Teams.team_res_filename[ matchControl.gameControl.team_id[i] ];
		}
	}
	
	public virtual void OnGUI()
	{
		int i;
		
		for( i=0; i<2; i++ )
		{
			GUI.DrawTexture( draw_team_logo_rect[i], team_logos[i] );
			GUI.Label( draw_team_name_rect[i], Teams.team_names[ matchControl.gameControl.team_id[i] ], matchControl.default_white_center_style );
		}
	}
	
	public virtual void OnDestroy()
	{
		int i;
		
		// The loop runs over team_logos.Length, so it relies on Awake having created the array.
		for( i=0; i<team_logos.Length; i++ )
			Destroy( team_logos[i] );
	}
}

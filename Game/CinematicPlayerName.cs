/*
 * Shows the active player's name in a black-on-texture band across the lower part of the screen,
 * with an optional yellow or red card icon beside it. Start builds the style and rects, activate
 * supplies the player and turns drawing on, and the show...Icon calls set which card appears.
 * OnGUI draws nothing until activate has run.
 */
using UnityEngine;

[System.Serializable]
public class CinematicPlayerName : MonoBehaviour 
{
	public int mode;
	[System.NonSerialized]
	public static int MODE_YELLOW_CARD = 1;
	[System.NonSerialized]
	public static int MODE_RED_CARD = 2;
	
	public PlayerControl active_player;
	
	public Texture background_texture;
	public Texture yellow_card_texture;
	public Texture red_card_texture;
	
	private Rect render_rect;
	public Rect render_card_rect;
	private GUIStyle gui_style;
	private MatchControl matchControl;
	
	private bool activated;
	private bool show_yellow_card_icon;
	private bool show_red_card_icon;
	
	public virtual void Start () 
	{
		matchControl = Camera.main.GetComponent<MatchControl>();
			
		gui_style = new GUIStyle();
		
		gui_style.font					= matchControl.getFontForMobile( (int)(28*matchControl.gameControl.screen_scale) );
		gui_style.normal.textColor 		= Color.black;
		gui_style.normal.background		= (Texture2D)background_texture;
		gui_style.alignment				= TextAnchor.MiddleCenter;
		gui_style.clipping				= TextClipping.Overflow;
		
		float text_size = gui_style.CalcSize( new GUIContent( LanguageHandler.ClockTestString ) ).y;
		// The band starts at 75% of the screen height and is two text lines tall. On a 1080-pixel
		// screen with 30-pixel text it spans y 810 to 870, and the card square is 90 wide starting
		// at y 795.
		render_rect = new Rect( 0, 3 * ( 0.25f * UnityEngine.Screen.height ), UnityEngine.Screen.width, text_size * 2 );
		render_card_rect = new Rect( 0.2f * UnityEngine.Screen.width, render_rect.y - 0.25f*render_rect.height, 1.5f * render_rect.height, 1.5f * render_rect.height );
	}
	
	public virtual void Update () 
	{
	}
	
	public virtual void activate( int _mode, PlayerControl _player )
	{
		mode = _mode;
		active_player = _player;
		activated = true;
	}
	
	public virtual void OnGUI() 
	{
		if( activated )
		{
			GUI.Label( render_rect, active_player.player_stats_control.player_name, gui_style );
			// If both card flags are set, only the yellow icon is drawn.
			if( show_yellow_card_icon )
				GUI.DrawTexture( render_card_rect, yellow_card_texture );
			else if( show_red_card_icon )
				GUI.DrawTexture( render_card_rect, red_card_texture );
		}
	}
	
	public virtual void showYellowCardIcon()
	{
		show_yellow_card_icon = true;
	}
	
	public virtual void showRedCardIcon()
	{
		show_red_card_icon = true;
	}
}

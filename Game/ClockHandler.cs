/*
 * Draws the match clock as a half label followed by MM:SS, with each digit in its own fixed-width
 * cell so the digits do not shift as the time changes. Configure measures the fonts and places the
 * cells on the team flags row, and it has to run before render. setVisible switches drawing on and
 * off.
 */
using UnityEngine;

[System.Serializable]
public class ClockHandler
{
	public float DEFAULT_FONT_SIZE = 20;
	
	public Texture background;
	public bool visible;
	
	public float pos_y = 10;
	public float pos_x = 10;
	public float clock_width;
	
	public Rect position;
	public Rect position1;
	public Rect position2;
	public Rect position3;
	public Rect position4;
	public Rect position5;

	private GUIStyle text_gui_style = null;

	private MatchControl matchControl;
	private bool configured = false;

	public ClockHandler( MatchControl _matchControl )
	{
		matchControl = _matchControl;
	}
	
	public virtual void Configure()
	{
		// The guard keeps pos_x from being multiplied by the screen scale a second time on a
		// repeated call.
		if( configured ) return;
		
		Vector2 textSize;
		float charSize;
		
		GameControl gameControl = matchControl.gameObject.GetComponent<GameControl>();

		pos_x *= gameControl.getScreenScale();

		//Creamos los estilos de texto
		text_gui_style = new GUIStyle();
		text_gui_style.alignment = TextAnchor.MiddleLeft;
		configure_fonts();

		//Definimos posicion y dimension del mensaje de informacion
		textSize = text_gui_style.CalcSize( new GUIContent( LanguageHandler.ClockTestString ) );
		charSize = matchControl.default_white_left_style.CalcSize(new GUIContent("8")).x;
		
		// Cells are measured in widths of "8": minute digits at 2.5 and 3.5, the separator at 4.5,
		// second digits at 5 and 6, inside a label 7.5 wide. With an 8 twelve pixels wide, the
		// cells start 30, 42, 54, 60 and 72 pixels in.
		clock_width = 7.5f * charSize;

		position = new Rect(pos_x,gameControl.ingame_team_flags.pos_y,clock_width,gameControl.ingame_team_flags.team_name_size.y);
		position1 = new Rect(position.x + 2.5f*charSize, position.y, charSize,position.height);
		position2 = new Rect(position.x + 3.5f*charSize, position.y, charSize,position.height);
		position3 = new Rect(position.x + 4.5f*charSize, position.y, charSize,position.height);
		position4 = new Rect(position.x + 5*charSize, position.y, charSize,position.height);
		position5 = new Rect(position.x + 6*charSize, position.y, charSize,position.height);
		
		configured = true;
	}

	public virtual void configure_fonts()
	{
		float text_size = DEFAULT_FONT_SIZE * matchControl.gameControl.screen_scale;
		text_gui_style.font = matchControl.getFontForMobile( (int)text_size );
		text_gui_style.normal.textColor = Color.white;
		text_gui_style.normal.background = (Texture2D)matchControl.ingame_label_background;
	}
	
	public virtual void render()
	{
		if( visible )
		{
			// Seconds are truncated, so 754.6 gives 12 minutes 34 seconds, drawn as 1, 2,
			// separator, 3, 4; digit_str entry 10 is the separator.
			int intClock = (int)matchControl.match_time;
			int mins = intClock / 60;
			int secs = intClock % 60;

			GUI.Label(position, matchControl.getMatchHalfText(), text_gui_style);
			GUI.Label(position1, LanguageHandler.digit_str[mins / 10], text_gui_style);
			GUI.Label(position2, LanguageHandler.digit_str[mins % 10], text_gui_style);
			GUI.Label(position3, LanguageHandler.digit_str[10], text_gui_style);
			GUI.Label(position4, LanguageHandler.digit_str[secs / 10], text_gui_style);
			GUI.Label(position5, LanguageHandler.digit_str[secs % 10], text_gui_style);
		}
	}
	
	public virtual void setVisible( bool _visible )
	{
		visible = _visible;
		
		Debug.Log( "================================" );
		Debug.Log( "CLOCK HANDLER v: " + visible );
	}
}

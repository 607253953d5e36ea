/*
 * Confirmation box for a career team choice, showing the team's logo, name and level above a
 * prompt. Awake takes MatchControl from the main camera and builds the text styles. Start centres
 * a background panel and stacks the draw rects inside it. Configure, given a team id, a level text
 * and one of the SHOW_MODE values, builds the logo texture and picks the prompt; two of the modes
 * disable the second child's button. OnGUI draws everything each frame while render_self is set.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class CarreraEquipoCambiarConfirmMsgBoxHandler : MonoBehaviour
{
	
	public string menu_msg;
	
	public Texture background;
	public Texture inactive_button_texture;
	public float FONT_SIZE = 24f;
	/// <summary>
	/// When false, OnGUI draws nothing and renderGui has to be called from elsewhere.
	/// </summary>
	public bool render_self=true;
		
	// Rects de dibujo
	private Rect background_rect;
	private Rect label_rect;
	public Rect team_logo_draw_rect; 
	public Rect team_name_draw_rect; 
	public Rect team_level_draw_rect; 
	public Rect select_team_msg01_draw_rect;
	public Rect select_team_msg02_draw_rect; 
	public Rect select_team_msg03_draw_rect;
	
	public string str_select_team_msg01;
	public string str_select_team_msg02;
	public string str_team_level;

	public int team_id;
	public Texture team_logo;
	public GUIStyle team_name_gui_style;

	public GUIStyle select_team_msg01_gui_style;
	public GUIStyle select_team_msg02_gui_style;
	public GUIStyle select_team_msg03_gui_style;
	
	public int gui_depth;

	protected MatchControl matchControl;
	protected GameControl gameControl;
	
	public bool is_enabled=false;
	
	/// <summary>
	/// Mode codes passed as the last argument of Configure.
	/// </summary>
	[System.NonSerialized]
	public static int SHOW_MODE_PROCEED=0;

	[System.NonSerialized]
	public static int SHOW_MODE_NEED_TO_UNLOCK=1;

	[System.NonSerialized]
	public static int SHOW_MODE_UNLOCKED_STOP=2;

	[System.NonSerialized]
	public static int SHOW_MODE_CAN_UNLOCK=3;

	/// <summary>
	/// Must run before Configure, which uses these styles and matchControl.
	/// </summary>
	public virtual void  Awake (){
		// Referencias
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		gameControl = matchControl.gameControl;
				
		// Estilos
		team_name_gui_style = new GUIStyle();
		team_name_gui_style.alignment = TextAnchor.UpperCenter;
		// The team name font size is 32 times the screen scale.
		team_name_gui_style.font = matchControl.getFontForMobile((int)(32*gameControl.screen_scale));
		team_name_gui_style.normal.textColor = Color.white;
		team_name_gui_style.clipping = TextClipping.Overflow;

		select_team_msg01_gui_style = new GUIStyle();
		select_team_msg01_gui_style.alignment = TextAnchor.UpperCenter;
		select_team_msg01_gui_style.font = matchControl.default_black_center_style.font;
		select_team_msg01_gui_style.normal.textColor = Color.white;
		select_team_msg01_gui_style.clipping = TextClipping.Overflow;
		select_team_msg02_gui_style = new GUIStyle();
		select_team_msg02_gui_style.alignment = TextAnchor.UpperCenter;
		select_team_msg02_gui_style.font = matchControl.default_black_center_style.font;
		select_team_msg02_gui_style.normal.textColor = Color.white;
		select_team_msg02_gui_style.clipping = TextClipping.Overflow;
		select_team_msg03_gui_style = new GUIStyle();
		select_team_msg03_gui_style.alignment = TextAnchor.UpperCenter;
		select_team_msg03_gui_style.font = matchControl.default_black_center_style.font;
		select_team_msg03_gui_style.normal.textColor = Color.white;
		select_team_msg03_gui_style.clipping = TextClipping.Overflow;
	}

	public virtual void  Start (){
		// The panel is 70 percent of the screen width and 740 scaled pixels tall, centred on
		// screen; buildRects reads it, so it is called afterwards.
		float menu_width = 0.7f*Screen.width;
		float menu_height = 740* gameControl.getScreenScale();
		float menu_start_x = 0.5f*Screen.width - 0.5f*menu_width;
		float menu_start_y = 0.5f*Screen.height - 0.5f*menu_height;

		// Configuracion del area de dibujo
		this.background_rect = new Rect(menu_start_x, menu_start_y, menu_width, menu_height);
		buildRects();
	}

	public virtual void  buildRects (){
		float team_logo_width = 300;
		// Row spacing for the prompt lines: one text line height plus 10 scaled pixels.
		float interspace = matchControl.default_black_center_style.CalcSize(new GUIContent(LanguageHandler.ClockTestString)).y + 10* gameControl.getScreenScale();
		
		team_logo_draw_rect = new Rect(  0.5f*Screen.width-0.5f*team_logo_width*gameControl.getScreenScale(), this.background_rect.y + 80*gameControl.getScreenScale(),team_logo_width*gameControl.getScreenScale(),team_logo_width*gameControl.getScreenScale());
		// The logo is a square 300 scaled pixels wide, centred horizontally 80 scaled pixels below
		// the panel top; the name sits 20 scaled pixels under the logo.
		this.team_name_draw_rect = new Rect(this.background_rect.x + 0.5f*this.background_rect.width, this.team_logo_draw_rect.y + this.team_logo_draw_rect.height +20* gameControl.getScreenScale() , 0, team_name_gui_style.CalcSize(new GUIContent(LanguageHandler.ClockTestString)).y); 
		// Text rects have zero width and rely on centred alignment with overflow clipping to
		// centre text on their x. The level rect also has zero height, so the rows below are
		// measured from its y.
		this.team_level_draw_rect = new Rect(this.background_rect.x + 0.5f*this.background_rect.width, this.team_name_draw_rect.bottom+15*gameControl.getScreenScale() , 0, 0); 
		// Prompt rows follow at one, two and three row spacings below the level row.
		this.select_team_msg01_draw_rect = new Rect(this.background_rect.x + 0.5f*this.background_rect.width, this.team_level_draw_rect.bottom+interspace, 0,0);
		this.select_team_msg02_draw_rect = new Rect(this.background_rect.x + 0.5f*this.background_rect.width, this.team_level_draw_rect.bottom+2*interspace , 0,0);
		this.select_team_msg03_draw_rect = new Rect(this.background_rect.x + 0.5f*this.background_rect.width, this.team_level_draw_rect.bottom+3*interspace , 0,0);

	}

	public virtual void  Configure (int _team_id, string _str_team_level, int _mode){
		this.team_id = _team_id;
		// Each call creates a new 256 by 256 ARGB32 texture with mipmaps, which
		// LogoData.buildLogoTexture fills.
		this.team_logo = new Texture2D(256,256,TextureFormat.ARGB32,true);
		LogoData.buildLogoTexture((Texture2D)this.team_logo, this.team_id, this.matchControl, false, false);
		str_team_level = _str_team_level;

		// Valores por defecto
		this.select_team_msg01_gui_style.normal.textColor = Color.white;
		// Colours are reset to white so a yellow warning from an earlier call does not carry over.
		select_team_msg02_gui_style.normal.textColor = Color.white;

		// Dependiendo del modo
		if(_mode == SHOW_MODE_PROCEED){
			str_select_team_msg01 = "¿Fichar con este equipo?";
		}else if(_mode == SHOW_MODE_NEED_TO_UNLOCK){
			((MainMenuButton)this.transform.GetChild(1).GetComponent(typeof(MainMenuButton))).setButtonTexture( this.inactive_button_texture);
			((MainMenuButton)this.transform.GetChild(1).GetComponent(typeof(MainMenuButton))).button_id = -1;
			((MainMenuButton)this.transform.GetChild(1).GetComponent(typeof(MainMenuButton))).button_extra_texture = null;
			str_select_team_msg01 = "Necesitas desbloquear este equipo";
			str_select_team_msg02 = "para lograr este fichaje";
			this.select_team_msg01_gui_style.normal.textColor =Color.yellow;
			select_team_msg02_gui_style.normal.textColor = Color.yellow;
		
		}else if(_mode == SHOW_MODE_UNLOCKED_STOP){
			((MainMenuButton)this.transform.GetChild(1).GetComponent(typeof(MainMenuButton))).setButtonTexture( this.inactive_button_texture);
			((MainMenuButton)this.transform.GetChild(1).GetComponent(typeof(MainMenuButton))).button_id = -1;
			((MainMenuButton)this.transform.GetChild(1).GetComponent(typeof(MainMenuButton))).button_extra_texture = null;
			str_select_team_msg01 = "Este equipo ya está desbloqueado\nNo necesitas desbloquearlo nuevamente.";
		}else if(_mode == SHOW_MODE_CAN_UNLOCK){
			str_select_team_msg01 = "¿Desbloquear este equipo?";
		
		}

	}

	public virtual void  OnGUI (){
		if(this.render_self) renderGui();
	}

	public virtual void  renderGui (){
		// Applies this box's GUI depth each frame before drawing.
		GUI.depth = this.gui_depth;

		//fondo
		GUI.DrawTexture(this.background_rect, background, ScaleMode.StretchToFill);
		
		//logo del equipo
		GUI.DrawTexture(this.team_logo_draw_rect, team_logo, ScaleMode.StretchToFill);
		//nombre del equipo
		GUI.Label(this.team_name_draw_rect, Teams.team_names[team_id], team_name_gui_style);
		
		//nivel del equipo
		GUI.Label(this.team_level_draw_rect, str_team_level, matchControl.ingame_emphasis_style);
		
		//pregunta de fichaje
		GUI.Label(this.select_team_msg01_draw_rect, str_select_team_msg01, select_team_msg01_gui_style);
		GUI.Label(this.select_team_msg02_draw_rect, str_select_team_msg02, select_team_msg02_gui_style);
	}

	public virtual void  setEnabled (bool _e){
		is_enabled = _e;
	}

	public virtual void  Main (){
	}
}

/*
 * Shows the user's career team as a large logo with its upper-case name underneath. Start fetches
 * the game and match controllers from the main camera and computes all rects once. OnGUI then
 * draws at `gui_depth`, which the constructor sets to 60.
 */
using System;
[Serializable]
public class CarreraTeamStats : UnityEngine.MonoBehaviour
{
	private MatchControl matchControl;
	
	private GameControl gameControl;
	
	public UnityEngine.Texture2D user_team_logo;
	
	public string user_team_name;
	
	public UnityEngine.Rect draw_team_logo_rect;
	
	public UnityEngine.Rect draw_team_name_rect;
	
	public UnityEngine.Rect draw_progress_rect;
	
	public UnityEngine.GUIStyle text_gui_style;
	
	public string progress_msg;
	
	public int gui_depth;
	
	public CarreraTeamStats()
	{
		gui_depth = 60;
	}
	
	public virtual void  Start()
	{
		float logo_dims;
		logo_dims = 0;
		Teams teams;
		teams = null;
		// Both controllers are looked up on the main camera, so this component needs that camera
		// to carry them before Start runs.
		gameControl = ((GameControl) UnityEngine.Camera.main.GetComponent(typeof(GameControl)));
		matchControl = ((MatchControl) UnityEngine.Camera.main.GetComponent(typeof(MatchControl)));
		user_team_logo = matchControl.gameControl.carrera_info_container.user_team_logo;
		teams = ((Teams) ((UnityEngine.MonoBehaviour) matchControl).gameObject.GetComponent(typeof(Teams)));
		user_team_name = Teams.team_names[matchControl.user_character.team].ToUpper();
		// The logo is a square 350 scaled units wide, centred at 35% of the screen width and 20
		// scaled units above the vertical centre.
		logo_dims = 350 * gameControl.getScreenScale();
		draw_team_logo_rect = new UnityEngine.Rect(((0.35F * UnityEngine.Screen.width) - (0.5F * logo_dims)), ((UnityEngine.Screen.height / 2.0F) - (20 * gameControl.getScreenScale()) - (0.5F * logo_dims)), logo_dims, logo_dims);
		// The name rect has zero size. With UpperCenter alignment and Overflow clipping, the text
		// is centred horizontally under the logo's midpoint, 40 scaled units below it.
		draw_team_name_rect = new UnityEngine.Rect(draw_team_logo_rect.x + (0.5F * draw_team_logo_rect.width), draw_team_logo_rect.bottom + (40 * gameControl.getScreenScale()), 0, 0);
		draw_progress_rect = new UnityEngine.Rect(draw_team_logo_rect.x, draw_team_logo_rect.bottom + (40 * gameControl.getScreenScale()), draw_team_logo_rect.width, 180 * gameControl.getScreenScale());
		text_gui_style = new UnityEngine.GUIStyle();
		text_gui_style.alignment = UnityEngine.TextAnchor.UpperCenter;
		// The font size is 32 scaled by `screen_scale`, truncated to an int.
		text_gui_style.font = matchControl.getFontForMobile(((int) (32 * gameControl.screen_scale)));
		text_gui_style.normal.textColor = UnityEngine.Color.black;
		text_gui_style.clipping = UnityEngine.TextClipping.Overflow;
	}
	
	public virtual void  Update()
	{
	}
	
	public virtual void  OnGUI()
	{
		// Setting the depth here makes this panel layer against other OnGUI components by the
		// value 60.
		UnityEngine.GUI.depth = gui_depth;
		UnityEngine.GUI.DrawTexture(draw_team_logo_rect, user_team_logo, UnityEngine.ScaleMode.StretchToFill);
		UnityEngine.GUI.Label(draw_team_name_rect, user_team_name, text_gui_style);
	}
	
	public virtual void  Main()
	{
	}
}

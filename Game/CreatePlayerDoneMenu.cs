/*
 * Ends character creation with a countdown. Once `wait_time` drops to `SHOW_LOGOS_TIME` the logo
 * and a mode-specific subtitle appear. Below `START_FADING_TIME` a GUITexture fades in. When the
 * timer reaches zero the OK button starts rendering. The subtitle text is picked in Start from the
 * game mode, sub-mode and user league, and the logo is stacked directly above the subtitle, which
 * sits above the OK button.
 */
using System;
[Serializable]
public class CreatePlayerDoneMenu : MainMenuHandler
{
	public float WAIT_TOTAL_TIME;
	
	public float SHOW_LOGOS_TIME;
	
	public float START_FADING_TIME;
	
	public float wait_time;
	
	public UnityEngine.Texture subtitle_background_texture;
	
	public MainMenuButton button_ok;
	
	public UnityEngine.Rect subtitle_draw_rect;
	
	public UnityEngine.GUIStyle subtitle_style;
	
	public UnityEngine.GUITexture gui_texture;
	
	public float fading_speed;
	
	protected string msg;
	
	public override  void Awake()
	{
		base.Awake();
		wait_time = WAIT_TOTAL_TIME;
		// The OK button must be the first child, and the fading texture must be on this object or
		// a child.
		button_ok = ((MainMenuButton) transform.GetChild(0).gameObject.GetComponent(typeof(MainMenuButton)));
		gui_texture = ((UnityEngine.GUITexture) GetComponentInChildren(typeof(UnityEngine.GUITexture)));
	}
	
	public override  void Start()
	{
		UnityEngine.Vector2 tmp_size;
		tmp_size = new UnityEngine.Vector2();
		do_start();
		subtitle_style = new UnityEngine.GUIStyle();
		subtitle_style.font = matchControl.getFontForMobile(((int) (40 * matchControl.gameControl.screen_scale)));
		subtitle_style.alignment = UnityEngine.TextAnchor.MiddleCenter;
		subtitle_style.normal.textColor = UnityEngine.Color.white;
		subtitle_style.clipping = UnityEngine.TextClipping.Overflow;
		if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018)
		{
			if (matchControl.gameControl.sub_game_mode == GameControl.SUB_GAME_MODE_QF_LATAM_2018)
			{
				msg = LanguageHandler.TorneoClasificacion2018;
			}
			else
			{
				// A league other than these three leaves `msg` unchanged.
				if (matchControl.qualifiers2018.user_league == League.COLOMBIA)
				{
					msg = LanguageHandler.LigaColombiana2016;
				}
				else
				{
					if (matchControl.qualifiers2018.user_league == League.ECUADOR)
					{
						msg = LanguageHandler.LigaEcuatoriana2016;
					}
					else
					{
						if (matchControl.qualifiers2018.user_league == League.ARGENTINA)
						{
							msg = LanguageHandler.LigaArgentina2016;
						}
					}
				}
			}
		}
		else
		{
			msg = LanguageHandler.Carrera;
		}
		tmp_size = subtitle_style.CalcSize(new UnityEngine.GUIContent(msg));
		// The button's rects are built here so that its top edge can place the subtitle 1.5 text
		// heights above it.
		button_ok.buildAllDrawRects();
		subtitle_draw_rect = new UnityEngine.Rect(0, button_ok.draw_rect.y - (1.5F * tmp_size.y), UnityEngine.Screen.width, tmp_size.y);
		logo_rect.x = (0.5F * UnityEngine.Screen.width) - (0.5F * logo_rect.width);
		// The logo is centred horizontally with its bottom edge on the subtitle's top.
		logo_rect.y = subtitle_draw_rect.y - logo_rect.height;
	}
	
	public override  void Update()
	{
		// Once the timer has run out, Update does nothing, so the OK button is switched on only
		// once.
		if (wait_time <= 0)
		{
			return ;
		}
		wait_time -= UnityEngine.Time.deltaTime;
		if (wait_time <= 0)
		{
			button_ok.render_self = true;
		}
	}
	
	public override  void OnGUI()
	{
		if (wait_time < START_FADING_TIME)
		{
			float tmp_alpha;
			UnityEngine.Color tmp_color;
			// Alpha rises by `fading_speed * deltaTime` on each OnGUI call and is not limited to 1
			// here.
			tmp_alpha = gui_texture.color.a + (fading_speed * UnityEngine.Time.deltaTime);
			tmp_color = gui_texture.color;
			tmp_color.a = tmp_alpha;
			gui_texture.color = tmp_color;
		}
		if (wait_time <= SHOW_LOGOS_TIME)
		{
			renderLabel();
			UnityEngine.GUI.DrawTexture(subtitle_draw_rect, subtitle_background_texture);
			UnityEngine.GUI.Label(subtitle_draw_rect, msg, subtitle_style);
		}
	}
}

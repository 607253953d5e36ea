/*
 * Runs the in-game options screen, with a general panel and a performance panel chosen by two
 * toggle buttons. Start finds MatchControl on the main camera and binds the toggle and back
 * buttons by child index. It then opens the general panel. Each frame, Update keeps the toggles
 * acting as a radio pair and swaps panels when the inactive toggle turns on. The switch methods
 * destroy the previous panel instance before they instantiate the next prefab from GameControl.
 * OnGUI draws two background boxes behind the menu.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class OptionsMenu_MasterMenuHandler : MonoBehaviour
{
	private GameControl gameControl;

	private MatchControl matchControl;

	/// <summary>
	/// Left at the int default of 0, which matches the initial value of current_options_panel_id,
	/// so the first switch has no panel to destroy.
	/// </summary>
	public static int OPTIONS_PANEL_ID_NOTHING;

	public static int OPTIONS_PANEL_ID_GENERAL = 1;

	public static int OPTIONS_PANEL_ID_PERFORMANCE = 2;

	public ToggleButton button_general_options;

	public ToggleButton button_performance_options;

	public MainMenuButton button_atras;

	public GameObject current_options_panel;

	public int current_options_panel_id;

	public bool has_draw_rect;

	public Rect draw1_rect;

	public Rect draw2_rect;

	public Vector2 text_size;

	public Texture background;

	public GUIStyle gui_style;

	public int back_button_id;

	public OptionsMenu_MasterMenuHandler()
	{
		// Start copies this into button_atras only once, so setBackButtonId changes the back
		// button only when it is called before Start.
		back_button_id = GameControl.BUTTON_ID_MENU_MAIN_OPCIONES_ATRAS;
	}

	public virtual void Start()
	{
		matchControl = ((Camera.main.GetComponent(typeof(MatchControl))) as MatchControl);
		gameControl = matchControl.gameControl;
		gui_style = new GUIStyle();
		gui_style.alignment = TextAnchor.MiddleLeft;
		gui_style.normal.textColor = Color.white;
		gui_style.font = matchControl.default_white_left_style.font;
		// Buttons are bound by child position (2 is general, 0 is performance, 1 is back), so
		// reordering the children breaks this.
		button_general_options = ((transform.GetChild(2).GetComponent(typeof(ToggleButton))) as ToggleButton);
		button_performance_options = ((transform.GetChild(0).GetComponent(typeof(ToggleButton))) as ToggleButton);
		button_atras = ((transform.GetChild(1).GetComponent(typeof(MainMenuButton))) as MainMenuButton);
		button_atras.button_id = back_button_id;
		// The height of this measured label is used as padding on both sides of draw1_rect.
		text_size = gui_style.CalcSize(new GUIContent(LanguageHandler.OptionsInvertirCamara));
		switchToGeneralOptionsMenu();
	}

	public virtual void Update()
	{
		// The active panel's toggle is forced back on, so it can't be switched off. When the other
		// toggle turns on, the panel switches and the old toggle is cleared. The next frame then
		// takes the other branch.
		if (current_options_panel_id == OPTIONS_PANEL_ID_GENERAL)
		{
			if (!button_general_options.state)
			{
				button_general_options.state = true;
			}
			if (button_performance_options.state)
			{
				switchToPerformanceOptionsMenu();
				button_general_options.state = false;
			}
		}
		else if (current_options_panel_id == OPTIONS_PANEL_ID_PERFORMANCE)
		{
			if (!button_performance_options.state)
			{
				button_performance_options.state = true;
			}
			if (button_general_options.state)
			{
				switchToGeneralOptionsMenu();
				button_performance_options.state = false;
			}
		}
	}

	public virtual void OnGUI()
	{
		GUI.depth = MatchControl.GUI_DEPTH_MENU_BACKGROUND;
		// The rects are computed once on the first OnGUI, because button_general_options is bound
		// in Start; a later screen resize does not move them.
		if (!has_draw_rect)
		{
			// For example, at 1920x1080 and scale 1 the box starts at y = 540 - 280 = 260 and is
			// 270 + 230 = 500 tall. Its width is the button width plus two text heights.
			draw1_rect = new Rect(0.5f * Screen.width + (-button_general_options.half_button_width + button_general_options.pos_x) * gameControl.getScreenScale() - text_size.y, 0.5f * Screen.height - 280 * gameControl.getScreenScale(), button_general_options.button_width * gameControl.getScreenScale() + 2 * text_size.y, 270 * gameControl.getScreenScale() + 230 * gameControl.getScreenScale());
			// The second box starts 260 scaled units left of centre and is 0.9 of the screen width
			// minus 380 scaled units wide.
			draw2_rect = new Rect(0.5f * Screen.width - 260 * gameControl.getScreenScale(), 0.5f * Screen.height - 280 * gameControl.getScreenScale(), 0.9f * Screen.width - 380 * gameControl.getScreenScale(), 270 * gameControl.getScreenScale() + 230 * gameControl.getScreenScale());
			has_draw_rect = true;
		}
		GUI.DrawTexture(draw1_rect, background);
		GUI.DrawTexture(draw2_rect, background);
	}

	public virtual void setBackButtonId(int _id)
	{
		back_button_id = _id;
	}

	public virtual void showGeneralOptionsMenu()
	{
		current_options_panel = ((GameObject)Instantiate(gameControl.prefab_ingame_options_general_menu));
	}

	public virtual void showPerformanceOptionsMenu()
	{
		current_options_panel = ((GameObject)Instantiate(gameControl.prefab_ingame_options_performance_menu));
	}

	public virtual void destroyCurrentOptionsPanel()
	{
		Destroy(current_options_panel);
	}

	public virtual void switchToGeneralOptionsMenu()
	{
		// Switching to the panel that is already shown does nothing, so Update can call this
		// without creating duplicate panels.
		if (current_options_panel_id != OPTIONS_PANEL_ID_GENERAL)
		{
			if (current_options_panel_id != OPTIONS_PANEL_ID_NOTHING)
			{
				destroyCurrentOptionsPanel();
			}
			showGeneralOptionsMenu();
			current_options_panel_id = OPTIONS_PANEL_ID_GENERAL;
		}
	}

	public virtual void switchToPerformanceOptionsMenu()
	{
		if (current_options_panel_id != OPTIONS_PANEL_ID_PERFORMANCE)
		{
			if (current_options_panel_id != OPTIONS_PANEL_ID_NOTHING)
			{
				destroyCurrentOptionsPanel();
			}
			showPerformanceOptionsMenu();
			current_options_panel_id = OPTIONS_PANEL_ID_PERFORMANCE;
		}
	}

	public virtual void Main()
	{
	}
}

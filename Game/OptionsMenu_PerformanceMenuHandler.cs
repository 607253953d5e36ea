/*
 * Labels the performance options panel. Start finds MatchControl on the main camera, binds child 0
 * as the texture detail button and child 1 as the lighting mode button, and sets their captions
 * from LanguageHandler name tables indexed by MatchControl's current texture_detail and
 * lighting_mode. OnGUI draws a caption to the left of each button, placed once from the buttons'
 * render positions.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class OptionsMenu_PerformanceMenuHandler : MonoBehaviour
{
	private GameControl gameControl;

	private MatchControl matchControl;

	public MainMenuButton button_textures_detail;

	public MainMenuButton button_lighting_mode;

	public bool has_draw_rect;

	public Rect texture_detail_rect;

	public Rect lighting_detail_rect;

	public Vector2 text_size;

	public GUIStyle gui_style;

	public virtual void Start()
	{
		matchControl = ((Camera.main.GetComponent(typeof(MatchControl))) as MatchControl);
		gameControl = matchControl.gameControl;
		gui_style = new GUIStyle();
		gui_style.alignment = TextAnchor.MiddleLeft;
		gui_style.normal.textColor = Color.white;
		gui_style.font = matchControl.default_white_center_style.font;
		button_textures_detail = ((transform.GetChild(0).GetComponent(typeof(MainMenuButton))) as MainMenuButton);
		button_lighting_mode = ((transform.GetChild(1).GetComponent(typeof(MainMenuButton))) as MainMenuButton);
		// Only the lighting label is measured, and both label rects use this size.
		text_size = gui_style.CalcSize(new GUIContent(LanguageHandler.LIGHTING_MODE_LABEL));
		updateTextureButtonMsg();
		updateLightingButtonMsg();
	}

	public virtual void OnGUI()
	{
		// One below the menu background depth; a lower GUI.depth draws on top, so these labels
		// appear over the master handler's boxes.
		GUI.depth = MatchControl.GUI_DEPTH_MENU_BACKGROUND - 1;
		if (!has_draw_rect)
		{
			// Each label starts 350 scaled units left of its button's render start, and is centred
			// vertically on the button by subtracting half the text height.
			texture_detail_rect = new Rect(button_textures_detail.getRenderStartPosX() - 350 * gameControl.getScreenScale(), button_textures_detail.getRenderCenterPosY() - 0.5f * text_size.y, text_size.x, text_size.y);
			lighting_detail_rect = new Rect(button_lighting_mode.getRenderStartPosX() - 350 * gameControl.getScreenScale(), button_lighting_mode.getRenderCenterPosY() - 0.5f * text_size.y, text_size.x, text_size.y);
			has_draw_rect = true;
		}
		GUI.Label(texture_detail_rect, LanguageHandler.TEXTURE_DETAIL_LABEL, gui_style);
		GUI.Label(lighting_detail_rect, LanguageHandler.LIGHTING_MODE_LABEL, gui_style);
	}

	public virtual void updateTextureButtonMsg()
	{
		// The caption comes from a table indexed by the current setting, so texture_detail must be
		// a valid index into texture_detail_name.
		button_textures_detail.button_msg = LanguageHandler.texture_detail_name[matchControl.texture_detail];
	}

	public virtual void updateLightingButtonMsg()
	{
		button_lighting_mode.button_msg = LanguageHandler.lighting_mode_name[matchControl.lighting_mode];
	}

	public virtual void Main()
	{
	}
}

/*
 * Shows a centred details box for one power: icon, name, description, type and a level value.
 * Awake lays out every rect once from the screen size and scale. Configure stores the PowerData
 * and prepares the level string. OnGUI draws through renderGui when render_self is true. Awake
 * must run before Configure, which reads matchControl, and Configure must run before the first
 * draw, which reads power_data.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class PowerDetailsMsgBox : MonoBehaviour
{
	public string menu_msg;

	public Texture background;

	public float FONT_SIZE;

	public bool render_self;

	private Rect background_rect;

	private Rect label_rect;

	public PowerData power_data;

	public Rect power_icon_draw_rect;

	public Rect power_name_draw_rect;

	public Rect power_desc_draw_rect;

	public Rect title_cost_draw_rect;

	public Rect power_cost_draw_rect;

	public Rect title_type_draw_rect;

	public Rect msg_type_draw_rect;

	public Rect title_level_draw_rect;

	public Rect msg_level_draw_rect;

	public string msg_level_str;

	public float ICON_SIZE;

	public int gui_depth;

	public bool is_enabled;

	protected MatchControl matchControl;

	protected GameControl gameControl;

	public PowerDetailsMsgBox()
	{
		FONT_SIZE = 24;
		render_self = true;
		// Unscaled icon side length; Awake multiplies it by the screen scale.
		ICON_SIZE = 200;
	}

	public virtual void Awake()
	{
		matchControl = ((MatchControl)Camera.main.GetComponent(typeof(MatchControl)));
		gameControl = matchControl.gameControl;
		float w;
		w = 0f;
		float h;
		h = 0f;
		float x;
		x = 0f;
		float y;
		y = 0f;
		float text_height;
		text_height = 0f;
		// The box is 70% of the screen width and 740 scaled units tall, centred on screen. At
		// 1920x1080 and scale 1: w = 1344, h = 740, x = 288, y = 170.
		w = 0.7f * Screen.width;
		h = 740 * gameControl.getScreenScale();
		x = 0.5f * Screen.width - 0.5f * w;
		y = 0.5f * Screen.height - 0.5f * h;
		// One line height of the default style, used as the vertical step for the type and level
		// rows.
		text_height = matchControl.default_white_center_style.CalcSize(new GUIContent(LanguageHandler.ClockTestString)).y;
		background_rect = new Rect(x, y, w, h);
		label_rect = new Rect(background_rect.x, 0.5f * Screen.height - 0.15f * h, w, 10);
		// The icon is centred horizontally, 50 scaled units below the top of the box.
		power_icon_draw_rect = new Rect(0.5f * Screen.width - 0.5f * ICON_SIZE * gameControl.getScreenScale(), background_rect.y + 50 * gameControl.getScreenScale(), ICON_SIZE * gameControl.getScreenScale(), ICON_SIZE * gameControl.getScreenScale());
		// Zero width with x at the box's horizontal centre; the height is one line of the emphasis
		// style. The rect sits 20 scaled units under the icon.
		power_name_draw_rect = new Rect(background_rect.x + 0.5f * background_rect.width, power_icon_draw_rect.y + power_icon_draw_rect.height + 20 * gameControl.getScreenScale(), 0, matchControl.ingame_emphasis_style.CalcSize(new GUIContent(LanguageHandler.ClockTestString)).y);
		// The description is inset 10 scaled units on each side of the box and starts 40 scaled
		// units below the name row.
		power_desc_draw_rect = new Rect(background_rect.x + 10 * matchControl.gameControl.getScreenScale(), power_name_draw_rect.y + power_name_draw_rect.height + 40 * gameControl.getScreenScale(), background_rect.width - 20 * matchControl.gameControl.getScreenScale(), 0);
		// The type column sits a quarter of the box width left of centre, and the level column the
		// same distance right. With w = 1344 that is x = 624 and x = 1296. The value rows are 1.5
		// lines under the titles.
		title_type_draw_rect = new Rect(0.5f * Screen.width - 0.25f * w, power_desc_draw_rect.y + 3 * text_height, 0, 0);
		title_level_draw_rect = new Rect(0.5f * Screen.width + 0.25f * w, title_type_draw_rect.y, 0, 0);
		msg_type_draw_rect = new Rect(title_type_draw_rect.x, title_type_draw_rect.y + 1.5f * text_height, 0, 0);
		msg_level_draw_rect = new Rect(title_level_draw_rect.x, msg_type_draw_rect.y, 0, 0);
	}

	public virtual void Configure(PowerData _power_data)
	{
		power_data = _power_data;
		// The shown number is the player level looked up from the power's level, not the power
		// level itself.
		msg_level_str = PowerData.player_level_from_power_level[power_data.level].ToString();
		// In qualifiers mode a positive value gets a plus sign, so 2 becomes "+2" while 0 stays
		// "0".
		if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018 && PowerData.player_level_from_power_level[power_data.level] > 0)
		{
			msg_level_str = Boo.Lang.Runtime.RuntimeServices.op_Addition("+", msg_level_str);
		}
	}

	public virtual void Configure(BuyPowerButton _button)
	{
		Configure(_button.power_data);
	}

	// un cuadro de detalles no compra: solo BuyPowerConfirmMsgBoxHandler lo hace
	public virtual bool buyPower(int _replace_slot)
	{
		return false;
	}

	public virtual void OnGUI()
	{
		if (render_self)
		{
			renderGui();
		}
	}

	public virtual void renderGui()
	{
		GUI.depth = gui_depth;
		GUI.DrawTexture(background_rect, background);
		// The icon texture is indexed by special_id, so that id must be within
		// power_icon_textures.
		GUI.DrawTexture(power_icon_draw_rect, matchControl.power_icon_textures[power_data.special_id]);
		GUI.Label(power_name_draw_rect, power_data.name, matchControl.ingame_emphasis_style);
		GUI.Label(power_desc_draw_rect, power_data.description, matchControl.ingame_emphasis_style);
		GUI.Label(title_type_draw_rect, "TIPO", matchControl.ingame_emphasis_style);
		GUI.Label(msg_type_draw_rect, LanguageHandler.power_types[power_data.type], matchControl.default_white_center_style);
		// The level title depends on game mode: "NIVEL" for career, "ENTRENAMIENTO" for
		// qualifiers, none otherwise. The value is still drawn in every mode.
		if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA)
		{
			GUI.Label(title_level_draw_rect, "NIVEL", matchControl.ingame_emphasis_style);
		}
		else if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018)
		{
			GUI.Label(title_level_draw_rect, "ENTRENAMIENTO", matchControl.ingame_emphasis_style);
		}
		renderLevel();
	}

	public virtual void renderLevel()
	{
		GUI.Label(msg_level_draw_rect, msg_level_str, matchControl.default_white_center_style);
	}

	public virtual void setEnabled(bool _e)
	{
		is_enabled = _e;
	}

	public virtual void Main()
	{
	}
}

/*
 * Builds the create-player screen's name field and its three labels, positioned from the layout of
 * the T-shirt, looks and position buttons among its children. Start measures the text heights and
 * places the rects. OnGUI shows either an editable field of up to 12 characters or a read-only
 * label, depending on `activated`. `validateNameInput` tidies the typed name into capitalised
 * words and reports whether it is long enough.
 */
using System;
[Serializable]
public class CreatePlayerMenuHandler : UnityEngine.MonoBehaviour
{
	public MainMenuButton tshirt_button;
	
	public MainMenuButton field_position_button;
	
	public MainMenuButton skin_button;
	
	public string player_name;
	
	public UnityEngine.Rect player_input_name_draw_rect;
	
	private UnityEngine.Rect label_name_draw_rect;
	
	private UnityEngine.Rect label_position_draw_rect;
	
	private UnityEngine.Rect label_looks_draw_rect;
	
	private UnityEngine.GUIStyle text_gui_style;
	
	private MatchControl matchControl;
	
	private GameControl gameControl;
	
	public bool activated;
	
	public CreatePlayerMenuHandler()
	{
		activated = true;
	}
	
	public virtual  void Start()
	{
		float text_height;
		text_height = 0;
		float bkg_dims;
		bkg_dims = 0;
		float total_dims;
		total_dims = 0;
		matchControl = ((MatchControl) UnityEngine.Camera.main.GetComponent(typeof(MatchControl)) as MatchControl);
		gameControl = matchControl.gameControl;
		// The field's height is 1.2 times one line of the text-field style, measured with a sample
		// string.
		total_dims = 1.2F * matchControl.main_skin.textField.CalcSize(new UnityEngine.GUIContent(LanguageHandler.ClockTestString)).y;
		text_height = matchControl.default_black_left_style.CalcSize(new UnityEngine.GUIContent(LanguageHandler.ClockTestString)).y;
		// Buttons are found by child index: 2 is the T-shirt button, 3 is the looks button and 4
		// is the position button.
		tshirt_button = ((MainMenuButton) transform.GetChild(2).gameObject.GetComponent(typeof(MainMenuButton)));
		field_position_button = ((MainMenuButton) transform.GetChild(4).gameObject.GetComponent(typeof(MainMenuButton)));
		skin_button = ((MainMenuButton) transform.GetChild(3).gameObject.GetComponent(typeof(MainMenuButton)));
		// Button `pos_x` and `pos_y` are unscaled offsets from the screen centre. They are scaled
		// and added to half the screen size.
		player_input_name_draw_rect.x = (0.5F * UnityEngine.Screen.width) + ((field_position_button.pos_x - (0.5F * field_position_button.button_width)) * gameControl.getScreenScale());
		player_input_name_draw_rect.y = ((0.5F * UnityEngine.Screen.height) + ((field_position_button.pos_y - (0.5F * tshirt_button.button_height) - 80) * gameControl.getScreenScale())) - total_dims;
		// The field runs from the left edge of the position button to the right edge of the
		// T-shirt button, when both buttons have the same width.
		player_input_name_draw_rect.width = (tshirt_button.pos_x - field_position_button.pos_x + field_position_button.button_width) * gameControl.getScreenScale();
		player_input_name_draw_rect.height = total_dims;
		label_name_draw_rect = new UnityEngine.Rect();
		label_name_draw_rect.x = player_input_name_draw_rect.x;
		// The name label sits 1.1 text lines above the field.
		label_name_draw_rect.y = player_input_name_draw_rect.y - (1.1F * text_height);
		label_name_draw_rect.width = matchControl.default_black_left_style.CalcSize(new UnityEngine.GUIContent(LanguageHandler.CarreraCreatePlayer_TestString)).x;
		label_name_draw_rect.height = text_height;
		label_position_draw_rect = new UnityEngine.Rect();
		label_position_draw_rect.x = label_name_draw_rect.x;
		// Each label's bottom sits 5 scaled units above the top edge of its button.
		label_position_draw_rect.y = ((0.5F * UnityEngine.Screen.height) + ((field_position_button.pos_y - (0.5F * field_position_button.button_height) - 5) * gameControl.getScreenScale())) - text_height;
		label_position_draw_rect.width = label_name_draw_rect.width;
		label_position_draw_rect.height = label_name_draw_rect.height;
		label_looks_draw_rect = new UnityEngine.Rect();
		label_looks_draw_rect.x = label_name_draw_rect.x;
		label_looks_draw_rect.y = ((0.5F * UnityEngine.Screen.height) + ((skin_button.pos_y - (0.5F * skin_button.button_height) - 5) * gameControl.getScreenScale())) - text_height;
		label_looks_draw_rect.width = label_name_draw_rect.width;
		label_looks_draw_rect.height = label_name_draw_rect.height;
		// This fills the button captions from the user character's current shirt number and
		// position.
		updateTshirtButtonNumber();
		updateFieldPositionButton();
	}
	
	public virtual  void Update()
	{
	}
	
	public virtual  void updateTshirtButtonNumber()
	{
		tshirt_button.button_msg = matchControl.user_character.default_stats.t_shirt_number.ToString();
	}
	
	public virtual  void updateFieldPositionButton()
	{
		field_position_button.button_msg = LanguageHandler.field_position_names[matchControl.user_character.field_position];
	}
	
	public virtual  void OnGUI()
	{
		int last_char;
		last_char = 0;
		UnityEngine.GUI.depth = MatchControl.GUI_DEPTH_UPPER;
		if (activated)
		{
			// 12 is the maximum length of the name.
			player_name = UnityEngine.GUI.TextField(player_input_name_draw_rect, player_name, 12, matchControl.main_skin.textField);
			if (player_name.Length > 0)
			{
				last_char = player_name[player_name.Length - 1];
				// Character 10 is a newline. A single trailing one is removed, so pressing Enter
				// does not add a line break to the name.
				if (last_char == 10)
				{
					player_name = player_name.Substring(0, player_name.Length - 1);
				}
			}
		}
		else
		{
			// While deactivated, the name is shown read-only with the same text-field look.
			UnityEngine.GUI.Label(player_input_name_draw_rect, player_name, matchControl.main_skin.textField);
		}
		UnityEngine.GUI.Label(label_name_draw_rect, "Nombre:", matchControl.default_black_left_style);
		UnityEngine.GUI.Label(label_position_draw_rect, "Posición: ", matchControl.default_black_left_style);
		UnityEngine.GUI.Label(label_looks_draw_rect, "Apariencia: ", matchControl.default_black_left_style);
	}
	
	public virtual  void setActivated(bool _activated)
	{
		activated = _activated;
	}
	
	public virtual  bool validateNameInput()
	{
		string[] first_and_last_name;
		first_and_last_name = null;
		int i;
		i = 0;
		player_name = player_name.Trim();
		// The name is split on single spaces, so runs of spaces give empty parts, which neither
		// branch below keeps.
		first_and_last_name = player_name.Split(new char[] {" "[0]});
		player_name = "";
		{
			for (i = 0; i < first_and_last_name.Length; i++)
			{
				// One-letter words are kept with their case as typed. For example, "j perez"
				// becomes "j Perez".
				if (first_and_last_name[i].Length == 1)
				{
					player_name = Boo.Lang.Runtime.RuntimeServices.op_Addition(player_name, Boo.Lang.Runtime.RuntimeServices.op_Addition(first_and_last_name[i], " "));
				}
				else
				{
					if (first_and_last_name[i].Length > 1)
					{
						// Longer words get an upper-case first letter and a lower-case rest. For
						// example, "  juAN   pérez " becomes "Juan Pérez".
						player_name = Boo.Lang.Runtime.RuntimeServices.op_Addition(player_name, first_and_last_name[i].Substring(0, 1).ToUpper());
						player_name = Boo.Lang.Runtime.RuntimeServices.op_Addition(player_name, first_and_last_name[i].Substring(1, first_and_last_name[i].Length - 1).ToLower());
						player_name = Boo.Lang.Runtime.RuntimeServices.op_Addition(player_name, " ");
					}
				}
			}
		}
		player_name = player_name.Trim();
		// The cleaned name is written back to `player_name` even when the check fails. A name must
		// be longer than 3 characters, so "Ana" is rejected.
		return player_name.Length > 3;
	}
	
	public virtual  void Main()
	{
	}
}

/*
 * Confirmation box for buying one power. Configure takes the chosen power button and greys out the
 * buy button when the player cannot afford the power or lacks the level the current game mode
 * requires. It then lays out a centred cost line made of an icon and an " x cost" text. renderGui
 * draws that cost in red when the player's points fall short. buyPower charges the career
 * character or the qualifiers2018 state, depending on the mode.
 */
using UnityEngine;

[System.Serializable]
public class BuyPowerConfirmMsgBoxHandler: PowerDetailsMsgBox
{
	// Inactive button texture
	public Texture inactive_button_texture;
	public BuyPowerButton power_button;
	public Rect title_costo_draw_rect;
	public Rect msg_costo_draw_rect;
	public string str_costo;
	public GUIStyle gui_style;
	public Texture icon_special_point;
	public Rect icon_draw_rect;

	public override void  Awake (){
		base.Awake();
		// Rects para las leyendas de compra
		title_costo_draw_rect = new Rect(0.5f*Screen.width,this.title_type_draw_rect.y,0,0);
		// Cost rects start centred horizontally on the base class's title and message rows;
		// Configure later sizes the message rect.
		msg_costo_draw_rect = new Rect(0.5f*Screen.width,this.msg_type_draw_rect.y,0,0);
	}

	public override void  Configure (BuyPowerButton _button){
		base.Configure(_button.power_data);
		this.power_button = _button;
		
		MainMenuButton buy_button = null;
		// The buy button is expected to be the second child of this box.
		buy_button = (MainMenuButton)this.transform.GetChild(1).GetComponent(typeof(MainMenuButton));		
		
		// Texto de costo de poder
		str_costo = " x " + power_data.buy_cost;
		
		// Si no tenemos el personaje necesario o no podemos pagar configuramos el botón como inactivo.
		if((!power_button.user_can_afford_power) || (matchControl.gameControl.game_mode==GameControl.GAME_MODE_CARRERA && matchControl.user_character.level<PowerData.player_level_from_power_level[power_button.power_data.level])
				|| (matchControl.gameControl.game_mode==GameControl.GAME_MODE_QUALIFIERS2018 && matchControl.gameControl.buy_powers_menu_handler.qf2018_train_player.player_stats_control.training_level<PowerData.player_level_from_power_level[power_button.power_data.level]) 
		){
				// An id of -1 together with the inactive texture marks the buy button as unusable.
				buy_button.button_id = -1;
				buy_button.setButtonTexture(inactive_button_texture);
				buy_button.button_extra_texture = null;
		}
		
		// GUI Styles
		gui_style = new GUIStyle();
		gui_style.font = matchControl.default_white_center_style.font;
		gui_style.alignment = TextAnchor.MiddleCenter;
		gui_style.clipping = TextClipping.Overflow;
		
		// Calculamos los rects
		Vector2 size = gui_style.CalcSize((new GUIContent(str_costo)));
		msg_costo_draw_rect.width = size.x;
		msg_costo_draw_rect.height = 1.2f*size.y;
		// Moves the rect up by half its height so the text row is centred on the base message row.
		msg_costo_draw_rect.y = msg_costo_draw_rect.y - 0.5f *msg_costo_draw_rect.height;

		
		// Configuración del icono de cobro
		this.icon_draw_rect = new Rect(0, msg_costo_draw_rect.y, msg_costo_draw_rect.height , msg_costo_draw_rect.height);
		// Centres the icon and text together on screen. For example, text 60 wide and 20 high
		// gives a 24-pixel square icon at half the screen width minus 42, with the text starting
		// 24 pixels to its right.
		this.icon_draw_rect.x = 0.5f*Screen.width - 0.5f*(msg_costo_draw_rect.width + icon_draw_rect.width);
		this.msg_costo_draw_rect.x = this.icon_draw_rect.right;
	}

	public override void  renderGui (){
		base.renderGui();
		
		// Titulos
		gui_style.normal.textColor = Color.white;
		GUI.Label(title_costo_draw_rect, "COSTO", gui_style);
		// Left alignment applies only to the cost text; it is reset to centred below so the next
		// frame's title is centred again.
		gui_style.alignment = TextAnchor.MiddleLeft;
		if((matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA && matchControl.user_character.getSpecialPoints() >= power_data.buy_cost)
				|| (matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018 && matchControl.qualifiers2018.getTotalEarnedSP() >= power_data.buy_cost) 
		) gui_style.normal.textColor = Color.white;
		else gui_style.normal.textColor = Color.red;
		GUI.Label(msg_costo_draw_rect, str_costo , gui_style);
		
		gui_style.alignment = TextAnchor.MiddleCenter;
		GUI.DrawTexture(icon_draw_rect, icon_special_point);
	}

	public override void renderLevel ()
	{
		// The level text turns red when the career level or the qualifiers2018 training level is
		// below what the power's level requires.
		if((matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA && matchControl.user_character.level >= PowerData.player_level_from_power_level[power_button.power_data.level])
				|| (matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018 && matchControl.gameControl.buy_powers_menu_handler.qf2018_train_player.player_stats_control.training_level >= PowerData.player_level_from_power_level[power_button.power_data.level]) 
		) gui_style.normal.textColor = Color.white;
		else gui_style.normal.textColor = Color.red;
		GUI.Label(msg_level_draw_rect, msg_level_str, gui_style);
	}

	public override bool buyPower (int _replace_slot){
		// Career purchases go through the user character and qualifiers2018 purchases also pass
		// the replacement slot; any other mode buys nothing.
		if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA) {
			matchControl.user_character.buyPower (power_data);
		} else if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018) {
			matchControl.qualifiers2018.buyPower (matchControl, matchControl.gameControl.buy_powers_menu_handler.qf2018_train_player, _replace_slot, power_data);
		}
		
		// The power didn't replace another
		return false;
	}
}

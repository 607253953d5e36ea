/*
 * Modal box with a background, two text lines and four buttons, one per power slot, each overlaid
 * with that slot's power icon. Start scales and centres the box and takes the buttons from the
 * first four children. OnGUI draws everything while render_self is true.
 */
using UnityEngine;
using System;

[System.Serializable]
public class DiscardPowerMsgBoxHandler : MonoBehaviour{

	public string menu_msg1;
	public string menu_msg2;
	public Texture background;
	public float FONT_SIZE = 24;
	public float img_width = 1600;
	public float img_height = 600;
	public bool render_self = true;
	public int gui_depth;
	public bool is_enabled = true;
	
	private Rect background_rect;
	private Rect label1_rect;
	private Rect label2_rect;
	
	private MatchControl matchControl;
	
	//buttons
	private MainMenuButton[] discard_power_buttons;
	
	
	public virtual void Start(){
		matchControl = Camera.main.GetComponent<MatchControl>();
		// Design sizes are scaled in place and then centred, e.g. 1600 x 600 at scale 0.5 becomes
		// 800 x 300.
		img_width *= matchControl.gameControl.getScreenScale();
		img_height *= matchControl.gameControl.getScreenScale();
		float x = 0.5f*Screen.width - 0.5f*img_width;
		float y = 0.5f*Screen.height - 0.5f*img_height;
		background_rect = new Rect( x, y, img_width, img_height );
	
		// Both labels span the box width with one test-line height. The first sits 80 scaled px
		// below the top and the second 20 scaled px below the first.
		label1_rect = new Rect( 	background_rect.x, 
								y+80*matchControl.gameControl.getScreenScale(), 
								img_width, 
								matchControl.ingame_emphasis_style.CalcSize( new GUIContent( LanguageHandler.ClockTestString ) ).y ); 
		label2_rect = new Rect( 	background_rect.x, 
								label1_rect.y+label1_rect.height+20*matchControl.gameControl.getScreenScale(), 
								img_width, 
								matchControl.ingame_emphasis_style.CalcSize( new GUIContent( LanguageHandler.ClockTestString ) ).y ); 
		// Needs a MainMenuButton on each of children 0 to 3.
		discard_power_buttons = new MainMenuButton[4];
		for( int i = 0; i < 4; i++  )
				discard_power_buttons[i] = transform.GetChild(i).GetComponent<MainMenuButton>();
	}//...Start
	
	
	public virtual void OnGUI(){
		if( render_self )
			renderGui();
	}//...OnGui
	
	public virtual void renderGui(){
		GUI.depth = gui_depth;
		GUI.DrawTexture( background_rect, background, ScaleMode.StretchToFill );
		GUI.Label( label1_rect, menu_msg1, matchControl.default_white_center_style );
		GUI.Label( label2_rect, menu_msg2, matchControl.default_white_center_style );
		
		for( int i = 0; i < 4; i++  ){
			discard_power_buttons[i].renderGui();

			// In carrera mode, slot i's icon comes from the user character's equipped powers. In
			// qualifiers mode it comes from the training player's slots. Other modes draw the
			// button without an icon.
			if( matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA )
					GUI.DrawTexture( discard_power_buttons[i].draw_rect, matchControl.power_icon_textures[ matchControl.user_character.equipped_user_powers[i] ], ScaleMode.StretchToFill );
			else if( matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018 )
					GUI.DrawTexture( discard_power_buttons[i].draw_rect, matchControl.power_icon_textures[matchControl.gameControl.buy_powers_menu_handler.qf2018_train_player.player_stats_control.getPowerInSlotId(i)], ScaleMode.StretchToFill );
		}
	}//...renderGui
	
	
	public virtual void setEnabled( bool _e ){
		is_enabled = _e;
	}//...setEnabled

}//...class DiscardPowerMsgBoxHandler

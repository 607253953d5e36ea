/*
 * Challenge-completed box that reuses the challenge info layout. It draws a completion texture as
 * the title and the challenge name as the message. Its setChallenge also grants the reward and
 * advances the active challenge in the current mode.
 */
using UnityEngine;
using System;

[System.Serializable]
public class DesafioSuperadoInfoMsgBoxHandler:DesafioInfoMsgBoxHandler{

    public GUIStyle gui_style;
    public Texture desafio_superado;
    
    public override void Start(){
            base.Start();

            //calculating rects
            gui_style = new GUIStyle();
            // Uses font size 32 times the screen scale. Word wrap lets long names spread over
            // several lines.
            gui_style.font = matchControl.getFontForMobile( (int)( 32*matchControl.gameControl.screen_scale ) );
            gui_style.clipping = TextClipping.Overflow;
            gui_style.normal.textColor = Color.white;
            gui_style.alignment = TextAnchor.MiddleCenter;
			gui_style.wordWrap = true;
            Vector2 test_text_dims = gui_style.CalcSize( new GUIContent( LanguageHandler.GeneralTestString ) );
            
			// The message takes the reward title's place, and the reward title moves midway
			// between the message and the reward value.
			label_rect.y = reward_title_draw_rect.y;
			reward_title_draw_rect.y = 0.5f * (label_rect.y + reward_val_draw_rect.y);

			float sep_dist = label_rect.y - background_rect.y;

			// The title image fits the gap above the message at 2:1, capped at 90% of the box
			// width. A gap of 200 gives 360 x 180; with a 300 px box it shrinks to 270 x 135. It
			// is then centred in the gap.
			challenge_title_draw_rect.height = 0.9f * sep_dist;
			challenge_title_draw_rect.width = 2f * challenge_title_draw_rect.height;
			if( challenge_title_draw_rect.width > 0.9f * background_rect.width ){
					challenge_title_draw_rect.width = 0.9f * background_rect.width;
					challenge_title_draw_rect.height = 0.5f * challenge_title_draw_rect.width;
			}
			challenge_title_draw_rect.x = 0.5f*Screen.width - 0.5f*challenge_title_draw_rect.width;
			challenge_title_draw_rect.y = background_rect.y + 0.5f * ( sep_dist - challenge_title_draw_rect.height );
    }//...Start
	
	/// <summary>
	/// Each call grants the reward and advances the challenge index, so calling it twice for one
	/// challenge repeats both.
	/// </summary>
	public override void setChallenge(ChallengeData _challenge){
		base.setChallenge(_challenge);
		title_str = LanguageHandler.DesafioSuperado;
		menu_msg = challenge.nombre;

		//update user character
		if( matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA ){
				// The level is compared before and after adding XP to flag the level-up screen.
				int pre_lvl = matchControl.user_character.level;
				matchControl.user_character.updateXP( challenge.reward );
				if( pre_lvl < matchControl.user_character.level )
						matchControl.gameControl.need_to_show_matchend_level_up = true;
		
				matchControl.user_character.resetChallengeStats();

				//update carrera
				matchControl.carrera.current_active_challenge_index += 1;

				//save carrera and user char
				matchControl.gameControl.saveCarreraAndUserChar();
				
		}//carrera mode
		else{
				// In the other mode the reward goes to the qualifiers total and its index
				// advances, with no save here.
				matchControl.qualifiers2018.addTotalEarnedTP( challenge.reward );
				matchControl.qualifiers2018.active_challenge_index += 1;
		}//qualifiers 2018 mode
	}//...setChallenge
	
    public override void renderMessage(){
            GUI.Label( label_rect, menu_msg, gui_style );
    }//...renderMessage

    public override void renderChallengeTitle(){
            GUI.DrawTexture( challenge_title_draw_rect, desafio_superado, ScaleMode.StretchToFill );
    }//...renderChallengeTitle
    
}//...class

/*
 * Shows one challenge in a message box: its name as title, its description as the message, and its
 * reward value beside an icon. When locked, it shows only a text saying when the challenge becomes
 * available. Start places the title and reward rects, and setChallenge sizes the reward text and
 * icon. setChallenge replaces those two rects with y = 0, so the y values Start computes for them
 * hold only if setChallenge ran before Start.
 */
using UnityEngine;
using System;

[System.Serializable]
public class DesafioInfoMsgBoxHandler:SimpleMsgBoxHandler{
    
    public ChallengeData challenge;
    public Rect challenge_title_draw_rect;
    public Rect reward_title_draw_rect;
    public Rect reward_val_draw_rect;
    public Texture sp_icon;
    public Rect sp_icon_draw_rect;
	public string title_str;
	public string reward_str;
	/// <summary>
	/// Set by setLockedChallenge and not cleared anywhere here. While true, it hides the title and
	/// reward and moves the message label.
	/// </summary>
	protected bool			locked;


    public override void Start(){
        base.Start();
        challenge_title_draw_rect = new Rect( 0.5f * Screen.width,
                                                background_rect.y+0.2f*background_rect.height,
                                                0,
                                                0 );
        Vector2 test_text_dims = matchControl.default_white_center_style.CalcSize( new GUIContent( LanguageHandler.GeneralTestString ) );
        reward_title_draw_rect = new Rect( 0.5f*Screen.width,
                                                label_rect.yMax + 4* test_text_dims.y,
                                                0,
                                                0 );
        // Uses the height setChallenge gave reward_val_draw_rect. The icon is then centred
        // vertically on the reward text.
        reward_val_draw_rect.y = reward_title_draw_rect.yMax + 2 * reward_val_draw_rect.height;
        sp_icon_draw_rect.y = reward_val_draw_rect.y + 0.5f * reward_val_draw_rect.height - 0.5f*sp_icon_draw_rect.height;
    }//...Start
    
	public virtual void setChallenge( ChallengeData _challenge ){
		challenge = _challenge;
		title_str = challenge.nombre;
		menu_msg = challenge.descripcion;
		
		reward_str = _challenge.reward.ToString();
		Vector2 test_text_dims = matchControl.default_white_center_style.CalcSize( new GUIContent( LanguageHandler.GeneralTestString ) );
		sp_icon_draw_rect = new Rect( 0,
                                    0,
                                    1.2f*test_text_dims.y,
                                    1.2f*test_text_dims.y);
		test_text_dims = matchControl.default_white_center_style.CalcSize( new GUIContent(reward_str) );
		reward_val_draw_rect = new Rect( 0.5f*Screen.width, 0, test_text_dims.x, test_text_dims.y);
		
		// The reward text and icon form one centred block, with the icon on the right after half
		// an icon of gap. For example, icon 24 and text 40 give a block of 76: the text sits at
		// centre - 38 and the icon at centre + 14.
		float block_width = 1.5f*sp_icon_draw_rect.width + reward_val_draw_rect.width;
		reward_val_draw_rect.x = 0.5f*Screen.width - 0.5f*block_width;
		sp_icon_draw_rect.x = 0.5f * Screen.width + 0.5f * block_width - sp_icon_draw_rect.width;
	}//...setChallenge
	
	public override void setLockedChallenge( ChallengeData _challenge ){
        challenge = _challenge;
        // The unlock wording depends on the game mode; every mode other than qualifiers gets the
        // carrera wording.
        if( matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018 )
                menu_msg = LanguageHandler.NeedToUnlockChallenge_A + _challenge.available_on_date + LanguageHandler.NeedToUnlockChallenge_B;
        else
                menu_msg = LanguageHandler.NeedToUnlockChallengeCarrera_A + _challenge.available_on_date + LanguageHandler.NeedToUnlockChallengeCarrera_B;
		locked = true;
	}//...setLockedChallenge

    public override void renderGui(){
            base.renderGui();

            if( !locked ){
                renderChallengeTitle();
                GUI.Label( reward_title_draw_rect, LanguageHandler.DesafioInfoRecompensaTitle, matchControl.default_white_center_style );
                GUI.Label( reward_val_draw_rect, reward_str, matchControl.default_white_center_style );
                GUI.DrawTexture( sp_icon_draw_rect, sp_icon );
            }
    }//...renderGui
    
    public virtual void renderChallengeTitle(){
                GUI.Label( challenge_title_draw_rect, title_str, matchControl.default_white_center_style );
    }//...renderChallengeTitle
    
    public override void buildLabelRect(){
            base.buildLabelRect();
            // When locked, the message moves to 40% of the way down the box, since no title or
            // reward is drawn above it.
            if( locked )
                    label_rect.y = background_rect.y + 0.4f * background_rect.height;
    }//...buildLabelRect
}//...class

/*
 * A challenge button showing the challenge name, its reward text and an SP icon at the right end.
 * setChallenge fills the texts from a ChallengeData, and Configure builds the rects, which has to
 * happen before drawing.
 */
using UnityEngine;

[System.Serializable]
public class DesafioButton : MainMenuButton
{
	public int button_mode;
	
	public GUIStyle text_gui_style;
	public GUIStyle extra_msg_gui_style;
	
	[HideInInspector]
	public Texture sp_icon;
	[HideInInspector]
	public Rect sp_icon_draw_rect;
	
	[HideInInspector]
	public ChallengeData challenge;
	
	public override void buildAllDrawRects()
	{
		buildDrawRect();
		// The icon rect is built before the message rect because the message rect is anchored to
		// the icon's x.
		buildSpIconDrawRect();
		buildDrawMsgRect();
		buildDrawExtraTextureRect();
	}
	
	public override void buildDrawExtraTextureRect() 
	{
		float min = Mathf.Min( button_scaled_width, button_scaled_height );
		draw_extra_texture_rect = new Rect( draw_rect.x + 0.1f*min, draw_rect.y + 0.1f*min, 0.9f*min, 0.9f*min );
	}
	
	public virtual void buildSpIconDrawRect() 
	{
		Vector2 dyad_size = matchControl.default_white_center_style.CalcSize( new GUIContent( LanguageHandler.GeneralTestString ) );
		float min = Mathf.Min( button_scaled_width, button_scaled_height );
		// A square 1.2 test-string heights wide, right-aligned with a margin of 0.1 of the shorter
		// side and centred vertically. For a 300×60 button and 20-pixel text it is 24 wide at x
		// +270, y +18.
		sp_icon_draw_rect = new Rect( 
				getRenderStartPosX() + button_scaled_width - 1.2f*dyad_size.y - 0.1f*min, 
				getRenderStartPosY() + 0.5f*button_scaled_height - 0.6f*dyad_size.y,
				1.2f*dyad_size.y,
				1.2f*dyad_size.y
		);
	}
	
	public override void buildDrawMsgRect()
	{
		float min = Mathf.Min( button_scaled_width, button_scaled_height );
		Vector2 dyad_size = matchControl.default_white_center_style.CalcSize( new GUIContent( LanguageHandler.GeneralTestString ) );
		// A zero-size anchor 0.1 of the shorter side left of the icon, at mid-height; the style's
		// alignment decides where the reward text falls around it.
		draw_msg_rect = new Rect( sp_icon_draw_rect.x - 0.1f*min, getRenderStartPosY()+0.5f*button_scaled_height, 0, 0 );
	}
	
	public virtual void Configure()
	{
		MatchControl matchControl = Camera.main.GetComponent<MatchControl>();
		
		buildAllDrawRects();
	}
	
	public virtual void setChallenge( ChallengeData _challenge )
	{
		challenge = _challenge;

		button_msg = _challenge.nombre;
		button_extra_msg = _challenge.reward.ToString();
	}
	
	public override void drawButtonMessage() 
	{
		GUI.Label( draw_rect, button_msg, text_gui_style );
	}
	
	public override void drawExtraMessage()
	{
		if( button_extra_msg != null )
			GUI.Label( draw_msg_rect, button_extra_msg, extra_msg_gui_style );
	}
	
	public override void drawAdditionalData()
	{
		base.drawAdditionalData();
		
		drawSpIcon();
	}
	
	public virtual void drawSpIcon()
	{
		GUI.DrawTexture( sp_icon_draw_rect, sp_icon );
	}
}

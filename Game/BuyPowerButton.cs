/*
 * A shop row for one power: Configure fills its name, required player level, cost, icon and button
 * id from a PowerData and picks the available or unavailable background, buildAllDrawRects places
 * the icon, name, level and cost, and drawAdditionalData draws them. The text rects depend on
 * font_size, which Awake measures, so Awake has to run before the rects are built.
 */
using UnityEngine;

[System.Serializable]
public class BuyPowerButton : MainMenuButton
{
	[HideInInspector]
	public PowerData power_data;
	
	[HideInInspector]
	public string str_power_buy_cost;
	[HideInInspector]
	public string str_power_level;
	
	[HideInInspector]
	public Rect power_level_draw_rect;
	[HideInInspector]
	public Rect power_cost_draw_rect;
	
	[HideInInspector]
	public Vector2 font_size;
	[HideInInspector]
	public bool user_can_afford_power;
	
	public override void Awake()
	{
		base.Awake();
		// Size of a sample parameter string in the emphasis style; the text rects use its height
		// for vertical centring and its width as a column unit.
		font_size = matchControl.ingame_emphasis_style.CalcSize( new GUIContent( LanguageHandler.BuyPowers_Params_TestString ) );
	}
	
	public override void buildAllDrawRects()
	{
		buildDrawRect();
		buildDrawMsgRect();
		buildDrawExtraTextureRect();
		
		buildPowerCostDrawRect();
		buildPowerLevelDrawRect();
	}
	
	public override void buildDrawExtraTextureRect() 
	{
		float button_top_margin = 0.125f;
		// With margin m = 0.125 of the button height h, the icon sits 0.625h from the left and
		// 0.125h from the top, 0.875h wide and 0.75h tall; for h = 80 that is offset (50, 10) and
		// size 70×60.
		draw_extra_texture_rect = new Rect( getRenderStartPosX() + 5*button_top_margin*button_scaled_height, getRenderStartPosY() + button_top_margin*button_scaled_height, (1-button_top_margin)*button_scaled_height, button_scaled_height-2*button_top_margin*button_scaled_height );
	}
	
	public override void buildDrawMsgRect()
	{
		draw_msg_rect = new Rect( getRenderStartPosX()+0.42f*button_scaled_width, getRenderStartPosY()+0.5f*button_scaled_height-0.5f*font_size.y, 0, font_size.y );
	}
	
	public virtual void buildPowerCostDrawRect()
	{
		power_cost_draw_rect = new Rect( getRenderEndPosX() - (20 * game_control.getScreenScale()) - 0.5f*font_size.x, getRenderStartPosY()+0.5f*button_scaled_height-0.5f*font_size.y, 0, font_size.y );
	}
	
	public virtual void buildPowerLevelDrawRect()
	{
		// The level column sits 3.5 test-string widths left of the right-edge inset, three widths
		// further left than the cost column.
		power_level_draw_rect = new Rect( getRenderEndPosX() - (20 * game_control.getScreenScale()) - 3.5f*font_size.x, getRenderStartPosY()+0.5f*button_scaled_height-0.5f*font_size.y, 0, font_size.y );
	}
	
	public override void drawAdditionalData()
	{
		drawExtraMessage();
		drawExtraTexture();
		
		drawPowerLevel();
		drawPowerCost();
	}
	
	public override void drawExtraMessage()
	{
		GUI.Label( draw_msg_rect, button_extra_msg, matchControl.default_white_center_style );
	}
	
	public virtual void drawPowerCost()
	{
		GUI.Label( power_cost_draw_rect, str_power_buy_cost, matchControl.default_white_center_style );
	}
	
	public virtual void drawPowerLevel()
	{
		GUI.Label( power_level_draw_rect, str_power_level, matchControl.default_white_center_style );
	}
	
	public virtual void Configure( PowerData _power_data, Texture _available_texture, Texture _not_available_texture, int qf2018_player_train_level )
	{
		MatchControl matchControl = Camera.main.GetComponent<MatchControl>();

		power_data = _power_data;
		
		button_extra_msg = power_data.name;
		str_power_level = "" + PowerData.player_level_from_power_level[ power_data.level ];
		
		// In qualifiers mode a positive required level gets a leading plus, so 3 is shown as "+3".
		if( matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018 && PowerData.player_level_from_power_level[ power_data.level ] > 0 )
			str_power_level = "+" + str_power_level;
		
		str_power_buy_cost = "" + power_data.buy_cost;
		
		// Career mode asks the user character; any other mode compares the qualifiers' total
		// earned SP with the buy cost.
		if( matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA )
			user_can_afford_power = matchControl.user_character.canAffordPower( power_data );
		else
			user_can_afford_power = (matchControl.qualifiers2018.getTotalEarnedSP() >= power_data.buy_cost);
		
		button_extra_texture = matchControl.power_icon_textures[ power_data.special_id ];
		
		if( user_can_afford_power )
		{
			// The available texture needs both affordability and the required level: the
			// character's level in career mode, or the passed training level in qualifiers mode.
			// In any other mode the condition fails and the row shows as unavailable.
			if( ( matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA &&
					matchControl.user_character.level >= PowerData.player_level_from_power_level[ power_data.level ] ) ||
					( matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018 &&
					qf2018_player_train_level >= PowerData.player_level_from_power_level[ power_data.level ] ) )
				setButtonTexture( _available_texture );
			else
				setButtonTexture( _not_available_texture );
		}
		else
			setButtonTexture( _not_available_texture );
			
		// Power ids are offset by 3000, so special_id 7 gives button id 3007.
		button_id = _power_data.special_id + 3000;
	}
}

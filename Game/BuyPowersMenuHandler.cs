/*
 * Builds and draws the list of powers a player can still buy, on top of the vertical snapping
 * slider. fillButtonList reuses the scene's existing power button for the first eligible power and
 * clones each further one below the previous. It skips powers that are already bought, discarded
 * or not available. In qualifiers2018 mode the list is built for qf2018_train_player, and that
 * player's training level is passed to each button. OnGUI lays out the column titles and the
 * points line on its first draw and then reuses them; when the list is empty it shows a message
 * instead.
 */
using UnityEngine;

[System.Serializable]
public class BuyPowersMenuHandler : ButtonVSlide
{
    public BuyPowerButton default_power_button;
    /// <summary>
    /// Counts the buttons added by fillButtonList; while it is 0, the default button is still free
    /// to be configured.
    /// </summary>
    public int available_powers_count;
    
    public Texture titles_background;

    public Texture power_available_button_background;
    public Texture power_not_available_button_background;

    public bool create_player_mode;
    //	Equipos carrera: Venta de poderes  02-oct-18
    public bool qualifiers2018_mode;

    public Rect title_level_draw_rect;
	public Rect title_cost_draw_rect;
	public Rect title_power_draw_rect;
	public Rect cost_level_title_backg_draw_rect;
	
	public Rect msg_puntos_draw_rect;
	public string msg_current_points;
	public Rect icon_draw_rect;
	public GUIStyle gui_style;
	/// <summary>
	/// Set once the lazily computed OnGUI rects and text exist, so they are computed on the first
	/// draw only.
	/// </summary>
	private bool has_additional_gui_vars = false;
	public Texture icon_special_points;
	public PlayerControl qf2018_train_player;
	/// <summary>
	/// fillButtonList assigns this only in qualifiers2018 mode before passing it to each button's
	/// Configure.
	/// </summary>
	public int qf2018_player_train_level;

	public override void  setViewDimensions (){
		base.setViewDimensions ();
		// Raises the base layout by 25 scaled pixels.
		this.view_size.y = this.view_size.y-25* gameControl.getScreenScale();
	}

	public override void  fillButtonList (){
		BuyPowerButton added_button = null;
		BuyPowerButton next_button_ref = null;
		PowerData power_data = null;

		//	Equipos carrera: Venta de poderes  02-oct-18
		//se salta el portero de un qf2018
		if(
			matchControl.gameControl.game_mode==GameControl.GAME_MODE_QUALIFIERS2018 &&
			qf2018_train_player.player_stats_control.default_position == PlayerStats.FIELD_POSITION_GK
		){
			// A qf2018_train_player whose default position is goalkeeper gets no power buttons at
			// all.
			return;
		}
		if(matchControl.gameControl.game_mode==GameControl.GAME_MODE_QUALIFIERS2018){
			int player_index = matchControl.gameControl.buy_powers_menu_handler.qf2018_train_player.getPlayerIndexForStats ();
			qf2018_player_train_level=matchControl.qualifiers2018.getPlayerTrainingLevel (player_index, matchControl.qualifiers2018.current_group_match);
		}

		// Get the first button created in the scene, that is the referencve
		default_power_button = (BuyPowerButton)(getDefaultPowerButton());

		// Power 0 is checked separately because it goes into the preloaded default button.
		if(!playerBoughtPower(0)){
			//	Equipos carrera: Venta de poderes  02-oct-18
			//uso la variable qf2018_player_train_level para un qf2018
			default_power_button.Configure(PowerData.getPower(0), this.power_available_button_background, this.power_not_available_button_background, qf2018_player_train_level);
		
			this.addButton((MainMenuButton)default_power_button);
			
			default_power_button.calcSize();

			available_powers_count++;
		}

		// Each new button is cloned from the last one placed, so positions accumulate down the
		// list.
		next_button_ref = default_power_button;

		// Create the rest of the buttons (starting from 1, cause 0 is the default we have preloaded)
		for(int power_id=1; power_id<PowerData.USER_SPECIAL_POWERS_COUNT; power_id++){
			// If the user has the power we skip it
			if(playerBoughtPower(power_id)) continue;
			
			// We get the power data
			power_data = PowerData.getPower(power_id);
			// If its not available yet we skip it
			if(power_data.special_id == -1 || !power_data.is_carrera_available) continue;

			// If power 0 was already bought, the first eligible power in the loop takes over the
			// default button instead of a clone.
			if(available_powers_count == 0){ 
				default_power_button.Configure(power_data, power_available_button_background, power_not_available_button_background,qf2018_player_train_level);
				this.addButton(default_power_button);
				default_power_button.calcSize();
			}else{
				// We create a copy of the Button prefab, and set its parent as the local transform and its local view
				added_button = ( BuyPowerButton )Instantiate( next_button_ref);
				// Places the clone 1.3 button heights below its template; for example, 130 pixels
				// lower for 100-pixel buttons.
				added_button.pos_y =  next_button_ref.pos_y + 1.3f*next_button_ref.button_height;
				added_button.calcSize();
				added_button.transform.parent = this.transform;

				added_button.Configure( power_data, power_available_button_background, power_not_available_button_background,qf2018_player_train_level );
				
				next_button_ref = added_button;
				
				this.addButton(added_button);
				
			}
			available_powers_count++;
		}
	}

	/// <summary>
	/// The reference button is the second child of this menu's transform.
	/// </summary>
	public override MainMenuButton getDefaultPowerButton (){
		return(MainMenuButton) this.transform.GetChild(1).GetComponent(typeof(MainMenuButton)); 
	}

	public override void  OnGUI (){
		// With no buttons, only the LanguageHandler.BuyPowers_NoPowers text is drawn, centred, and
		// the slider drawing is skipped.
		if(button_list.Length == 0) {
			if(!has_additional_gui_vars){
				this.msg_puntos_draw_rect = new Rect( 0.5f*Screen.width, 0.5f*Screen.height,0,0);			
				msg_current_points = LanguageHandler.BuyPowers_NoPowers;
				has_additional_gui_vars = true;
			}
			GUI.Label(msg_puntos_draw_rect, msg_current_points, matchControl.ingame_emphasis_style);
			return;
		}

		base.OnGUI();
		
		if(!has_additional_gui_vars){
			Vector2 test_size = matchControl.ingame_emphasis_style.CalcSize(new GUIContent(LanguageHandler.BuyPowers_Params_TestString));
			this.title_power_draw_rect = new Rect( view_size.x+250* matchControl.gameControl.getScreenScale(), view_size.y - test_size.y-20* gameControl.getScreenScale(), matchControl.ingame_emphasis_style.CalcSize(new GUIContent(LanguageHandler.BuyPowers_Especiales_TestString)).x, test_size.y);
			this.title_level_draw_rect = new Rect( view_size.right-220f*matchControl.gameControl.getScreenScale()-3f*test_size.x, title_power_draw_rect.y, test_size.x, title_power_draw_rect.height);
			this.title_cost_draw_rect = new Rect( view_size.right-220f*matchControl.gameControl.getScreenScale()-0.5f*test_size.x, title_power_draw_rect.y, test_size.x, title_power_draw_rect.height);
			// The background spans from the level title's left edge to the cost title's right
			// edge.
			this.cost_level_title_backg_draw_rect = new Rect(this.title_level_draw_rect.x, this.title_cost_draw_rect.y,this.title_cost_draw_rect.x+this.title_cost_draw_rect.width-this.title_level_draw_rect.x,this.title_cost_draw_rect.height);
			// Textos de puntos
			test_size = matchControl.ingame_emphasis_style.CalcSize(new GUIContent(LanguageHandler.CarreraPlayerTrainPoints_TestString));
			// The points line sits 30 scaled pixels below the view and is right-aligned with the
			// cost title.
			msg_puntos_draw_rect = new Rect( title_cost_draw_rect.right-test_size.x, view_size.y + view_size.height+30* gameControl.getScreenScale(), test_size.x , 1.2f*title_cost_draw_rect.height );
			// A square icon as tall as the points line, placed just left of it.
			this.icon_draw_rect = new Rect( msg_puntos_draw_rect.x - msg_puntos_draw_rect.height, this.msg_puntos_draw_rect.y, this.msg_puntos_draw_rect.height, this.msg_puntos_draw_rect.height);
			// The points total is read only on this first pass and kept in msg_current_points.
			if(matchControl.gameControl.game_mode==GameControl.GAME_MODE_CARRERA){
				msg_current_points = matchControl.user_character.getSpecialPoints().ToString();
			}else if(matchControl.gameControl.game_mode==GameControl.GAME_MODE_QUALIFIERS2018){
				msg_current_points = matchControl.qualifiers2018.getTotalEarnedSP().ToString();
			}
			
			has_additional_gui_vars = true;
		}

		GUI.Label(title_power_draw_rect, LanguageHandler.BuyPowers_Especiales, matchControl.ingame_black_emphasis_style);
		if(matchControl.gameControl.game_mode==GameControl.GAME_MODE_CARRERA){
			GUI.Label(title_level_draw_rect, LanguageHandler.BuyPowers_Nivel, matchControl.ingame_black_emphasis_style);
		}else if(matchControl.gameControl.game_mode==GameControl.GAME_MODE_QUALIFIERS2018){
			GUI.Label(title_level_draw_rect, "Entrenamiento", matchControl.ingame_black_emphasis_style);
		}
		GUI.Label(title_cost_draw_rect, LanguageHandler.BuyPowers_Costo, matchControl.ingame_black_emphasis_style);

		// Both labels share one rect: the colon is left-aligned and the points are right-aligned.
		GUI.Label(msg_puntos_draw_rect, ":", matchControl.default_black_left_style);
		GUI.Label(msg_puntos_draw_rect, msg_current_points , matchControl.default_black_right_style);
		GUI.DrawTexture(icon_draw_rect, icon_special_points);
	}

	public override bool playerBoughtPower (int _power_id){
		// Career mode checks the character's bought list. qualifiers2018 counts a power as bought
		// when the training player has it or it is discarded for them in the current group match.
		// Any other mode reports false.
		bool bought_result = matchControl.gameControl.game_mode==GameControl.GAME_MODE_CARRERA;
		if(bought_result){
			bought_result = matchControl.user_character.bought_user_powers [_power_id];
		}
		if(!bought_result){
			bought_result = matchControl.gameControl.game_mode==GameControl.GAME_MODE_QUALIFIERS2018;
			if(bought_result){
				bought_result = this.qf2018_train_player.player_stats_control.hasPower(_power_id);
				if(!bought_result){
					bought_result = this.matchControl.qualifiers2018.powerIsDiscardedForPlayer(this.qf2018_train_player, matchControl.qualifiers2018.current_group_match, _power_id);
				}
			}
		}
		return bought_result;
	}
}

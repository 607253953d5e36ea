/*
 * Runs a training screen in which the player hands out upgrade points between two skills, jump and
 * speed, and then applies them to the user character's training stats. Awake finds MatchControl,
 * then calls the virtual hooks createSkillsArray and getButtons, which a subclass overrides to
 * handle more skills. Start sizes the background and builds the current-value strings. Each OnGUI
 * draws the screen and, on the first frame, builds the label rectangles from the button offsets.
 * increaseSkill and decreaseSkill, called with a button whose button_flag is a skill index, change
 * skill_plus_val within per-skill and total caps, and apply writes the result and spends one body
 * point.
 */
using UnityEngine;
using System;

[System.Serializable]
public class TrainBodyMenuHandler : MonoBehaviour {
	public Texture background;
	public bool render_self;
	public Rect skill1_current_val_draw_rect,skill2_current_val_draw_rect;
	public string str_skill1_current_val,str_skill2_current_val;		
	public Rect skill1_plus_val_draw_rect,skill2_plus_val_draw_rect;
	/// <summary>
	/// Points added per skill in this session, indexed by button_flag; the sum never goes above
	/// max_total_upgrades through increaseSkill.
	/// </summary>
	public int[] skill_plus_val;
	public int max_single_upgrade;
	public int max_total_upgrades;
	public Rect upgrades_title_draw_rect,msg_upgrades_left_draw_rect;	
    public Rect label_rect;
	public MainMenuButton confirm_train_button;		
	public MainMenuButton skill1_sub_button,skill1_add_button,skill2_sub_button;	
	public bool is_enabled;
	public bool has_draw_rect;
	/// <summary>
	/// Titles used by renderSkillTitleAndVals for index 2 and up; indices 0 and 1 use
	/// STR_SKILL1_NAME and STR_SKILL2_NAME instead.
	/// </summary>
	public string[] skill_title = new string[] {"Regate:","Tiro:","Pase:","Intercep:","Defensa:","Salto:","Velocid:"};
	protected Rect background_rect;		
	protected string STR_SKILL1_NAME = "Salto:";
	protected string STR_SKILL2_NAME = "Velocidad:";
	protected MatchControl matchControl;
	protected GameControl gameControl;
	public FullscreenBackground fullscreen_background;
	
	/// <summary>
	/// Defaults allow one point in total and one per skill.
	/// </summary>
	public TrainBodyMenuHandler() {
		render_self = true;
		max_single_upgrade = 1;
		max_total_upgrades = 1;
		is_enabled = true;
	}
	
	public virtual void Awake () {
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		gameControl =  matchControl.gameControl;
		fullscreen_background = (FullscreenBackground)GetComponent(typeof(FullscreenBackground));		
		// The array is created before the buttons are fetched; both are virtual, so a subclass can
		// size the array and pick its own buttons.
		createSkillsArray();
		getButtons();
	}
	
	public virtual void createSkillsArray() {
		skill_plus_val = new int[2];
	}		
	
	public virtual void getButtons() {
		// Children 1 to 4 must be the confirm button, the skill 1 minus and plus buttons and the
		// skill 2 minus button, in that order.
		confirm_train_button = (MainMenuButton)transform.GetChild(1).GetComponent(typeof(MainMenuButton));		
		skill1_sub_button = (MainMenuButton)transform.GetChild(2).GetComponent(typeof(MainMenuButton));
		skill1_add_button = (MainMenuButton)transform.GetChild(3).GetComponent(typeof(MainMenuButton));		
		skill2_sub_button = (MainMenuButton)transform.GetChild(4).GetComponent(typeof(MainMenuButton));
	}
		
	// Use this for initialization
	public virtual void Start () {
		float _width,_height,_pos_x,_pos_y,_text_size;
		_width = 700*gameControl.getScreenScale();
		// Twice the confirm button's lower edge offset (its pos_y plus half its height), so the
		// background, centred on the screen, reaches the confirm button.
		_height = 2*(confirm_train_button.pos_y + 0.5f*confirm_train_button.button_height)*gameControl.getScreenScale();		
		_pos_x = 0.5f*Screen.width - 0.5f*_width;
		_pos_y = 0.5f*Screen.height - 0.5f*_height;
		// The measured text height is not used further in this method.
		_text_size = matchControl.default_black_center_style.CalcSize(new GUIContent(LanguageHandler.ClockTestString)).y;			
		background_rect = new Rect(_pos_x,_pos_y,_width,_height);		
		label_rect = new Rect(background_rect.x, 0.5f*Screen.height - 0.15f*_height, _width, 10);		
		buildStrings();		
	}
	
	public virtual void buildStrings() {
		str_skill1_current_val = matchControl.user_character.getJumpSkill_GUI();
		str_skill2_current_val = matchControl.user_character.getSpeedSkill_GUI();
	}
	 	
	public virtual void OnGUI () {
    	if(render_self) renderGui();
    }
    
   	public virtual void renderGui() {	   		
		// Background first, then labels; the label rectangles are built on the first frame, once
		// the GUI styles can measure text.
		GUI.depth = MatchControl.GUI_DEPTH_DEFAULT;		
		fullscreen_background.renderGui();
		GUI.DrawTexture(background_rect,background,ScaleMode.StretchToFill);
		
		if(!has_draw_rect) {
			buildDrawRects();
			has_draw_rect = true;			
		}	
		
		renderLabels();
		GUI.Label(upgrades_title_draw_rect, LanguageHandler.TrainUpgradesTitleString, matchControl.default_white_center_style);	
		GUI.Label(msg_upgrades_left_draw_rect, LanguageHandler.TrainMaxUpgrade, matchControl.default_white_left_style);	
		// Drawn into the same rectangle as the message, right-aligned; the upgrades left count is
		// used as an index into digit_str.
		GUI.Label(msg_upgrades_left_draw_rect, LanguageHandler.digit_str[getTotalUpgradesLeft()], matchControl.default_white_right_style);			
	}
	
	public virtual int getCurrentTotalUpgrades() {
		int i,res;
		res = 0;
		for(i=0;i<skill_plus_val.Length;i++) res += skill_plus_val[i];
		return(res);
	}
	
	// Decrease the skill "skill_id" (button_flag of the button) by one.
	public virtual void decreaseSkill(MainMenuButton _button) {
		if(skill_plus_val[_button.button_flag]>0) skill_plus_val[_button.button_flag] = skill_plus_val[_button.button_flag] - 1;
	}
	
	// Increase the skill "skill_id" (button_flag of the button) by one.
	public virtual void increaseSkill(MainMenuButton _button) {
		if(skill_plus_val[_button.button_flag]<getTotalMaxSingleUpgrade() && (getTotalUpgradesLeft()>0)) skill_plus_val[_button.button_flag] = skill_plus_val[_button.button_flag] + 1;
	}
	
	public virtual void setEnabled(bool _e) {
		is_enabled = _e;
	}
	
	/// <summary>
	/// Button positions are offsets from the screen centre in unscaled units, so each value is
	/// scaled and added to half the screen size.
	/// </summary>
	public virtual void buildDrawRects() {
		Vector2 _size;				
		_size = matchControl.default_white_left_style.CalcSize(new GUIContent(LanguageHandler.TrainBody_TestString));
		// The current-value rectangle ends one button width to the left of the minus button's
		// position and is centred vertically on its row.
		skill1_current_val_draw_rect = new Rect(0.5f*Screen.width + (skill1_sub_button.pos_x-skill1_sub_button.button_width)*gameControl.getScreenScale()-_size.x,0.5f*Screen.height + skill1_sub_button.pos_y*gameControl.getScreenScale() - 0.5f*_size.y,_size.x, _size.y);
		skill2_current_val_draw_rect = new Rect(skill1_current_val_draw_rect.x,0.5f*Screen.height + skill2_sub_button.pos_y*gameControl.getScreenScale() - 0.5f*_size.y,_size.x, _size.y);
		_size = matchControl.default_white_left_style.CalcSize(new GUIContent(LanguageHandler.TrainPlusVal_TestString));
		// The "+N" column is centred between the minus and plus buttons of skill 1, on the same
		// row as each current-value rectangle.
		skill1_plus_val_draw_rect = new Rect(0.5f*Screen.width + 0.5f*(skill1_sub_button.pos_x + skill1_add_button.pos_x)*gameControl.getScreenScale() - 0.5f*_size.x, skill1_current_val_draw_rect.y, _size.x,_size.y);
		skill2_plus_val_draw_rect = new Rect(skill1_plus_val_draw_rect.x, skill2_current_val_draw_rect.y, _size.x,_size.y);
		// The upgrades title goes 60 units above the first row in the plus column; the upgrades
		// left message goes 70 units below the second row, with its right edge on the plus
		// column's right edge.
		upgrades_title_draw_rect = new Rect(skill1_plus_val_draw_rect.x,0.5f*Screen.height + (skill1_sub_button.pos_y-60)*gameControl.getScreenScale() - _size.y,_size.x,_size.y);
		_size = matchControl.default_white_left_style.CalcSize(new GUIContent(LanguageHandler.TrainUpgradesLeft_TestString));
		msg_upgrades_left_draw_rect = new Rect(skill1_plus_val_draw_rect.xMax-_size.x,0.5f*Screen.height + (skill2_sub_button.pos_y+70)*gameControl.getScreenScale(),_size.x,_size.y);
	}
	
	public virtual void renderLabels() {
		renderSkillTitleAndVals(0,str_skill1_current_val, skill1_current_val_draw_rect, skill1_plus_val_draw_rect);
		renderSkillTitleAndVals(1,str_skill2_current_val,skill2_current_val_draw_rect,skill2_plus_val_draw_rect);		
	}

    public virtual int getTotalMaxSingleUpgrade() {
    	return(max_single_upgrade);
    }
    
    public virtual int getTotalUpgradesLeft() {
    	return(max_total_upgrades - getCurrentTotalUpgrades());
    }
    
    /// <summary>
    /// Each point adds 0.05 to the stat, e.g. plus {1,0} adds 0.05 to jump. One body point is spent
    /// per confirmation whatever the amount handed out, and the training is then saved.
    /// </summary>
    public virtual void apply() {    
    	matchControl.user_character.training_stats.jump = matchControl.user_character.training_stats.jump + 0.05f*skill_plus_val[0];
    	matchControl.user_character.training_stats.speed = matchControl.user_character.training_stats.speed + 0.05f*skill_plus_val[1];
    	matchControl.user_character.addBodyPoints(-1);
    	matchControl.user_character.saveBodyTraining();
    }
    
    public virtual void renderSkillTitleAndVals(int _index, string _val,Rect _current_val_draw_rect,Rect _plus_val_draw_rect) {
		// Title drawn left-aligned and value right-aligned in the same rectangle; the "+" and the
		// count share the plus rectangle the same way.
		GUI.Label(_current_val_draw_rect, (_index==0) ? STR_SKILL1_NAME : (_index==1) ? STR_SKILL2_NAME : skill_title[_index], matchControl.default_white_left_style);		
		GUI.Label(_current_val_draw_rect, _val, matchControl.default_white_right_style);		
		GUI.Label(_plus_val_draw_rect, "+", matchControl.default_white_left_style);		
		GUI.Label(_plus_val_draw_rect,LanguageHandler.digit_str[skill_plus_val[_index]],matchControl.default_white_right_style);
    }
    
	public virtual void Main () {
		
	}
}

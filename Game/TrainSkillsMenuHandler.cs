/*
 * Extends the two-skill training screen to seven skills (dribbling, shooting, passing,
 * interception, defense, jump and speed, at indices 0 to 6). For each skill it shows the current
 * value, the points added and a new value against a top value. Top values depend on the
 * character's field position plus its level and limit increaseSkill on top of the base caps. The
 * overrides reuse the base flow: Awake calls the seven-slot createSkillsArray and this getButtons,
 * Start calls this buildStrings, and renderGui calls this buildDrawRects and renderLabels. apply
 * writes all seven stats and spends a skill point.
 */
using UnityEngine;
using System;

[System.Serializable]
public class TrainSkillsMenuHandler : TrainBodyMenuHandler {
	public MainMenuButton skill3_sub_button,skill4_sub_button,skill5_sub_button,skill6_sub_button,skill7_sub_button;	
	public string str_skill3_current_val,str_skill4_current_val,str_skill5_current_val,str_skill6_current_val,str_skill7_current_val;			
	public Rect skill3_current_val_draw_rect,skill4_current_val_draw_rect,skill5_current_val_draw_rect,skill6_current_val_draw_rect,skill7_current_val_draw_rect;
	public Rect skill3_plus_val_draw_rect,skill4_plus_val_draw_rect,skill5_plus_val_draw_rect,skill6_plus_val_draw_rect,skill7_plus_val_draw_rect;	
	public Rect skillX_new_val_draw_rect;
	protected bool has_skillX_new_val_draw_rect;	
	/// <summary>
	/// Per skill index: value when the screen opened, current value plus points added, and the
	/// highest value allowed.
	/// </summary>
	public int[] skill_current_val,skill_new_val,skill_top_val;
	public string[] skill_new_val_str,skill_top_val_str;
	
	public TrainSkillsMenuHandler() {
		
	}
	
	/// <summary>
	/// The base Awake runs first, so the title strings are changed after the arrays and buttons are
	/// set up.
	/// </summary>
	public override void Awake () {
		base.Awake();
		STR_SKILL1_NAME = "Regate:";
		STR_SKILL2_NAME = "Tiro:";
	}
	
	/// <summary>
	/// Every array has seven slots, matching skill indices 0 to 6 and the button_flag values used.
	/// </summary>
	public override void createSkillsArray() {
		skill_plus_val = new int[7];				
		skill_current_val = new int[7];
		skill_new_val = new int[7];
		skill_top_val = new int[7];
		skill_new_val_str = new string[7];
		skill_top_val_str = new string[7];
	}
	
	public override void getButtons() {
		confirm_train_button = (MainMenuButton)transform.GetChild(1).GetComponent(typeof(MainMenuButton));
		// The base call assigns child 4 as skill2_sub_button; the lines below reassign it to child
		// 10 and take child 4 as skill5_sub_button.
		base.getButtons();																	
		skill1_sub_button = (MainMenuButton)transform.GetChild(2).GetComponent(typeof(MainMenuButton));
		skill1_add_button = (MainMenuButton)transform.GetChild(3).GetComponent(typeof(MainMenuButton));		
		// Sub buttons for skills 2 to 7 are used only for their row's vertical position; their
		// child indices are not in row order.
		skill2_sub_button = (MainMenuButton)transform.GetChild(10).GetComponent(typeof(MainMenuButton));
		skill3_sub_button = (MainMenuButton)transform.GetChild(8).GetComponent(typeof(MainMenuButton));
		skill4_sub_button = (MainMenuButton)transform.GetChild(6).GetComponent(typeof(MainMenuButton));
		skill5_sub_button = (MainMenuButton)transform.GetChild(4).GetComponent(typeof(MainMenuButton));
		skill6_sub_button = (MainMenuButton)transform.GetChild(12).GetComponent(typeof(MainMenuButton));
		skill7_sub_button = (MainMenuButton)transform.GetChild(14).GetComponent(typeof(MainMenuButton));
	}	
	
	public override void buildStrings() {
		int i;						
		str_skill1_current_val = matchControl.user_character.getDribblingSkill_GUI();
		str_skill2_current_val = matchControl.user_character.getShootSkill_GUI();
		str_skill3_current_val = matchControl.user_character.getPassSkill_GUI();
		str_skill4_current_val = matchControl.user_character.getInterceptSkill_GUI();
		str_skill5_current_val = matchControl.user_character.getDefenseSkill_GUI();
		str_skill6_current_val = matchControl.user_character.getJumpSkill_GUI();
		str_skill7_current_val = matchControl.user_character.getSpeedSkill_GUI();
		skill_current_val[0] = (int)(matchControl.user_character.getDribblingSkill());
		skill_current_val[1] = (int)(matchControl.user_character.getShootSkill());
		skill_current_val[2] = (int)(matchControl.user_character.getPassSkill());
		skill_current_val[3] = (int)(matchControl.user_character.getInterceptSkill());
		skill_current_val[4] = (int)(matchControl.user_character.getDefenseSkill());
		skill_current_val[5] = (int)(matchControl.user_character.getJumpSkill());
		skill_current_val[6] = (int)(matchControl.user_character.getSpeedSkill());
		// Top values are a base per position plus level. Example: a defender at level 3 may reach
		// 23 dribbling and 53 defense. Positions other than DF and MF use the last branch.
		if(matchControl.user_character.field_position == PlayerStats.FIELD_POSITION_DF) {
			skill_top_val[0] = 20 + matchControl.user_character.level;
			skill_top_val[1] = 20 + matchControl.user_character.level;
			skill_top_val[2] = 40 + matchControl.user_character.level;
			skill_top_val[3] = 50 + matchControl.user_character.level;
			skill_top_val[4] = 50 + matchControl.user_character.level;
		} else if(matchControl.user_character.field_position == PlayerStats.FIELD_POSITION_MF) {
			skill_top_val[0] = 35 + matchControl.user_character.level;
			skill_top_val[1] = 45 + matchControl.user_character.level;
			skill_top_val[2] = 40 + matchControl.user_character.level;
			skill_top_val[3] = 40 + matchControl.user_character.level;
			skill_top_val[4] = 40 + matchControl.user_character.level;
		} else {
			skill_top_val[0] = 45 + matchControl.user_character.level;
			skill_top_val[1] = 40 + matchControl.user_character.level;
			skill_top_val[2] = 45 + matchControl.user_character.level;
			skill_top_val[3] = 25 + matchControl.user_character.level;
			skill_top_val[4] = 25 + matchControl.user_character.level;
		}
		// Jump and speed share the same top for every position.
		skill_top_val[5] = 40 + matchControl.user_character.level;
		skill_top_val[6] = 40 + matchControl.user_character.level;			
		// Set the new values as the current skill values
		for(i=0;i<skill_new_val_str.Length;i++) {
			skill_new_val[i] = skill_current_val[i];
			skill_new_val_str[i] = skill_new_val[i].ToString();
			skill_top_val_str[i] = skill_top_val[i].ToString();
		}
	}
	
	public override void buildDrawRects() {
		Vector2 _size;
		_size = matchControl.default_white_left_style.CalcSize(new GUIContent(LanguageHandler.TrainSkill_TestString));
		// Same column layout as the base class, for seven rows, measured with the skill test
		// string.
		skill1_current_val_draw_rect = new Rect(0.5f*Screen.width + (skill1_sub_button.pos_x-skill1_sub_button.button_width)*gameControl.getScreenScale()-_size.x,0.5f*Screen.height + skill1_sub_button.pos_y*gameControl.getScreenScale() - 0.5f*_size.y,_size.x,_size.y);		
		skill2_current_val_draw_rect = new Rect(skill1_current_val_draw_rect.x,0.5f*Screen.height + skill2_sub_button.pos_y*gameControl.getScreenScale() - 0.5f*_size.y,_size.x, _size.y);		
		skill3_current_val_draw_rect = new Rect(skill1_current_val_draw_rect.x,0.5f*Screen.height + skill3_sub_button.pos_y*gameControl.getScreenScale() - 0.5f*_size.y,_size.x, _size.y);
		skill4_current_val_draw_rect = new Rect(skill1_current_val_draw_rect.x,0.5f*Screen.height + skill4_sub_button.pos_y*gameControl.getScreenScale() - 0.5f*_size.y,_size.x, _size.y);
		skill5_current_val_draw_rect = new Rect(skill1_current_val_draw_rect.x,0.5f*Screen.height + skill5_sub_button.pos_y*gameControl.getScreenScale() - 0.5f*_size.y,_size.x, _size.y);
		skill6_current_val_draw_rect = new Rect(skill1_current_val_draw_rect.x,0.5f*Screen.height + skill6_sub_button.pos_y*gameControl.getScreenScale() - 0.5f*_size.y,_size.x, _size.y);
		skill7_current_val_draw_rect = new Rect(skill1_current_val_draw_rect.x,0.5f*Screen.height + skill7_sub_button.pos_y*gameControl.getScreenScale() - 0.5f*_size.y,_size.x, _size.y);
		_size = matchControl.default_white_left_style.CalcSize(new GUIContent(LanguageHandler.TrainPlusVal_TestString));
		skill1_plus_val_draw_rect = new Rect(0.5f*Screen.width + 0.5f*(skill1_sub_button.pos_x+skill1_add_button.pos_x)*gameControl.getScreenScale() - 0.5f*_size.x,skill1_current_val_draw_rect.y,_size.x,_size.y);
		skill2_plus_val_draw_rect = new Rect(skill1_plus_val_draw_rect.x,skill2_current_val_draw_rect.y,_size.x,_size.y);
		skill3_plus_val_draw_rect = new Rect(skill1_plus_val_draw_rect.x,skill3_current_val_draw_rect.y,_size.x,_size.y);
		skill4_plus_val_draw_rect = new Rect(skill1_plus_val_draw_rect.x,skill4_current_val_draw_rect.y,_size.x,_size.y);
		skill5_plus_val_draw_rect = new Rect(skill1_plus_val_draw_rect.x,skill5_current_val_draw_rect.y,_size.x,_size.y);
		skill6_plus_val_draw_rect = new Rect(skill1_plus_val_draw_rect.x,skill6_current_val_draw_rect.y,_size.x,_size.y);
		skill7_plus_val_draw_rect = new Rect(skill1_plus_val_draw_rect.x,skill7_current_val_draw_rect.y,_size.x,_size.y);
		// The title sits 2.5 plus-label heights above the first row instead of the base's fixed 60
		// units.
		upgrades_title_draw_rect = new Rect(skill1_plus_val_draw_rect.x,0.5f*Screen.height + skill1_sub_button.pos_y*gameControl.getScreenScale() - 2.5f*_size.y,_size.x,_size.y);
		_size = matchControl.default_white_left_style.CalcSize(new GUIContent(LanguageHandler.TrainUpgradesLeft_TestString));
		// The upgrades left message is centred horizontally, 50 units below the seventh row.
		msg_upgrades_left_draw_rect = new Rect(0.5f*Screen.width - 0.5f*_size.x,0.5f*Screen.height + (skill7_sub_button.pos_y+50)*gameControl.getScreenScale(),_size.x,_size.y);		
	}
	
	public override void renderLabels() {
		Vector2 _size;
		base.renderLabels();
		renderSkillTitleAndVals(2,str_skill3_current_val,skill3_current_val_draw_rect,skill3_plus_val_draw_rect);
		renderSkillTitleAndVals(3,str_skill4_current_val,skill4_current_val_draw_rect,skill4_plus_val_draw_rect);
		renderSkillTitleAndVals(4,str_skill5_current_val,skill5_current_val_draw_rect,skill5_plus_val_draw_rect);
		renderSkillTitleAndVals(5,str_skill6_current_val,skill6_current_val_draw_rect,skill6_plus_val_draw_rect);
		renderSkillTitleAndVals(6,str_skill7_current_val,skill7_current_val_draw_rect,skill7_plus_val_draw_rect);		
		// The x position and size of the new/top column are computed once, 30 units to the right
		// of skill 1's plus button; only y changes per row.
		if(!has_skillX_new_val_draw_rect) {
			_size = matchControl.default_white_left_style.CalcSize(new GUIContent(LanguageHandler.TrainNewVal_TestString));
			skillX_new_val_draw_rect = new Rect(0.5f*Screen.width + (skill1_add_button.pos_x + 0.5f*skill1_add_button.button_width + 30)*gameControl.getScreenScale(),0,_size.x,_size.y);
			has_skillX_new_val_draw_rect = true;
		}
		
		// Each call moves the shared rectangle to the given row's y before drawing, so the order
		// of calls does not matter.
		renderSkillXNewAndTopVal(0,(int)(skill1_plus_val_draw_rect.y));
		renderSkillXNewAndTopVal(1,(int)(skill2_plus_val_draw_rect.y));
		renderSkillXNewAndTopVal(2,(int)(skill3_plus_val_draw_rect.y));
		renderSkillXNewAndTopVal(3,(int)(skill4_plus_val_draw_rect.y));
		renderSkillXNewAndTopVal(4,(int)(skill5_plus_val_draw_rect.y));
		renderSkillXNewAndTopVal(5,(int)(skill6_plus_val_draw_rect.y));
		renderSkillXNewAndTopVal(6,(int)(skill7_plus_val_draw_rect.y));
	}
	
	public virtual void renderSkillXNewAndTopVal(int _index,int _y) {
		skillX_new_val_draw_rect.y = _y;
		// Shows "new / top" in one rectangle: the new value left, the slash centred and the top
		// value right.
		GUI.Label(skillX_new_val_draw_rect, skill_new_val_str[_index], matchControl.default_white_left_style);
		GUI.Label(skillX_new_val_draw_rect,"/",matchControl.default_white_center_style);
		GUI.Label(skillX_new_val_draw_rect, skill_top_val_str[_index],matchControl.default_white_right_style);
	}
	
	/// <summary>
	/// Same 0.05 per point as the base, applied to all seven stats; one skill point is spent
	/// instead of a body point.
	/// </summary>
	public override void apply() {
		matchControl.user_character.training_stats.dribbling = matchControl.user_character.training_stats.dribbling + 0.05f*skill_plus_val[0];
		matchControl.user_character.training_stats.shoot = matchControl.user_character.training_stats.shoot + 0.05f*skill_plus_val[1];
		matchControl.user_character.training_stats.pass = matchControl.user_character.training_stats.pass + 0.05f*skill_plus_val[2];
		matchControl.user_character.training_stats.intercept = matchControl.user_character.training_stats.intercept + 0.05f*skill_plus_val[3];
		matchControl.user_character.training_stats.defense = matchControl.user_character.training_stats.defense + 0.05f*skill_plus_val[4];
		matchControl.user_character.training_stats.jump = matchControl.user_character.training_stats.jump + 0.05f*skill_plus_val[5];
		matchControl.user_character.training_stats.speed = matchControl.user_character.training_stats.speed + 0.05f*skill_plus_val[6];
		matchControl.user_character.addSkillPoints(-1);
		matchControl.user_character.saveSkillsTraining();
	}
	
	/// <summary>
	/// Advances the camera controller every frame while this screen is active.
	/// </summary>
	public virtual void Update() {		
		matchControl.cameraControl.action();
	}
	// Decrease the skill "skill_id" (button_flag of the button) by one.
	public override void decreaseSkill(MainMenuButton _button) {		
		base.decreaseSkill(_button);
		// The new value is recomputed from the current value and the points added, then shown as
		// text.
		skill_new_val[_button.button_flag] = skill_current_val[_button.button_flag] + skill_plus_val[_button.button_flag];
		skill_new_val_str[_button.button_flag] = skill_new_val[_button.button_flag].ToString();
	}
	
	// Increase the skill "skill_id" (button_flag of the button) by one.
	public override void increaseSkill(MainMenuButton _button) {
		base.increaseSkill(_button);
		skill_new_val[_button.button_flag] = skill_current_val[_button.button_flag] + skill_plus_val[_button.button_flag];
		if(skill_new_val[_button.button_flag] > skill_top_val[_button.button_flag]) base.decreaseSkill(_button);
		else skill_new_val_str[_button.button_flag] = skill_new_val[_button.button_flag].ToString();				
	}
}

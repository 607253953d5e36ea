/*
 * Drives the pre-match confirmation screen. Awake finds the match controller on the main camera,
 * builds a centered black label style scaled to the screen, and takes the difficulty and time
 * buttons from the first two children. In career mode it also raises the difficulty to the current
 * competition's minimum. Start refreshes both captions and records whether the selected match is
 * the current one, which OnGUI checks before drawing the advance-condition message.
 */
using System;
using UnityEngine;

[Serializable]
public class PreGameMenu_Confirm : MonoBehaviour
{
	private GameControl gameControl;

	private MatchControl matchControl;

	public GUIStyle gui_style;

	public Vector2 text_size;

	public Rect draw_advance_condition_rect;

	public bool has_draw_rect;

	public MainMenuButton button_difficulty;

	public MainMenuButton button_time;

	public int back_button_id;

	public MatchTeamLogos team_logos_control;

	protected bool selected_match_is_current_match;

	public PreGameMenu_Confirm()
	{
		// Default back target, replaced by setBackButtonId.
		back_button_id = GameControl.BUTTON_ID_MENU_MAIN_OPCIONES_ATRAS;
	}

	public virtual void Awake()
	{
		matchControl = ((Camera.main.GetComponent(typeof(MatchControl))) as MatchControl);
		gameControl = matchControl.gameControl;
		team_logos_control = ((MatchTeamLogos)transform.GetComponent(typeof(MatchTeamLogos)));
		gui_style = new GUIStyle();
		gui_style.alignment = TextAnchor.MiddleCenter;
		gui_style.normal.textColor = Color.black;
		gui_style.font = matchControl.getFontForMobile((int)(32 * gameControl.screen_scale));
		gui_style.clipping = TextClipping.Overflow;
		// Child order matters: child 1 is difficulty and child 0 is time, so reordering them swaps
		// the buttons.
		button_difficulty = ((MainMenuButton)transform.GetChild(1).GetComponent(typeof(MainMenuButton)));
		button_time = ((MainMenuButton)transform.GetChild(0).GetComponent(typeof(MainMenuButton)));
		// Example: current difficulty 1 with competition difficulty 2 becomes 2 and the caption is
		// refreshed; a higher choice is kept.
		if (gameControl.game_mode == GameControl.GAME_MODE_CARRERA && matchControl.game_difficulty < matchControl.carrera.current_competition.difficulty)
		{
			matchControl.game_difficulty = matchControl.carrera.current_competition.difficulty;
			updateButtonDifficultyMsg();
		}
		// Only the height of this fixed string is used, as the label row height.
		text_size = gui_style.CalcSize(new GUIContent(LanguageHandler.OptionsInvertirCamara));
	}

	public virtual void Start()
	{
		updateButtonDifficultyMsg();
		updateButtonTimeMsg();
		if (gameControl.game_mode == GameControl.GAME_MODE_CARRERA)
		{
			selected_match_is_current_match = matchControl.carrera.current_competition.selectedMatchIsCurrentMatch();
		}
		else if (gameControl.game_mode == GameControl.GAME_MODE_CAMPAIGN)
		{
			selected_match_is_current_match = matchControl.current_campaign.selectedMatchIsCurrentMatch();
		}
	}

	public virtual void setBackButtonId(int _id)
	{
		back_button_id = _id;
	}

	public virtual void updateButtonDifficultyMsg()
	{
		// The difficulty value indexes the name table directly, so it must stay within that
		// table's range.
		button_difficulty.button_msg = LanguageHandler.game_difficulty_name[matchControl.game_difficulty];
	}

	public virtual void updateButtonTimeMsg()
	{
		button_time.button_msg = LanguageHandler.game_time_name[matchControl.game_time];
	}

	public virtual void OnGUI()
	{
		if (!has_draw_rect)
		{
			// Computed on the first OnGUI call, 80 scaled pixels below the first logo, then cached
			// and not updated on resize.
			draw_advance_condition_rect = new Rect(0, team_logos_control.draw_team_logo_rect[0].bottom + 80 * gameControl.getScreenScale(), Screen.width, text_size.y);
			has_draw_rect = true;
		}
		if (gameControl.game_mode == GameControl.GAME_MODE_CARRERA)
		{
			if (selected_match_is_current_match)
			{
				GUI.Label(draw_advance_condition_rect, matchControl.carrera.current_competition.getCurrentMatchAdvanceConditionMsg(), gui_style);
			}
		}
		else if (gameControl.game_mode == GameControl.GAME_MODE_CAMPAIGN && selected_match_is_current_match)
		{
			GUI.Label(draw_advance_condition_rect, matchControl.current_campaign.getCurrentMatchAdvanceConditionMsg(), gui_style);
		}
	}

	public virtual void Main()
	{
	}
}

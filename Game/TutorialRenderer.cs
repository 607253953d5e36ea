/*
 * Draws the tutorial's on-screen guidance with Unity's immediate-mode GUI: speech bubbles, phase
 * titles, prev/next phase buttons, marks, ovals and pointing hands over the joystick, players,
 * goal and buttons. Awake caches the match controller, message box and child buttons. While the
 * game is in tutorial mode and in-game, each OnGUI pass runs calcRects to rebuild the layout from
 * the current screen and joystick geometry, then a branch for the current phase uses the fill and
 * locate helpers to set render_rect, render_rect2 and render_rect_hand and draws at once. Those
 * three rects and GameUtils.temp_vector3 are shared scratch, so each fill must come right before
 * the draw that uses it. clickIsOverButtons repeats the button layout so callers can test whether
 * a screen position lands on a tutorial button.
 */
using UnityEngine;

//TutorialRenderer draws the elements used to render the tutorial experience (such as bubbles, map markings, hands...).

[System.Serializable]
public class TutorialRenderer : MonoBehaviour {
	
	/// <summary>
	/// Found in Awake on the main camera. Every layout and draw method reads match state, skins and
	/// the joystick's pixelInset through it, so Awake must run before OnGUI or any helper.
	/// </summary>
	MatchControl matchControl;

	
	/// <summary>
	/// Inspector textures. dpad_mark is also drawn as the feet marker in MORAL03. dpad_run_mark and
	/// dpad_run_markL are the two directions of the teammate slide mark.
	/// </summary>
	public Texture dpad_mark;
	public Texture dpad_run_mark;
	public Texture dpad_run_markL;
	public Texture oval_mark;
	public Texture hand_thumb;
	public Texture hand_index;
	public Texture button_texture;
	public Texture button_texture_small_prev;
	public Texture button_texture_small_next;
	public Texture button_texture_next;


    
    /// <summary>
    /// Bubble and text rect, rewritten several times per frame. fillRenderRect_JoystickBubble_R
    /// reads its right edge, so at any moment it holds whatever the last fill left in it.
    /// </summary>
    public Rect render_rect;
	/// <summary>
	/// Rect for marks and ovals. renderOvalMark draws into it, so a fill helper must set it first.
	/// </summary>
	public Rect render_rect2;
	public Rect render_rect_tut_title;
	public Rect render_rect_button_prev;
    public Rect render_rect_button_next;
	public Rect render_rect_button_bubble_next;
	/// <summary>
	/// Sized in calcRects and placed by a locate helper, or inline in the RUN phase, right before a
	/// hand texture is drawn.
	/// </summary>
	public Rect render_rect_hand;


	/// <summary>
	/// While true, the terminate-tutorial message box and its two buttons are drawn at the end of
	/// each tutorial OnGUI pass. This class only reads it.
	/// </summary>
	public bool render_msgbox;



	/// <summary>
	/// Built in Awake with button_texture as its normal background. Every GUI.Button in this class
	/// uses it.
	/// </summary>
	public GUIStyle bt_gui_style;
	/// <summary>
	/// Width in pixels of LanguageHandler.TutorialMarginTextString in the wrap style. Bubble
	/// padding therefore scales with the font instead of being a fixed pixel count.
	/// </summary>
	public float text_margin;
	public MainMenuButton button_exit;
	NarrowMsgBoxHandler msgbox_handler;
	
	public MainMenuButton button_msgbox_cancel;
	public MainMenuButton button_msgbox_exit;

	/// <summary>
	/// Set at the end of calcRects, so it stays false until the first layout pass has run.
	/// </summary>
	public bool has_rects;
	
	
	
	/// <summary>
	/// Order of child transforms matters here. Children 0, 1 and 2 must carry the message-box
	/// cancel button, the message-box exit button and the in-game exit button. If the hierarchy is
	/// reordered, the wrong buttons get bound.
	/// </summary>
	public virtual void Awake()
	{
		matchControl = (MatchControl) Camera.main.GetComponent( typeof( MatchControl ) );	

		msgbox_handler = (NarrowMsgBoxHandler) GetComponent(typeof(NarrowMsgBoxHandler));
		// The message box text is assigned once, before anything is drawn.
		msgbox_handler.menu_msg = LanguageHandler.TerminateTutorialMsg;
		
		button_msgbox_cancel = (MainMenuButton)transform.GetChild(0).gameObject.GetComponent(typeof(MainMenuButton));
		button_msgbox_exit = (MainMenuButton)transform.GetChild(1).gameObject.GetComponent(typeof(MainMenuButton));
		button_exit = (MainMenuButton)transform.GetChild(2).gameObject.GetComponent(typeof(MainMenuButton));

		
		bt_gui_style = new GUIStyle();
		bt_gui_style.normal.background = (Texture2D)button_texture;



		text_margin = matchControl.default_white_left_style_wrap.CalcSize( new GUIContent(LanguageHandler.TutorialMarginTextString) ).x;

	}

	/// <summary>
	/// Runs at the start of every tutorial OnGUI pass, so all rects follow the current Screen size
	/// and the current sizes of the options and joystick buttons. It must run before the fill and
	/// locate helpers, which read render_rect_button_next, button_exit.draw_rect and the hand size
	/// set here.
	/// </summary>
	public virtual void calcRects()
	{
		Vector2 tmp_size = new Vector2();


	    render_rect = new Rect();
		render_rect2 = new Rect();
        render_rect_button_bubble_next = new Rect();


        tmp_size = matchControl.main_skin.label.CalcSize(new GUIContent( LanguageHandler.TutorialTitleTestString ) );
		// The title is centred horizontally using the size of a fixed test string, so its rect
		// width does not depend on the current phase's title.
		render_rect_tut_title = new Rect( 0.5f*Screen.width - 0.5f*tmp_size.x, 0.5f*tmp_size.y, tmp_size.x, tmp_size.y );
		render_rect_button_next = new Rect();
		render_rect_button_next.width = matchControl.gameControl.ingame_options_button.render_rect.width;
		render_rect_button_next.height = matchControl.gameControl.ingame_options_button.render_rect.height;		
		// Next starts half a button width right of the title. Prev starts 1.5 widths left of the
		// title, so its right edge is also half a width away. Example: title.left 400 and button
		// width 60 give prev.x 310, a right edge of 370 and a 30 px gap, the same gap as on the
		// next side.
		render_rect_button_next.x = render_rect_tut_title.right + 0.5f*render_rect_button_next.width;
		render_rect_button_next.y = 0.3f*render_rect_button_next.height;
		
		render_rect_button_prev = new Rect();
		render_rect_button_prev.width = matchControl.gameControl.ingame_options_button.render_rect.width;
		render_rect_button_prev.height = matchControl.gameControl.ingame_options_button.render_rect.height;
		render_rect_button_prev.x = render_rect_tut_title.left - 1.5f*render_rect_button_prev.width;
		render_rect_button_prev.y = 0.3f*render_rect_button_prev.height;


        // Re-centres the title vertically on the phase buttons. Example: button height 60 gives a
        // button y of 18 and a centre of 48; a title of height 30 then gets y 33.
        render_rect_tut_title.y = render_rect_button_prev.y + 0.5f*render_rect_button_prev.height - 0.5f*render_rect_tut_title.height;



		render_rect_hand = new Rect();


		// The bubble next button is a square half as wide as the joystick, set in from the right
		// edge by 1.25 times the joystick's x inset. The code treats pixelInset.y as measured from
		// the bottom, so Screen.height - inset.y - 0.5*inset.height is the joystick's vertical
		// centre in GUI coordinates. Example: screen 720, inset y 20, height 200 gives a centre of
		// 600 and a 100 px button at y 550.
		render_rect_button_bubble_next.width = 0.5f*matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width;
		render_rect_button_bubble_next.x = Screen.width - render_rect_button_bubble_next.width - 1.25f * matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.x;
		render_rect_button_bubble_next.height = render_rect_button_bubble_next.width;
		render_rect_button_bubble_next.y = Screen.height - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.y - 0.5f*matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height - 0.5f*render_rect_button_bubble_next.height;



		// The hand is a square half as wide as the joystick. Its x and y are left for the
		// per-phase locate code.
		render_rect_hand.width = 0.5f*matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width;
		render_rect_hand.height = render_rect_hand.width;








		
		// The exit button takes the in-game options button's rect and so appears in the same spot.
		// fillRenderRect2_OvalMarkOverExitButton reads this draw_rect later in the same pass.
		button_exit.draw_rect.x = matchControl.gameControl.ingame_options_button.render_rect.x;		
		button_exit.draw_rect.y = matchControl.gameControl.ingame_options_button.render_rect.y;		
		button_exit.draw_rect.width = matchControl.gameControl.ingame_options_button.render_rect.width;
		button_exit.draw_rect.height = matchControl.gameControl.ingame_options_button.render_rect.height;
		
		
		// The extra texture is drawn over exactly the same area as the button itself.
		button_exit.draw_extra_texture_rect.x = button_exit.draw_rect.x;
		button_exit.draw_extra_texture_rect.y = button_exit.draw_rect.y;
		button_exit.draw_extra_texture_rect.width = button_exit.draw_rect.width;
		button_exit.draw_extra_texture_rect.height = button_exit.draw_rect.height;




		has_rects = true;

	}
	
	/// <summary>
	/// Draws nothing unless the game is in tutorial mode and the app is in the in-game state.
	/// </summary>
	public virtual void OnGUI()
	{
		if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL  &&  matchControl.app_state == MatchControl.APP_STATE_INGAME)
		{
			// Recomputed on every pass, so a change of resolution or button geometry shows up on
			// the next frame.
			calcRects();
			
			// Phases from DPAD onward show the localised title for the phase, indexed by phase
			// number, plus the prev/next phase buttons.
			if (matchControl.tutorial_phase >= MatchControl.TUTORIAL_PHASE_DPAD)
			{
                GUI.Label(render_rect_tut_title, LanguageHandler.tutorial_title[matchControl.tutorial_phase], matchControl.main_skin.label);
                renderSelectPhaseButtons();
			}

			if (matchControl.tutorial_timer <= 0) //during these few first seconds we do not render these controls, as we must wait for them to be available.
            {

                // Most branches follow one pattern. An empty-text label in main_skin.label draws
                // the bubble background, then the phase message is drawn over it in a rect inset
                // by text_margin. IMGUI draws in call order, so anything drawn later lands on top.
                if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_DPAD)
                {
                    //Dpad basic tutorial
                    fillRenderRect_JoystickBubble();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_Text();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);


                    fillRenderRect2_JoystickMark();
                    GUI.DrawTexture(render_rect2, dpad_mark, ScaleMode.StretchToFill);
                }

                //Run tutorial
                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_RUN)
                {
                    fillRenderRect_JoystickBubble();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_Text();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);


                    fillRenderRect2_JoystickRunMark();
                    GUI.DrawTexture(render_rect2, dpad_run_mark, ScaleMode.StretchToFill);


                    // The hand's left edge is the joystick's horizontal centre. Its top is half a
                    // joystick height above the joystick's top. Example: inset (20,20,200,200) on
                    // a 720 px screen gives x 120 and y 720-300-20 = 400.
                    render_rect_hand.x = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.right - 0.5f * matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width;
                    render_rect_hand.y = Screen.height - 1.5f * matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.y;
                    renderHandThumb();
                }


                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_HEALTH_BAR)
                {
                    // This is a split bubble. The L part is drawn first because the R part starts
                    // at render_rect.right. Together they cover the same span as the full bubble,
                    // and the text stays inside the L part.
                    fillRenderRect2_OvalMarkOverHealthBar();
                    renderOvalMark();


                    fillRenderRect_JoystickBubble_L();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_R();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_TextL();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);



                    // In this phase the bubble's own next button moves the tutorial on.
                    renderButtonNext();
                }


                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_PASS)
                {
                    // In these checks, -1 in player_with_ball means nobody holds the ball. The
                    // hand on the teammate is drawn only while someone has it.
                    if (matchControl.player_with_ball != -1)
                    {
                        locateHandRectOnTeammate();
                        renderHandIndex();
                    }

                    fillRenderRect_JoystickBubble();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_Text();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);
                }


                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_PASS_TRANSLATED)
                {
                    // The slide mark appears only while player 6 or 9 carries the ball. Comparing
                    // the two players' world X picks which way the mark points.
                    if (((matchControl.player_with_ball == 6) || (matchControl.player_with_ball == 9)))
                    {
                        if ((matchControl.player_with_ball == 6 && matchControl.players[9].posX() < matchControl.players[6].posX())
                            || (matchControl.player_with_ball == 9 && matchControl.players[6].posX() < matchControl.players[9].posX()))
                        {
                            // If the teammate's X is lower, the mark extends right from the
                            // teammate's screen point and the hand sits at its top-right corner.
                            fillRenderRect2_TeammateSlideMark();
                            GUI.DrawTexture(render_rect2, dpad_run_mark, ScaleMode.StretchToFill);

                            locateHandRectOnSlideMark();
                            renderHandIndex();
                        }

                        else
                        {
                            // Otherwise the mirrored mark extends left from the teammate, and the
                            // hand sits near its top-left corner.
                            fillRenderRect2_TeammateSlideMark_Reverse();
                            GUI.DrawTexture(render_rect2, dpad_run_markL, ScaleMode.StretchToFill);

                            locateHandRectOnSlideMark_Reverse();
                            renderHandIndex();
                        }
                    }

                    fillRenderRect_JoystickBubble();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_Text();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);
                }


                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_SHOOT)
                {
                    // Points at the rival goal while player 6 or 9 carries the ball.
                    if ((matchControl.player_with_ball == 9) || (matchControl.player_with_ball == 6))
                    {
                        locateHandRectOnRivalGoal();
                        renderHandIndex();
                    }

                    fillRenderRect_JoystickBubble();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    // The full-width bubble is paired with the narrower TextL rect here, so the
                    // text stops half a joystick width short of the bubble's right edge.
                    fillRenderRect_JoystickBubble_TextL();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);
                }


                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_DF_CHANGE_PLAYER)
                {
                    // The hand is shown no matter who holds the ball.
                    locateHandRectOnTeammate();
                    renderHandIndex();


                    fillRenderRect_JoystickBubble();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_Text();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);
                }

                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_TAKE_BALL || matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_CHARGE)
                {
                    // The hand is hidden while team 0's controlled player is tackling,
                    // pre-tackling or charging. The != -1 test must stay in this condition,
                    // because locateHandRectOnPWB uses player_with_ball directly as an index. A
                    // holder index of 11 is excluded as well.
                    if (!matchControl.getTeamControlledPlayer(0).state_handler.isInTackleOrPreTackleState() && !matchControl.getTeamControlledPlayer(0).state_handler.inChargeState() && matchControl.player_with_ball != -1 && matchControl.player_with_ball != 11)
                    {
                        locateHandRectOnPWB();
                        renderHandIndex();
                    }

                    fillRenderRect_JoystickBubble();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_Text();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);
                }


                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_TACKLE)
                {
                    if (!matchControl.getTeamControlledPlayer(0).state_handler.isInTackleOrPreTackleState() && !matchControl.getTeamControlledPlayer(0).state_handler.inChargeState() && matchControl.player_with_ball != -1 && matchControl.player_with_ball != 11)
                    {
                        locateHandRectOnPWB();
                        renderHandIndex();
                    }

                    // The joystick mark shows while some holder other than -1 or 11 has the ball
                    // and user_interface[0] is not trying to tackle.
                    if (matchControl.player_with_ball != -1 && matchControl.player_with_ball != 11 && !matchControl.user_interface[0].is_trying_to_tackle)
                    {
                        fillRenderRect2_JoystickMark();
                        GUI.DrawTexture(render_rect2, dpad_mark, ScaleMode.StretchToFill);
                    }

                    fillRenderRect_JoystickBubble();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_Text();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);
                }


                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_AIR_PASS_TWB)
                {
                    if (matchControl.player_with_ball != -1)
                    {
                        locateHandRectOnTeammate();
                        renderHandIndex();
                    }

                    fillRenderRect_JoystickBubble();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_Text();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);
                }

                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_HEADUP_TWB)
                {
                    // Points at the teammate while the ball is held, and at the rival goal while
                    // nobody has it.
                    if (matchControl.player_with_ball != -1)
                    {
                        locateHandRectOnTeammate();
                        renderHandIndex();
                    }

                    else
                    {
                        locateHandRectOnRivalGoal();
                        renderHandIndex();
                    }


                    fillRenderRect_JoystickBubble();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_Text();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);

                }

                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_HEADUP_TWXB)
                {
                    // The hand near the health bar appears only while nobody holds the ball.
                    if (matchControl.player_with_ball == -1)
                    {
                        locateHandRectNearHealthBar();
                        renderHandIndex();
                    }


                    fillRenderRect_JoystickBubble();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_Text();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);
                }

                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_MORAL01)
                {
                    fillRenderRect2_OvalMarkOverHealthBar();
                    renderOvalMark();


                    fillRenderRect_JoystickBubble_L();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_R();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_TextL();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);



                    renderButtonNext();
                }

                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_MORAL03)
                {
                    // Player 9's feet marker is raised by a quarter of its height (200 px tall
                    // moves up 50 px). It is drawn with dpad_mark, not through renderOvalMark.
                    fillRenderRect2_OvalMarkOverPlayerFeet();

                    render_rect2.y = render_rect2.y - 0.25f * render_rect2.height;

                    GUI.DrawTexture(render_rect2, dpad_mark, ScaleMode.StretchToFill);


                    fillRenderRect_JoystickBubble_L();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_R();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_TextL();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);



                    renderButtonNext();
                }

                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_POWERS)
                {
                    fillRenderRect_JoystickBubble();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_Text();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);
                }

                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_END)
                {
                    fillRenderRect_JoystickBubble_L();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_R();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_TextL();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);



                    // In this phase the bubble's next button exits the tutorial instead of
                    // advancing.
                    renderButtonNext();
                }

                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_DRIBBLING)
                {
                    fillRenderRect_JoystickBubble();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);


                    fillRenderRect_JoystickBubble_Text();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);


                    fillRenderRect2_JoystickMark();
                    GUI.DrawTexture(render_rect2, dpad_mark, ScaleMode.StretchToFill);
                }


                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_BASIC_CONTROLS_END)
                {
                    fillRenderRect_JoystickBubble();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_Text();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);

                    // Relies on button_exit.draw_rect, which calcRects copied earlier in this
                    // pass.
                    fillRenderRect2_OvalMarkOverExitButton();
                    renderOvalMark();
                }

                else if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_DETAILED_CONTROLS_START)
                {
                    fillRenderRect_JoystickBubble();
                    GUI.Label(render_rect, string.Empty, matchControl.main_skin.label);

                    fillRenderRect_JoystickBubble_Text();
                    GUI.Label(render_rect, LanguageHandler.tutorial_msg[matchControl.tutorial_phase], matchControl.default_white_top_left_style_wrap);

                    // Relies on render_rect_button_next, which calcRects set earlier in this pass.
                    fillRenderRect2_OvalMarkOverTutorialNext();
                    renderOvalMark();
                }

            }


			// Drawn last so the box appears over every tutorial element. It sits outside the timer
			// gate, so it shows even during the opening seconds.
			renderMsgBox_TerminateTutorial();
		}
	}

	
	//FIELD RECTS
	public virtual void fillRenderRect2_TeammateSlideMark_Reverse()
	{
		// team_ind is the other player of the pair 6/9. Any holder other than 6 maps to 6.
		int team_ind;
		if (matchControl.player_with_ball == 6)
			team_ind = 9;
		
		else
			team_ind = 6;
		
		
		
		// The slide mark is a quarter of the joystick's area: half its width by half its height.
		render_rect2.width = 0.5f * matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width;
		render_rect2.height =  0.5f * matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height;
		
		// The player's posY maps to world Z at ground height. WorldToScreenPoint measures y from
		// the bottom while GUI measures from the top, hence the flip. The result goes into the
		// shared GameUtils.temp_vector3.
		GameUtils.temp_vector3 = matchControl.cameraControl.getSceneCamera().WorldToScreenPoint( new Vector3( matchControl.players[team_ind].posX(), 0, matchControl.players[team_ind].posY() ) );
		GameUtils.temp_vector3.y = Screen.height - GameUtils.temp_vector3.y;
		
		// The mark's bottom-right corner sits on the teammate, so it extends left and up from the
		// player.
		render_rect2.x = GameUtils.temp_vector3.x - render_rect2.width;
		render_rect2.y = GameUtils.temp_vector3.y - render_rect2.height;
	}


	public virtual void fillRenderRect2_TeammateSlideMark()
	{
		int team_ind;
		if (matchControl.player_with_ball == 6)
			team_ind = 9;
		
		else
			team_ind = 6;
		
		
		
		render_rect2.width = 0.5f * matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width;
		render_rect2.height =  0.5f * matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height;
		
		GameUtils.temp_vector3 = matchControl.cameraControl.getSceneCamera().WorldToScreenPoint( new Vector3( matchControl.players[team_ind].posX(), 0, matchControl.players[team_ind].posY() ) );
		GameUtils.temp_vector3.y = Screen.height - GameUtils.temp_vector3.y;
		
		// The mark's bottom-left corner sits on the teammate, so it extends right and up from the
		// player.
		render_rect2.x = GameUtils.temp_vector3.x;
		render_rect2.y = GameUtils.temp_vector3.y - render_rect2.height;
	}


    public virtual void locateHandRectOnSlideMark()
    {
        // The hand's top-left corner goes on the mark's top-right corner. render_rect2 must
        // already be filled.
        render_rect_hand.x = render_rect2.right;
        render_rect_hand.y = render_rect2.y;
    }

    public virtual void locateHandRectOnSlideMark_Reverse()
    {
        // The hand starts at the mark's top-left corner, moved left by 0.3 hand widths and down by
        // 0.3 hand heights. Example: a 100 px hand moves 30 px each way.
        render_rect_hand.x = render_rect2.x - 0.3f * render_rect_hand.width;
        render_rect_hand.y = render_rect2.y + 0.3f * render_rect_hand.height;
    }



	/// <summary>
	/// Centres a joystick-sized oval on field_player_names[0].base_position. The position is used
	/// as GUI coordinates with no y flip.
	/// </summary>
	public virtual void fillRenderRect2_OvalMarkOverHealthBar()
	{
		render_rect2.width = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width;
		render_rect2.height = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height;
		
		
		render_rect2.x = matchControl.field_player_names[0].base_position.x  - 0.5f * render_rect2.width ;
		render_rect2.y = matchControl.field_player_names[0].base_position.y - 0.5f * render_rect2.height;
	}



	/// <summary>
	/// Projects the point (0, 1.5, FIELD_HALF_HEIGHT) to GUI space. The oval is centred
	/// horizontally on it, with its top 0.3 of its height above the point.
	/// </summary>
	public virtual void fillRenderRect2_OvalMarkOverRivalGoal()
	{
		render_rect2.width = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width;
		render_rect2.height = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height;
		
		
		GameUtils.temp_vector3 = matchControl.cameraControl.getSceneCamera().WorldToScreenPoint( new Vector3( 0, 1.5f, MatchControl.getFIELD_HALF_HEIGHT() ) );
		GameUtils.temp_vector3.y = Screen.height - GameUtils.temp_vector3.y;
		
		
		render_rect2.x = GameUtils.temp_vector3.x - 0.5f*render_rect2.width;
		render_rect2.y = GameUtils.temp_vector3.y - 0.3f*render_rect2.height;
	}


    /// <summary>
    /// Same placement as the rival-goal oval, but projected from player 9's ground position.
    /// </summary>
    public virtual void fillRenderRect2_OvalMarkOverPlayerFeet()
    {
        render_rect2.width = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width;
        render_rect2.height = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height;


        GameUtils.temp_vector3 = matchControl.cameraControl.getSceneCamera().WorldToScreenPoint(new Vector3(matchControl.players[9].posX(), 0, matchControl.players[9].posY()));
        GameUtils.temp_vector3.y = Screen.height - GameUtils.temp_vector3.y;


        render_rect2.x = GameUtils.temp_vector3.x - 0.5f * render_rect2.width;
        render_rect2.y = GameUtils.temp_vector3.y - 0.3f * render_rect2.height;
    }




    //If possible, this rect makes the tutorial-next-btn more visible for the user.
    public virtual void fillRenderRect2_OvalMarkOverTutorialNext()
    {
        // A rect twice the button's size with the same centre. Example: a button at x 500, width
        // 60 (centre 530) gives an oval at x 470, width 120, centre 530.
        render_rect2.x = render_rect_button_next.x - 0.5f * render_rect_button_next.width;
        render_rect2.y = render_rect_button_next.y - 0.5f * render_rect_button_next.height;
        render_rect2.width = 2 * render_rect_button_next.width;
        render_rect2.height = 2 * render_rect_button_next.height;
    }




    //If possible, this rect makes the Exit-btn more visible for the user.
    public virtual void fillRenderRect2_OvalMarkOverExitButton()
    {
        // Same doubling as the next-button oval, applied to the exit button's draw_rect as set by
        // calcRects.
        render_rect2.x = button_exit.draw_rect.x - 0.5f * button_exit.draw_rect.width;
        render_rect2.y = button_exit.draw_rect.y - 0.5f * button_exit.draw_rect.height;
        render_rect2.width = 2 * button_exit.draw_rect.width;
        render_rect2.height = 2 * button_exit.draw_rect.height;
    }




	/// <summary>
	/// The hand's top-left corner goes on the same projected goal point the rival-goal oval uses.
	/// </summary>
	public virtual void locateHandRectOnRivalGoal()
	{
		GameUtils.temp_vector3 = matchControl.cameraControl.getSceneCamera().WorldToScreenPoint( new Vector3( 0, 1.5f, MatchControl.getFIELD_HALF_HEIGHT() ) );
		GameUtils.temp_vector3.y = Screen.height - GameUtils.temp_vector3.y;



		render_rect_hand.x = GameUtils.temp_vector3.x;
		render_rect_hand.y = GameUtils.temp_vector3.y;
	}

	public virtual void locateHandRectNearHealthBar()
	{

		// The sign of the ball team's controlled player's X picks the side. At posX 0 or below,
		// the hand starts two hand widths right of base_position. Otherwise it starts two widths
		// left, so its right edge is one width short of that point. Vertically it is centred on
		// base_position.
		if (matchControl.getTeamWithBallControlledPlayer().posX() <= 0)
			render_rect_hand.x = matchControl.field_player_names[0].base_position.x + 2*render_rect_hand.width;
		else
			render_rect_hand.x = matchControl.field_player_names[0].base_position.x - 2*render_rect_hand.width;
		render_rect_hand.y = matchControl.field_player_names[0].base_position.y - 0.5f*render_rect_hand.height;
	}


	public virtual void locateHandRectOnTeammate()
	{
		int team_ind;
		
		// The teammate is found from team 0's controlled player index. Index 6 maps to 9; any
		// other index maps to 6.
		if (matchControl.getTeamControlledPlayerIndex(0) == 6) team_ind = 9;
		else team_ind = 6;
		
		
		
		GameUtils.temp_vector3 = matchControl.cameraControl.getSceneCamera().WorldToScreenPoint( new Vector3( matchControl.players[team_ind].posX(), 0, matchControl.players[team_ind].posY() ) );
		GameUtils.temp_vector3.y = Screen.height - GameUtils.temp_vector3.y;
		
		render_rect_hand.x = GameUtils.temp_vector3.x;
		render_rect_hand.y = GameUtils.temp_vector3.y;
	}



	/// <summary>
	/// Uses player_with_ball directly as a players index. Callers check that it is not -1 first.
	/// </summary>
	public virtual void locateHandRectOnPWB()
	{
		GameUtils.temp_vector3 = matchControl.cameraControl.getSceneCamera().WorldToScreenPoint( new Vector3( matchControl.players[matchControl.player_with_ball].posX(), 0, matchControl.players[matchControl.player_with_ball].posY() ) );
		GameUtils.temp_vector3.y = Screen.height - GameUtils.temp_vector3.y;
		
		
		render_rect_hand.x = GameUtils.temp_vector3.x;
		render_rect_hand.y = GameUtils.temp_vector3.y;
	}



	
	
	/// <summary>
	/// The bubble starts one joystick x-inset past the joystick's right edge, lines up with the
	/// joystick vertically, and ends one x-inset from the screen's right edge. Example: screen
	/// 1280x720 and inset (20,20,200,200) give x 240, y 500, width 1020, height 200.
	/// </summary>
	public virtual void fillRenderRect_JoystickBubble()
	{
		render_rect.x = 2*matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.x + matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width;
		render_rect.y = Screen.height - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.y - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height;
		render_rect.width = Screen.width  - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.x - render_rect.x;
		render_rect.height = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height;
	}
	
	
	/// <summary>
	/// Because width subtracts the already-shifted x, the right padding is twice the left padding.
	/// Example: with the numbers above and margin 10, x is 250 and width 990, ending at 1240
	/// against the bubble's 1260. Top and bottom padding are each 10.
	/// </summary>
	public virtual void fillRenderRect_JoystickBubble_Text()
	{
		render_rect.x = 2*matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.x + matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width + text_margin;
		render_rect.y = Screen.height - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.y - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height + text_margin;
		render_rect.width = Screen.width - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.x - render_rect.x - 2*text_margin;
		render_rect.height = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height - 2*text_margin;

	}


	

	
	/// <summary>
	/// Same as the full bubble but half a joystick width narrower, so it ends at 1160 in the
	/// example and leaves room for the R piece.
	/// </summary>
	public virtual void fillRenderRect_JoystickBubble_L()
	{
		render_rect.x = 2*matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.x + matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width;
		render_rect.y = Screen.height - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.y - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height;
		render_rect.width = Screen.width  - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.x - render_rect.x - 0.5f * matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width;
		render_rect.height = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height;
	}
	
	
	/// <summary>
	/// Text rect for the narrower L bubble, padded the same way as the full-width text rect.
	/// Example: width 920 - 30 = 890.
	/// </summary>
	public virtual void fillRenderRect_JoystickBubble_TextL()
	{
		render_rect.x = 2*matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.x + matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width + text_margin;
		render_rect.y = Screen.height - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.y - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height + text_margin;
		render_rect.width = Screen.width - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.x - render_rect.x - 0.5f * matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width - 2*text_margin;
		render_rect.height = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height - 2*text_margin;
		
	}

    /// <summary>
    /// Must follow fillRenderRect_JoystickBubble_L, because it starts at that rect's right edge.
    /// Example: x 1160, width 100, ending at 1260 like the full bubble.
    /// </summary>
    public virtual void fillRenderRect_JoystickBubble_R()
    {
        render_rect.x = render_rect.right;
        render_rect.y = Screen.height - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.y - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height;
        render_rect.width = 0.5f * matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width;
        render_rect.height = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height;
    }

	/// <summary>
	/// Uses the joystick inset's x and y without the y flip, and spans to one inset x plus one
	/// joystick width from the right edge.
	/// </summary>
	public virtual void fillRenderRect_TopBubble()
	{
		render_rect.x = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.x;
		render_rect.y = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.y;
		render_rect.width = Screen.width  - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.x - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width;
		render_rect.height = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height;
	}



	/// <summary>
	/// Covers the joystick plus a margin equal to its inset on every side, anchored at the left and
	/// bottom screen edges. Example: y 720-40-200 = 480 and height 240, so the bottom is 720; width
	/// 240 from x 0.
	/// </summary>
	public virtual void fillRenderRect2_JoystickMark()
	{
		render_rect2.x = 0;
		render_rect2.y = Screen.height - 2*matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.y - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height;
		render_rect2.width = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width + 2 * matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.x;
		render_rect2.height = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height + 2 * matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.y;
	}



	/// <summary>
	/// A half-size mark starting at the joystick's horizontal centre, raised a half inset above the
	/// joystick's top. Example: x 120, y 720-30-200 = 490, size 100x100.
	/// </summary>
	public virtual void fillRenderRect2_JoystickRunMark()
	{
		render_rect2.x = matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.x + 0.5f*matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width;
		render_rect2.y = Screen.height - 1.5f * matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.y - matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height ;
		render_rect2.width = 0.5f * matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.width;
		render_rect2.height = 0.5f * matchControl.gameControl.onscreen_joystick_control.gui_texture_buttons[0].pixelInset.height;
	}





  	
	/// <summary>
	/// Draws the thumb over the hand rect with DrawTexture's default stretch-to-fill.
	/// </summary>
	public virtual void renderHandThumb() {
		
		GUI.DrawTexture(render_rect_hand, hand_thumb);
	}

    public virtual void renderHandIndex()
    {

		// The hand rect must be positioned before this draw, or the hand appears wherever the last
		// locate call left it.
		GUI.DrawTexture(render_rect_hand, hand_index);	
	}


    public virtual void renderOvalMark()
    {
		// Draws into render_rect2, so a fillRenderRect2 helper must run just before.
		GUI.DrawTexture(render_rect2, oval_mark);
	}	

	
	public virtual void renderMsgBox_TerminateTutorial()
	{
		if (render_msgbox)
		{
			// Draw order puts both buttons over the message box.
			msgbox_handler.renderGui();
			button_msgbox_cancel.renderGui();
			button_msgbox_exit.renderGui();
		}
	}




	/// <summary>
	/// GUI.Button returns true only on the frame of the click, so each click moves the tutorial
	/// once.
	/// </summary>
	public virtual void renderButtonNext()
	{
		if (GUI.Button(render_rect_button_bubble_next, "", bt_gui_style))
		{
			// The two ending phases leave the tutorial. Every other phase that shows this button
			// starts the next phase number.
			if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_END || matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_BASIC_CONTROLS_END)
			{
				matchControl.gameControl.on_exit_tutorial( null );
			}
			
			else
			{
				matchControl.startTutorialPhase( matchControl.tutorial_phase + 1 );
			}

		}
		
		// The arrow texture is drawn after the button so it covers the button's background.
		GUI.DrawTexture(render_rect_button_bubble_next, button_texture_next);
	}


	/// <summary>
	/// Both buttons draw button_texture as content over bt_gui_style, then a small arrow over it.
	/// Going back is blocked at phase 1 and at DETAILED_CONTROLS_START. Going forward is blocked at
	/// BASIC_CONTROLS_END and from END on.
	/// </summary>
	public virtual void renderSelectPhaseButtons()
	{

        if (GUI.Button(render_rect_button_prev, button_texture, bt_gui_style))
        {
			
			if (matchControl.tutorial_phase > 1
                && matchControl.tutorial_phase != MatchControl.TUTORIAL_PHASE_DETAILED_CONTROLS_START)
			{
                matchControl.startTutorialPhase(matchControl.tutorial_phase - 1);

                // Reads tutorial_phase again after the call. If that lands on POST_SHOOT,
                // PASS_TRANSLATED_B or POST_TAKE_BALL, it steps one more, so these buttons never
                // stop on those phases.
                if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_POST_SHOOT
                    || matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_PASS_TRANSLATED_B
                    || matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_POST_TAKE_BALL)
                {
                    matchControl.startTutorialPhase(matchControl.tutorial_phase - 1);
                }
			}


		}
		
		GUI.DrawTexture(render_rect_button_prev, button_texture_small_prev);
		
		
        if (GUI.Button(render_rect_button_next, button_texture, bt_gui_style))
        {
                if (matchControl.tutorial_phase != MatchControl.TUTORIAL_PHASE_BASIC_CONTROLS_END
                    && matchControl.tutorial_phase < MatchControl.TUTORIAL_PHASE_END)
			    {
                    matchControl.startTutorialPhase(matchControl.tutorial_phase + 1);

                    // Same skip as the back button, applied going forward.
                    if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_POST_SHOOT
                        || matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_PASS_TRANSLATED_B
                        || matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_POST_TAKE_BALL)
                    {
                        matchControl.startTutorialPhase(matchControl.tutorial_phase + 1);
                    }
			    }


		}
		
		GUI.DrawTexture(render_rect_button_next, button_texture_small_next);
	}






	//In the tutorial, allowed touches are clicks over buttons in the bubbles, and clicks over selecting tutorial-phase buttons
	public virtual bool clickIsOverButtons(Vector3 clic_pos)
	{
		// Outside tutorial mode every position counts as off the buttons.
		if (matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL)
		{
			GameUtils.temp_vector3.x = clic_pos.x;
			// The click position has its origin at the bottom. The rects are in GUI space with the
			// origin at the top, so y is flipped. Rect.Contains only looks at x and y.
			GameUtils.temp_vector3.y = Screen.height - clic_pos.y;
			GameUtils.temp_vector3.z = 0;

			// The bubble next button counts only in these four phases.
			if (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_HEALTH_BAR
				|| matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_MORAL01
				|| matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_MORAL02
				|| matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_MORAL03)
			{
				if (render_rect_button_bubble_next.Contains(GameUtils.temp_vector3))
				{
					return true;
				}
			}
			
			
			
			// The phase buttons count in every tutorial phase, using the rects from the latest
			// calcRects.
			if (render_rect_button_prev.Contains(GameUtils.temp_vector3))
			{
				return true;
			}
			
			if (render_rect_button_next.Contains(GameUtils.temp_vector3))
			{
				return true;
			}
		}

        
		//After these two cases, click must lie outside buttons
		return false;
	}
}

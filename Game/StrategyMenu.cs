/*
 * Runs an immediate-mode GUI strategy screen for one team, built on the state it inherits from
 * StrategyStubMenu (mode, team, show_help, the field and player-card references). Awake finds
 * child components by fixed child index and creates two player-info cards. Start places the cards
 * beside the field image and enters STRATEGY_MODE_CAMBIOS. Each frame, Update reads the three mode
 * toggle buttons and switches mode through setMode; on the first visit to some modes it opens a
 * help overlay. OnGUI draws everything in layered order, and the cycle and reset methods change
 * the team's formation through MatchControl and then rerun one fixed recompute sequence.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class StrategyMenu : StrategyStubMenu {
    /// <summary>
    /// Assigned in Awake from the first FullscreenBackground among the children, which replaces any
    /// value set in the inspector.
    /// </summary>
    public FullscreenBackground background;
    public StTeam draw_team;
    /// <summary>
    /// The three mode toggles are kept mutually exclusive by disableAllButtons_Except; Awake sets
    /// render_self to false on each, so they appear only where OnGUI calls renderGui.
    /// </summary>
    public ToggleButton button_formation;
    public ToggleButton button_cambios;
    public ToggleButton button_dotacion;
    public MainMenuButton button_exit;
    public MainMenuButton button_help;
    /// <summary>
    /// The five style buttons come from the children of child 6 in Awake and are positioned and
    /// drawn only while the mode is STRATEGY_MODE_FORMATION.
    /// </summary>
    private MainMenuButton button_fw_style;
    private MainMenuButton button_mf_style;
    private MainMenuButton button_df_style;
    private MainMenuButton button_gen_style;
    private MainMenuButton button_reset_style;
    /// <summary>
    /// Becomes true once substitutions_msg_rect has been measured in OnGUI, so the text measurement
    /// runs only once.
    /// </summary>
    public bool has_substitutions_msg_rect;
    public Rect substitutions_msg_rect;
    public Texture substitutions_msg_background;
    private GameControl gameControl;
    private MatchControl matchControl;
    /// <summary>
    /// Copied into GUI.depth at the start of every OnGUI call.
    /// </summary>
    public int gui_depth;
    /// <summary>
    /// Set only through setEnabled and the constructor, which starts it at true.
    /// </summary>
    public bool is_enabled;
    public Texture help_arrows_texture;
    public Rect help_arrows_render_rect;
    public Rect help_msg1_render_rect;
    public Rect help_msg2_render_rect;
    /// <summary>
    /// One-shot flag for the toggle-button layout pass in OnGUI; this class sets it only to true,
    /// so that pass runs once per instance.
    /// </summary>
    public bool has_updated_render_rect;
    /// <summary>
    /// Holds child 6, the parent object of the style buttons, while Awake reads them.
    /// </summary>
    public Transform temp_transform;
    public StrategyMenu()
    {
        this.is_enabled = true;
    }

    /// <summary>
    /// The child indexes used here are fixed: 1 help, 2 formation, 3 cambios, 5 exit, 6 style
    /// container, 9 dotacion. Reordering the children in the hierarchy silently binds the wrong
    /// buttons or fails the casts.
    /// </summary>
    public override void  Awake()
    {
        // Both controllers are looked up on the main camera, and gameControl must be set before
        // the Instantiate calls below because the card prefab is read from it.
        this.matchControl = ((MatchControl)(UnityEngine.Camera.main.GetComponent(typeof(MatchControl))));
        this.gameControl = ((GameControl)(UnityEngine.Camera.main.GetComponent(typeof(GameControl))));
        this.show_help = false;
        // The darkening overlay covers the whole screen at the size it has when Awake runs.
        this.help_darken_background_render_rect = new Rect(0f, 0f, ((float)(Screen.width)), ((float)(Screen.height)));
        // Rect is a value type, so both three-element arrays start out with zeroed rects; OnGUI
        // and showHelp fill in positions and sizes later.
        this.help_msg_draw_rect = new Rect[3];
        this.help_msg_draw_rect[0] = new Rect();
        this.help_msg_draw_rect[1] = new Rect();
        this.help_msg_draw_rect[2] = new Rect();
        this.help_arrow_draw_rect = new Rect[3];
        // Two separate card instances are made from the same prefab and parented under this menu,
        // so they move and are destroyed with it.
        this.player_info1_object = ((GameObject)(UnityEngine.Object.Instantiate(this.gameControl.prefab_strategy_player_info)) as GameObject);
        this.player_info1_object.transform.parent = this.gameObject.transform;
        this.player_info2_object = ((GameObject)(UnityEngine.Object.Instantiate(this.gameControl.prefab_strategy_player_info)) as GameObject);
        this.player_info2_object.transform.parent = this.gameObject.transform;
        this.background = ((FullscreenBackground)(this.gameObject.GetComponentInChildren(typeof(FullscreenBackground))));
        this.field_background = ((StMenuField)(this.gameObject.GetComponentInChildren(typeof(StMenuField))));
        this.draw_team = ((StTeam)(this.gameObject.GetComponentInChildren(typeof(StTeam))));
        this.button_cambios = ((ToggleButton)(this.transform.GetChild(3).GetComponent(typeof(ToggleButton))));
        this.button_cambios.render_self = false;
        this.button_formation = ((ToggleButton)(this.transform.GetChild(2).GetComponent(typeof(ToggleButton))));
        this.button_formation.render_self = false;
        this.button_dotacion = ((ToggleButton)(this.transform.GetChild(9).GetComponent(typeof(ToggleButton))));
        this.button_dotacion.render_self = false;
        this.button_exit = ((MainMenuButton)(this.transform.GetChild(5).GetComponent(typeof(MainMenuButton))));
        this.button_exit.render_self = false;
        // The exit button's Awake and buildAllDrawRects are called here so that its draw_rect
        // exists before OnGUI reads and writes button_exit.draw_rect.
        this.button_exit.Awake();
        this.button_exit.buildAllDrawRects();
        this.button_help = ((MainMenuButton)(this.transform.GetChild(1).GetComponent(typeof(MainMenuButton))));
        this.temp_transform = this.transform.GetChild(6);
        // Style child order under child 6 is 0 df, 1 fw, 2 mf, 3 gen, 4 reset.
        this.button_fw_style = ((MainMenuButton)(this.temp_transform.GetChild(1).GetComponent(typeof(MainMenuButton))));
        this.button_mf_style = ((MainMenuButton)(this.temp_transform.GetChild(2).GetComponent(typeof(MainMenuButton))));
        this.button_df_style = ((MainMenuButton)(this.temp_transform.GetChild(0).GetComponent(typeof(MainMenuButton))));
        this.button_gen_style = ((MainMenuButton)(this.temp_transform.GetChild(3).GetComponent(typeof(MainMenuButton))));
        this.button_reset_style = ((MainMenuButton)(this.temp_transform.GetChild(4).GetComponent(typeof(MainMenuButton))));
        // Called only after matchControl and button_gen_style are assigned, because it reads the
        // current general formation and writes that button's label.
        this.updateGenStyleButtonMsg();
        this.button_reset_style.button_msg = LanguageHandler.Reset;
        this.player_info1 = ((StMenuPlayerInfo)(this.player_info1_object.GetComponent(typeof(StMenuPlayerInfo))));
        this.player_info2 = ((StMenuPlayerInfo)(this.player_info2_object.GetComponent(typeof(StMenuPlayerInfo))));
        // Only the first card receives the team here.
        this.player_info1.team = this.team;
    }

    /// <summary>
    /// Lays out the two cards in the space to the right of the horizontally centered field image.
    /// That space is Screen.width minus the field's right edge (0.5 * Screen.width + 0.5 *
    /// img_width).
    /// </summary>
    public override void  Start()
    {
        float add;
        float add2;
        add = 0f;
        add2 = 0f;
        this.field_background.Configure();
        this.draw_team.Configure();
        this.player_info1.Configure();
        this.player_info1.index = 0;
        this.player_info1.mytag = 10;
        this.player_info1.calcPosY();
        this.player_info2.Configure();
        this.player_info2.index = 1;
        this.player_info2.mytag = 20;
        this.player_info2.calcPosY();
        // Wide case, when the space holds more than two card widths: the space is cut into thirds
        // and each card is centered on a cut. Example: width 1280, img_width 800 gives a right
        // edge of 1040 and a space of 240; with CARD_WIDTH 100, 240 > 200, so add = 80, card 1 x =
        // 1040 + 80 - 50 = 1070 and card 2 x = 1040 + 160 - 50 = 1150.
        if (Screen.width - (0.5f * Screen.width + 0.5f * this.field_background.img_width) > 2 * this.player_info1.CARD_WIDTH)
        {
            add = (Screen.width - (0.5f * Screen.width + 0.5f * this.field_background.img_width)) / 3;
            this.player_info1.setPosX(0.5f * Screen.width + 0.5f * this.field_background.img_width + add - 0.5f * this.player_info1.CARD_WIDTH);
            this.player_info2.setPosX(0.5f * Screen.width + 0.5f * this.field_background.img_width + 2 * add - 0.5f * this.player_info1.CARD_WIDTH);
        }
        else
        {
            // Narrow case: add becomes the x that centers one card in the right-hand space.
            add = 0.5f * Screen.width + 0.5f * this.field_background.img_width + 0.5f * (Screen.width - (0.5f * Screen.width + 0.5f * this.field_background.img_width)) - 0.5f * this.player_info1.CARD_WIDTH;
            // add2 is half of the shadow, margin and four font-character widths. It is the offset
            // that spreads the two overlapping cards apart.
            add2 = 0.5f * (this.player_info1.CARD_SHADOW_WIDTH + this.player_info1.MARGIN + 4 * this.player_info1.FONT_SIZE.x);
            // If one card plus add2 is wider than half the space, the cards are spread
            // symmetrically by add2 around the centered position. Otherwise the second card is
            // pinned near the right screen edge and the first card sits 2 * add2 to its left.
            if (this.player_info1.CARD_WIDTH + add2 > 0.5f * (Screen.width - (0.5f * Screen.width + 0.5f * this.field_background.img_width)))
            {
                this.player_info1.setPosX(add - add2);
                this.player_info2.setPosX(add + add2);
            }
            else
            {
                add2 = 0.5f * (this.player_info1.MARGIN + 4 * this.player_info1.FONT_SIZE.x);
                // player_info2 is positioned first because player_info1's x is computed from
                // player_info2.pos_x.
                this.player_info2.setPosX(Screen.width - this.player_info1.CARD_WIDTH + this.player_info1.MARGIN + 0.5f * this.player_info1.CARD_SHADOW_WIDTH);
                this.player_info1.setPosX(this.player_info2.pos_x - 2 * add2);
            }
        }

        // The screen always opens in STRATEGY_MODE_CAMBIOS; going through setMode also clears the
        // selection and the cards.
        this.setMode(StrategyStubMenu.STRATEGY_MODE_CAMBIOS);
    }

    /// <summary>
    /// Reacts to the mode toggles once per frame. The active mode's button is forced back on, so
    /// the player cannot switch it off, and any other button found on triggers setMode.
    /// </summary>
    public override void  Update()
    {
        // Mode switching pauses while the help overlay is up; showHelp also locks the toggles.
        if (this.show_help)
        {
            return;
        }

        if (this.mode == StrategyStubMenu.STRATEGY_MODE_FORMATION)
        {
            if (!this.button_formation.state)
            {
                this.button_formation.state = true;
            }

            // If two other toggles are on in the same frame, the first one checked wins. setMode
            // runs disableAllButtons_Except, which clears the other toggle before its check.
            // Example: in formation mode with cambios and dotacion both on, the mode becomes
            // cambios and dotacion is reset to false.
            if (this.button_cambios.state)
            {
                this.setMode(StrategyStubMenu.STRATEGY_MODE_CAMBIOS);
            }

            if (this.button_dotacion.state)
            {
                this.setMode(StrategyStubMenu.STRATEGY_MODE_DOTACION);
            }

            // First-time help for this mode. The flag is written to PlayerPrefs and to gameControl
            // so the help does not open again in this session or later ones. This check runs after
            // any setMode call above, and showHelp then works from the updated mode.
            if (!this.gameControl.first_time_formation_help_done)
            {
                PlayerPrefs.SetInt(GameControl.PLAYER_PREF_FT_FORMATION_HELP_DONE, 1);
                // PlayerPrefs.Save writes the flag to storage right away instead of waiting for
                // the application to quit.
                PlayerPrefs.Save();
                this.showHelp();
                this.gameControl.first_time_formation_help_done = true;
            }
        }
        else if (this.mode == StrategyStubMenu.STRATEGY_MODE_CAMBIOS)
        {
            if (!this.button_cambios.state)
            {
                this.button_cambios.state = true;
            }

            if (this.button_formation.state)
            {
                this.setMode(StrategyStubMenu.STRATEGY_MODE_FORMATION);
            }

            if (this.button_dotacion.state)
            {
                this.setMode(StrategyStubMenu.STRATEGY_MODE_DOTACION);
            }

            // Start enters this mode, so on a first run the help opens on the first Update.
            if (!this.gameControl.first_time_cambios_help_done)
            {
                PlayerPrefs.SetInt(GameControl.PLAYER_PREF_FT_CAMBIOS_HELP_DONE, 1);
                PlayerPrefs.Save();
                this.showHelp();
                this.gameControl.first_time_cambios_help_done = true;
            }
        }
        else if (this.mode == StrategyStubMenu.STRATEGY_MODE_DOTACION)
        {
            if (!this.button_dotacion.state)
            {
                this.button_dotacion.state = true;
            }

            if (this.button_cambios.state)
            {
                this.setMode(StrategyStubMenu.STRATEGY_MODE_CAMBIOS);
            }

            if (this.button_formation.state)
            {
                this.setMode(StrategyStubMenu.STRATEGY_MODE_FORMATION);
            }
        }
    }

    /// <summary>
    /// Compares by reference and turns off every mode toggle other than _button; passing null or an
    /// unrelated button turns off all three.
    /// </summary>
    public override void  disableAllButtons_Except(ToggleButton _button)
    {
        if (this.button_cambios != _button)
        {
            this.button_cambios.state = false;
        }

        if (this.button_formation != _button)
        {
            this.button_formation.state = false;
        }

        if (this.button_dotacion != _button)
        {
            this.button_dotacion.state = false;
        }
    }

    /// <summary>
    /// Every call clears the team selection, empties both cards (index -1) and limits selection to
    /// one player, even when _mode equals the current mode.
    /// </summary>
    public override void  setMode(int _mode)
    {
        this.mode = _mode;
        this.draw_team.clearSelection();
        this.draw_team.mode = this.mode;
        this.player_info1.setPlayerTeamPosIndex(- 1);
        this.player_info2.setPlayerTeamPosIndex(- 1);
        this.draw_team.max_selected_players_count = 1;
        if (this.mode == StrategyStubMenu.STRATEGY_MODE_FORMATION)
        {
            this.disableAllButtons_Except(this.button_formation);
        }
        else if (this.mode == StrategyStubMenu.STRATEGY_MODE_CAMBIOS)
        {
            this.disableAllButtons_Except(this.button_cambios);
            // draw_team.setEnabled(true) is called only when entering cambios mode; other modes
            // leave the team's enabled state as it was.
            this.draw_team.setEnabled(true);
        }
        else if (this.mode == StrategyStubMenu.STRATEGY_MODE_DOTACION)
        {
            this.disableAllButtons_Except(this.button_dotacion);
        }

        // Only the first card's vertical position is recalculated here.
        this.player_info1.calcPosY();
    }

    /// <summary>
    /// In immediate-mode GUI, later draws cover earlier ones, so the order below sets the layers.
    /// Background, field, team, the active mode button, the exit button and the substitutions
    /// message come first, then the darkening overlay when help is shown. After it come the other
    /// mode buttons, the cards, the help labels and arrows, the style buttons and the continue
    /// button, which all stay undimmed.
    /// </summary>
    public override void  OnGUI()
    {
        int first_sub_index;
        int second_sub_index;
        first_sub_index = 0;
        second_sub_index = 0;
        UnityEngine.GUI.depth = this.gui_depth;
        // Runs on the first OnGUI call only. It switches the buttons to screen-coordinate
        // anchoring and stacks the toggles left of the field: cambios one button height below the
        // field's top, then formation and dotacion each 1.15 button heights lower. pos_x is
        // divided by the screen scale, so it is given in unscaled units.
        if (!this.has_updated_render_rect)
        {
            this.button_formation.setAnchor(ToggleButton.ANCHOR_SCREEN_COORDINATES);
            this.button_cambios.setAnchor(ToggleButton.ANCHOR_SCREEN_COORDINATES);
            this.button_dotacion.setAnchor(ToggleButton.ANCHOR_SCREEN_COORDINATES);
            this.button_fw_style.setAnchor(ToggleButton.ANCHOR_SCREEN_COORDINATES);
            this.button_mf_style.setAnchor(ToggleButton.ANCHOR_SCREEN_COORDINATES);
            this.button_df_style.setAnchor(ToggleButton.ANCHOR_SCREEN_COORDINATES);
            this.button_gen_style.setAnchor(ToggleButton.ANCHOR_SCREEN_COORDINATES);
            this.button_reset_style.setAnchor(ToggleButton.ANCHOR_SCREEN_COORDINATES);
            this.button_cambios.pos_x = 0.5f * (this.field_background.pos_x - 1.3f * this.draw_team.img_width) / this.gameControl.getScreenScale();
            this.button_cambios.pos_y = this.field_background.pos_y + this.button_cambios.button_height;
            this.button_cambios.Awake();
            // Only the cambios button has buildDrawRects called here. Its button_rect is read each
            // frame to align the exit button and to place help arrows.
            this.button_cambios.buildDrawRects();
            this.button_formation.pos_x = this.button_cambios.pos_x;
            this.button_formation.pos_y = this.button_cambios.pos_y + 1.15f * this.button_cambios.button_height;
            this.button_formation.Awake();
            this.button_dotacion.pos_x = 0.5f * (this.field_background.pos_x - 1.3f * this.draw_team.img_width) / this.gameControl.getScreenScale();
            this.button_dotacion.pos_y = this.button_formation.pos_y + 1.15f * this.button_cambios.button_height;
            this.button_dotacion.Awake();
            this.has_updated_render_rect = true;
        }

        // The exit button is aligned horizontally with the cambios button on every frame, and its
        // extra texture rect is rebuilt to match.
        this.button_exit.draw_rect.x = this.button_cambios.button_rect.x;
        this.button_exit.buildDrawExtraTextureRect();
        this.background.renderGui();
        this.field_background.renderGui();
        this.draw_team.renderGui();
        // The help button and the mode toggles are drawn only for team 0.
        if (this.team == 0)
        {
            this.button_help.renderGui();
            if (this.mode == StrategyStubMenu.STRATEGY_MODE_CAMBIOS)
            {
                this.button_cambios.renderGui();
            }
            else if (this.mode == StrategyStubMenu.STRATEGY_MODE_FORMATION)
            {
                this.button_formation.renderGui();
            }
            else if (this.mode == StrategyStubMenu.STRATEGY_MODE_DOTACION)
            {
                this.button_dotacion.renderGui();
            }
        }

        this.button_exit.renderGui();
        // The remaining-substitutions banner is drawn outside training mode for team 0 only.
        if (!this.gameControl.training_mode && this.team == 0)
        {
            if (!this.has_substitutions_msg_rect)
            {
                Vector2 tempSize;
                tempSize = new Vector2();
                // RuntimeServices.op_Addition joins LanguageHandler.SustitucionesRestantes with
                // "8888" as a string. The width is measured with default_white_right_style, while
                // the label below is drawn with default_white_center_style.
                tempSize = this.matchControl.default_white_right_style.CalcSize(new GUIContent(RuntimeServices.op_Addition(LanguageHandler.SustitucionesRestantes, 8888.ToString())));
                // The banner is centered horizontally and placed 1.5 text heights above the
                // field's drawn top; if that lands above the screen it is clamped to y = 0.
                this.substitutions_msg_rect = new Rect(0.5f * Screen.width - 0.5f * tempSize.x, this.field_background.draw_rect.y - 1.5f * tempSize.y, tempSize.x, tempSize.y);
                if (this.substitutions_msg_rect.y < 0)
                {
                    this.substitutions_msg_rect.y = 0f;
                }

                this.has_substitutions_msg_rect = true;
            }

            UnityEngine.GUI.DrawTexture(this.substitutions_msg_rect, this.substitutions_msg_background, UnityEngine.ScaleMode.StretchToFill);
            UnityEngine.GUI.Label(this.substitutions_msg_rect, this.matchControl.user_team_substitutions_msg, this.matchControl.default_white_center_style);
        }

        if (this.show_help)
        {
            // Drawn after the layers above so that they appear dimmed while help is shown.
            UnityEngine.GUI.DrawTexture(this.help_darken_background_render_rect, this.help_darken_background, UnityEngine.ScaleMode.StretchToFill);
        }

        // Here the non-active mode buttons are drawn after the overlay, so during help they stay
        // bright and the active one is dimmed.
        if (this.team == 0)
        {
            if (this.mode == StrategyStubMenu.STRATEGY_MODE_CAMBIOS)
            {
                this.button_formation.renderGui();
            }
            else if (this.mode == StrategyStubMenu.STRATEGY_MODE_FORMATION)
            {
                this.button_cambios.renderGui();
            }
            else if (this.mode == StrategyStubMenu.STRATEGY_MODE_DOTACION)
            {
                this.button_cambios.renderGui();
                this.button_formation.renderGui();
            }
        }

        // Cards are drawn after the overlay, with the first card on top of the second.
        this.player_info2.renderGui();
        this.player_info1.renderGui();
        if (this.show_help)
        {
            if (this.mode == StrategyStubMenu.STRATEGY_MODE_CAMBIOS)
            {
                first_sub_index = this.matchControl.first_line_player[7 * this.team + 6] + this.matchControl.num_jugadores_linea[7 * this.team + 6] - 1;
                this.draw_team.drawDefaultTShirtFromInFieldPlayer(first_sub_index);
                // The first help label is anchored 25 scaled units left of where that shirt starts
                // rendering.
                this.help_msg_draw_rect[0].x = this.draw_team.getDefaultTShirtFromInFieldPlayer_RenderStartPosX(first_sub_index) - (25 * this.gameControl.getScreenScale());
                this.help_msg_draw_rect[0].y = this.draw_team.getDefaultTShirtFromInFieldPlayer_RenderStartPosY(first_sub_index);
                first_sub_index = this.matchControl.first_line_player[7 * this.team + 1];
                this.draw_team.drawDefaultTShirtFromInFieldPlayer(first_sub_index);
                first_sub_index = this.matchControl.first_line_player[7 * this.team + 1] + this.matchControl.num_jugadores_linea[7 * this.team + 1] - 1;
                this.draw_team.drawDefaultTShirtFromInFieldPlayer(first_sub_index);
                this.draw_team.drawDefaultTShirtFromInBenchPlayer(2);
                UnityEngine.GUI.Label(this.help_msg_draw_rect[0], "toca un jugador para\nvisualizar sus estadísticas", this.matchControl.default_white_right_style);
                this.help_msg_draw_rect[1].x = 0.5f * Screen.width;
                this.help_msg_draw_rect[1].y = 0.5f * Screen.height - 0.1f * (0.5f * this.field_background.img_height);
                UnityEngine.GUI.Label(this.help_msg_draw_rect[1], "arrastra los jugadores para\nintercambiar sus posiciones", this.matchControl.default_white_center_style);
                this.help_msg_draw_rect[2].x = this.button_formation.button_rect.x + 0.6f * this.button_formation.button_rect.width;
                this.help_msg_draw_rect[2].y = this.button_formation.button_rect.bottom + 0.5f * this.button_formation.button_rect.height;
                UnityEngine.GUI.Label(this.help_msg_draw_rect[2], "elige la formación\ndel equipo", this.matchControl.default_white_left_style);
                first_sub_index = this.matchControl.first_line_player[7 * this.team + 6] + this.matchControl.num_jugadores_linea[7 * this.team + 6] - 1;
                // Arrow 0 sits halfway between the highlighted shirt and the first card's
                // background.
                this.help_arrow_draw_rect[0].x = 0.5f * (this.draw_team.getDefaultTShirtFromInFieldPlayer_RenderPosX(first_sub_index) + this.player_info1.background_draw_rect.x);
                this.help_arrow_draw_rect[0].y = this.draw_team.getDefaultTShirtFromInFieldPlayer_RenderPosY(first_sub_index);
                // showHelp makes arrow 1 a square of side img_width, so subtracting half of
                // img_width from both screen center coordinates centers it on the screen.
                this.help_arrow_draw_rect[1].x = 0.5f * Screen.width - 0.5f * this.field_background.img_width;
                this.help_arrow_draw_rect[1].y = 0.5f * Screen.height - 0.5f * this.field_background.img_width;
                this.help_arrow_draw_rect[2].x = this.button_formation.button_rect.x + 0.2f * this.button_formation.button_rect.width;
                this.help_arrow_draw_rect[2].y = this.button_formation.button_rect.bottom;
                // Draws help_cambios_img[0] to [2] into arrows 0 to 2 in order, which needs at
                // least three textures.
                for (second_sub_index = 0; second_sub_index < 3; second_sub_index++)
                {
                    UnityEngine.GUI.DrawTexture(this.help_arrow_draw_rect[second_sub_index], this.help_cambios_img[second_sub_index], UnityEngine.ScaleMode.StretchToFill);
                }
            }
            else if (this.mode == StrategyStubMenu.STRATEGY_MODE_FORMATION)
            {
                // Formation-mode help: arrow 2 is a 100-scaled-unit square to the right of the
                // cambios button, halfway down it. The first label starts at that arrow's right
                // edge.
                this.help_arrow_draw_rect[2].x = this.button_cambios.button_rect.right;
                this.help_arrow_draw_rect[2].y = this.button_cambios.button_rect.y + 0.5f * this.button_cambios.button_rect.height;
                this.help_arrow_draw_rect[2].width = 100 * this.gameControl.getScreenScale();
                this.help_arrow_draw_rect[2].height = this.help_arrow_draw_rect[2].width;
                this.help_arrow_draw_rect[1].x = this.button_cambios.button_rect.x + 0.8f * this.button_cambios.button_rect.width;
                this.help_msg_draw_rect[0].x = this.help_arrow_draw_rect[2].right;
                this.help_msg_draw_rect[1].x = this.field_background.pos_x + this.field_background.img_width - 80 * this.gameControl.getScreenScale();
                this.help_msg_draw_rect[1].y = 0.5f * Screen.height;
                // The first label sits at the arrow's bottom or 100 scaled units above the second
                // label, whichever is higher on screen.
                this.help_msg_draw_rect[0].y = Mathf.Min(this.help_arrow_draw_rect[2].bottom, this.help_msg_draw_rect[1].y - 100 * this.gameControl.getScreenScale());
                this.help_msg_draw_rect[2].x = this.field_background.pos_x + this.field_background.img_width - 80 * this.gameControl.getScreenScale();
                this.help_msg_draw_rect[2].y = 0.5f * Screen.height + 0.3f * (0.5f * this.field_background.img_height);
                UnityEngine.GUI.Label(this.help_msg_draw_rect[0], "visualiza las estadísticas\nde los jugadores", this.matchControl.default_white_left_style);
                UnityEngine.GUI.Label(this.help_msg_draw_rect[1], "configura la formación\ndel equipo", this.matchControl.default_white_right_style);
                UnityEngine.GUI.Label(this.help_msg_draw_rect[2], "restablece la\nformación original", this.matchControl.default_white_right_style);
                // Arrows 2 and 1 both use help_cambios_img[3], so that array needs at least four
                // textures.
                UnityEngine.GUI.DrawTexture(this.help_arrow_draw_rect[2], this.help_cambios_img[3], UnityEngine.ScaleMode.StretchToFill);
                // Arrow 1 is placed above the first label by the height of arrow 0. In this mode,
                // showHelp sets that height to the vertical span of the style buttons.
                this.help_arrow_draw_rect[1].y = this.help_msg_draw_rect[0].y - this.help_arrow_draw_rect[0].height;
                UnityEngine.GUI.DrawTexture(this.help_arrow_draw_rect[1], this.help_cambios_img[3], UnityEngine.ScaleMode.StretchToFill);
                // Arrow 0 is drawn just left of the fw style button, starting at its top. It reads
                // the button's draw_rect from its most recent render.
                this.help_arrow_draw_rect[0].x = this.button_fw_style.draw_rect.x - this.help_arrow_draw_rect[0].width;
                this.help_arrow_draw_rect[0].y = this.button_fw_style.draw_rect.y;
                UnityEngine.GUI.DrawTexture(this.help_arrow_draw_rect[0], this.help_formation_img, UnityEngine.ScaleMode.StretchToFill);
            }
        }

        // Each frame, the style buttons are placed one button width right of the field's right
        // edge and stacked around mid-screen: fw at -2.5 heights, mf at -1.25, df at 0, gen at
        // +1.5 and reset at +2.75. The last two are raised by 3 percent of the screen height.
        if (this.mode == StrategyStubMenu.STRATEGY_MODE_FORMATION)
        {
            this.button_fw_style.scaled_pos_x = this.field_background.pos_x + this.field_background.img_width + this.button_fw_style.button_scaled_width;
            this.button_fw_style.scaled_pos_y = 0.5f * Screen.height - 2.5f * this.button_fw_style.button_scaled_height;
            this.button_mf_style.scaled_pos_x = this.field_background.pos_x + this.field_background.img_width + this.button_mf_style.button_scaled_width;
            this.button_mf_style.scaled_pos_y = 0.5f * Screen.height - 1.25f * this.button_mf_style.button_scaled_height;
            this.button_df_style.scaled_pos_x = this.field_background.pos_x + this.field_background.img_width + this.button_df_style.button_scaled_width;
            this.button_df_style.scaled_pos_y = 0.5f * Screen.height;
            this.button_gen_style.scaled_pos_x = this.field_background.pos_x + this.field_background.img_width + this.button_gen_style.button_scaled_width;
            this.button_gen_style.scaled_pos_y = 0.5f * Screen.height + 1.5f * this.button_gen_style.button_scaled_height - 0.03f * Screen.height;
            this.button_reset_style.scaled_pos_x = this.field_background.pos_x + this.field_background.img_width + this.button_reset_style.button_scaled_width;
            this.button_reset_style.scaled_pos_y = 0.5f * Screen.height + 2.75f * this.button_reset_style.button_scaled_height - 0.03f * Screen.height;
            this.button_fw_style.renderGui();
            this.button_mf_style.renderGui();
            this.button_df_style.renderGui();
            this.button_gen_style.renderGui();
            this.button_reset_style.renderGui();
        }

        if (this.show_help)
        {
            // The continue button starts at the exit button's right edge and ends the same
            // distance short of the screen's right edge, because its width is 2 * (half screen -
            // exit right). It is twice the exit height and centered vertically on the exit button.
            this.help_button_continue_render_rect.width = 2 * (0.5f * Screen.width - this.button_exit.draw_rect.right);
            this.help_button_continue_render_rect.height = 2 * this.button_exit.draw_rect.height;
            this.help_button_continue_render_rect.x = this.button_exit.draw_rect.right;
            this.help_button_continue_render_rect.y = this.button_exit.draw_rect.y - 0.5f * this.button_exit.draw_rect.height;
            // The timer makes the label blink. Text shows while the timer is above half of
            // BUTTON_BACK_FLASH_MAX_TIME, the button is blank below that, and the timer is
            // refilled once it drops below zero. Example: with a max of 1.0, text shows for 0.5 s
            // and is blank for 0.5 s.
            this.help_button_continue_flash_timer -= Time.deltaTime;
            if (this.help_button_continue_flash_timer > 0.5f * CarreraMenuHandler.BUTTON_BACK_FLASH_MAX_TIME)
            {
                if (UnityEngine.GUI.Button(this.help_button_continue_render_rect, "TOCA PARA CONTINUAR", this.matchControl.ingame_emphasis_style))
                {
                    this.hideHelp();
                }
            }
            else if (UnityEngine.GUI.Button(this.help_button_continue_render_rect, string.Empty, this.matchControl.ingame_emphasis_style))
            {
                this.hideHelp();
            }

            if (!(this.help_button_continue_flash_timer >= 0))
            {
                this.help_button_continue_flash_timer = CarreraMenuHandler.BUTTON_BACK_FLASH_MAX_TIME;
            }
        }
    }

    /// <summary>
    /// Moves to the next general formation and wraps to 0 after
    /// FORMATION_GENERAL_MAX_SELECTABLE_FORMATION. The df, mf and fw styles are reset to their
    /// LINEA values, which the availability checks accept for every formation.
    /// </summary>
    public override void  cycleTeamFormation()
    {
        int before;
        int next_formation;
        before = this.matchControl.getTeamFormationData(this.team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_DEFAULT);
        next_formation = before + 1;
        if (next_formation > FormationData.FORMATION_GENERAL_MAX_SELECTABLE_FORMATION)
        {
            next_formation = 0;
        }

        // The same recompute order is used by every formation change in this class: reset line
        // expansion, assign, configure in CONFIG_MODE_DEFAULT, recompute line expansion, finalize,
        // then place the players.
        this.matchControl.resetLineExpansion(this.team);
        this.matchControl.assignFormation(this.team, next_formation, FormationData.FORMATION_DF_LINEA, FormationData.FORMATION_MF_LINEA, FormationData.FORMATION_FW_LINEA);
        this.matchControl.configTeamFormation(this.team, FormationData.CONFIG_MODE_DEFAULT);
        this.matchControl.calcLinesExpansion(this.team);
        this.matchControl.calcFormationChangesFinalization(this.team);
        this.matchControl.configPlayersTeamPositions(this.team);
        // The general formation changed, so the gen style button's label is refreshed.
        this.updateGenStyleButtonMsg();
    }

    /// <summary>
    /// Picks the next forward style accepted for the current general formation. The search starts
    /// one past the current style and wraps to 0 after FORMATION_GENERAL_MAX_SELECTABLE_FW_STYLE.
    /// Example: if the current style is 1, style 2 is rejected and style 3 is accepted, style 3 is
    /// chosen.
    /// </summary>
    public override void  cycleFWStyle()
    {
        int general_formation;
        int fw_style;
        int before;
        bool condition;
        general_formation = this.matchControl.getTeamFormationData(this.team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_DEFAULT);
        fw_style = this.matchControl.getTeamFormationData(this.team, FormationData.INFO_FORMATION_FW, FormationData.CONFIG_MODE_DEFAULT);
        before = fw_style + 1;
        condition = false;
        // The loop ends only when isAvailableFWStyle accepts some value. FORMATION_FW_LINEA is
        // accepted for every formation, so this relies on that value lying in the searched range.
        while (!condition)
        {
            condition = this.isAvailableFWStyle(general_formation, before);
            if (!condition)
            {
                before += 1;
                if (before > FormationData.FORMATION_GENERAL_MAX_SELECTABLE_FW_STYLE)
                {
                    before = 0;
                }
            }
        }

        // The general formation is unchanged here, so the gen label is not refreshed.
        this.matchControl.resetLineExpansion(this.team);
        this.matchControl.assignFWStyle(this.team, before);
        this.matchControl.configTeamFormation(this.team, FormationData.CONFIG_MODE_DEFAULT);
        this.matchControl.calcLinesExpansion(this.team);
        this.matchControl.calcFormationChangesFinalization(this.team);
        this.matchControl.configPlayersTeamPositions(this.team);
    }

    /// <summary>
    /// Same search as cycleFWStyle, using the midfield availability table and
    /// FORMATION_GENERAL_MAX_SELECTABLE_MF_STYLE as the wrap point.
    /// </summary>
    public override void  cycleMFStyle()
    {
        int general_formation;
        int mf_style;
        int before;
        bool condition;
        general_formation = this.matchControl.getTeamFormationData(this.team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_DEFAULT);
        mf_style = this.matchControl.getTeamFormationData(this.team, FormationData.INFO_FORMATION_MF, FormationData.CONFIG_MODE_DEFAULT);
        before = mf_style + 1;
        condition = false;
        while (!condition)
        {
            condition = this.isAvailableMFStyle(general_formation, before);
            if (!condition)
            {
                before += 1;
                if (before > FormationData.FORMATION_GENERAL_MAX_SELECTABLE_MF_STYLE)
                {
                    before = 0;
                }
            }
        }

        this.matchControl.resetLineExpansion(this.team);
        this.matchControl.assignMFStyle(this.team, before);
        this.matchControl.configTeamFormation(this.team, FormationData.CONFIG_MODE_DEFAULT);
        this.matchControl.calcLinesExpansion(this.team);
        this.matchControl.calcFormationChangesFinalization(this.team);
        this.matchControl.configPlayersTeamPositions(this.team);
    }

    /// <summary>
    /// MatchControl.resetTeamFormation may change the general formation, so the recompute sequence
    /// is followed by a label refresh.
    /// </summary>
    public override void  resetTeamFormation()
    {
        this.matchControl.resetLineExpansion(this.team);
        this.matchControl.resetTeamFormation(this.team);
        this.matchControl.configTeamFormation(this.team, FormationData.CONFIG_MODE_DEFAULT);
        this.matchControl.calcLinesExpansion(this.team);
        this.matchControl.calcFormationChangesFinalization(this.team);
        this.matchControl.configPlayersTeamPositions(this.team);
        this.updateGenStyleButtonMsg();
    }

    /// <summary>
    /// Same search as cycleFWStyle, using the defence availability table and
    /// FORMATION_GENERAL_MAX_SELECTABLE_DF_STYLE as the wrap point.
    /// </summary>
    public override void  cycleDFStyle()
    {
        int general_formation;
        int df_style;
        int before;
        bool condition;
        general_formation = this.matchControl.getTeamFormationData(this.team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_DEFAULT);
        df_style = this.matchControl.getTeamFormationData(this.team, FormationData.INFO_FORMATION_DF, FormationData.CONFIG_MODE_DEFAULT);
        before = df_style + 1;
        condition = false;
        while (!condition)
        {
            condition = this.isAvailableDFStyle(general_formation, before);
            if (!condition)
            {
                before += 1;
                if (before > FormationData.FORMATION_GENERAL_MAX_SELECTABLE_DF_STYLE)
                {
                    before = 0;
                }
            }
        }

        this.matchControl.resetLineExpansion(this.team);
        this.matchControl.assignDFStyle(this.team, before);
        this.matchControl.configTeamFormation(this.team, FormationData.CONFIG_MODE_DEFAULT);
        this.matchControl.calcLinesExpansion(this.team);
        this.matchControl.calcFormationChangesFinalization(this.team);
        this.matchControl.configPlayersTeamPositions(this.team);
    }

    /// <summary>
    /// Returns true for FORMATION_FW_LINEA under any formation; for FW_I only with 4_4_2 or 3_5_2;
    /// for FW_A or FW_V only with 4_3_3 or 3_4_3. Any other pairing returns false.
    /// </summary>
    public override bool isAvailableFWStyle(int _general_formation, int _fw_style)
    {
        if (_fw_style == FormationData.FORMATION_FW_LINEA)
        {
            return true;
        }
        else
        {
            if (_fw_style == FormationData.FORMATION_FW_I)
                if (_general_formation == FormationData.FORMATION_GENERAL_4_4_2 || _general_formation == FormationData.FORMATION_GENERAL_3_5_2)
                    return true;

            if (_fw_style == FormationData.FORMATION_FW_A)
                if (_general_formation == FormationData.FORMATION_GENERAL_4_3_3 || _general_formation == FormationData.FORMATION_GENERAL_3_4_3)
                    return true;

            if (_fw_style == FormationData.FORMATION_FW_V)
                if (_general_formation == FormationData.FORMATION_GENERAL_4_3_3 || _general_formation == FormationData.FORMATION_GENERAL_3_4_3)
                    return true;

            return false;
        }
    }

    /// <summary>
    /// Returns true for FORMATION_MF_LINEA under any formation. The other styles are limited to the
    /// formations listed in each check, and any unlisted style or pairing returns false.
    /// </summary>
    public override bool isAvailableMFStyle(int _general_formation, int _mf_style)
    {
        if (_mf_style == FormationData.FORMATION_MF_LINEA)
        {
            return true;
        }
        else
        {
            if (_mf_style == FormationData.FORMATION_MF_LINEA_2)
                if (_general_formation == FormationData.FORMATION_GENERAL_4_4_2 || _general_formation == FormationData.FORMATION_GENERAL_3_4_3)
                    return true;

            if (_mf_style == FormationData.FORMATION_MF_SWEEPER)
                if (_general_formation == FormationData.FORMATION_GENERAL_4_4_2 || _general_formation == FormationData.FORMATION_GENERAL_3_4_3 || _general_formation == FormationData.FORMATION_GENERAL_3_5_2 || _general_formation == FormationData.FORMATION_GENERAL_4_5_1)
                    return true;

            if (_mf_style == FormationData.FORMATION_MF_A)
                if (_general_formation == FormationData.FORMATION_GENERAL_4_3_3 || _general_formation == FormationData.FORMATION_GENERAL_3_5_2 || _general_formation == FormationData.FORMATION_GENERAL_4_5_1)
                    return true;

            if (_mf_style == FormationData.FORMATION_MF_V)
                if (_general_formation == FormationData.FORMATION_GENERAL_4_3_3 || _general_formation == FormationData.FORMATION_GENERAL_3_5_2 || _general_formation == FormationData.FORMATION_GENERAL_4_5_1)
                    return true;

            if (_mf_style == FormationData.FORMATION_MF_ROMBO)
                if (_general_formation == FormationData.FORMATION_GENERAL_3_5_2 || _general_formation == FormationData.FORMATION_GENERAL_4_5_1 || _general_formation == FormationData.FORMATION_GENERAL_4_4_2 || _general_formation == FormationData.FORMATION_GENERAL_3_4_3)
                    return true;

            if (_mf_style == FormationData.FORMATION_MF_X)
                if (_general_formation == FormationData.FORMATION_GENERAL_3_5_2 || _general_formation == FormationData.FORMATION_GENERAL_4_5_1)
                    return true;

            return false;
        }
    }

    /// <summary>
    /// The parameter is named _fw_style but is compared with the defence constants. LINEA is always
    /// accepted, and ULTIMO_HOMBRE is accepted only with 4_5_1, 4_4_2, 4_3_3 or 4_2_4.
    /// </summary>
    public override bool isAvailableDFStyle(int _general_formation, int _fw_style)
    {
        if (_fw_style == FormationData.FORMATION_DF_LINEA)
        {
            return true;
        }
        else
        {
            if (_fw_style == FormationData.FORMATION_DF_ULTIMO_HOMBRE)
                if (_general_formation == FormationData.FORMATION_GENERAL_4_5_1 || _general_formation == FormationData.FORMATION_GENERAL_4_4_2 || _general_formation == FormationData.FORMATION_GENERAL_4_3_3 || _general_formation == FormationData.FORMATION_GENERAL_4_2_4)
                    return true;

            return false;
        }
    }

    public override void  updateGenStyleButtonMsg()
    {
        // Uses the general formation value directly as an index into
        // LanguageHandler.formation_name, so that array must have an entry for every selectable
        // formation value.
        this.button_gen_style.button_msg = LanguageHandler.formation_name[this.matchControl.getTeamFormationData(this.team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_DEFAULT)];
    }

    /// <summary>
    /// Locks or unlocks only the three mode toggles; the help, exit and style buttons are not
    /// affected.
    /// </summary>
    public override void  setEnabled(bool _e)
    {
        this.is_enabled = _e;
        this.button_formation.setLocked(! this.is_enabled);
        this.button_cambios.setLocked(! this.is_enabled);
        this.button_dotacion.setLocked(! this.is_enabled);
    }

    /// <summary>
    /// Opens the help overlay. It restarts the blink timer, closes the player power list through
    /// gameControl if one is open, locks the mode toggles and sizes the arrow rects that OnGUI
    /// positions each frame.
    /// </summary>
    public override void  showHelp()
    {
        int first_sub_index;
        this.help_button_continue_flash_timer = CarreraMenuHandler.BUTTON_BACK_FLASH_MAX_TIME;
        if (this.gameControl.strategy_player_power_list_handler != null)
        {
            this.gameControl.on_strategy_player_power_list_close(null as MainMenuButton);
        }

        this.button_formation.setLocked(true);
        this.button_cambios.setLocked(true);
        this.button_dotacion.setLocked(true);
        if (this.mode == StrategyStubMenu.STRATEGY_MODE_CAMBIOS)
        {
            first_sub_index = this.matchControl.first_line_player[7 * this.team + 6] + this.matchControl.num_jugadores_linea[7 * this.team + 6] - 1;
            if (!this.draw_team.player_selection[first_sub_index])
            {
                this.draw_team.selectPlayer(first_sub_index);
            }

            this.help_arrow_draw_rect[0].width = 100 * this.gameControl.getScreenScale();
            this.help_arrow_draw_rect[0].height = this.help_arrow_draw_rect[0].width;
            this.help_arrow_draw_rect[1].width = this.field_background.img_width;
            this.help_arrow_draw_rect[1].height = this.help_arrow_draw_rect[1].width;
            this.help_arrow_draw_rect[2].width = this.help_arrow_draw_rect[0].width;
            this.help_arrow_draw_rect[2].height = this.help_arrow_draw_rect[2].width;
        }
        else
        {
            // Outside cambios mode, arrow 0 becomes a square as tall as the span from the fw
            // button's top to the reset button's bottom, using those buttons' last draw rects.
            this.help_arrow_draw_rect[0].height = this.button_reset_style.draw_rect.bottom - this.button_fw_style.draw_rect.y;
            this.help_arrow_draw_rect[0].width = this.help_arrow_draw_rect[0].height;
            this.help_arrow_draw_rect[1].width = 100 * this.gameControl.getScreenScale();
            this.help_arrow_draw_rect[1].height = this.help_arrow_draw_rect[1].width;
        }

        this.show_help = true;
    }

    /// <summary>
    /// Unlocks all three mode toggles and clears the whole team selection, including the player
    /// preselected by showHelp.
    /// </summary>
    public override void  hideHelp()
    {
        this.button_formation.setLocked(false);
        this.button_cambios.setLocked(false);
        this.button_dotacion.setLocked(false);
        this.show_help = false;
        this.draw_team.clearSelection();
    }
}

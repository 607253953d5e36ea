/*
 * Draws the career player panel: the user character's seven skill values, the skill and special
 * point totals, and the equipped power slots, all in Unity's immediate-mode GUI. Awake finds
 * MatchControl on the main camera and takes the MainMenuButton components from fixed child
 * indices. Start fills the display strings through updateSkillStrings. On its first call, OnGUI
 * measures test strings, scales by the screen scale and builds every rectangle and power button
 * setting once. Every call after that draws backgrounds, label pairs, point icons and the
 * train-skills button from those cached rectangles, so Awake must have run before any other
 * method.
 */
using System;
using UnityEngine;

[Serializable]
public class CarreraJugadorMenuHandler : MonoBehaviour
{
    /// <summary>
    /// Set to true at the end of the first OnGUI layout pass and not reset anywhere in this class,
    /// so the layout and power button setup are computed only once per component lifetime.
    /// </summary>
    private bool has_draw_rects;

    public Texture titles_background;

    public Texture stats_background;

    public Texture empty_power_texture;

    /// <summary>
    /// Layout rectangles are public but get overwritten by the first OnGUI call, so values set on
    /// them in the inspector do not survive.
    /// </summary>
    public Rect skill_dribbling_draw_rect;

    public Rect skill_shoot_draw_rect;

    public Rect skill_pass_draw_rect;

    public Rect skill_defense_draw_rect;

    public Rect skill_intercept_draw_rect;

    public Rect skill_jump_draw_rect;

    public Rect skill_speed_draw_rect;

    public Rect title_skills_draw_rect;

    public Rect title_body_draw_rect;

    public Rect title_specials_draw_rect;

    public Rect icon_npoints_draw_rect;

    public Rect msg_skill_points_draw_rect;

    public Rect msg_body_points_draw_rect;

    public Rect msg_special_points_draw_rect;

    public Rect background_skills_draw_rect;

    public Rect background_body_draw_rect;

    public Rect background_specials_draw_rect;

    /// <summary>
    /// Display strings cached by updateSkillStrings; OnGUI only reads them, so they change on
    /// screen only when updateSkillStrings is called again.
    /// </summary>
    public string str_skill_dribbling;

    public string str_skill_shoot;

    public string str_skill_pass;

    public string str_skill_defense;

    public string str_skill_intercept;

    public string str_skill_jump;

    public string str_skill_speed;

    public string str_skill_points;

    public string str_body_points;

    public string str_special_points;

    public MainMenuButton train_skills_button;

    public MainMenuButton train_body_button;

    public MainMenuButton train_specials_button;

    /// <summary>
    /// The power slot buttons are taken from children 2 to 5 in Awake, in slot order 0 to 3.
    /// </summary>
    public MainMenuButton power00_button;

    public MainMenuButton power01_button;

    public MainMenuButton power02_button;

    public MainMenuButton power03_button;

    public bool is_enabled;

    /// <summary>
    /// Copied into GUI.depth at the start of every OnGUI call.
    /// </summary>
    public int gui_depth;

    public Texture icon_skill_points;

    public Texture icon_body_points;

    public Texture icon_special_points;

    /// <summary>
    /// Found in Awake and used by every other method, so Awake has to run first; Camera.main must
    /// carry a MatchControl.
    /// </summary>
    private MatchControl matchControl;

    public CarreraJugadorMenuHandler()
    {
        this.is_enabled = true;
    }

    public virtual void Awake()
    {
        // Child indices: 1 is train skills, 2 to 5 are the four power slots, 6 is train body and 7
        // is train specials; index 0 is not used here, so reordering the children breaks this
        // mapping.
        this.matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
        this.power00_button = (MainMenuButton)this.transform.GetChild(2).GetComponent(typeof(MainMenuButton));
        this.power01_button = (MainMenuButton)this.transform.GetChild(3).GetComponent(typeof(MainMenuButton));
        this.power02_button = (MainMenuButton)this.transform.GetChild(4).GetComponent(typeof(MainMenuButton));
        this.power03_button = (MainMenuButton)this.transform.GetChild(5).GetComponent(typeof(MainMenuButton));
        this.train_skills_button = (MainMenuButton)this.transform.GetChild(1).GetComponent(typeof(MainMenuButton));
        this.train_body_button = (MainMenuButton)this.transform.GetChild(6).GetComponent(typeof(MainMenuButton));
        this.train_specials_button = (MainMenuButton)this.transform.GetChild(7).GetComponent(typeof(MainMenuButton));
    }

    public virtual void Start()
    {
        // Start runs after Awake, so matchControl is already set when the strings are read.
        this.updateSkillStrings();
    }

    public virtual void Update()
    {
    }

    public virtual void updateSkillStrings()
    {
        // The skill values use the character's *_GUI getters as returned, while the three point
        // totals are integers turned into text with ToString.
        this.str_skill_dribbling = this.matchControl.user_character.getDribblingSkill_GUI();
        this.str_skill_shoot = this.matchControl.user_character.getShootSkill_GUI();
        this.str_skill_pass = this.matchControl.user_character.getPassSkill_GUI();
        this.str_skill_defense = this.matchControl.user_character.getDefenseSkill_GUI();
        this.str_skill_intercept = this.matchControl.user_character.getInterceptSkill_GUI();
        this.str_skill_jump = this.matchControl.user_character.getJumpSkill_GUI();
        this.str_skill_speed = this.matchControl.user_character.getSpeedSkill_GUI();
        this.str_skill_points = this.matchControl.user_character.getSkillPoints().ToString();
        this.str_body_points = this.matchControl.user_character.getBodyPoints().ToString();
        this.str_special_points = this.matchControl.user_character.getSpecialPoints().ToString();
    }

    public virtual void OnGUI()
    {
        Vector2 skillSize = default(Vector2);
        Vector2 titleSize = default(Vector2);
        Vector2 pointsSize = default(Vector2);
        float columnWidth = default(float);
        float columnPadding = default(float);
        float digitWidth = default(float);
        float rowHeight = default(float);
        float blockHeight = default(float);
        // The depth is applied on every call, so changing gui_depth at runtime takes effect on the
        // next GUI event.
        GUI.depth = this.gui_depth;
        if (!this.has_draw_rects)
        {
            // Every skill rectangle gets the size of this measured test string, so it must be at
            // least as wide as the longest label and value pair.
            skillSize = this.matchControl.default_white_left_style.CalcSize(new GUIContent(LanguageHandler.CarreraPlayerSkills_TestString));
            titleSize = this.matchControl.default_white_left_style.CalcSize(new GUIContent(LanguageHandler.CarreraPlayerTitle_TestString));
            titleSize.x += 40 * this.matchControl.gameControl.getScreenScale();
            // Row pitch is one label height plus 20 scaled units of spacing.
            rowHeight = skillSize.y + 20 * this.matchControl.gameControl.getScreenScale();
            // Column width is chosen in three steps. With scale 1 and a screen 1280 wide: a skill
            // width of 200 gives 4*240=960<1280, so the column is 240 and the padding 20. A skill
            // width of 300 with digit width 15 gives 4*315=1260<1280, so the column is 1280/4=320
            // and the padding 10. With digit width 20, 4*320 is not below 1280, so the column is
            // 320 and the padding 20.
            if (4 * (skillSize.x + 40 * this.matchControl.gameControl.getScreenScale()) < Screen.width)
            {
                columnWidth = skillSize.x + 40 * this.matchControl.gameControl.getScreenScale();
                columnPadding = 20 * this.matchControl.gameControl.getScreenScale();
            }
            else
            {
                // The width of digit_str[8] is used as the smallest spacing added to a skill
                // label.
                digitWidth = this.matchControl.default_white_left_style.CalcSize(new GUIContent(LanguageHandler.digit_str[8])).x;
                if (4 * (skillSize.x + digitWidth) < Screen.width)
                {
                    // Screen.width is an int, so this division truncates; 1282/4 gives 320.
                    columnWidth = Screen.width / 4;
                    columnPadding = 0.5f * (columnWidth - skillSize.x);
                }
                else
                {
                    columnWidth = skillSize.x + digitWidth;
                    columnPadding = digitWidth;
                }
            }
            // Height of the title plus the three skill rows plus 40 scaled units; the first row is
            // placed this far, plus another 40 scaled, above the vertical centre.
            blockHeight = titleSize.y + (2 * rowHeight) + skillSize.y + (40 * this.matchControl.gameControl.getScreenScale());
            // The first column starts two column widths left of the screen centre, moved right by
            // the padding and left by 60 scaled units.
            this.skill_dribbling_draw_rect = new Rect((0.5f * Screen.width) - (2 * columnWidth) + columnPadding - (60 * this.matchControl.gameControl.getScreenScale()), (0.5f * Screen.height) - blockHeight - (40 * this.matchControl.gameControl.getScreenScale()), skillSize.x, skillSize.y);
            // Shoot and pass sit one and two row pitches below dribbling in the first column.
            this.skill_shoot_draw_rect = new Rect(this.skill_dribbling_draw_rect.x, this.skill_dribbling_draw_rect.y + rowHeight, skillSize.x, skillSize.y);
            this.skill_pass_draw_rect = new Rect(this.skill_dribbling_draw_rect.x, this.skill_dribbling_draw_rect.y + (2 * rowHeight), skillSize.x, skillSize.y);
            // The specials button is built first because the skills button copies its x position.
            this.train_specials_button.buildAllDrawRects();
            this.train_specials_button.has_draw_rect = true;
            this.train_skills_button.buildAllDrawRects();
            this.train_skills_button.has_draw_rect = true;
            // The button is narrowed to one column so it cannot overlap the next column.
            if (this.train_skills_button.draw_rect.width > columnWidth)
            {
                this.train_skills_button.draw_rect.width = columnWidth;
            }
            this.train_skills_button.draw_rect.x = this.train_specials_button.draw_rect.x;
            // Centres the button on the shoot row: row top plus half the label height, minus half
            // the button height.
            this.train_skills_button.draw_rect.y = this.skill_shoot_draw_rect.y + (0.5f * skillSize.y) - (0.5f * this.train_skills_button.draw_rect.height);
            // The extra texture rectangle is rebuilt after draw_rect is moved and resized so it
            // follows the new position.
            this.train_skills_button.buildDrawExtraTextureRect();
            // The jump and speed column starts half a column right of the screen centre plus the
            // padding.
            this.skill_jump_draw_rect = new Rect((0.5f * Screen.width) + (0.5f * columnWidth) + columnPadding, this.skill_dribbling_draw_rect.y, skillSize.x, skillSize.y);
            this.skill_speed_draw_rect = new Rect(this.skill_jump_draw_rect.x, this.skill_shoot_draw_rect.y, skillSize.x, skillSize.y);
            // Intercept and defense sit at the x midpoint between the first and third columns, on
            // the first two rows.
            this.skill_intercept_draw_rect = new Rect(0.5f * (this.skill_dribbling_draw_rect.x + this.skill_jump_draw_rect.x), this.skill_dribbling_draw_rect.y, skillSize.x, skillSize.y);
            this.skill_defense_draw_rect = new Rect(this.skill_intercept_draw_rect.x, this.skill_shoot_draw_rect.y, skillSize.x, skillSize.y);
            this.train_body_button.buildAllDrawRects();
            this.train_body_button.has_draw_rect = true;
            if (this.train_body_button.draw_rect.width > columnWidth)
            {
                this.train_body_button.draw_rect.width = columnWidth;
            }
            // Centres the body button horizontally at 1.25 column widths right of the jump
            // column's left edge, and vertically on the shoot row.
            this.train_body_button.draw_rect.x = (this.skill_jump_draw_rect.x + (1.25f * columnWidth)) - (0.5f * this.train_body_button.draw_rect.width);
            this.train_body_button.draw_rect.y = this.skill_shoot_draw_rect.y + (0.5f * skillSize.y) - (0.5f * this.train_body_button.draw_rect.height);
            this.train_body_button.buildDrawExtraTextureRect();
            // The skills title sits above the dribbling row, one title height plus 20 scaled units
            // higher.
            this.title_skills_draw_rect = new Rect(this.skill_dribbling_draw_rect.x, (this.skill_dribbling_draw_rect.y - titleSize.y) - (20 * this.matchControl.gameControl.getScreenScale()), titleSize.x, titleSize.y);
            // The specials title uses a fixed offset from the screen centre and does not depend on
            // the skill layout.
            this.title_specials_draw_rect = new Rect((0.5f * Screen.width) - (450 * this.matchControl.gameControl.getScreenScale()), (0.5f * Screen.height) - (20 * this.matchControl.gameControl.getScreenScale()), titleSize.x, titleSize.y);
            pointsSize = this.matchControl.default_white_left_style.CalcSize(new GUIContent(LanguageHandler.CarreraPlayerTrainPoints_TestString));
            // The skill points message is right-aligned to the train-skills button's right edge,
            // 20 scaled units below the pass row, with 1.2 times the text height; the next line
            // moves it down by a fifth of that height.
            this.msg_skill_points_draw_rect = new Rect(this.train_skills_button.draw_rect.right - pointsSize.x, (this.skill_pass_draw_rect.y + skillSize.y) + (20 * this.matchControl.gameControl.getScreenScale()), pointsSize.x, 1.2f * pointsSize.y);
            this.msg_skill_points_draw_rect.y += 0.2f * this.msg_skill_points_draw_rect.height;
            // The specials message sits below the train-specials button by one label height plus
            // 40 scaled units plus the same 0.2 nudge, and copies the skill message height.
            this.msg_special_points_draw_rect = new Rect(this.train_specials_button.draw_rect.right - pointsSize.x, (this.train_specials_button.draw_rect.y + this.train_specials_button.draw_rect.height) + skillSize.y + (40 * this.matchControl.gameControl.getScreenScale()) + (0.2f * this.msg_skill_points_draw_rect.height), pointsSize.x, this.msg_skill_points_draw_rect.height);
            // A square icon with the message height as its side; its position is set again before
            // each draw in OnGUI.
            this.icon_npoints_draw_rect = new Rect(0, 0, this.msg_skill_points_draw_rect.height, this.msg_skill_points_draw_rect.height);
            // The skills background spans from the bottom of the skills title to the top of the
            // skill points message, with a fixed width of 940 scaled units.
            this.background_skills_draw_rect = new Rect(this.skill_dribbling_draw_rect.x - columnPadding, this.title_skills_draw_rect.y + this.title_skills_draw_rect.height, 940 * this.matchControl.gameControl.getScreenScale(), this.msg_skill_points_draw_rect.y - (this.title_skills_draw_rect.y + this.title_skills_draw_rect.height));
            // The specials background is centred on the screen with the same 940 scaled width,
            // running from the specials title down to the specials message.
            this.background_specials_draw_rect = new Rect((0.5f * Screen.width) - (470 * this.matchControl.gameControl.getScreenScale()), this.title_specials_draw_rect.bottom, 940 * this.matchControl.gameControl.getScreenScale(), this.msg_special_points_draw_rect.y - this.title_specials_draw_rect.bottom);
            // Slot 0 is used directly as an index into power_icon_textures, so it must hold a
            // valid index.
            this.power00_button.button_flag = this.matchControl.user_character.equipped_user_powers[0];
            this.power00_button.setButtonTexture(this.matchControl.power_icon_textures[this.matchControl.user_character.equipped_user_powers[0]]);
            this.power01_button.button_flag = this.matchControl.user_character.equipped_user_powers[1];
            // A value of -1 marks an empty slot. The button keeps -1 as its flag, stops drawing
            // itself, still gets its rectangles, and OnGUI paints empty_power_texture over that
            // rectangle.
            if (this.matchControl.user_character.equipped_user_powers[1] != -1)
            {
                this.power01_button.setButtonTexture(this.matchControl.power_icon_textures[this.matchControl.user_character.equipped_user_powers[1]]);
            }
            else
            {
                this.power01_button.render_self = false;
                this.power01_button.buildAllDrawRects();
            }
            this.power02_button.button_flag = this.matchControl.user_character.equipped_user_powers[2];
            if (this.matchControl.user_character.equipped_user_powers[2] != -1)
            {
                this.power02_button.setButtonTexture(this.matchControl.power_icon_textures[this.matchControl.user_character.equipped_user_powers[2]]);
            }
            else
            {
                this.power02_button.render_self = false;
                this.power02_button.buildAllDrawRects();
            }
            this.power03_button.button_flag = this.matchControl.user_character.equipped_user_powers[3];
            if (this.matchControl.user_character.equipped_user_powers[3] != -1)
            {
                this.power03_button.setButtonTexture(this.matchControl.power_icon_textures[this.matchControl.user_character.equipped_user_powers[3]]);
            }
            else
            {
                this.power03_button.render_self = false;
                this.power03_button.buildAllDrawRects();
            }
            this.has_draw_rects = true;
        }
        // Backgrounds are drawn before the labels so that the text appears on top.
        GUI.DrawTexture(this.background_skills_draw_rect, this.stats_background);
        // Each skill rectangle gets two labels: the name with the left-aligned style and the value
        // with the right-aligned style, so the value sits against the right edge.
        GUI.Label(this.skill_dribbling_draw_rect, "Regate: ", this.matchControl.default_white_left_style);
        GUI.Label(this.skill_dribbling_draw_rect, this.str_skill_dribbling, this.matchControl.default_white_right_style);
        GUI.Label(this.skill_shoot_draw_rect, "Tiro: ", this.matchControl.default_white_left_style);
        GUI.Label(this.skill_shoot_draw_rect, this.str_skill_shoot, this.matchControl.default_white_right_style);
        GUI.Label(this.skill_pass_draw_rect, "Pase: ", this.matchControl.default_white_left_style);
        GUI.Label(this.skill_pass_draw_rect, this.str_skill_pass, this.matchControl.default_white_right_style);
        GUI.Label(this.skill_intercept_draw_rect, "Intercep: ", this.matchControl.default_white_left_style);
        GUI.Label(this.skill_intercept_draw_rect, this.str_skill_intercept, this.matchControl.default_white_right_style);
        GUI.Label(this.skill_defense_draw_rect, "Defensa: ", this.matchControl.default_white_left_style);
        GUI.Label(this.skill_defense_draw_rect, this.str_skill_defense, this.matchControl.default_white_right_style);
        GUI.Label(this.skill_jump_draw_rect, "Salto: ", this.matchControl.default_white_left_style);
        GUI.Label(this.skill_jump_draw_rect, this.str_skill_jump, this.matchControl.default_white_right_style);
        GUI.Label(this.skill_speed_draw_rect, "Velocid: ", this.matchControl.default_white_left_style);
        GUI.Label(this.skill_speed_draw_rect, this.str_skill_speed, this.matchControl.default_white_right_style);
        GUI.DrawTexture(this.title_skills_draw_rect, this.titles_background);
        GUI.Label(this.title_skills_draw_rect, "Habilidades", this.matchControl.default_white_left_style);
        GUI.DrawTexture(this.title_specials_draw_rect, this.titles_background);
        GUI.Label(this.title_specials_draw_rect, "Especiales", this.matchControl.default_white_left_style);
        // A ":" goes on the left and the count on the right; the shared icon rectangle is then
        // placed just left of the message rectangle.
        GUI.Label(this.msg_skill_points_draw_rect, ":", this.matchControl.default_black_left_style);
        GUI.Label(this.msg_skill_points_draw_rect, this.str_skill_points, this.matchControl.default_black_right_style);
        this.icon_npoints_draw_rect.x = this.msg_skill_points_draw_rect.x - this.icon_npoints_draw_rect.width;
        this.icon_npoints_draw_rect.y = this.msg_skill_points_draw_rect.y;
        GUI.DrawTexture(this.icon_npoints_draw_rect, this.icon_skill_points, ScaleMode.StretchToFill);

        GUI.Label(this.msg_special_points_draw_rect, ":", this.matchControl.default_black_left_style);
        GUI.Label(this.msg_special_points_draw_rect, this.str_special_points, this.matchControl.default_black_right_style);
        this.icon_npoints_draw_rect.x = this.msg_special_points_draw_rect.x - this.icon_npoints_draw_rect.width;
        this.icon_npoints_draw_rect.y = this.msg_special_points_draw_rect.y;
        GUI.DrawTexture(this.icon_npoints_draw_rect, this.icon_special_points, ScaleMode.StretchToFill);

        // Only the train-skills button is drawn from this method.
        this.train_skills_button.renderGui();
        // The empty-slot texture is drawn after the specials background so it shows on top. Slots
        // are checked against the current equipped powers each frame, while the button setup
        // reflects the values at layout time.
        GUI.DrawTexture(this.background_specials_draw_rect, this.stats_background);
        if (this.matchControl.user_character.equipped_user_powers[1] == -1)
        {
            GUI.DrawTexture(this.power01_button.draw_rect, this.empty_power_texture);
        }
        if (this.matchControl.user_character.equipped_user_powers[2] == -1)
        {
            GUI.DrawTexture(this.power02_button.draw_rect, this.empty_power_texture);
        }
        if (this.matchControl.user_character.equipped_user_powers[3] == -1)
        {
            GUI.DrawTexture(this.power03_button.draw_rect, this.empty_power_texture);
        }
    }

    /// <summary>
    /// Only stores the flag; OnGUI in this class does not read it.
    /// </summary>
    public virtual void setEnabled(bool _e)
    {
        this.is_enabled = _e;
    }

    public virtual void Main()
    {
    }
}

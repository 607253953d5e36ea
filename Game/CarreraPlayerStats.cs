/*
 * Draws the career header: the player's name, level text, an XP progress bar with its icon, and
 * the XP count. Awake reads the level, computes the XP thresholds for the current and next level,
 * builds the strings once and lays out the rectangles from measured test strings. OnGUI redraws
 * the header on every call. The bar fill reads getXP each time, but the level text and XP count
 * keep their Awake values.
 */
using System;
using UnityEngine;

[Serializable]
public class CarreraPlayerStats : MonoBehaviour
{
    private MatchControl matchControl;

    private GameControl gameControl;

    public Texture user_team_logo;

    public string user_team_name;

    public Rect draw_player_name_rect;

    public Rect level_draw_rect;

    public Rect xp_bar_draw_rect;

    public Rect xp_icon_draw_rect;

    public GUIStyle text_gui_style;

    public string level_msg;

    public string xp_msg;

    public Texture xpbar_fill_texture;

    public Texture xpbar_background_texture;

    public float current_level_xp;

    public float next_level_xp;

    public CarreraPlayerStats()
    {
    }

    public virtual void Awake()
    {
        this.gameControl = (GameControl)Camera.main.GetComponent(typeof(GameControl));
        this.matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
        Vector2 textSize;
        textSize = default(Vector2);
        // Thresholds for the current level and the next one come from convertLevelToXPAmmount; the
        // bar shows progress between them.
        this.current_level_xp = UserCharacter.convertLevelToXPAmmount(this.matchControl.user_character.level);
        this.next_level_xp = UserCharacter.convertLevelToXPAmmount(this.matchControl.user_character.level + 1);
        this.level_msg = LanguageHandler.NIVEL + ": " + this.matchControl.user_character.level;
        this.xp_msg = this.matchControl.user_character.getXP() + " / " + this.next_level_xp;
        textSize = this.matchControl.default_black_center_style.CalcSize(new GUIContent(LanguageHandler.XpBar_TestString));
        // The bar's right edge is at the screen centre plus 650 scaled units; all y values are set
        // at the end of Awake.
        this.xp_bar_draw_rect = new Rect(0.5f * Screen.width + 650 * this.gameControl.getScreenScale() - textSize.x, 0, textSize.x, 1.2f * textSize.y);
        textSize = this.matchControl.default_black_right_style.CalcSize(new GUIContent(this.level_msg));
        // The icon is a square with the bar's height as its side, placed 1.5 level-text heights
        // left of the bar.
        this.xp_icon_draw_rect = new Rect(this.xp_bar_draw_rect.x - 1.5f * textSize.y, 0, this.xp_bar_draw_rect.height, this.xp_bar_draw_rect.height);
        this.level_draw_rect = new Rect(this.xp_icon_draw_rect.x - textSize.y, 0, 0, this.xp_bar_draw_rect.height);
        // A zero-width name rectangle with upper-right alignment and overflow clipping makes the
        // name end at the bar's right edge.
        this.text_gui_style = new GUIStyle();
        this.text_gui_style.alignment = TextAnchor.UpperRight;
        this.text_gui_style.font = this.matchControl.getFontForMobile((int)(32 * this.gameControl.screen_scale));
        this.text_gui_style.normal.textColor = Color.black;
        this.text_gui_style.clipping = TextClipping.Overflow;
        textSize = this.text_gui_style.CalcSize(new GUIContent(LanguageHandler.ClockTestString));
        this.draw_player_name_rect = new Rect(this.xp_bar_draw_rect.right, 25 * this.gameControl.getScreenScale(), 0, textSize.y);
        // The name row starts 25 scaled units from the top, and the level, icon and bar share the
        // row just below it.
        this.level_draw_rect.y = this.draw_player_name_rect.bottom;
        this.xp_bar_draw_rect.y = this.level_draw_rect.y;
        this.xp_icon_draw_rect.y = this.level_draw_rect.y;
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        float fullWidth;
        fullWidth = default(float);
        float fillWidth;
        fillWidth = default(float);
        GUI.Label(this.draw_player_name_rect, this.matchControl.user_character.default_stats.player_name, this.text_gui_style);
        GUI.Label(this.level_draw_rect, this.level_msg, this.matchControl.default_black_right_style);
        fullWidth = this.xp_bar_draw_rect.width;
        GUI.DrawTexture(this.xp_bar_draw_rect, this.xpbar_background_texture, ScaleMode.StretchToFill);
        // Fill fraction is (xp - current) / (next - current); the 1f factor keeps it
        // floating-point. For thresholds 100 and 200, 150 XP and a 300-wide bar, the fill is 150.
        // The width is restored afterwards so the text label and later calls use the full bar.
        fillWidth = fullWidth * (1f * this.matchControl.user_character.getXP() - this.current_level_xp) / (this.next_level_xp - this.current_level_xp);
        this.xp_bar_draw_rect.width = fillWidth;
        GUI.DrawTexture(this.xp_bar_draw_rect, this.xpbar_fill_texture, ScaleMode.StretchToFill);
        this.xp_bar_draw_rect.width = fullWidth;
        GUI.DrawTexture(this.xp_icon_draw_rect, this.matchControl.xp_icon, ScaleMode.StretchToFill);
        GUI.Label(this.xp_bar_draw_rect, this.xp_msg, this.matchControl.default_black_center_style);
    }

    public virtual void Main()
    {
    }
}

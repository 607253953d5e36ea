/*
 * Runs the career hub menu: four navigation buttons, a help button and an optional help overlay.
 * Awake takes the buttons from fixed child indices and the FullscreenBackground from the same
 * object. OnGUI draws the buttons on every call. While show_help is set, it also dims the screen
 * with the background, draws an arrow graphic and four captions beside the buttons, and shows a
 * wide blinking button that closes the overlay. showHelp and hideHelp switch the overlay and
 * is_enabled together.
 */
using System;
using UnityEngine;

[Serializable]
public class CarreraMenuHandler : MonoBehaviour
{
    [NonSerialized]
    public static float BUTTON_BACK_FLASH_MAX_TIME = 2f;

    /// <summary>
    /// Vertical offsets for the four help captions, in unscaled units below the top of
    /// button_jugador; they are multiplied by the screen scale.
    /// </summary>
    public float help_trans1;

    public float help_trans2;

    public float help_trans3;

    public float help_trans4;

    public MainMenuButton button_jugador;

    public MainMenuButton button_equipo;

    public MainMenuButton button_partidos;

    public MainMenuButton button_help;

    public MainMenuButton button_atras;

    public MainMenuButton button_desafios;

    public FullscreenBackground background_handler;

    public Texture help_arrows;

    public Rect help_arrows_render_rect;

    public Rect button_back_render_rect;

    public Rect[] help_msg_render_rect;

    public bool show_help;

    public bool is_enabled;

    /// <summary>
    /// Counts down while help is shown and wraps back to BUTTON_BACK_FLASH_MAX_TIME once it drops
    /// below zero.
    /// </summary>
    public float button_back_flash_timer;

    public Texture xpbar_fill;

    public Texture xpbar_background;

    private MatchControl matchControl;

    public CarreraMenuHandler()
    {
        this.is_enabled = true;
    }

    public virtual void Awake()
    {
        this.matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
        // Child indices: 0 is help, 1 is equipo, 2 is jugador, 3 is partidos, 4 is atras and 6 is
        // desafios; index 5 is not used. button_atras is not drawn here, and only its rectangle is
        // used to place the continue button.
        this.button_jugador = (MainMenuButton)this.transform.GetChild(2).GetComponent(typeof(MainMenuButton));
        this.button_equipo = (MainMenuButton)this.transform.GetChild(1).GetComponent(typeof(MainMenuButton));
        this.button_partidos = (MainMenuButton)this.transform.GetChild(3).GetComponent(typeof(MainMenuButton));
        this.button_help = (MainMenuButton)this.transform.GetChild(0).GetComponent(typeof(MainMenuButton));
        this.button_atras = (MainMenuButton)this.transform.GetChild(4).GetComponent(typeof(MainMenuButton));
        this.button_desafios = (MainMenuButton)this.transform.GetChild(6).GetComponent(typeof(MainMenuButton));
        this.background_handler = (FullscreenBackground)this.GetComponent(typeof(FullscreenBackground));
        // Only x and y of these rectangles are assigned in OnGUI, so their width and height stay
        // zero.
        this.help_msg_render_rect = new Rect[4];
        this.help_msg_render_rect[0] = default(Rect);
        this.help_msg_render_rect[1] = default(Rect);
        this.help_msg_render_rect[2] = default(Rect);
        this.help_msg_render_rect[3] = default(Rect);
        this.button_back_render_rect = default(Rect);
        this.help_arrows_render_rect = default(Rect);
    }

    public virtual void OnGUI()
    {
        // The help button is drawn before the overlay background so the dimming covers it, and the
        // navigation buttons are drawn after it so they stay above the dimming.
        this.button_help.renderGui();
        if (this.show_help)
        {
            this.background_handler.renderGui();
        }
        this.button_jugador.renderGui();
        this.button_equipo.renderGui();
        this.button_partidos.renderGui();
        this.button_desafios.renderGui();
        if (this.show_help)
        {
            // The square arrow graphic runs from the top of jugador to half a button height below
            // the bottom of partidos, and sits directly left of jugador.
            this.help_arrows_render_rect.height = this.button_partidos.draw_rect.bottom + 0.5f * this.button_partidos.draw_rect.height - this.button_jugador.draw_rect.y;
            this.help_arrows_render_rect.width = this.help_arrows_render_rect.height;
            this.help_arrows_render_rect.x = this.button_jugador.draw_rect.x - this.help_arrows_render_rect.width;
            this.help_arrows_render_rect.y = this.button_jugador.draw_rect.y;
            GUI.DrawTexture(this.help_arrows_render_rect, this.help_arrows);
            // All four captions share one x: the arrow's centre minus 100 scaled units.
            this.help_msg_render_rect[0].x = (this.help_arrows_render_rect.x + 0.5f * this.help_arrows_render_rect.width) - (100 * this.matchControl.gameControl.getScreenScale());
            this.help_msg_render_rect[1].x = this.help_msg_render_rect[0].x;
            this.help_msg_render_rect[2].x = this.help_msg_render_rect[0].x;
            this.help_msg_render_rect[3].x = this.help_msg_render_rect[0].x;
            this.help_msg_render_rect[0].y = this.button_jugador.draw_rect.y + (this.help_trans1 * this.matchControl.gameControl.getScreenScale());
            this.help_msg_render_rect[1].y = this.button_jugador.draw_rect.y + (this.help_trans2 * this.matchControl.gameControl.getScreenScale());
            this.help_msg_render_rect[2].y = this.button_jugador.draw_rect.y + (this.help_trans3 * this.matchControl.gameControl.getScreenScale());
            this.help_msg_render_rect[3].y = this.button_jugador.draw_rect.y + (this.help_trans4 * this.matchControl.gameControl.getScreenScale());
            GUI.Label(this.help_msg_render_rect[0], "Revisa y mejora las\nhabilidades de tu jugador", this.matchControl.default_white_right_style);
            GUI.Label(this.help_msg_render_rect[1], "Maneja tu equipo\nconfigura alineación y formación", this.matchControl.default_white_right_style);
            GUI.Label(this.help_msg_render_rect[2], "Elige competiciones\njuega partidos", this.matchControl.default_white_right_style);
            GUI.Label(this.help_msg_render_rect[3], "Información básica de tu jugador", this.matchControl.default_white_right_style);
            // The continue button spans from atras's right edge to the mirrored point, which
            // centres it on the screen. With a width of 1280 and atras.right at 200, the width is
            // 880 and it covers 200 to 1080. It is twice atras's height and raised by half of that
            // height.
            this.button_back_render_rect.width = 2 * (0.5f * Screen.width - this.button_atras.draw_rect.right);
            this.button_back_render_rect.height = 2 * this.button_atras.draw_rect.height;
            this.button_back_render_rect.x = this.button_atras.draw_rect.right;
            this.button_back_render_rect.y = this.button_atras.draw_rect.y - 0.5f * this.button_atras.draw_rect.height;
            this.button_back_flash_timer -= Time.deltaTime;
            // The same rectangle and style are used in both branches, so a click closes help
            // whether the caption is showing or not.
            if (this.button_back_flash_timer > 0.5f * CarreraMenuHandler.BUTTON_BACK_FLASH_MAX_TIME)
            {
                if (GUI.Button(this.button_back_render_rect, "TOCA PARA CONTINUAR", this.matchControl.ingame_emphasis_style))
                {
                    this.show_help = false;
                }
            }
            else if (GUI.Button(this.button_back_render_rect, string.Empty, this.matchControl.ingame_emphasis_style))
            {
                this.show_help = false;
            }
            if (this.button_back_flash_timer < 0)
            {
                this.button_back_flash_timer = CarreraMenuHandler.BUTTON_BACK_FLASH_MAX_TIME;
            }
        }
    }

    /// <summary>
    /// Resets the timer so the caption is visible as soon as the overlay opens.
    /// </summary>
    public virtual void showHelp()
    {
        this.show_help = true;
        this.button_back_flash_timer = CarreraMenuHandler.BUTTON_BACK_FLASH_MAX_TIME;
        this.setEnabled(false);
    }

    /// <summary>
    /// The continue button clears show_help directly, so is_enabled returns to true only through
    /// this method.
    /// </summary>
    public virtual void hideHelp()
    {
        this.show_help = false;
        this.setEnabled(true);
    }

    public virtual void setEnabled(bool _e)
    {
        this.is_enabled = _e;
    }

    public virtual void Main()
    {
    }
}

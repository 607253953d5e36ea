/*
 * Runs the general options panel. Start finds MatchControl on the main camera, takes four buttons
 * by child index, and writes their captions from the current difficulty, camera mode, camera
 * inversion and sound settings. In career and campaign modes, the difficulty button is disabled
 * while a match is in progress. OnGUI builds three label rects once, then draws the camera, sound
 * and difficulty captions to the left of their buttons.
 */
using UnityEngine;
using System;

[System.Serializable]
public class  OptionsMenu_GeneralMenuHandler : MonoBehaviour{

  private GameControl gameControl;
  private MatchControl matchControl;

  // left right button que controla el modo de focalizacion de camara (ver MatchControl)
  public MainMenuButton button_camera, button_invert_camera, button_difficulty, button_sonido;
  public Rect cam_rect, sound_rect, difficulty_rect;
  public bool has_draw_rect;
  public Vector2 text_size;
  public GUIStyle gui_style;

  public virtual void Start() {

    this.matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
    this.gameControl = matchControl.gameControl;
    gui_style = new GUIStyle();
    gui_style.alignment = TextAnchor.MiddleLeft;
    gui_style.normal.textColor = Color.white;
    gui_style.font = matchControl.default_white_center_style.font;

    // The child order is fixed: 0 is camera inversion, 1 is difficulty, 2 is camera mode and 3 is
    // sound.
    this.button_invert_camera = (MainMenuButton)transform.GetChild(0).GetComponent(typeof(MainMenuButton));
    this.button_difficulty = (MainMenuButton)transform.GetChild(1).GetComponent(typeof(MainMenuButton));
    this.button_camera = (MainMenuButton)transform.GetChild(2).GetComponent(typeof(MainMenuButton));
    this.button_sonido = (MainMenuButton)transform.GetChild(3).GetComponent(typeof(MainMenuButton));

    // Only career and campaign modes, and only while in a match, disable the difficulty button and
    // swap in the deactivated texture; every other case leaves it active.
    if(
        this.gameControl.game_mode == GameControl.GAME_MODE_CARRERA
          ||
        this.gameControl.game_mode == GameControl.GAME_MODE_CAMPAIGN
    ){
      if(matchControl.app_state == MatchControl.APP_STATE_INGAME){
        // No se puede cambiar de dificultad en medio de un partido
        this.button_difficulty.setActive(false);
        this.button_difficulty.button_texture = this.matchControl.deactivated_button_texture;
      }
    }

    // One text size, measured from the camera-inversion caption, is used for all three label
    // rects.
    text_size = gui_style.CalcSize(
      new GUIContent(LanguageHandler.OptionsInvertirCamara)
    );


    updateButtonDifficultyMsg();
    updateButtonCameraModeMsg();
    updateButtonCameraInvertMsg();
    updateButtonSoundMsg();


  }

  public virtual void updateButtonDifficultyMsg(){
    // Both the difficulty caption and the camera mode caption below index a name array by the
    // current setting value, so each value needs a matching entry.
    button_difficulty.button_msg = LanguageHandler.game_difficulty_name[matchControl.game_difficulty];
  }

  public virtual void updateButtonCameraModeMsg(){
    button_camera.button_msg = LanguageHandler.camera_mode_name[matchControl.selected_cam_focus_mode];
  }

  public virtual void updateButtonCameraInvertMsg(){
    // codigo zero, invert = 1
    if(matchControl.selected_cam_invert == 1)
      button_invert_camera.button_msg = LanguageHandler.CAMERA_INVERT_NO;
    else
      button_invert_camera.button_msg = LanguageHandler.CAMERA_INVERT_YES;
  }

  public virtual void updateButtonSoundMsg(){
    // The caption follows globalSoundControl.sound_enabled as it stands when this method is
    // called.
    if(matchControl.globalSoundControl.sound_enabled){
      button_sonido.button_msg = LanguageHandler.SONIDO_ACTIVADO;
    }else{
      button_sonido.button_msg = LanguageHandler.SONIDO_DESACTIVADO;
    }
  }

  public virtual void OnGUI() {
    // A GUI depth one below the menu background draws these labels in front of it.
    GUI.depth = MatchControl.GUI_DEPTH_MENU_BACKGROUND - 1;
    // The rects are built on the first OnGUI call and then reused. Each rect starts 200 scaled
    // pixels left of the screen center and is vertically centered on its button's render center.
    if(!has_draw_rect){
      cam_rect = new Rect(
        0.5f * Screen.width - 200 * gameControl.getScreenScale(),
        button_camera.getRenderCenterPosY() - 0.5f * text_size.y,
        text_size.x,
        text_size.y
      );
      sound_rect = new Rect(
        0.5f * Screen.width - 200 * gameControl.getScreenScale(),
        button_sonido.getRenderCenterPosY() - 0.5f * text_size.y,
        text_size.x,
        text_size.y
      );
      difficulty_rect = new Rect(
        0.5f * Screen.width - 200 * gameControl.getScreenScale(),
        button_difficulty.getRenderCenterPosY() - 0.5f * text_size.y,
        text_size.x,
        text_size.y
      );
      has_draw_rect = true;
    }
    GUI.Label(
      cam_rect,
      LanguageHandler.OptionsCamara,
      gui_style
    );
    GUI.Label(
      sound_rect,
      LanguageHandler.SONIDO,
      gui_style
    );
    GUI.Label(
      difficulty_rect,
      LanguageHandler.OptionsDificultad,
      gui_style
    );
  }

  public virtual void Main() { }
}

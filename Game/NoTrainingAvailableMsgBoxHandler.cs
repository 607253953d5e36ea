/*
 * A single-message box shown when no training is available. do_start finds MatchControl on the
 * main camera, scales the inspector sizes, aligns the box's left edge with the training menu's
 * exit button, and centers the box vertically. The one label sits near the top of the box. The
 * training-option hooks do nothing and report the selection as unaffordable, so callers can treat
 * this box like the other training boxes.
 */
using UnityEngine;
using System;

[System.Serializable]
public class NoTrainingAvailableMsgBoxHandler : MonoBehaviour {

  public string menu_msg1;

  public Texture background;
  public float FONT_SIZE = 24;
  public float img_width = 1600, img_height = 600;
  public bool render_self = true; // esto lo usa matchControl
  public int gui_depth;

  public bool is_enabled = true;

  public Rect background_rect;

  protected Rect label1_rect;

  protected MatchControl matchControl;

  public virtual void Start() {
    do_start();
  }

  public virtual void do_start(){
    float _x, _y;

    matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));

    // Scales img_width and img_height in place, so each call multiplies the values already scaled.
    img_width *= matchControl.gameControl.getScreenScale();
    img_height *= matchControl.gameControl.getScreenScale();

    _x = matchControl.gameControl.qualifiers2018_team_training_menu.button_exit.draw_rect.x;
    _y = 0.5f * Screen.height - 0.5f * img_height;
    background_rect = new Rect(_x , _y, img_width, img_height);

    buildLabelRect();
  }

  public virtual void buildLabelRect(){
    Vector2 _text_size = new Vector2();

    _text_size = matchControl.ingame_emphasis_style.CalcSize(
      new GUIContent(LanguageHandler.ClockTestString)
    );

    // The label spans the full box width, starts 120 scaled pixels below the box's top, and is one
    // line of ClockTestString tall in the emphasis style.
    label1_rect = new Rect(
      background_rect.x,
      background_rect.y + 120 * matchControl.gameControl.getScreenScale(),
      img_width,
      _text_size.y
    );
  }


  // sin entrenamientos disponibles: no hay opciones que guardar ni que pagar
  public virtual void setTrainingOptions(StatsTrainingData[] _options){
  }

  public virtual bool isSelectedTrainingAffordable(){
    // There is no training to select, so the answer is always false.
    return false;
  }

  public virtual void OnGUI(){
    // With render_self false, this box draws only when renderGui is called from elsewhere.
    if(render_self)this.renderGui();
  }  

  public virtual void renderGui(){
    
    GUI.depth = gui_depth;
    GUI.DrawTexture(background_rect, background,ScaleMode.StretchToFill);
    GUI.Label(
      label1_rect,
      menu_msg1,
      matchControl.default_white_center_style
    );

  }

  public virtual void setEnabled(bool _e){
    is_enabled = _e;
  }

  public virtual void Main() { }
}

using UnityEngine;
using System;

[System.Serializable]
public class NoTrainingPointsMsgBoxHandler : NarrowMsgBoxHandler {

  public string menu_msg0;
  
  public Rect label_rect0;
  public Rect icon_draw_rect; // dibujado despues de label_rect0 en linea con el label

  public Texture npoint_icon_texture;

  public NoTrainingPointsMsgBoxHandler() {
  }
 
  // @Override
  public override void buildLabelRect(){
    // y overwrite
    Vector2 _text_size = new Vector2();

    // Base builds label_rect first; it is then cut to a single text line.
    base.buildLabelRect();

    _text_size = matchControl.default_white_center_style_wrap.CalcSize(
      new GUIContent(LanguageHandler.Training_NoTrainingPointsA_Test)
    );

    // hangle vertically centered line; font height for single line of text + some gap;
    label_rect.height = 1.2f * _text_size.y;
    // Raising by half the new height centres the line on the base y.
    label_rect.y -= 0.5f * label_rect.height;

    // Square icon as tall as the line; the text plus icon are centred together, x = 0.5W -
    // 0.5(textWidth + iconWidth).
    icon_draw_rect = new Rect(0,0,label_rect.height,label_rect.height);

    // xc = (2x + l)/2
    // x = xc - 0.5f*l
    label_rect0 = new Rect(
       0.5f * Screen.width  - 0.5f * (_text_size.x + icon_draw_rect.width),
       label_rect.y - label_rect.height,
       _text_size.x,
       label_rect.height
    );
    // posicionar icono en relacion al texto
    icon_draw_rect.x = label_rect0.right;
    icon_draw_rect.y = label_rect0.y;


    // Message A with icon sits one line above; B uses label_rect.
    menu_msg0 = LanguageHandler.Training_NoTrainingPointsA;
    menu_msg = LanguageHandler.Training_NoTrainingPointsB;
  }


  // @Override
  public override void renderMessage(){
    base.renderMessage();
    GUI.Label(
      label_rect0,
      menu_msg0,
      matchControl.default_white_center_style_wrap
    );

    GUI.DrawTexture(icon_draw_rect,npoint_icon_texture);

  } 


}

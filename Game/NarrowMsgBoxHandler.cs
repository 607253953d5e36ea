/*
 * A message box sized to 85% of the screen width and 400 scaled pixels tall, which draws its
 * message as wrapped, centered white text.
 */
using UnityEngine;
using System;


[System.Serializable]
public class NarrowMsgBoxHandler : SimpleMsgBoxHandler{

  public NarrowMsgBoxHandler() {
  }
 
  // @Override
  public override void setDimensions(){

    img_width = 0.85f * Screen.width;
    img_height = 400 * matchControl.gameControl.getScreenScale(); 

  }

 
  // @Override
  public override void renderMessage(){  
    GUI.Label(
      label_rect,
      menu_msg,
      matchControl.default_white_center_style_wrap
    );

  }


}

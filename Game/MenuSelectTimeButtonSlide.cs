/*
 * Fills this horizontal button slide with buttons 0 through 3 and places its view at a quarter of
 * the screen height.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MenuSelectTimeButtonSlide : ButtonHSlide
{

  // Use this for initialization
  public MenuSelectTimeButtonSlide(){
  }

  public override void fillButtonList(){
    addButton(0);
    addButton(1);
    addButton(2);
    addButton(3);
  }

  public override float getViewPosY(){
    return 0.25f * Screen.height;
  }


}

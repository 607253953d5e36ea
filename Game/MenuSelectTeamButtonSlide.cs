/*
 * Fills this horizontal button slide with buttons 1 through 5 and places its view at a quarter of
 * the screen height.
 */
using UnityEngine;

[System.Serializable]
public class MenuSelectTeamButtonSlide : ButtonHSlide
{

  // Use this for initialization
  public MenuSelectTeamButtonSlide(){
  }

  public override void fillButtonList(){
    
    addButton(1);
    addButton(2);
    addButton(3);
    addButton(4);
    addButton(5);

  }

  public override float getViewPosY(){
    return 0.25f * Screen.height;
  }


}

/*
 * A header that sits below the base header: after the base setup, it moves down by its own height
 * plus a 15-pixel gap scaled to the screen.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MenuSubHeader : MenuHeader{

  // Use this for initialization
  public MenuSubHeader() {
  
  }
 
  public override void Start(){

    base.Start();
    rect.y+= rect.height + 15 * matchControl.gameControl.getScreenScale();
    return;
  }
}

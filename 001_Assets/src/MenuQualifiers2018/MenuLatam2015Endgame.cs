using UnityEngine;
using System;

[System.Serializable]
public class MenuLatam2015Endgame : MonoBehaviour{

  public Texture background;
  public GUIStyle gui_style;

  protected Rect background_rect;
  protected Rect title_draw_rect;

  protected MatchControl matchControl;

  public virtual void Awake(){
    matchControl = Camera.main.GetComponent<MatchControl>();
  }

  public virtual void Start(){
    throw new System.NotImplementedException();
  }

  // calcula background_rect, title_draw_rect y el gui_style escalado
  public virtual void calcDimensions(){
    throw new System.NotImplementedException();
  }

  public virtual void buildEndgameStrings(){
    throw new System.NotImplementedException();
  }

  public virtual void setStringsPos(int _i, string _title_str, int _bonus_xp,int _total_xp){
    throw new System.NotImplementedException();
  }

  public virtual void Update(){
    throw new System.NotImplementedException();
  }

  public virtual void renderGui(){
    throw new System.NotImplementedException();
  }

  public virtual void renderGui_Resultados(){
    throw new System.NotImplementedException();
  }

  public virtual void renderGui_Detalles(){
    throw new System.NotImplementedException();
  }
}

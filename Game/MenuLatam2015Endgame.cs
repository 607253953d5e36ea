using UnityEngine;
using System;

// Resultado de un partido de torneo (Latam2015; MenuQualifiers2018Endgame lo extiende): sobre el fondo, el titulo,
// los dos equipos con sus goles (y la tanda de penales si la hubo) y lo que el resultado significa en el torneo.
// Sus botones son hijos MainMenuButton que se dibujan solos.
[System.Serializable]
public class MenuLatam2015Endgame : MonoBehaviour{

  public Texture background;
  public GUIStyle gui_style;

  // lo que el resultado significa en el torneo (buildEndgameStrings); sin el, victoria, empate o derrota
  public string endgame_result_msg;

  protected Rect background_rect;
  protected Rect title_draw_rect;
  protected Rect score_draw_rect;
  protected Rect result_draw_rect;

  protected MatchControl matchControl;

  public virtual void Awake(){
    // This runs in Awake so matchControl is set before any Start, including the Start of
    // subclasses, which calls calcDimensions.
    matchControl = Camera.main.GetComponent<MatchControl>();
  }

  public virtual void Start(){
    calcDimensions();
    buildEndgameStrings();
  }

  // calcula background_rect, title_draw_rect y el gui_style escalado
  public virtual void calcDimensions(){
    float _scale = matchControl.gameControl.getScreenScale();
    Vector2 _text_size;

    gui_style.font = matchControl.default_white_center_style.font;
    gui_style.normal.textColor = Color.white;
    gui_style.clipping = TextClipping.Overflow;

    // The background is 1400x800 scaled units, centred on screen. With scale 1 on a 1920x1080
    // screen it sits at x 260, y 140.
    background_rect = new Rect(0.5f * Screen.width - 700 * _scale, 0.5f * Screen.height - 400 * _scale, 1400 * _scale, 800 * _scale);
    _text_size = gui_style.CalcSize(new GUIContent(LanguageHandler.Endgame_TestString));
    // The rows stack with a gap of one text line between them. The title is 2 lines tall, the
    // score 3 lines (room for the shootout line), and the result 2 lines.
    title_draw_rect = new Rect(background_rect.x, background_rect.y + _text_size.y, background_rect.width, 2 * _text_size.y);
    score_draw_rect = new Rect(background_rect.x, title_draw_rect.bottom + _text_size.y, background_rect.width, 3 * _text_size.y);
    result_draw_rect = new Rect(background_rect.x, score_draw_rect.bottom + _text_size.y, background_rect.width, 2 * _text_size.y);
  }

  // el resultado en el torneo, con los datos ya registrados (GameControl.latam2015_aftermatch_register_score)
  public virtual void buildEndgameStrings(){
    Latam2015Data _latam = matchControl.latam2015;
    string _team = matchControl.team_name[0].ToUpper();

    // If the team is still in the group phase and this is not group match 3, the message stays
    // unset. The team is counted as a winner when there is no first elimination score or team 0
    // leads.
    if(_latam.user_won_tournament)
      endgame_result_msg = _team + LanguageHandler.EndgameWin_Final;
    else if(!_latam.eliminationPhaseIsStarted()){
      if(_latam.current_group_match == 3)
        endgame_result_msg = _team + LanguageHandler.EndgameTieOrLoose_FinalFaseGrupos;
    }
    else if(_latam.elimination_scores[0] == null || matchControl.teamIsWinningMatch(0))
      endgame_result_msg = _team + LanguageHandler.EndgameWin_FinalFaseGrupos;
    else
      endgame_result_msg = _team + LanguageHandler.EndgameTieOrLoose_FinalFaseGrupos;
  }

  // el Latam2015 no da puntos: no hay lineas de detalle (MenuQualifiers2018Endgame las tiene)
  public virtual void setStringsPos(int _i, string _title_str, int _bonus_xp,int _total_xp){
  }

  public virtual void Update(){
  }

  public virtual void OnGUI(){
    renderGui();
  }

  public virtual void renderGui(){
    string _score;
    string _result;

    GUI.DrawTexture(background_rect, background, ScaleMode.StretchToFill);

    gui_style.alignment = TextAnchor.MiddleCenter;
    GUI.Label(title_draw_rect, LanguageHandler.EndgameTitle, gui_style);

    _score = matchControl.team_name[0] + " " + matchControl.score[0] + " - " + matchControl.score[1] + " " + matchControl.team_name[1];
    // When match_half is 4, the shootout score goes on a second line inside the 3-line score rect.
    if(matchControl.match_half == 4)
      _score += "\n(" + matchControl.penalty_shootout_handler.penalty_score[0] + " - " + matchControl.penalty_shootout_handler.penalty_score[1] + ")";
    GUI.Label(score_draw_rect, _score, gui_style);

    // With no tournament message, the result falls back to a plain draw, win or loss text for team
    // 0.
    if(endgame_result_msg != null)
      _result = endgame_result_msg;
    else if(matchControl.matchIsDraw())
      _result = LanguageHandler.EndgameTie;
    else if(matchControl.teamIsWinningMatch(0))
      _result = matchControl.team_name[0] + LanguageHandler.EndgameWin;
    else
      _result = LanguageHandler.EndgameLoose;
    GUI.Label(result_draw_rect, _result, gui_style);
  }

  public virtual void renderGui_Resultados(){
    renderGui();
  }

  public virtual void renderGui_Detalles(){
  }
}

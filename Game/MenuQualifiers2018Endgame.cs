/*
 * Shows the end-of-match screen for the 2018 qualifiers mode, with a results view and a details
 * view that two toggle buttons switch between. Start sizes one detail row (a label, a number
 * column and a square coin icon) and then calls buildEndgameStrings. That method scores the match,
 * fills parallel row-string arrays, and updates and saves the mode's point totals. Update keeps
 * exactly one toggle on and restarts the row reveal when the details view opens. renderGui picks
 * the view, and renderGui_Detalles shows one more row every item_to_item_delay seconds until all
 * total_strings rows are visible.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MenuQualifiers2018Endgame : MenuLatam2015Endgame{

  public Texture sp_icon;
  public Texture ssp_icon;

  ///////// Detalles
  protected Rect details_line_draw_rect;
  /// <summary>
  /// Number column of a detail row. It starts one icon-width right of the label rect and is one
  /// icon-width narrower, so both rects end at the same right edge.
  /// </summary>
  protected Rect details_line2_draw_rect;
  /// <summary>
  /// Square coin icon, as tall as a row, placed just right of the number column.
  /// </summary>
  protected Rect details_coin_draw_rect;

  // y coordenada primera linea. Inicializado a -1, se calcula durante
  // la primera invocacion de renderGui. Util para que cada linea se dibuje
  // en la localizacion correcta
  protected float details_start_y = -1; 
  
  public ToggleButton button_resultados;
  public ToggleButton button_detalles;

  /// <summary>
  /// Which view is shown, either STATUS_RESULTADOS or STATUS_DETALLES; only Update changes it,
  /// driven by the toggle buttons.
  /// </summary>
  public int status;
  [System.NonSerialized]public static readonly int STATUS_RESULTADOS = 0;
  [System.NonSerialized]public static readonly int STATUS_DETALLES   = 1;

  /// <summary>
  /// Parallel arrays indexed by detail row: the label, that row's points, and the running total
  /// after that row. They are allocated with 8 slots, one for each row buildEndgameStrings can add,
  /// and total_strings counts the filled slots.
  /// </summary>
  public string[] endgame_msg_str;
  public string[] endgame_bonus_str;
  public string[] endgame_totals_str;
  public int total_strings;

  // cuanto demora un elemento de la lista en aparecer desde el que le
  // precede (en segundos)
  public float item_to_item_delay;

  // control auxiliar para dibujar cada elemento de la lista cuando corresponde --
  // no mostrar de inmediato todos los elementos
  protected float item_to_item_current_delay;

  // ultima linea de detalles a dibujar
  public int current_last_line;

  // flag que indica si el usuario gano el especial de plata y debe mostrarse
  // al final de la lista de detalle, si es que ya se ha mostrado.
  protected bool user_won_ssp;

  public override void Start(){

    calcDimensions();

    // solo se puede hacer aqui porque ya esta disparado el evento start
    // de los hijos de este game object.

    Vector2 _text_size = new Vector2();
    float _total_length;

    // solo para Details:
    _text_size = gui_style.CalcSize(new GUIContent(LanguageHandler.Endgame_DetailsTestString));
    // Row width is the test string's width plus its height, because the height is also the width
    // of the square coin icon. Example: a 300x40 text on a 1000-pixel-wide screen gives a width of
    // 340 and a label x of 330. The number column then spans 370 to 630 and the coin spans 630 to
    // 670.
    _total_length = _text_size.x + _text_size.y;
    details_line_draw_rect = new Rect(0.5f * Screen.width  - 0.5f * _total_length,0,_text_size.x,_text_size.y);
    details_line2_draw_rect = new Rect(details_line_draw_rect.x + _text_size.y,0,details_line_draw_rect.width - _text_size.y,details_line_draw_rect.height);
    details_coin_draw_rect = new Rect(details_line2_draw_rect.right,0,details_line_draw_rect.height,details_line_draw_rect.height);

    // Toggle buttons are found by child index, with child 1 for results and child 2 for details;
    // the screen opens on results.
    button_resultados = (ToggleButton)transform.GetChild(1).GetComponent(typeof(ToggleButton));
    button_detalles = (ToggleButton)transform.GetChild(2).GetComponent(typeof(ToggleButton));

    button_resultados.state = true;
    button_detalles.state = false;

    status = STATUS_RESULTADOS;

    // Scores the match and fills the row strings that both views read.
    buildEndgameStrings();
  }

  // Debe ser invocado en endgame.Start() si la app sabe de antemano
  // que va a usar el ingame endgame handler
  public override void buildEndgameStrings(){
    // Each scoring step adds its points to _total_xp and writes one row at index _count. The
    // result row is always written, so total_strings is at least 1.
    int _xp, _total_xp, _count, _match_xp;

    endgame_msg_str = new string[8];
    endgame_bonus_str = new string[8];
    endgame_totals_str = new string[8];

    _total_xp = 0 ;
    _count = 0;
    // Index 0 of score and of the foul and card counters is the side being scored; index 1 of
    // score is its opponent.
    if(matchControl.score[0] > matchControl.score[1]){
      _xp = Qualifiers2018Data.VICTORY_XP;
      _total_xp += _xp;
      setStringsPos(_count,LanguageHandler.Qualifiers2018EndgameDetails_Result[0],_xp,_total_xp);
    }else if(matchControl.score[0] == matchControl.score[1]){
      _xp = Qualifiers2018Data.TIE_XP;
      _total_xp += _xp;
      setStringsPos(_count,LanguageHandler.Qualifiers2018EndgameDetails_Result[1],_xp,_total_xp);
    }else{
      _xp = Qualifiers2018Data.DEFEAT_XP;
      _total_xp += _xp;
      setStringsPos(_count,LanguageHandler.Qualifiers2018EndgameDetails_Result[2],_xp,_total_xp);
    }
    _count++;

    // The margin bonus needs a lead of three or more goals, so 4-1 qualifies and 3-1 does not.
    if(matchControl.score[0] >= matchControl.score[1] + 3){
      _xp = Qualifiers2018Data.VICTORY_3_XP;
      _total_xp += _xp;
      setStringsPos(_count,LanguageHandler.Qualifiers2018EndgameDetails_3Goles,_xp,_total_xp);
      _count++;
    }

    // The difficulty bonus applies only to wins and ties, with separate win and tie values per
    // level. A difficulty matching none of the five levels leaves _xp at 0 and adds no row.
    if(matchControl.score[0] >= matchControl.score[1] ){
      _xp = 0;
      if(matchControl.game_difficulty == MatchControl.DIFFICULTY_VERY_EASY){ 
        if(matchControl.score[0] > matchControl.score[1]){
          _xp = Qualifiers2018Data.DIFC_VERYEASY_VICTORY_XP;
        }else{
          _xp = Qualifiers2018Data.DIFC_VERYEASY_TIE_XP;
        }
      }else if(matchControl.game_difficulty == MatchControl.DIFFICULTY_EASY){ 
        if(matchControl.score[0] > matchControl.score[1]){
          _xp = Qualifiers2018Data.DIFC_EASY_VICTORY_XP;
        }else{
          _xp = Qualifiers2018Data.DIFC_EASY_TIE_XP;
        }
      }else if(matchControl.game_difficulty == MatchControl.DIFFICULTY_NORMAL){
        if(matchControl.score[0] > matchControl.score[1]){
          _xp = Qualifiers2018Data.DIFC_NORMAL_VICTORY_XP;
        }else{
          _xp = Qualifiers2018Data.DIFC_NORMAL_TIE_XP;
        }
      }else if(matchControl.game_difficulty == MatchControl.DIFFICULTY_HARD){
        if(matchControl.score[0] > matchControl.score[1]){
          _xp = Qualifiers2018Data.DIFC_HARD_VICTORY_XP;
        }else{
          _xp = Qualifiers2018Data.DIFC_HARD_TIE_XP;
        }
      }else if(matchControl.game_difficulty == MatchControl.DIFFICULTY_LEGEND){
        if(matchControl.score[0] > matchControl.score[1]){
          _xp = Qualifiers2018Data.DIFC_LEGEND_VICTORY_XP;
        }else{
          _xp = Qualifiers2018Data.DIFC_LEGEND_TIE_XP;
        }
      }
      if(_xp != 0){
        _total_xp += _xp;
        setStringsPos(
          _count,
          LanguageHandler.Qualifiers2018EndgameDetails_Difficulty[matchControl.game_difficulty],
          _xp,
          _total_xp
        );
        _count++;
      }
    }

    // Penalties scale with the count, so two fouls give one row of -2 × FOUL_PENALTY_XP.
    if(matchControl.foul_count[0] > 0){
      _xp = -Qualifiers2018Data.FOUL_PENALTY_XP * matchControl.foul_count[0];
      _total_xp += _xp;
      setStringsPos(_count,LanguageHandler.Qualifiers2018EndgameDetails_Faltas,_xp,_total_xp);
      _count++;
    }

    if(matchControl.yellow_card_count[0] > 0){
      _xp = -Qualifiers2018Data.YELLOWCARD_PENALTY_XP * matchControl.yellow_card_count[0];
      _total_xp += _xp;
      setStringsPos(_count,LanguageHandler.Qualifiers2018EndgameDetails_TAmarillas,_xp,_total_xp);
      _count++;
    }

    if(matchControl.red_card_count[0] > 0){
      _xp = -Qualifiers2018Data.REDCARD_PENALTY_XP * matchControl.red_card_count[0];
      _total_xp += _xp;
      setStringsPos(_count,LanguageHandler.Qualifiers2018EndgameDetails_TRojas,_xp,_total_xp);
      _count++;
    }

    // Points already recorded for this match are deducted, so replaying the match only pays the
    // improvement over the earlier result.
    _match_xp = matchControl.qualifiers2018.getEarnedTPByMatch(matchControl.qualifiers2018.selected_match);
    if(_match_xp > 0){
      _xp = -_match_xp;
      _total_xp += _xp;
      setStringsPos(_count,LanguageHandler.Qualifiers2018EndgameDetails_PPrevios,_xp,_total_xp);
      _count++;
    }

    // si me quedo por debajo del minimo, setear a minimo
    if(_total_xp < Qualifiers2018Data.MIN_TOTAL_XP ){
      // The minimum row replaces the running total instead of adding to it, so both its bonus and
      // total columns show the minimum.
      _xp = Qualifiers2018Data.MIN_TOTAL_XP;
      _total_xp = _xp;
      setStringsPos(_count,LanguageHandler.Qualifiers2018EndgameDetails_PMinimo,_xp,_total_xp);
      _count++;
    }

    // The stored per-match value never decreases. With 5 points stored and 8 earned now, the
    // deduction row leaves a total of 3 (if the minimum does not apply) and the record becomes 8.
    // A negative total keeps the record at 5.
    matchControl.qualifiers2018.setEarnedTPByMatch(
      matchControl.qualifiers2018.selected_match,
      Mathf.Max(_match_xp,_match_xp + _total_xp)
    );

    total_strings = _count;

    // The overall total receives the net value, which can be negative only if MIN_TOTAL_XP is
    // negative.
    matchControl.qualifiers2018.addTotalEarnedTP(_total_xp);

    // chequear si se gano el SSP: la fecha se juega por primera vez (su resultado ya quedo registrado al terminar el partido)
    if(_match_xp == 0){
      // One special point is granted and flagged, so both views show it.
      matchControl.qualifiers2018.addTotalEarnedSP(1);
      user_won_ssp = true;
    }

    // Saves the updated totals; each call to buildEndgameStrings adds to the totals again.
    matchControl.gameControl.saveQualifiers2018();
  }


  /// <summary>
  /// Writes row _i of the three arrays, so _i must be below the 8 allocated slots. Each number gets
  /// a trailing space.
  /// </summary>
  public override void setStringsPos(int _i, string _title_str, int _bonus_xp,int _total_xp){
    endgame_msg_str[_i] = _title_str;
    // suponemos xp entera de una sola cifra -- incluir espacios en blanco
    // para que se vean como si la xp siempre fuera de dos cifras
    endgame_bonus_str[_i] = _bonus_xp + " ";
    endgame_totals_str[_i] = _total_xp + " ";
  }


  public override void Update()
  {
    // Each branch forces its own toggle back on, so clicking the active button cannot leave both
    // toggles off; pressing the other button switches the view.
    if(status == STATUS_RESULTADOS){
      if(!button_resultados.state)button_resultados.state = true;
      if(button_detalles.state){
        status = STATUS_DETALLES;

        button_resultados.state = false;
        // Entering details restarts the reveal, with one row visible and a full delay before the
        // next row appears.
        item_to_item_current_delay = item_to_item_delay;
        current_last_line = 1;
      }
    }else if(status == STATUS_DETALLES ){
      if(!button_detalles.state)button_detalles.state = true;
      if(button_resultados.state){
        status = STATUS_RESULTADOS;
        button_detalles.state = false;
      }
    }
  }

  public override void renderGui(){

    // A value of -1 marks this as not yet computed; it is set on the first call. The formula
    // centers a nine-row block around the midpoint between the title's bottom and a point derived
    // from the results button's pos_y and half height, offset by background_rect.y.
    if(details_start_y == -1)
      details_start_y = background_rect.y
        + 0.5f * (
          0.5f * Screen.height - button_resultados.half_button_height * matchControl.gameControl.getScreenScale()
          + button_resultados.pos_y * matchControl.gameControl.getScreenScale()
          - title_draw_rect.bottom
        )
        - 0.5f * (9 * details_line_draw_rect.height);

    if(status == STATUS_RESULTADOS){

      renderGui_Resultados();

    }else{

      renderGui_Detalles();

    }
  }

  public override void renderGui_Resultados(){

    gui_style.alignment = TextAnchor.MiddleCenter;
    // The base results are drawn centered. The SP summary then goes on row 12 counted from
    // details_start_y and shows the final running total, taken from the last row.
    base.renderGui();

    details_line_draw_rect.y = details_start_y + 12 * details_line_draw_rect.height;
    details_line2_draw_rect.y = details_line_draw_rect.y;
    details_coin_draw_rect.y = details_line_draw_rect.y;

    gui_style.alignment = TextAnchor.MiddleLeft;
    GUI.Label(details_line_draw_rect,LanguageHandler.Qualifiers2018EndgameDetails_ResultSPMsg,gui_style);
    
    gui_style.alignment = TextAnchor.MiddleRight;
    GUI.Label(details_line2_draw_rect,endgame_totals_str[total_strings-1],gui_style);
    GUI.DrawTexture(details_coin_draw_rect,sp_icon,ScaleMode.StretchToFill);

    if(user_won_ssp){
      details_line2_draw_rect.y += details_line_draw_rect.height;
      // The special-point line sits one row lower and shows digit_str[1] with the ssp icon, with
      // no label.
      GUI.Label(details_line2_draw_rect,LanguageHandler.digit_str[1],gui_style);

      details_coin_draw_rect.y += details_line_draw_rect.height;
      GUI.DrawTexture(details_coin_draw_rect,ssp_icon,ScaleMode.StretchToFill);
    }

  }

  public override void renderGui_Detalles(){
    int _i;

    GUI.DrawTexture(background_rect,background,ScaleMode.StretchToFill);

    gui_style.alignment = TextAnchor.MiddleCenter;
    GUI.Label(title_draw_rect,LanguageHandler.EndgameDetailsTitle,gui_style);

    // Rows are drawn from details_start_y downward, one row height apart, for indexes below
    // current_last_line.
    details_line_draw_rect.y = details_start_y;
    details_line2_draw_rect.y = details_line_draw_rect.y;
    details_coin_draw_rect.y = details_line_draw_rect.y;

    for(_i = 0; _i < current_last_line ; _i++){
      gui_style.alignment = TextAnchor.MiddleLeft;
      GUI.Label(details_line_draw_rect,endgame_msg_str[_i],gui_style);
      
      gui_style.alignment = TextAnchor.MiddleRight;
      GUI.Label(details_line2_draw_rect,endgame_bonus_str[_i],gui_style);
      GUI.DrawTexture(details_coin_draw_rect,sp_icon,ScaleMode.StretchToFill);

      details_line_draw_rect.y += details_line_draw_rect.height;
      details_line2_draw_rect.y += details_line_draw_rect.height;
      details_coin_draw_rect.y += details_line_draw_rect.height;
    }

    // espacio entre lineas.
    details_line_draw_rect.y = details_start_y + 9 * details_line_draw_rect.height;
    // The total sits at fixed row 9, which leaves row 8 empty after at most eight detail rows. It
    // shows the running total of the last revealed row, so it counts up as rows appear.
    details_line2_draw_rect.y = details_line_draw_rect.y;
    details_coin_draw_rect.y = details_line_draw_rect.y;

    gui_style.alignment = TextAnchor.MiddleLeft;
    GUI.Label(details_line_draw_rect,LanguageHandler.PremioTotal,gui_style);
    
    gui_style.alignment = TextAnchor.MiddleRight;
    GUI.Label(details_line2_draw_rect,endgame_totals_str[current_last_line - 1],gui_style);
    GUI.DrawTexture(details_coin_draw_rect,sp_icon,ScaleMode.StretchToFill);

    if(user_won_ssp){
      // The special-point line goes two rows below the total, on row 11.
      details_line_draw_rect.y += 2 * details_line_draw_rect.height;
      gui_style.alignment = TextAnchor.MiddleLeft;
      GUI.Label(details_line_draw_rect,LanguageHandler.PremioSpecialSkillPoints,gui_style);

      details_line2_draw_rect.y += 2 * details_line_draw_rect.height;
      gui_style.alignment = TextAnchor.MiddleRight;
      GUI.Label(details_line2_draw_rect,LanguageHandler.digit_str[1],gui_style);

      details_coin_draw_rect.y += 2 * details_line_draw_rect.height;
      GUI.DrawTexture(details_coin_draw_rect,ssp_icon,ScaleMode.StretchToFill);
    }

    // Advances the reveal by frame time. Each call adds at most one row, and the timer resets to
    // the full delay every time a row is added.
    if(current_last_line < total_strings){
      item_to_item_current_delay -= Time.deltaTime;
      if(item_to_item_current_delay <=0){
        item_to_item_current_delay = item_to_item_delay;
        current_last_line++;
      }
    }
  }
}

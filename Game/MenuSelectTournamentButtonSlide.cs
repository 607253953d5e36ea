using UnityEngine;
using System;

[System.Serializable]
public class MenuSelectTournamentButtonSlide : ButtonHSlide
{

  // Use this for initialization
  public MenuSelectTournamentButtonSlide(){
  }

  /// <summary>
  /// Clones the first child once per tournament; a keep_locked_version tournament also gets one
  /// extra button per matching won entry, placed before it.
  /// </summary>
  public override void fillButtonList(){
    Competicion[] temporada = null;
    MainMenuButton current_button = null, new_button = null;
    int i, j, next_button_i;

    temporada = Season.getTournamentList(
      matchControl.gameControl.select_tournament_menu_handler.visible_season,
      false
    );

    current_button= (MainMenuButton)transform.GetChild(0).GetComponent(typeof(MainMenuButton));
    // With no tournaments the template is destroyed and nothing is registered, so the empty-list
    // guards below apply.
    if(temporada.Length == 0){
      Destroy(current_button.gameObject);
      return;
    }

    configTournamentButton(current_button,temporada[0],temporada[0].id);
    next_button_i=1;
    for(i = 1; i < temporada.Length; i++){

      // render los torneos conquistados de este item en la lista. Para hacer
      // lugar a estos botones extra fuera de la lista, empujo hacia la derecha
      // los botones que vienen en la lista (incremento next_button_i)
      if(temporada[i].keep_locked_version){
        for(j=0;j<matchControl.carrera.getWonTournamentsListLength();j++){
          if(Competicion.compareTournamentId(
            matchControl.carrera.getWonTournamentInList(j),
            temporada[i].id
          )){
            new_button= (MainMenuButton)MonoBehaviour.Instantiate(current_button);
            // Slots are 400 apart from 125, e.g. slot 2 gives pos_x 925.
            new_button.pos_x = 125 + next_button_i * 400;
            next_button_i++;

            // Reparenting appends the clone as the last child, so child index follows
            // next_button_i; the loop below relies on that.
            new_button.transform.parent = transform;
            configTournamentButton(
              new_button,temporada[i],matchControl.carrera.getWonTournamentInList(j)
            );
          }
        }
      }
      
      new_button= (MainMenuButton)MonoBehaviour.Instantiate(current_button);
      new_button.pos_x = 125 + next_button_i * 400;
      next_button_i++;

      new_button.transform.parent = transform;
      configTournamentButton(new_button,temporada[i],temporada[i].id);
    }

    // ahora: agregar solo los botones que representan torneos que comienzan de paraguas
    for(i=0; i<next_button_i; i++){
      new_button = (MainMenuButton)transform.GetChild(i).GetComponent(typeof(MainMenuButton));
      if(new_button.button_id >= 2000){
        addButton(i);
      }
    }

    return;
  }

  // @Override
  public override void addButton(MainMenuButton _button_to_add){
    base.addButton(_button_to_add);
    _button_to_add.calcSize();
  }

  public override void configTournamentButton(MainMenuButton _button,Competicion _competition, int _id){
    _button.button_msg = _competition.nombre_boton;
    // por el momento, usamos valores encima de 9000 para identificar los ids de
    // de torneos dentro de temporada. Luego identificar los clicks devolviendo
    // competition.getTournamentById(pressed_button - 9000)
    _button.button_id = 9000 + _id;

    // Locked seasons deactivate every button, and the won check is skipped.
    if(matchControl.gameControl.select_tournament_menu_handler.visible_season
        > matchControl.carrera.max_unlocked_season){
      _button.button_extra_texture = matchControl.locked_tournament_texture;
      _button.setActive(false);
    }else if(matchControl.carrera.isTournamentIdInWonList(_id)){
      _button.button_extra_texture = matchControl.won_tournament_texture;
    }else{
      _button.button_extra_texture = null;
    }
  }

  public override float getViewPosY(){
    // For example, height 800 at scale 1 gives 400 - 250 = 150.
    return 0.5f * Screen.height - 250 * gameControl.getScreenScale();
  }

  public override float getViewHeight(){
    // An empty list reports zero height, and the overrides below skip base scroll, layout and
    // drawing.
    if(button_list.Length <= 0){
      return 0; // no hay botones en la lista
    }else{
      return base.getViewHeight();
    }
  }

  public override void calcScrollSteps(){
    if(button_list.Length > 0){
      base.calcScrollSteps();
    }
  }

  public override void setViewDimensions(){
    if(button_list.Length >0){
      base.setViewDimensions();
    }
  }

  public override void OnGUI(){
    if(button_list.Length > 0){
      base.OnGUI();
    }
  }


}

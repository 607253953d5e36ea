/*
 * Confirmation box that picks its question text in Start from the game mode, and in qualifiers
 * mode also from the sub-mode.
 */
using UnityEngine;

[System.Serializable]
public class ExitGameModeConfirmMsgboxHandler : NarrowMsgBoxHandler{
	
	public override void Start(){
		base.Start();
		// Combinations not listed keep whatever message the base Start set.
		if( matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA )
                	menu_msg = LanguageHandler.DeseasSalirDeModoCarrera;
		else if( matchControl.gameControl.game_mode == GameControl.GAME_MODE_LATAM2015 )
                	menu_msg = LanguageHandler.DeseasSalirDeModoLatam2015;
		else if( matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018 ){
			if( matchControl.gameControl.sub_game_mode == GameControl.SUB_GAME_MODE_QF_LATAM_2018 )
				               	menu_msg = LanguageHandler.DeseasSalirDeModoQualifiers2018;
			else if( matchControl.gameControl.sub_game_mode == GameControl.SUB_GAME_MODE_NATLEAGUE_2016 )
							   	menu_msg = LanguageHandler.DeseasSalirDeModoLigaNacional;
		}
	}//...Start
	
	
}//...class ExitGameModeConfirmMsgboxHandler

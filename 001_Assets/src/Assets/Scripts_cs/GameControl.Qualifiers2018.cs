using UnityEngine;
using System.Collections;

// GameControl: las eliminatorias 2018 y las ligas nacionales 2016.
public partial class GameControl : MonoBehaviour {

	// los botones de este modo; false si el id no es suyo
	public virtual bool notifyQualifiers2018ButtonClick(MainMenuButton _button) {
		int id = _button.button_id;

		// Qualifiers2018
		if (id == BUTTON_ID_QUALIFIERS2018_MAIN_SALIR) on_qualifiers2018_mainmenu_salir(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_MAIN_OK) on_qualifiers2018_mainmenu_ok(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_OPCIONES) on_qualifiers2018_opciones(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_OPCIONES_ATRAS) on_qualifiers2018_opciones_volver(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_MAIN_DESAFIOS) on_qualifiers2018_desafios(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_MAIN_ESTRATEGIA) on_qualifiers2018_strategy(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_MAIN_TEAM_TRAINING) on_qualifiers2018_team_training(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_DETAILS_BACK) on_qualifiers2018_details_back(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_BACK) on_qualifiers2018_team_training_back(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_START) on_qualifiers2018_team_training_start(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_CANCEL) on_qualifiers2018_team_training_cancel(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_OK) on_qualifiers2018_team_training_ok(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_NO_SKILL_POINTS_OK) on_qualifiers2018_no_skill_points_ok(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_TRAINING_AYUDA) on_qualifiers2018_team_training_ayuda(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_FINAL_RESULT_OK) on_qualifiers2018_final_result_ok(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_DESAFIOS_DETALLES_BACK) on_qualifiers2018_desafios_detalles_back(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_DESAFIOS_BACK) on_qualifiers2018_desafios_back(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_DESAFIO_TERMINADO_MSGBOX_OK) on_qualifiers2018_desafio_terminado_msgbox_ok(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_FINAL_FASE1_MSGBOX_OK) on_qualifiers2018_finalfase1_msgbox_ok(_button);
		else if (id == BUTTON_ID_QUALIFIERS2018_TEAM_SPECIALS_TRAINING_START) on_qualifiers2018_special_training_start(_button);
		else return false;
		return true;
	}

	public virtual void getHasSavedQualifiers2018() {
		throw new System.NotImplementedException();
	}

	public virtual void startQualifiers2018Creation() {
		throw new System.NotImplementedException();
	}

	public virtual void createQualifiers2018InfoContainer() {
		throw new System.NotImplementedException();
	}

	public virtual void createQualifiers2018MainMenu() {
		throw new System.NotImplementedException();
	}

	public virtual void createQualifiers2018MainMenuButtons() {
		throw new System.NotImplementedException();
	}

	public virtual void saveQualifiers2018LoadingDetails() {
		throw new System.NotImplementedException();
	}

	public virtual void createLigaDesbloqueadaQuickMsgBox(int _league, string _league_name) {
		throw new System.NotImplementedException();
	}
}

using UnityEngine;
using System.Collections;

// GameControl: el torneo Latam 2015.
public partial class GameControl : MonoBehaviour {

	// los botones de este modo; false si el id no es suyo
	public virtual bool notifyLatam2015ButtonClick(MainMenuButton _button) {
		int id = _button.button_id;

		// Latam2015
		if (id == BUTTON_ID_LATAM2015_NEW) on_latam2015_new(_button);
		else if (id == BUTTON_ID_LATAM2015_CONTINUAR) on_latam2015_continuar(_button);
		else if (id == BUTTON_ID_LATAM2015_MAIN_SALIR) on_latam2015_salir(_button);
		else if (id == BUTTON_ID_LATAM2015_SELECT_TEAM_CANCEL) on_latam2015_select_team_cancel();
		else if (id == BUTTON_ID_LATAM2015_TEAM_SUB) on_latam2015_team_sub();
		else if (id == BUTTON_ID_LATAM2015_TEAM_ADD) on_latam2015_team_add();
		else return false;
		return true;
	}

	public virtual void getHasSavedLatam2015() {
		throw new System.NotImplementedException();
	}

	public virtual void loadSavedLatam2015(string _save_code) {
		throw new System.NotImplementedException();
	}

	public virtual void createLatam2015MainMenu() {
		throw new System.NotImplementedException();
	}

	public virtual void createLatam2015MainMenu_TablaPosiciones() {
		throw new System.NotImplementedException();
	}

	public virtual void destroyLatam2015MainMenu_TablaPosiciones() {
		throw new System.NotImplementedException();
	}

	public virtual void createLatam2015MainMenu_TablaPartidos() {
		throw new System.NotImplementedException();
	}

	public virtual void destroyLatam2015MainMenu_TablaPartidos() {
		throw new System.NotImplementedException();
	}

	public virtual void createLatam2015DesbloquearEquipoMenu(int[] _teams) {
		throw new System.NotImplementedException();
	}
}

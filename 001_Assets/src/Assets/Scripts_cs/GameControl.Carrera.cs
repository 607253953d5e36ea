using UnityEngine;
using System.Collections;

// GameControl: el modo carrera.
public partial class GameControl : MonoBehaviour {

	// los botones de este modo; false si el id no es suyo
	public virtual bool notifyCarreraButtonClick(MainMenuButton _button) {
		int id = _button.button_id;

		// calendario y desafios (tambien en carrera)
		if (id == BUTTON_ID_CARRERA_DESAFIOS) on_select_challenge_clic(_button);
		else return false;
		return true;
	}

	public virtual void createCarreraMenu() {
		throw new System.NotImplementedException();
	}

	public virtual void createCarreraEndmatchProgressMenu() {
		throw new System.NotImplementedException();
	}

	public virtual void createBuyPowersMenu(int _mode) {
		throw new System.NotImplementedException();
	}

	public virtual void on_carrera_tabla_partidos_clic() {
		throw new System.NotImplementedException();
	}

	public virtual void saveCarreraAndUserChar() {
		throw new System.NotImplementedException();
	}
}

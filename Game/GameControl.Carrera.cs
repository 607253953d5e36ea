using UnityEngine;
using System.Collections;

// GameControl: el modo carrera.
public partial class GameControl : MonoBehaviour {

	// los botones de este modo; false si el id no es suyo
	public virtual bool notifyCarreraButtonClick(MainMenuButton _button) {
		// Returning false lets the caller pass the button to another mode's handler.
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

	// _mode 2: entrenamiento especial del Qualifiers2018, los poderes del jugador elegido en el menu de entrenamiento
	public virtual void createBuyPowersMenu(int _mode) {
		// Only 2 picks the Qualifiers2018 prefab; any other value uses the normal one.
		buy_powers_menu_handler = (BuyPowersMenuHandler)((GameObject)Instantiate(_mode == 2 ? prefab_qualifiers2018_buy_powers_menu : prefab_buy_powers_menu)).GetComponent(typeof(BuyPowersMenuHandler));
		buy_powers_menu_handler.qualifiers2018_mode = (_mode == 2);
		// Mode 2 requires qualifiers2018_team_training_menu to exist. The player is taken from
		// team 0.
		if (_mode == 2) buy_powers_menu_handler.qf2018_train_player = matchControl.getPlayerFromTeamControl_DefaultIndex(0, qualifiers2018_team_training_menu.selected_player_team_index);
	}

	public virtual void on_carrera_tabla_partidos_clic() {
		throw new System.NotImplementedException();
	}

	public virtual void saveCarreraAndUserChar() {
		throw new System.NotImplementedException();
	}
}

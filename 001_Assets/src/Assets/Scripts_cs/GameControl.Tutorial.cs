using UnityEngine;
using System.Collections;

// GameControl: el tutorial basico y el avanzado.
public partial class GameControl : MonoBehaviour {

	// los botones de este modo; false si el id no es suyo
	public virtual bool notifyTutorialButtonClick(MainMenuButton _button) {
		int id = _button.button_id;

		// tutorial
		if (id == BUTTON_ID_NEWORADVANCED_TUTORIAL_GOTO_BASIC) startTutorial(false);
		else if (id == BUTTON_ID_NEWORADVANCED_TUTORIAL_GOTO_ADVANCED) startTutorial(true);
		else if (id == BUTTON_ID_NEWORADVANCED_TUTORIAL_CANCEL) {
			destroyParentMenu(_button);
			createMainMenu();
		}
		else return false;
		return true;
	}

	public virtual void startTutorial(bool _advanced) {
		throw new System.NotImplementedException();
	}

	public virtual void on_exit_tutorial(MainMenuButton _button) {
		throw new System.NotImplementedException();
	}
}

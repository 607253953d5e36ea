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

		// la X (en el lugar del boton de opciones) pide confirmacion; mientras tanto el tutorial queda en pausa
		else if (id == BUTTON_ID_TUTORIAL_EXIT) {
			matchControl.tutorial_renderer.render_msgbox = true;
			matchControl.pause_handler.setPauseMode(PauseHandler.PAUSE_MODE_OPTIONS);
		}
		else if (id == BUTTON_ID_TUTORIAL_EXIT_CANCEL) {
			matchControl.tutorial_renderer.render_msgbox = false;
			matchControl.pause_handler.setPauseMode(PauseHandler.PAUSE_MODE_NO);
		}
		else if (id == BUTTON_ID_TUTORIAL_EXIT_CONFIRM) on_exit_tutorial(_button);
		else return false;
		return true;
	}

	// el tutorial se juega como un partido sin publico ni reloj: los equipos se arman y se cargan como en un amistoso;
	// al terminar la carga MatchControl empieza el partido y su parte y crea el TutorialRenderer
	// (afterloading_start_tutorial). Cada fase pone en la cancha solo a los jugadores que pide (MatchControl.handleTutorial)
	public virtual void startTutorial(bool _advanced) {
		// Cleared as well as destroyed, so later null checks see the menu as gone.
		if (new_or_advanced_tutorial_menu != null) Destroy(new_or_advanced_tutorial_menu);
		new_or_advanced_tutorial_menu = null;
		destroyMainMenuAvatar();
		game_mode = GAME_MODE_TUTORIAL;
		selectUniforms();
		matchControl.resetTutorialFlags();
		if (_advanced) matchControl.configAdvancedTutorial();
		// These flags, the teams and the hair flag must all be set before startLoadingResources,
		// because the after-loading step reads them.
		matchControl.afterloading_start_tutorial = true;
		matchControl.afterloading_start_tutorial_advanced = _advanced;
		matchControl.gameTimeIdToTimeScale();
		createLoadingIcon();
		createLoadingTip();
		matchControl.createTeams();
		matchControl.need_to_load_players_hair = true;
		matchControl.startLoadingResources();
	}

	// salir del tutorial (la X confirmada, o la burbuja de la ultima fase): el tutorial queda hecho (SVCD-010), asi el
	// proximo arranque va directo al menu principal
	public virtual void on_exit_tutorial(MainMenuButton _button) {
		// Unpausing first keeps the options pause from carrying over into the main menu.
		if (matchControl.pause_handler.isPaused()) matchControl.pause_handler.setPauseMode(PauseHandler.PAUSE_MODE_NO);
		Destroy(matchControl.tutorial_renderer.gameObject);
		matchControl.tutorial_renderer = null;
		matchControl.afterloading_start_tutorial = false;
		matchControl.afterloading_start_tutorial_advanced = false;
		matchControl.resetTutorialFlags();
		first_time_tutorial_done = true;
		// The explicit Save writes the done flag at once, so it survives the app closing before
		// Unity's own save.
		PlayerPrefs.SetInt(PLAYER_PREF_FT_TUTORIAL_DONE, 1);
		PlayerPrefs.Save();
		matchEndToMainMenu();
	}
}

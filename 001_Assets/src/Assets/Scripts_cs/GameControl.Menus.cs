using UnityEngine;
using System.Collections;

// GameControl: los metodos de pantallas y menus que las otras partes de la clase llaman.
public partial class GameControl : MonoBehaviour {

	private string save_game_code;

	//-----------------------------------------------------
	// escala de la GUI y datos generales
	//-----------------------------------------------------
	public virtual float getScreenScale() {
		return screen_scale;
	}

	public virtual string getSaveGameCode() {
		return save_game_code;
	}

	public virtual void setSaveGameCode(string _save_code) {
		save_game_code = _save_code;
	}

	// la prueba de conexion es testInternetConnection: deja el resultado en has_internet_connection
	public virtual IEnumerator hasInternetConection() {
		return testInternetConnection();
	}

	public virtual void notifyButtonClick(MainMenuButton _button) {
		throw new System.NotImplementedException();
	}

	//-----------------------------------------------------
	// arranque y menu principal
	//-----------------------------------------------------
	public virtual void createTutorialOrMainMenu() {
		throw new System.NotImplementedException();
	}

	public virtual void createMainMenu() {
		throw new System.NotImplementedException();
	}

	public virtual void destroyMainMenuAvatar() {
		throw new System.NotImplementedException();
	}

	public virtual void createNetworkErrorMsgBox() {
		throw new System.NotImplementedException();
	}

	public virtual void createLoginProcessMsgBox() {
		throw new System.NotImplementedException();
	}

	public virtual void createLoadingIcon() {
		throw new System.NotImplementedException();
	}

	public virtual void destroyLoadingIcon() {
		throw new System.NotImplementedException();
	}

	public virtual void destroyLoadingTip() {
		throw new System.NotImplementedException();
	}

	public virtual void createConfigOptionsMenu() {
		throw new System.NotImplementedException();
	}

	public virtual void destroyConfigOptionsMenu() {
		throw new System.NotImplementedException();
	}

	public virtual void saveConfigOptions() {
		throw new System.NotImplementedException();
	}

	//-----------------------------------------------------
	// avatar y uniformes
	//-----------------------------------------------------
	public virtual void createGuiPlayerAvatar() {
		throw new System.NotImplementedException();
	}

	public virtual void DestroyGuiPlayerAvatar() {
		throw new System.NotImplementedException();
	}

	public virtual void selectUniforms() {
		throw new System.NotImplementedException();
	}

	public virtual void selectUserTeamUniform() {
		throw new System.NotImplementedException();
	}

	//-----------------------------------------------------
	// pregame, partido y endgame
	//-----------------------------------------------------
	public virtual void createPreGameMenu() {
		throw new System.NotImplementedException();
	}

	public virtual void createPreGameBackground() {
		throw new System.NotImplementedException();
	}

	public virtual void createPregameConfirmMenu() {
		throw new System.NotImplementedException();
	}

	public virtual void createStrategyMenu() {
		throw new System.NotImplementedException();
	}

	public virtual void on_strategy_player_power_list_close(MainMenuButton _button) {
		throw new System.NotImplementedException();
	}

	public virtual void showIngameGui() {
		throw new System.NotImplementedException();
	}

	public virtual void hideIngameGui() {
		throw new System.NotImplementedException();
	}

	public virtual void hideIngameOptionsButton() {
		throw new System.NotImplementedException();
	}

	public virtual bool hasOnscreenJoystick() {
		return has_onscreen_joystick;
	}

	public virtual GameObject getOnscreenJoystick() {
		return onscreen_joystick;
	}

	public virtual void showOnscreenJoystick() {
		throw new System.NotImplementedException();
	}

	public virtual void hideOnscreenJoystick() {
		throw new System.NotImplementedException();
	}

	public virtual void createHalftimeAdvert() {
		throw new System.NotImplementedException();
	}

	public virtual void createHalftimeAdvert_EndMatch() {
		throw new System.NotImplementedException();
	}

	public virtual void createIngameReconnectMsgBox() {
		throw new System.NotImplementedException();
	}

	public virtual void createEndgameMenu() {
		throw new System.NotImplementedException();
	}

	public virtual void destroyEndgameMenu() {
		throw new System.NotImplementedException();
	}

	public virtual void on_exit_tutorial(MainMenuButton _button) {
		throw new System.NotImplementedException();
	}

	//-----------------------------------------------------
	// carrera
	//-----------------------------------------------------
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

	//-----------------------------------------------------
	// Latam2015
	//-----------------------------------------------------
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

	//-----------------------------------------------------
	// Qualifiers2018
	//-----------------------------------------------------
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

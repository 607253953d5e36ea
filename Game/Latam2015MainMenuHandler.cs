/*
 * Switches the Latam 2015 main menu between the standings table and the match table, using two
 * toggle buttons that act as a pair. Start hides both toggles once the elimination phase has
 * begun. Otherwise Update keeps the current mode's toggle on, and when the other toggle is pressed
 * it destroys one table and creates the other.
 */
using UnityEngine;

[System.Serializable]
public class Latam2015MainMenuHandler : MonoBehaviour{

	public ToggleButton button_tabla_posiciones;
	public ToggleButton button_partidos;
	
	public int current_display_mode;	//one of DISPLAY_MODE_POSICIONES or DISPLAY_MODE_PARTIDOS
	/// <summary>
	/// Left at its default 0, the same value current_display_mode starts with, so the menu begins
	/// in standings mode.
	/// </summary>
	public static int DISPLAY_MODE_POSICIONES;
	public static int DISPLAY_MODE_PARTIDOS = 1;
	public bool is_enabled;
	
	
	protected MatchControl matchControl;
	
	public virtual void Awake(){
		matchControl = Camera.main.GetComponent<MatchControl>();
	}//...Awake
	
	
	public virtual void Start(){
		button_tabla_posiciones = transform.GetChild(2).GetComponent<ToggleButton>();
		button_partidos = transform.GetChild(3).GetComponent<ToggleButton>();
		if( matchControl.latam2015.eliminationPhaseIsStarted() ){
				button_tabla_posiciones.is_visible = false;
				button_partidos.is_visible = false;
		}//...if elimination phase is started
		else
				button_tabla_posiciones.state = true;
	}//...Start
	
	
	public virtual void Update(){
		//TOOL SWITCHES:
		if( current_display_mode == DISPLAY_MODE_POSICIONES ){
			if( !button_tabla_posiciones.state )
									   button_tabla_posiciones.state = true;
			// Pressing the other toggle switches tables, and the old toggle is cleared so only one
			// stays on.
			if( button_partidos.state ){
					switchToDisplayModeTablaPartidos();
					button_tabla_posiciones.state = false;
			}
		}//...if is posiciones mode
		else if( current_display_mode == DISPLAY_MODE_PARTIDOS ){
				if( !button_partidos.state )
									   button_partidos.state = true;	
				if( button_tabla_posiciones.state ){
						switchToDisplayModeTablaPosiciones();
						button_partidos.state = false;
				}
		}//...if is partidos mode
	}//...Update
	
	public virtual void switchToDisplayModeTablaPartidos(){
			// The old table is destroyed before the new one is created, so only one table exists
			// at a time.
			matchControl.gameControl.destroyLatam2015MainMenu_TablaPosiciones();
			matchControl.gameControl.createLatam2015MainMenu_TablaPartidos();
			current_display_mode = DISPLAY_MODE_PARTIDOS;
	}//...switchToDisplayModeTablaPartidos
	
	public virtual void switchToDisplayModeTablaPosiciones(){
			matchControl.gameControl.destroyLatam2015MainMenu_TablaPartidos();
			matchControl.gameControl.createLatam2015MainMenu_TablaPosiciones();
			current_display_mode = DISPLAY_MODE_POSICIONES;
	}//...switchToDisplayModeTablaPosiciones
	
	public virtual void setEnabled( bool _e ){
		is_enabled = _e;
	}//...setEnabled

}//...class Latam2015MainMenuHandler

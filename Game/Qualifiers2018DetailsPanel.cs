using UnityEngine;

// Panel de detalles: tabla de posiciones y calendario (GameControl.createQualifiers2018DetailsMenuHandler).
// Hijos: 0 POSICIONES y 1 CALENDARIO (ToggleButton, uno a la vez), 2 volver (MainMenuButton)
[System.Serializable]
public class Qualifiers2018DetailsPanel : MonoBehaviour{

	public ToggleButton button_posiciones;
	public ToggleButton button_calendario;

	protected GameControl gameControl;

	public virtual void Awake(){
		gameControl = (GameControl)Camera.main.GetComponent(typeof(GameControl));
		// Children 0 and 1 must each carry a ToggleButton; swapping their order swaps which button
		// opens which view.
		button_posiciones = (ToggleButton)transform.GetChild(0).GetComponent(typeof(ToggleButton));
		button_calendario = (ToggleButton)transform.GetChild(1).GetComponent(typeof(ToggleButton));
	}

	public virtual void Start(){
		button_posiciones.state = true;
		button_calendario.state = false;
		gameControl.createQualifiers2018TablaPosicionesDetails();
	}

	// el boton que se pulsa muestra lo suyo; el otro se apaga
	public virtual void Update(){
		// Whichever details object exists marks the open tab. Its button is forced back on so it
		// cannot be cleared, and pressing the other button swaps the views.
		if(gameControl.qualifiers2018_tabla_posiciones_details != null){
			if(!button_posiciones.state) button_posiciones.state = true;
			if(button_calendario.state){
				button_posiciones.state = false;
				gameControl.destroyQualifiers2018TablaPosicionesDetails();
				gameControl.createQualifiers2018CalendarDetails();
			}
		}else if(gameControl.qualifiers2018_calendar_details != null){
			if(!button_calendario.state) button_calendario.state = true;
			if(button_posiciones.state){
				button_calendario.state = false;
				gameControl.destroyQualifiers2018CalendarDetails();
				gameControl.createQualifiers2018TablaPosicionesDetails();
			}
		}
	}

}

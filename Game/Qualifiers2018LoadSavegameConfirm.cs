using UnityEngine;

// Confirmacion para cargar un Qualifiers2018 grabado (GameControl.load_savegame_confirm_msgbox): la partida con sus
// detalles; hijos CONFIRMAR y CANCELAR
[System.Serializable]
public class Qualifiers2018LoadSavegameConfirm : SimpleMsgBoxHandler{

	public override void Start(){
		base.Start();
		// The savegame details are appended on a new line below the base message.
		menu_msg = menu_msg + "\n" + matchControl.gameControl.getQualifiers2018LoadingDetails();
	}

}

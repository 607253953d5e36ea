using UnityEngine;

// Confirmacion para cargar un Qualifiers2018 grabado (GameControl.load_savegame_confirm_msgbox)
[System.Serializable]
public class Qualifiers2018LoadSavegameConfirm : MonoBehaviour{

}

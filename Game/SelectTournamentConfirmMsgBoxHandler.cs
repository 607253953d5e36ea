using UnityEngine;

// Caja de confirmacion del torneo elegido en el menu de competiciones (GameControl.select_tournament_confirm_msgbox_handler).
[System.Serializable]
public class SelectTournamentConfirmMsgBoxHandler : MonoBehaviour {
}

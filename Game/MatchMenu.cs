using UnityEngine;

// Menu del partido: el menu previo (GameControl.pregame_menu) y el de pausa (GameControl.ingame_options_menu).
[System.Serializable]
public class MatchMenu : MonoBehaviour {
}

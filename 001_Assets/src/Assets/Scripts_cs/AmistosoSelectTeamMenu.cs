using UnityEngine;

// Menu de eleccion de equipo de un partido amistoso (GameControl.amistoso_select_team_menu01/02).
[System.Serializable]
public class AmistosoSelectTeamMenu : MonoBehaviour {
}

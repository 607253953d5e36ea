using UnityEngine;

// Menu de nueva partida o continuar la guardada (GameControl.prefab_qualifiers2018_new_or_continue_menu).
[System.Serializable]
public class LoadSavegame : MonoBehaviour {
}

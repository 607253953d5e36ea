using UnityEngine;

// Lista de poderes de un jugador en el menu de estrategia (GameControl.prefab_strategy_player_power_list).
[System.Serializable]
public class StrategyPlayerPowerListHandler : MonoBehaviour {
}

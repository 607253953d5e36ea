using UnityEngine;

// Caja para reemplazar un poder equipado por otro (GameControl.replace_power_msgbox_handler).
[System.Serializable]
public class ReplacePowerMsgBoxHandler : MonoBehaviour {
}

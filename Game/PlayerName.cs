using UnityEngine;

// GameControl.debug_text
[System.Serializable]
public class PlayerName : MonoBehaviour 
{
}

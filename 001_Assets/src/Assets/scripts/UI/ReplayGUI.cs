using UnityEngine;

// Replay controls (prefab_replay_gui, MatchControl.showReplayGUI)
[System.Serializable]
public class ReplayGUI : MonoBehaviour 
{
}

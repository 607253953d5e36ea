using UnityEngine;

// Banner de anuncio que se muestra en la repeticion (MatchControl.prefab_replay_banner).
[System.Serializable]
public class AdvertButton : MonoBehaviour {
}

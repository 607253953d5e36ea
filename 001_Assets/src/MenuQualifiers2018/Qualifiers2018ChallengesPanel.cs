using UnityEngine;

// Panel de desafios (prefab_qualifiers2018_desafios_menu), hijos DesafioButton
[System.Serializable]
public class Qualifiers2018ChallengesPanel : MonoBehaviour{

	// DesafioButton.button_mode for a challenge not yet available
	[System.NonSerialized]
	public static int BUTTON_MODE_FUTURE_CHALLENGE = 2;
	
	public bool is_enabled = true;

}

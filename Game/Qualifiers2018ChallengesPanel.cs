using UnityEngine;

// Panel de desafios (prefab_qualifiers2018_desafios_menu), hijos DesafioButton: uno por desafio del Qualifiers2018
// (Qualifiers2018Data.challenges_id, en orden) y el boton de volver
[System.Serializable]
public class Qualifiers2018ChallengesPanel : MonoBehaviour{

	// DesafioButton.button_mode for a challenge not yet available
	[System.NonSerialized]
	public static int BUTTON_MODE_ACCOMPLISHED_CHALLENGE = 0;
	[System.NonSerialized]
	public static int BUTTON_MODE_ACTIVE_CHALLENGE = 1;
	[System.NonSerialized]
	public static int BUTTON_MODE_FUTURE_CHALLENGE = 2;
	
	public bool is_enabled = true;

	protected MatchControl matchControl;

	public virtual void Awake(){
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
	}

	// superados los anteriores al activo; el activo, si ya llego su fecha; los demas, futuros
	public virtual void Start(){
		Qualifiers2018Data qf = matchControl.qualifiers2018;
		DesafioButton[] buttons = (DesafioButton[])GetComponentsInChildren<DesafioButton>();
		int i;
		// Stops at whichever runs out first, the buttons or the challenge ids.
		for(i = 0; i < buttons.Length && i < Qualifiers2018Data.challenges_id.Length; i++){
			buttons[i].setChallenge(ChallengeData.getData(Qualifiers2018Data.challenges_id[i]));
			// The challenge at the active index counts as active only once its available_on_date
			// has been reached. Until then it shows as future, like the ones after it.
			if(i < qf.active_challenge_index)
				buttons[i].button_mode = BUTTON_MODE_ACCOMPLISHED_CHALLENGE;
			else if(i == qf.active_challenge_index && buttons[i].challenge.available_on_date <= qf.current_group_match)
				buttons[i].button_mode = BUTTON_MODE_ACTIVE_CHALLENGE;
			else
				buttons[i].button_mode = BUTTON_MODE_FUTURE_CHALLENGE;
			// Only accomplished challenges get the extra message.
			if(buttons[i].button_mode == BUTTON_MODE_ACCOMPLISHED_CHALLENGE)
				buttons[i].button_extra_msg = LanguageHandler.DesafioSuperado;
		}
	}

}

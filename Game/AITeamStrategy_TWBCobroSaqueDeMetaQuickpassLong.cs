/*
 * Keeps the team idle for a random 1.0 to 2.5 seconds, counted down by the match's delta time,
 * then switches to the long quick-pass goal-kick tactic.
 */
using UnityEngine;

[System.Serializable]
public class AITeamStrategy_TWBCobroSaqueDeMetaQuickpassLong : AITeamStrategy {
	
	public AITeamStrategy_TWBCobroSaqueDeMetaQuickpassLong(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id) {

	}
	
	public override void start() {
		// FASE 0
		setTeamTactic(AITeamTactic.NOTHING);
		// Duracion
		ai_timer = Random.Range(1.0f, 2.5f);
	}

	// Accion a realizar segun la fase escogida
	public override void action() {
		if(getCurrentTeamTacticId() == AITeamTactic.NOTHING) {
			// Contador de tiempo
			ai_timer = ai_timer - this.matchControl.getDeltaTime();
			// The switch ends the NOTHING check, so it happens at most once per start.
			if(ai_timer < 0) {
				setTeamTactic(AITeamTactic.TWB_COBRO_SAQUE_DE_META_QUICKPASS_LONG);
				ai_timer = Random.Range(1.5f, 3.0f);
			}
		}
	}
}

/// <summary>
/// Runs a corner kick in two timed steps. After a random 1 to 2.5 second wait, the controlled
/// player heads for the ball holder. A quick pass to that player is then ordered.
/// </summary>
[System.Serializable]
public class AITeamStrategy_TWBTiroDeEsquina : AITeamStrategy {
	public AITeamStrategy_TWBTiroDeEsquina(MatchControl _matchControl, int _team, int _id): base(_matchControl, _team, _id) { }
	public override void start() {
		setTeamTactic (AITeamTactic.NOTHING);
		ai_timer = UnityEngine.Random.Range (1f, 2.5f);
	}
	public override void action() {
		if (getCurrentTeamTacticId() == AITeamTactic.NOTHING) {
			ai_timer -= matchControl.getDeltaTime ();
			if (ai_timer < 0) {
				setTeamTactic (AITeamTactic.COBRO_CONTROLLED_PLAYER_GOTO_PWB);
				// ai_timer is reused as the deadline for the second step.
				ai_timer = UnityEngine.Random.Range (1.5f, 3f);
			}
		} else if (getCurrentTeamTacticId() == AITeamTactic.COBRO_CONTROLLED_PLAYER_GOTO_PWB) {
			updateAiControlledPlayer ();
			ai_timer -= matchControl.getDeltaTime ();
			// Whichever comes first triggers the pass: the timeout, or the refreshed controlled
			// player stopping.
			if (ai_timer < 0 || !ai_controlled_player.motion_handler.isMoving())
				setTeamTactic (AITeamTactic.COBRO_QUICKPASS_TO_CONTROLLED_PLAYER);
		}
	}
}

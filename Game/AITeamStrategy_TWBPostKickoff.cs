/// <summary>
/// Holds the team for a fixed delay after the restart and then issues the first-pass tactic. When
/// that tactic reports done, the team moves to the transport phase.
/// </summary>
[System.Serializable]
public class AITeamStrategy_TWBPostKickoff : AITeamStrategy {
	[System.NonSerialized]
	public static float AFTER_COBRO_WAIT_TIME = 1.5f;
	public AITeamStrategy_TWBPostKickoff(MatchControl _matchControl, int _team, int _id): base(_matchControl, _team, _id) { }
	public override void start() {
		ai_timer = AFTER_COBRO_WAIT_TIME;
	}
	public override void action() {
		// The timer only runs while positive, so the first-pass tactic is set exactly once; until
		// then, action returns early.
		if (ai_timer > 0) {
			ai_timer -= matchControl.getDeltaTime ();
			if (ai_timer <= 0)
				setTeamTactic (AITeamTactic.TWB_POST_KICKOFF_FIRST_PASS);
			else
				return;
		}
		if (getCurrentTeamTacticId () == AITeamTactic.TWB_POST_KICKOFF_FIRST_PASS &&
			getCurrentTeamTacticState () == AITeamTactic.STATE_DONE) {
			updateAiControlledPlayer ();
			// Either a player already holds the ball or the pass is still in flight to the
			// controlled player.
			if (matchControl.player_with_ball != -1 || 
				getPlayerControlObject ().playerIsAboutToCatchPass(ai_controlled_player))
				getTeamControlObject ().setAiPhase (AITeamControl.PHASE_TRANSPORT);
		}
	}
}

/// <summary>
/// Waits a random 1 to 2.5 seconds of match time with no tactic. It then switches the team to the
/// free-kick shoot tactic, which stops the countdown because the tactic is no longer NOTHING.
/// </summary>
[System.Serializable]
public class AITeamStrategy_TWBCobroTiroLibreShoot : AITeamStrategy {
	public AITeamStrategy_TWBCobroTiroLibreShoot(MatchControl _matchControl, int _team, int _id): base(_matchControl, _team, _id) { }
	public override void start() {
		setTeamTactic (AITeamTactic.NOTHING);
		ai_timer = UnityEngine.Random.Range (1f, 2.5f);
	}
	public override void action() {
		if (getCurrentTeamTacticId() == AITeamTactic.NOTHING) {
			ai_timer -= matchControl.getDeltaTime ();
			if (ai_timer < 0)
				setTeamTactic (AITeamTactic.TWB_COBRO_TIRO_LIBRE_SHOOT);
		}
	}
}

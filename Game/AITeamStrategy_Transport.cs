/// <summary>
/// Each frame, checks where the ball holder and the team's own line stand, measured along the
/// attack direction. It hands the team control object a finalization or pre-finalization phase as
/// soon as a threshold is crossed. Otherwise it keeps re-issuing the transport tactic.
/// </summary>
[System.Serializable]
public class AITeamStrategy_Transport : AITeamStrategy {
	public float aggression;
	public float teamwork;
	public float hierarchy;
	public int lane;

	public AITeamStrategy_Transport(MatchControl _matchControl, int _team, int _id, 
	                                float _aggression, float _teamwork, float _hierarchy, int _lane): base(_matchControl, _team, _id) {
		aggression = _aggression;
		teamwork = _teamwork;
		hierarchy = _hierarchy;
		lane = _lane;
	}
	public override void start() {
		setTeamTactic_Force (AITeamTactic.TRANSPORT);
	}
	public override void action() {
		PlayerControl controlled_player_with_ball = null, player_with_ball = null;
		controlled_player_with_ball = matchControl.getTeamWithBallControlledPlayer();
		player_with_ball = matchControl.getPlayerWithBallControl ();
		// Multiplying by team_sign makes positive Y point toward the rival goal for either team.
		// If the half height were 40, a holder at signed Y 21 would pass the check, since 21 is
		// greater than 20.
		if (matchControl.player_with_ball != -1 && 
		    player_with_ball.posY () * team_sign > .5f * MatchControl.getFIELD_HALF_HEIGHT ()) {
			UnityEngine.Debug.Log("BALL IS ON RIVAL AREA");
			setPhase (AITeamControl.PHASE_FINALIZATION);
		} else if (matchControl.player_with_ball != -1 && 
		    player_with_ball.posY () * team_sign >
		    matchControl.getLineaYPosByLocalIndex(1-team, 1) * team_sign - 5) {
			UnityEngine.Debug.Log("CLOSE TO RIVAL LINES => PREFIN");
			setPhase (AITeamControl.PHASE_PRE_FINALIZATION);
		} else if (team_sign * matchControl.lineaY [matchControl.getLineaGlobalIndex(team, 1)] >= -1) {
			// Finalization here needs the team's controlled player to be the one holding the ball,
			// past the same halfway-depth threshold.
			if (controlled_player_with_ball.index == matchControl.player_with_ball && 
			    controlled_player_with_ball.posY () * team_sign > .5f * MatchControl.getFIELD_HALF_HEIGHT ()) {
				UnityEngine.Debug.Log("TEAM IS FORWARD -> FIN");
				setPhase (AITeamControl.PHASE_FINALIZATION);
			} else {
				UnityEngine.Debug.Log("TEAM IS FORWARD -> PRE-FIN");
				setPhase (AITeamControl.PHASE_PRE_FINALIZATION);
			}
		} else if (getCurrentTeamTacticState () == AITeamTactic.STATE_DONE)
			start ();
	}
	public virtual void setPhase(int _phase) {
		if (_phase == AITeamControl.PHASE_FINALIZATION)
			UnityEngine.Debug.Log (" => PHASE FINALIZATION");
		getTeamControlObject ().setAiPhase (_phase);
	}
}

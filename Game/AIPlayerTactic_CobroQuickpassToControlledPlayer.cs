/*
 * Quick-pass tactic whose receiver is always the player the match currently reports as this team's
 * controlled player.
 */
using System;

[Serializable]
public class AIPlayerTactic_CobroQuickpassToControlledPlayer : AIPlayerTactic_STUBQuickpassToPlayer {

	public AIPlayerTactic_CobroQuickpassToControlledPlayer( MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id) {
	
	}

	public override PlayerControl getReceptorControl() {
		return matchControl.getTeamControlledPlayer(team);
	}

}

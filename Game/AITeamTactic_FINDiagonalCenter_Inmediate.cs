/*
 * Skips the dribble: the controlled player centers at once, and the tactic jumps to step 4, where
 * the inherited do_action waits for the ball in flight.
 */
using UnityEngine;

[System.Serializable]
public class AITeamTactic_FINDiagonalCenter_Inmediate : AITeamTactic_FINDiagonalCenter {

public AITeamTactic_FINDiagonalCenter_Inmediate(MatchControl _matchControl, int _team, int _id)
 : base(_matchControl, _team, _id)
{

}


public override void configureTactic()
{

  player_to_send_center = ai_controlled_player;

  setPlayerStrategy(AIPlayerStrategy.PASS_TO_SHOOTER_INMEDIATE);
  getPlayerControlObject().sendLateralCenter();
  setStep(4);
}


}

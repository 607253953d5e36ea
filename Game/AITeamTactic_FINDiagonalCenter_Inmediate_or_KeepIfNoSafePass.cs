/*
 * Same immediate center as its parent, but the player strategy is the variant that keeps the ball
 * when no safe pass exists. The tactic still jumps straight to step 4.
 */
using UnityEngine;

[System.Serializable]
public class AITeamTactic_FINDiagonalCenter_Inmediate_or_KeepIfNoSafePass : AITeamTactic_FINDiagonalCenter_Inmediate {

public AITeamTactic_FINDiagonalCenter_Inmediate_or_KeepIfNoSafePass(MatchControl _matchControl, int _team, int _id)
 : base(_matchControl, _team, _id)
{

}


public override void configureTactic()
{

  player_to_send_center = ai_controlled_player;

  setPlayerStrategy(AIPlayerStrategy.PASS_TO_SHOOTER_INMEDIATE_OR_KEEP_IF_NO_SAFE_PASS);
  getPlayerControlObject().sendLateralCenter();
  setStep(4);
}

}

/*
 * Runs a diagonal center as a step machine in do_action. The support teammate dribbles toward the
 * sideline up to the center height, then sends the lateral center once that height is reached or
 * rivals must be evaded. On reception the receiver either shoots or falls back to
 * handleNoDFBlockingPWBPath. Rivals in lateral position are handled as if no significant rivals
 * were found.
 */
using UnityEngine;

[System.Serializable]
public class AITeamTactic_FINDiagonalCenter : AITeamTactic_FINLateralCenter {


public AITeamTactic_FINDiagonalCenter(MatchControl _matchControl, int _team, int _id)
 : base(_matchControl, _team, _id)
{

}


/// <summary>
/// Lateral rivals never change the plan here; the no-rivals setup is used instead.
/// </summary>
public override void configureAsRivalsFound_PWBInLateralPosition()
{

  configureAsNoSignificantRivalsFound();
}



public override void do_action()
{

  updateAiControlledPlayer();

  // Step 50 waits until nobody holds the ball; step 1 then waits until someone does.
  if(getStep()==50)
  {
    if(matchControl.player_with_ball==-1)
      setStep(1);
    return;
  }

  if(getStep()==1)
  {
    if(matchControl.player_with_ball!=-1)
    {
      player_to_send_center = support_teammate;
      setStep(2);
    }
    return;
  }

  if(getStep()==2)
  {
    setPlayerStrategy_Force(AIPlayerStrategy.PWB_GOTO_AND_DO);
    getPlayerControlObject().ai_strategy.setAfterTransportGaveUpTactic(AIPlayerTactic.PWB_PARED_FIND_TARGET);
    // Target x sits 3.5 inside the sideline on the carrier's side: with a half width of 30, a
    // player at x = -5 heads to x = -26.5.
    getPlayerControlObject().ai_strategy.setTransportTargetPos(Mathf.Sign(player_to_send_center.posX())*(MatchControl.getFIELD_HALF_WIDTH()-3.5f), player_to_send_center.teamSign()*getCenterPosY(), 4f);
    getPlayerControlObject().ai_strategy.setTransportType(AIPlayerStrategy.TRANSPORT_TYPE_OTHER);
    getPlayerControlObject().ai_strategy.setCarefulDribbling(true);
    getPlayerControlObject().ai_strategy.setRunToRivalSpaces(false);
    getPlayerControlObject().ai_strategy.setUseSpecialDribblings(true);
    getPlayerControlObject().ai_strategy.setGiveUpOnMainRivalTooClose(true);
    ai_start_pos_y = ai_controlled_player.posY();
    setStep(3);
    return;
  }

  if(getStep()==3)
  {
    updateAiControlledPlayer();

    // The center is sent when evasion is needed or the carrier's y toward goal is no longer below
    // getCenterPosY.
    if(needToChangeToDirectPenetration())
      changeToDirectPenetration();
    else if(getPlayerControlObject().ai_tactic.need_to_evade_rivals
            ||
            !(ai_controlled_player.posY()*ai_controlled_player.teamSign() < getCenterPosY() ))
    {
      setPlayerStrategy(AIPlayerStrategy.PASS_TO_SHOOTER_INMEDIATE);
      getPlayerControlObject().sendLateralCenter();
      setStep(4);
    }
    return;
  }

  // There is no return here, so once the ball is loose, step 5 runs in the same call.
  if(getStep()==4)
  {

    if(matchControl.player_with_ball==-1)
      setStep(5);
  }


  if(getStep()==5)
  {

    updateAiControlledPlayer();

    if(getPlayerControlObject().playerIsAboutToCatchPass(ai_controlled_player)
       ||
       ai_controlled_player.index==matchControl.player_with_ball)
    {
      // A center falling inside the defending team's goal area leads to a shot; anywhere else
      // falls back to the free-path handling.
      if(matchControl.pointIsInsideTeamGoalArea(matchControl.ball_control.trayectory_data.fall_pos.x, matchControl.ball_control.trayectory_data.fall_pos.y, matchControl.getTeamWithoutBall()))
      {
        setPlayerStrategy(AIPlayerStrategy.NOTHING);
        setPlayerTactic(AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET_OR_IF_FREE_ENTER);
      }
      else
        handleNoDFBlockingPWBPath();

      setStep(6);
      return;
    }
  }
}


}

/*
 * Drives the ball carrier toward the rival goal. The target is the biggest gap in the rival
 * defence or, for a wide carrier with no wider rival, a point near the sideline for a diagonal
 * center. do_action rechecks on every call: it rebuilds on a new owner, breaks free when unmarked,
 * falls back when the timer expires or the transport gives up, or switches to the immediate
 * diagonal center.
 */
using UnityEngine;

[System.Serializable]
public class AITeamTactic_FINGetCloserToGoal : AITeamTactic {

/// <summary>
/// Player the transport was set up for.
/// </summary>
public PlayerControl ball_owner;
/// <summary>
/// Carrier's y at the start of the transport, compared when the timer expires.
/// </summary>
public float ai_start_pos_y=0f;
public bool get_closer_to_goal_diagonal_center=false;

/// <summary>
/// Lets configureTactic run once per start, on the first action call.
/// </summary>
public bool configured=false;

public AITeamTactic_FINGetCloserToGoal(MatchControl _matchControl, int _team, int _id)
 : base(_matchControl, _team, _id)
{

}


public override void start () {

  configured = false;

  getPlayerControlObject().setAiStrategy(AIPlayerControl.STRATEGY_NOTHING);
  getPlayerControlObject().setAITactic(AIPlayerControl.TACTIC_NOTHING);
}


public override void action()
{
  if(!configured)
  {
    configureTactic();
    configured = true;
  }
  else
    base.action();
}


public virtual void configureTactic()
{


  int rivals_near_goal=0;
  float finalGapX=0f;
  float finalGapY=0f;
  int rivalIndexOnSuperiorWingSide=0;

  updateAiControlledPlayer();

  get_closer_to_goal_diagonal_center = false;
  rivals_near_goal = getTeamControlObject().findFinalizationRivals_Sorted();


  if(rivals_near_goal==0)
    handleNoDFBlockingPWBPath();
  else
  {

    // A wide carrier goes diagonal when getFirstSuperiorFinalizationRivalIndex_WingSide finds no
    // rival, or that rival is nearer the centre than he is.
    if(Mathf.Abs(ai_controlled_player.posX()) > AITeamStrategy.WING_STRATEGY_LIMIT_X)
    {
      rivalIndexOnSuperiorWingSide = getTeamControlObject().getFirstSuperiorFinalizationRivalIndex_WingSide(Mathf.Sign(ai_controlled_player.posX()), rivals_near_goal);

      if(rivalIndexOnSuperiorWingSide==-1
         ||
         !(Mathf.Abs(matchControl.players[rivalIndexOnSuperiorWingSide].posX()) >= Mathf.Abs(ai_controlled_player.posX()) ))
        get_closer_to_goal_diagonal_center = true;
    }

    if(get_closer_to_goal_diagonal_center)
      finalGapX = Mathf.Sign(ai_controlled_player.posX())*(MatchControl.getFIELD_HALF_WIDTH() - 3);
    else
      finalGapX = getTeamControlObject().getBigestRivalDFGap_CenterX(rivals_near_goal);

    // With a half height of 50 and a goal area depth of 16: (33 + 6) = 39, times team_sign.
    finalGapY = (getCloserToGoalTargetY(matchControl) + 6)*team_sign;

    setPlayerStrategy_Force(AIPlayerStrategy.PWB_GOTO_AND_DO);
    getPlayerControlObject().ai_strategy.setTransportTargetPos(finalGapX,finalGapY, 4f);
    getPlayerControlObject().ai_strategy.setTransportType(AIPlayerStrategy.TRANSPORT_TYPE_OTHER);
    getPlayerControlObject().ai_strategy.setCarefulDribbling(false);
    getPlayerControlObject().ai_strategy.setRunToRivalSpaces(true);
    getPlayerControlObject().ai_strategy.setGiveUpOnMainRivalTooClose(true);
    getPlayerControlObject().ai_strategy.setUseSpecialDribblings(true);
    getPlayerControlObject().ai_strategy.setTransportMaxTime(3);
    getPlayerControlObject().ai_strategy.setAfterTransportGaveUpTactic(AIPlayerStrategy.NOTHING);

    ai_start_pos_y = ai_controlled_player.posY();
    ball_owner = ai_controlled_player;
  }
}


public override void do_action()
{
  updateAiControlledPlayer();

  // A pass reached another teammate, so the transport is rebuilt for him.
  if(ai_controlled_player.index==matchControl.player_with_ball)
  if(ai_controlled_player.index!=ball_owner.index)
  {
    configureTactic();
    return;
  }

  // A finished transfer or pass chase that leaves the player with the ball, or about to catch it,
  // also triggers a rebuild.
  if(
     getPlayerControlObject().ai_tactic.id==AIPlayerTactic.PWB_TRANSFER_BALL_POSESION
     ||
     getPlayerControlObject().ai_tactic.id==AIPlayerTactic.TWB_GOFOR_HIPASS
     ||
     getPlayerControlObject().ai_tactic.id==AIPlayerTactic.TWB_GO_FOR_DEFLECTED_GROUND_PASS
    )

  if(getPlayerControlObject().ai_tactic.state == AIPlayerTactic.STATE_DONE)
  if(getPlayerControlObject().playerIsAboutToCatchPass(ai_controlled_player)
     ||
     ai_controlled_player.index==matchControl.player_with_ball)
  {
    configureTactic();
    return;
  }


  // Break free past the rival offside line minus 2, when no quick pass has been made and both the
  // closest and the main rival are beyond 8 (squared distance 64).
  if(ai_controlled_player.index==matchControl.player_with_ball)
   if(matchControl.quick_pass_count[ai_controlled_player.team]==0)
    if(!(ai_controlled_player.posY()*team_sign <= matchControl.offside_line[1-ai_controlled_player.team]*team_sign-2))
     if(!(getPlayerControlObject().ai_tactic.pwb_to_closest_rival_dist_pow2 <= 64))
      if(!(getPlayerControlObject().ai_tactic.pwb_to_main_rival_dist_pow2 <= 64))
      {
          handleNoDFBlockingPWBPath();

          return;
      }


  // When the timer runs out, a carrier still short of half the half-field height goes back to
  // pre-finalization; one behind his start y resets the team AI.
  if(getPlayerControlObject().ai_strategy.ai_timer < 0)
    if(ai_controlled_player.posY()*team_sign < 0.5f*MatchControl.getFIELD_HALF_HEIGHT())
    {
        getTeamControlObject().setAiPhase(AITeamControl.PHASE_PRE_FINALIZATION);
        return;
    }

  if(getPlayerControlObject().ai_strategy.ai_timer < 0)
    if(ai_controlled_player.posY()*team_sign < ai_start_pos_y*team_sign)
    {
        getTeamControlObject().resetTeamAI();
        return;
    }


  // Each else pairs with the position check, so outside diagonal mode a give-up falls through.
  if(getPlayerControlObject().ai_strategy.getCurrentPlayerTacticState()==AIPlayerTactic.STATE_GAVE_UP)
   if(get_closer_to_goal_diagonal_center)
    if(playersInPositionToDiagonalCenter())
    {
      getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_DIAGONAL_CENTER_INMEDIATE);
      return;
    }
    else
    {
      handleAfterTransportGaveUp();
      return;
    }


  // Within 2 of the target line in diagonal mode: immediate diagonal center, or a reset if nobody
  // is in position.
  if(ai_controlled_player.index==matchControl.player_with_ball)
  if(ai_controlled_player.posY()*team_sign > getCloserToGoalTargetY(matchControl)-2)
    if(get_closer_to_goal_diagonal_center)
    if(playersInPositionToDiagonalCenter())
    {
      getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_DIAGONAL_CENTER_INMEDIATE);
      return;
    }
    else
    {
      getTeamControlObject().resetTeamAI();
      return;
    }
}



/// <summary>
/// More than 10 short of the goal area edge, the player transfers possession; nearer, a carrier
/// with |x| &lt; 14.5 switches to pass filtering and a wider one to a lateral center.
/// </summary>
public virtual void handleAfterTransportGaveUp()
{

  if(Mathf.Abs(ai_controlled_player.posX()) < 14.5f)
  {
    if(ai_controlled_player.posY()*team_sign < MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - 10)
      getPlayerControlObject().setAITactic(AIPlayerTactic.PWB_TRANSFER_BALL_POSESION);
    else
      getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_PASS_FILTERING_FIND_TARGET);
  }
  else
  {
    if(ai_controlled_player.posY()*team_sign < MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - 10)
      getPlayerControlObject().setAITactic(AIPlayerTactic.PWB_TRANSFER_BALL_POSESION);
    else
      getTeamControlObject().setTeamAiTactic(AITeamTactic.FINALIZATION_LATERAL_CENTER);
  }
}



public virtual bool playersInPositionToDiagonalCenter()
{
  PlayerControl supporter;
  PlayerControl receptor;

  int second_supporter_index=0;

  supporter = matchControl.getTeamWithoutBallControlledPlayer();
  receptor = null;
  second_supporter_index=0;

  // True at once if twxbHasChargingPlayer holds, the pass duel result is negative and the
  // dribbling duel result is positive.
  if(matchControl.twxbHasChargingPlayer()
     &&
     !(getPlayerControlObject().duel_proyection_data[0].pass_duel_result >= 0)
     &&
     !(getPlayerControlObject().duel_proyection_data[0].dribbling_duel_result <= 0)
    )
    return true;

  // Otherwise, any teammate at index 11 down to 1, not sent off and not the carrier, past 0.5 ×
  // (half height − goal area depth) suffices, e.g. 17 for 50 and 16.
  for(second_supporter_index=11; second_supporter_index >= 1; second_supporter_index--)
  {
    receptor = matchControl.getPlayerFromTeam(team,second_supporter_index);

    if(receptor.card == PlayerControl.RED_CARD)
      continue;

    if(receptor.index==ai_controlled_player.index)
      continue;

    if(receptor.posY()*team_sign <= 0.5f*(MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y))
      continue;

    return true;
  }


  return false;
}

/// <summary>
/// Goal area edge minus 1, e.g. 50 - 16 - 1 = 33.
/// </summary>
public static float getCloserToGoalTargetY(MatchControl _matchControl)
{

  float start_target_y = MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - 1;

  return start_target_y;
}


/// <summary>
/// For example, with 50 and 16 this is true once the receptor's y toward his attacking goal exceeds
/// 28.
/// </summary>
public static bool pwbIsCloseEnoughToGoalToStartPenetration(MatchControl _matchControl, PlayerControl _receptor)
{
  if( !(_receptor.posY() * _receptor.teamSign() > MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - 6) )
    return false;

  return true;
}



}

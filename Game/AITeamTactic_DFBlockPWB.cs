/*
 * On start, puts the team's players on the strategy of blocking the player with the ball.
 * selectBetterPlacedDefender hands control to the teammate closest to a given position and sets
 * delay_to_find_better_defender to 2.
 */
using UnityEngine;

[System.Serializable]
public class AITeamTactic_DFBlockPWB : AITeamTactic {

public float delay_to_find_better_defender=0f;


public AITeamTactic_DFBlockPWB(MatchControl _matchControl, int _team, int _id)
 : base(_matchControl, _team, _id)
{

}



public override void start () {

  setPlayerStrategy(AIPlayerStrategy.DF_BLOCK_PWB);
}



public virtual void selectBetterPlacedDefender(SimpleVector _pwb_pos) {

  int closer_df_index;

  matchControl.clearExceptList();
  // The team's player at index 0 is left out of the search.
  matchControl.except_list[0] = matchControl.getPlayerFromTeam_Index(team, 0);
  closer_df_index = GameUtils.getCloserPlayerIndexToRefPos(matchControl, team, _pwb_pos, (int) team_sign, true, matchControl.except_list, StateHandler.ESTADO_SEND_QUICK_PASS_R);
  matchControl.setControlledPlayer(team, closer_df_index);
  delay_to_find_better_defender = 2f;
}


}

/*
 * On start, puts the team's players on the avoid-contact variant of blocking the player with the
 * ball.
 */
using UnityEngine;

[System.Serializable]
public class AITeamTactic_DFBlockPWB_AvoidContact : AITeamTactic {


public AITeamTactic_DFBlockPWB_AvoidContact(MatchControl _matchControl, int _team, int _id)
 : base(_matchControl, _team, _id)
{

}


public override void start () {

  setPlayerStrategy(AIPlayerStrategy.DF_BLOCK_PWB_AVOID_CONTACT);
}



}

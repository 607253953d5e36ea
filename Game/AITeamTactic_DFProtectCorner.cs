/*
 * On start, puts the team's players on the defensive strategy of protecting the corner.
 */
using UnityEngine;

[System.Serializable]
public class AITeamTactic_DFProtectCorner : AITeamTactic {

public AITeamTactic_DFProtectCorner(MatchControl _matchControl, int _team, int _id)
 : base(_matchControl, _team, _id)
{

}


public override void start () {

  setPlayerStrategy(AIPlayerStrategy.DF_PROTECT_CORNER);
}


}

/*
 * On start, puts the team's players on the defensive strategy of going to their field positions.
 */
using UnityEngine;

[System.Serializable]
public class AITeamTactic_DFGotoFieldPos : AITeamTactic {


public AITeamTactic_DFGotoFieldPos(MatchControl _matchControl, int _team, int _id)
 : base(_matchControl, _team, _id)
{

}



public override void start () {

  setPlayerStrategy(AIPlayerStrategy.DF_GOTO_FIELD_POS);
}


}

/*
 * On start, puts the team's players on the random variant of the defensive go-to-field-position
 * strategy.
 */
using UnityEngine;

[System.Serializable]
public class AITeamTactic_DFGotoFieldPos_Random : AITeamTactic {

public AITeamTactic_DFGotoFieldPos_Random(MatchControl _matchControl, int _team, int _id)
 : base(_matchControl, _team, _id)
{

}


public override void start () {

  setPlayerStrategy(AIPlayerStrategy.DF_GOTO_FIELD_POS_RANDOM);
}


}

/*
 * Defensive strategy whose start only sets DF_GOTO_FIELD_POS_RANDOM; it does not call base.start
 * and adds no action logic.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_DFGotoFieldPos_Random:AIPlayerStrategy
{



	public AIPlayerStrategy_DFGotoFieldPos_Random (MatchControl _matchControl,int _team,int _id):base(_matchControl,_team,_id)
	{

	}



	public override void start ()
	{
		setPlayerTactic (AIPlayerTactic.DF_GOTO_FIELD_POS_RANDOM);
	}

}

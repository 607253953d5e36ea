/*
 * Defensive strategy whose start only sets DF_GOTO_FIELD_POS; it does not call base.start and adds
 * no action logic.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_DFGotoFieldPos:AIPlayerStrategy
{



	public AIPlayerStrategy_DFGotoFieldPos (MatchControl _matchControl,int _team,int _id):base(_matchControl,_team,_id)
	{

	}



	public override void start ()
	{
		setPlayerTactic (AIPlayerTactic.DF_GOTO_FIELD_POS);
	}

}

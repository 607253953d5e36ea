/*
 * Variant of the block strategy whose getBlockTactic makes start and action use
 * DF_BLOCK_PWB_AVOID_CONTACT instead of DF_BLOCK_PWB.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_DFBlockPWB_AvoidContact:AIPlayerStrategy_DFBlockPWB
{

	public AIPlayerStrategy_DFBlockPWB_AvoidContact (MatchControl _matchControl,int _team,int _id):base(_matchControl,_team,_id)
	{

	}

	public override int getBlockTactic ()
	{
		return AIPlayerTactic.DF_BLOCK_PWB_AVOID_CONTACT;
	}

}

/*
 * Reuses the BrasilStats roster and uniforms through inheritance and hides only the strategy. The
 * team it gives is easier and less aggressive, and it tries its finalizations in a different
 * order.
 */
using UnityEngine;

[System.Serializable]
public class Brasil2014AIStats : BrasilStats  {

	/// <summary>
	/// Static and marked new, so the class name used at the call site decides which version runs;
	/// there is no virtual dispatch.
	/// </summary>
	public new static TeamStrategyData getTeamStrategyData() {
		TeamStrategyData l_data = new TeamStrategyData();
		
		
		l_data.formation		= FormationData.FORMATION_GENERAL_4_3_3;
		l_data.df_style			= FormationData.FORMATION_DF_LINEA;
		l_data.mf_style			= FormationData.FORMATION_MF_A;
		l_data.fw_style			= FormationData.FORMATION_FW_LINEA;

		l_data.ai_aggression	= 0.7f;
        l_data.ai_teamwork      = 0.7f;
		
		l_data.finalization_strategy01	= AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;	
		l_data.finalization_strategy02	= AITeamStrategy.FINALIZATION_PASS_FILTERING;
		l_data.finalization_strategy03	= AITeamStrategy.FINALIZATION_SIDE_CENTER;
		
		l_data.pre_finalization_strategy01	= AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		l_data.pre_finalization_strategy02	= AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		
		l_data.team_difficulty	= MatchControl.DIFFICULTY_EASY;
		
		return l_data;	
		
	}
	
	
	
	
	
}

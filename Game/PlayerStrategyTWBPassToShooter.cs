/*
 * Pass-to-shooter strategies that inherit the immediate pass-to-teammate start, which clears the
 * tactic to NOTHING, and replace its tick with one that issues a shooter quickpass. The second
 * class differs only in the tactic id it issues.
 */
using UnityEngine;


[System.Serializable]
public class AIPlayerStrategy_PassToShooter_Inmediate : AIPlayerStrategy_PassToTeammate_Inmediate
{
	public AIPlayerStrategy_PassToShooter_Inmediate (MatchControl _matchControl, int _team, int _id) : base (_matchControl, _team, _id)
	{
	}

 	/// <summary>
 	/// Replaces the inherited action without calling it; the tactic is issued only while a target
 	/// exists and the tactic id is NOTHING, so once per idle spell.
 	/// </summary>
 	public override void action ()
 	{
 		if (target_player_control != null)
 		{
 			if (getCurrentPlayerTacticId () == AIPlayerTactic.NOTHING)
 			{
 				setPlayerTactic (AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_SHOOTER);
 			}
 		}
 	}
}


[System.Serializable]
public class AIPlayerStrategy_PassToShooter_Inmediate_or_KeepIfNoSafePass : AIPlayerStrategy_PassToShooter_Inmediate
{
	public AIPlayerStrategy_PassToShooter_Inmediate_or_KeepIfNoSafePass (MatchControl _matchControl, int _team, int _id) : base (_matchControl, _team, _id)
	{
	}

 	public override void action ()
 	{
 		if (target_player_control != null)
 		{
 			if (getCurrentPlayerTacticId () == AIPlayerTactic.NOTHING)
 			{
 				setPlayerTactic (AIPlayerTactic.PWB_QUICKPASS_TO_STRATEGY_TARGET_PLAYER_SHOOTER_OR_KEEP_IF_NO_SAFE_PASS);
 			}
 		}
 	}
}

/*
 * Strategy-target quick pass whose needToGoForHiPass turns a true base answer into false when the
 * ball's stored fall position lies inside the other team's goal area.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer_IfInsideAreaGlobito_Shoot : 
	AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer
{

	public AIPlayerTactic_PWBQuickpassToStrategyTargetPlayer_IfInsideAreaGlobito_Shoot (MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{

	}

	public override bool needToGoForHiPass() {

		bool need_to;

		need_to = base.needToGoForHiPass ();

		if (need_to) {
			need_to = !matchControl.pointIsInsideTeamGoalArea (
				matchControl.ball_control.trayectory_data.fall_pos, 1 - team);
		}

		return need_to;
	}


}

/*
 * Chooses the quick-pass receptor as the teammate nearest the penalty spot on the side team_sign
 * points to, excluding the ball holder and index 11 * team.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class AIPlayerTactic_PWBQuickpassToPenaltyPoint : AIPlayerTactic_STUBQuickpassToPlayer
{

	public AIPlayerTactic_PWBQuickpassToPenaltyPoint (MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{

	}

	//from base class
	public override PlayerControl getReceptorControl() {


		SimpleVector possible_receptor_pos;
		int receptor_player_index;
		PlayerControl receptor_control;

		// Reference point x 0, y team_sign times half height minus penalty distance; a half height
		// of 50 and distance 11 give y 39 or -39.
		possible_receptor_pos = new SimpleVector(0, team_sign * 
			(MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL) );	

		receptor_player_index = GameUtils.getCloserPlayerIndexToRefPos (matchControl, team, 
			possible_receptor_pos, 
			0,
			true, new int[2] {matchControl.player_with_ball, 11 * team},
			StateHandler.ESTADO_SEND_QUICK_PASS_R);

		receptor_control = matchControl.getPlayer (receptor_player_index);

		Debug.Log ("PASE A PENALTY: " + receptor_control.index);

		return receptor_control;

	}


}

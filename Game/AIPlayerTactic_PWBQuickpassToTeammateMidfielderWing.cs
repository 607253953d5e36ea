/*
 * Midfield-wing version of the same-line wing quick pass, changing candidate ranking and the
 * team-position test.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class AIPlayerTactic_PWBQuickpassToTeammateMidfielderWing : 
	AIPlayerTactic_PWBQuickpassToTeammateSamelineWing
{

	public AIPlayerTactic_PWBQuickpassToTeammateMidfielderWing (MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{

	}

	/// <summary>
	/// Always lowers forwards' chances and uses the non-strict build, whatever the passer's role.
	/// </summary>
	public override void buildLessBlockedTargetPlayersData() {//for MIDFIELDERS wing line (CWMs)

		getPlayerControlObject().buildPossibleTargetPlayersData ();
		getPlayerControlObject ().dimishFWTargetsChanceIfNeeded ();
		getPlayerControlObject().buildLessBlockedTargetPlayersData ();

	}
		
	/// <summary>
	/// Accepts any receptor that is not a forward.
	/// </summary>
	public override bool isInTeamPosition(PlayerControl _possible_receptor) {//for MIDFIELDERS wing line (CWMs)
		Debug.Log(
			"  p(" + _possible_receptor.index + "): t.pos: " + !_possible_receptor.isForward()
		);

		return !_possible_receptor.isForward ();
	}

}

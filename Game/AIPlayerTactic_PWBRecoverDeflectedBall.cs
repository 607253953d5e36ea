/*
 * Adds nothing to the inherited deflect tactic beyond a constructor and the public pass_sended
 * flag.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class AIPlayerTactic_PWBRecoverDeflectedBall : AIPlayerTactic_DFDeflectRivalHipass
{
	public bool pass_sended;
	public AIPlayerTactic_PWBRecoverDeflectedBall (MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{
	
	}



}

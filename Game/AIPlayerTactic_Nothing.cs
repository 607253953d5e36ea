/*
 * Idles the AI player: start zeroes both movement intentions and releases the run button.
 */
using UnityEngine;
using System;

[Serializable]
public class AIPlayerTactic_Nothing : AIPlayerTactic {

	public AIPlayerTactic_Nothing (MatchControl _matchControl,int _team,int _id) : base(_matchControl,_team,_id) {

	}

	public override void start() {
		setIntentionX(0);
		setIntentionY(0);
		setRunPressed(false);
	}
	
}

/*
 * Each frame, refreshes the controlled player, loads the team strategy's target position and moves
 * toward it, with no rival checks or end state.
 */
using System;
using UnityEngine;

[Serializable]
public class AIPlayerTactic_TWBControlledPlayerGotoStrategyTarget : AIPlayerTactic {
    public AIPlayerTactic_TWBControlledPlayerGotoStrategyTarget(MatchControl _matchControl, int _team, int _id): base(_matchControl, _team, _id) {
    }

    override public void action() {
        base.action();
        updateAiControlledPlayer();

        setTargetPos(matchControl.playerAI[team].ai_strategy.target_pos);
        moveToTargetPos();
    }
}

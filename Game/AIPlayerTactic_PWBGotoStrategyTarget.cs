/*
 * Each frame moves the player with the ball toward the team strategy's target position, and it
 * does nothing while the player is in a bad state. If rivals need evading, it gives up when the
 * main rival is too close during STATE_WORKING, and otherwise evades them. The constructor picks
 * the dribbling, shooting or passing intention from the strategy's transport type, and that choice
 * feeds the rival duel checks.
 */
using System;
using UnityEngine;

[Serializable]
public class AIPlayerTactic_PWBGotoStrategyTarget : AIPlayerTactic_STUBGoEvadeRivals {
    public AIPlayerTactic_PWBGotoStrategyTarget(MatchControl _matchControl, int _team, int _id): base(_matchControl, _team, _id) {
        if (getPlayerControlObject().ai_strategy.transport_type == AIPlayerStrategy.TRANSPORT_TYPE_DRIBBLING) {
            setTacticalIntention(DuelProyectionData.PWB_INTENTION_DRIBBLING);
        } else if (getPlayerControlObject().ai_strategy.transport_type == AIPlayerStrategy.TRANSPORT_TYPE_SHOOT) {
            setTacticalIntention(DuelProyectionData.PWB_INTENTION_SHOOTING);
        } else {
            setTacticalIntention(DuelProyectionData.PWB_INTENTION_PASSING);
        }
    }

    override public void action() {
        base.action();
        updateAiControlledPlayer();

        if (ai_controlled_player.state_handler.isInBadState()) {
            return;
        }

        setTargetPos(matchControl.playerAI[team].ai_strategy.target_pos);
        updateRivalsVars();
        moveToTargetPos();

        if (need_to_evade_rivals) {
            if ((state == AIPlayerTactic.STATE_WORKING) && (needToGiveUpOnMainRivalTooClose())) {
                Debug.Log("====== CAREFUL GIVE UP ========");

                setState(AIPlayerTactic.STATE_GAVE_UP);
            }
            else {
                evadeRivals();
            }
        }
    }
}

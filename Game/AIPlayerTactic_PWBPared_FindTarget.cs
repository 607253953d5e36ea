/*
 * One-two whose receiver comes from findParedPassTarget with look_far false. When none is found,
 * it switches to PWB_TRANSFER_BALL_POSESION and returns null, so the inherited action sets
 * STATE_GAVE_UP.
 */
using System;

[Serializable]
public class AIPlayerTactic_PWBPared_FindTarget : AIPlayerTactic_PWBParedToStrategyTargetPlayer {
    public AIPlayerTactic_PWBPared_FindTarget(MatchControl _matchControl, int _team, int _id): base(_matchControl, _team, _id) {
    }

    override public PlayerControl getReceptorControl() {
        bool look_far;

        look_far = false;

        if (getPlayerControlObject().ai_strategy.findParedPassTarget(look_far)) {
            return getPlayerControlObject().ai_strategy.getTargetPlayerControl();
        }
        else {
            getPlayerControlObject().setAITactic(AIPlayerTactic.PWB_TRANSFER_BALL_POSESION);
            return null;
        }
    }
}

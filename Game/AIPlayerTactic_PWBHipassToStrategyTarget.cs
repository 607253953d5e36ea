/*
 * High pass to the strategy's target player, shifted by getPassTranslation.
 */
using System;
using UnityEngine;

[Serializable]
public class AIPlayerTactic_PWBHipassToStrategyTarget : AIPlayerTactic_STUBHipassToPlayer {
    public AIPlayerTactic_PWBHipassToStrategyTarget(MatchControl _matchControl, int _team, int _id): base(_matchControl, _team, _id)	{
    }

    override public PlayerControl getReceptorControl() {
        return getPlayerControlObject().ai_strategy.getTargetPlayerControl();
    }

    /// <summary>
    /// With fresh default data and markers present, the offset is the direction from the strategy
    /// pass target back toward the passer, scaled by 2. With fresh data and no markers, it is the
    /// gap from the receptor to the strategy target; for example, a target at (10, 30) and a
    /// receptor at (8, 27) give (2, 3). With stale data, the same gap is measured from the
    /// strategy's target player.
    /// </summary>
    virtual public SimpleVector getPassTranslation() {
        SimpleVector target_pos;
        SimpleVector translation;
        PlayerControl possible_target;

        target_pos = getPlayerControlObject().ai_strategy.getTransportPassTargetPos();
        Debug.Log("Strat.pass.target " + target_pos.x + ", " + target_pos.y);

        if (getPlayerControlObject().possible_target_player_data_default.updated) {
            if (getPlayerControlObject().possible_target_player_data_default.getCloseOrAirMarkingPlayersCount() > 0) {
                Debug.Log("TRANSLATING PASS AVOID MARK");

                updateAiControlledPlayer();
                ai_controlled_player.posXYToTemp();
                translation = GameUtils.getOrientationFromStartPosToEndPos(target_pos, ai_controlled_player.temp_pos_xy);
                translation.multiply(2);
            }
            else {
                Debug.Log(" NO markers");
                possible_target = getPlayerControlObject().possible_target_player_data_default.receptor_player_control;
                translation = new SimpleVector(target_pos.x - possible_target.posX(), target_pos.y - possible_target.posY());
            }
        }
        else {
            Debug.Log("WARNING: NO possible_target_player_data");
            possible_target = getPlayerControlObject().ai_strategy.target_player_control;
            translation = new SimpleVector(target_pos.x - possible_target.posX(), target_pos.y - possible_target.posY());
        }

        return translation;
    }
}

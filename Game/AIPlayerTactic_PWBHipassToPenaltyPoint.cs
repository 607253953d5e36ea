/*
 * Aims a high pass at (0, team_sign × (half height − penalty distance)); for example, a half
 * height of 50, a distance of 11 and team_sign 1 give (0, 39).
 */
using System;

[Serializable]
public class AIPlayerTactic_PWBHipassToPenaltyPoint : AIPlayerTactic_STUBHipassToTarget {
    public AIPlayerTactic_PWBHipassToPenaltyPoint(MatchControl _matchControl, int _team, int _id): base(_matchControl, _team, _id) {
    }

    public override SimpleVector getTargetPos() {
        return new SimpleVector(0, team_sign * (MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL));
    }
}

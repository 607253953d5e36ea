/*
 * Sets a level-1 shot at a side chosen by GameUtils.RandomPlusOrMinus, at a random offset between
 * 0.8 × HALF_GOAL_WIDTH and HALF_GOAL_WIDTH + 0.2 from centre and at HALF_GOAL_HEIGHT. No player
 * position is read.
 */
using System;
using UnityEngine;

[Serializable]
public class AIPlayerTactic_PWBShootTo_SideRandom_HeightMiddleUp_LVL01 : AIPlayerTactic_STUBShoot
{
	public AIPlayerTactic_PWBShootTo_SideRandom_HeightMiddleUp_LVL01(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id)
    {
    }

	public override void fillParams()
    {
		this.shoot_target_pos_xh = new SimpleVector(GameUtils.RandomPlusOrMinus() * UnityEngine.Random.Range(0.8f * MatchControl.HALF_GOAL_WIDTH, MatchControl.HALF_GOAL_WIDTH + 0.2f), MatchControl.HALF_GOAL_HEIGHT);
        shoot_level = 1;
	}
}

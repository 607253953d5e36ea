/*
 * Sets a level-1 shot at the goal side matching the sign of the player's x, where Mathf.Sign gives
 * 1 at x = 0. Its horizontal offset is random between 0.8 × HALF_GOAL_WIDTH and HALF_GOAL_WIDTH +
 * 0.2, at HALF_GOAL_HEIGHT.
 */
using System;
using UnityEngine;

[Serializable]
public class AIPlayerTactic_PWBShootTo_SidePlayerside_HeightMiddleUp_LVL01 : AIPlayerTactic_STUBShoot
{
    public AIPlayerTactic_PWBShootTo_SidePlayerside_HeightMiddleUp_LVL01(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id)
    {
    }

    public override void fillParams()
    {
		this.updateAiControlledPlayer();
		this.shoot_target_pos_xh = new SimpleVector(Mathf.Sign(ai_controlled_player.posX()) * UnityEngine.Random.Range(0.8f * MatchControl.HALF_GOAL_WIDTH, MatchControl.HALF_GOAL_WIDTH + 0.2f), MatchControl.HALF_GOAL_HEIGHT);
        shoot_level = 1;
	}
}

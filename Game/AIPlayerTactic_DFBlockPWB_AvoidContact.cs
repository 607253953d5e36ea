/*
 * Minimal blocking variant with no timers or tackles. Each perception tick it moves the defender
 * to a point BLOCK_PWB_PATH_Y_DIST from the rival's current position in -team_sign Y.
 */
using System;

[Serializable]
public class AIPlayerTactic_DFBlockPWB_AvoidContact : AIPlayerTactic_DFBlockPWB {

	public AIPlayerTactic_DFBlockPWB_AvoidContact( MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id) {
	}


	public override void start() {

		setMaxPereceptionDelay();

	}

	public override void do_ai() {

		updateRivalControlledPlayer();
		updateAiControlledPlayer();

		rival_controlled_player.assignPosXY(target_pos);
		
		target_pos.y -= team_sign * AIPlayerStrategy.BLOCK_PWB_PATH_Y_DIST;

		setTargetPos(target_pos);
		moveToTargetPos();

	}

}

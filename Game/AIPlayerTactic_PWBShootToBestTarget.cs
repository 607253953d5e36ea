/*
 * Picks where the computer-controlled ball holder shoots. fillParams rolls a classic shot, with
 * chances set by difficulty and by score[1] against score[0], then picks an aim. Classic shots aim
 * a few ball radii inside HALF_GOAL_WIDTH on a chosen side; the others aim wide or near the
 * centre. It writes shoot_target_pos_xh at HALF_GOAL_HEIGHT with shoot_level 1.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class AIPlayerTactic_PWBShootToBestTarget : AIPlayerTactic_STUBShoot
{

	public AIPlayerTactic_PWBShootToBestTarget (MatchControl _matchControl, int _team, int _id)
		: base(_matchControl, _team, _id)
	{

	}



	public override void fillParams() {

		bool classicShot;
		bool shootCentered = false;
		bool shootOpposite = false;
		bool goalShoot = false;
		PlayerControl waitingPlayer;
		int target_x_sign_proposal;
		float target_x_sign;
		float target_x_pos_proposal;

		updateAiControlledPlayer();

		classicShot = false;

		// Very easy: no classic shot once score[1] reaches 2 or leads, else 50%.
		if (matchControl.game_difficulty <= MatchControl.DIFFICULTY_VERY_EASY) {
			if (matchControl.score[1] >= 2) {
				classicShot = false;
			} else if (matchControl.score[1] > matchControl.score[0]) {
				classicShot = false;
			} else if(Random.value < 0.5f) {
				classicShot = true;
			}
		} else if (matchControl.game_difficulty == MatchControl.DIFFICULTY_EASY) {
			// Easy: none at 3 or more or a lead of 2 or more, 30% with a lead of 1, else 85%.
			if (matchControl.score[1] >= 3) {
				classicShot = false;
			} else if (matchControl.score[1] >= matchControl.score[0] + 2) {
				classicShot = false;
			} else if (matchControl.score[1] > matchControl.score[0]) {
				if (Random.value < 0.3f) {
					classicShot = true;
				}
			} else if(Random.value < 0.85f) {
				classicShot = true;
			}
		} else {
			// Harder levels: none at 4 or more or a lead of exactly 3, 30% at +2, 60% at +1, else
			// 85%; a 2-1 score gives 60%.
			if (matchControl.score[1] >= 4) {
				classicShot = false;
			} else if (matchControl.score[1] == matchControl.score[0] + 3) {
				classicShot = false;
			} else if (matchControl.score[1] == matchControl.score[0] + 2) {
				if (Random.value < 0.3f) {
					classicShot = true;
				}
			} else if (matchControl.score[1] == matchControl.score[0] + 1) {
				if (Random.value < 0.6f) {
					classicShot = true;
				}
			} else if (Random.value < 0.85f) {
				classicShot = true;
			}
		}

		// Classic shots are centred always below NORMAL and 90% of the time otherwise, and
		// opposite 80% of the time; other shots are goalShoot half the time.
		if (classicShot) {
			if (matchControl.game_difficulty < MatchControl.DIFFICULTY_NORMAL || Random.value < 0.9f) {
				shootCentered = true;
			}

			if(Random.value < 0.8f) {
				shootOpposite = true;
			}
		} else {
			if (Random.value < 0.5f) {
				goalShoot = true;
			}
		}
		
		// The other team's slot-0 player gives ±2 when more than 0.3 HALF_GOAL_WIDTH from the
		// centre, else ±1 by its side, with x 0 giving -1.
		waitingPlayer = matchControl.getPlayerFromTeam(1 - team, 0);

		if (waitingPlayer.posX() > 0.3f * MatchControl.HALF_GOAL_WIDTH) {
			target_x_sign_proposal = 2;
		} else if (waitingPlayer.posX() < -0.3f * MatchControl.HALF_GOAL_WIDTH) {
			target_x_sign_proposal = -2;
		} else if (waitingPlayer.posX() > 0) {
			target_x_sign_proposal = 1;
		} else {
			target_x_sign_proposal = -1;
		}
	
		if (!classicShot) {

			// goalShoot needs this player holding the ball, short of the goal-area depth and not
			// at max moral; x then is 1.5 times the proposal, ±1.5 or ±3.
			if (goalShoot
				&& ai_controlled_player.index == matchControl.player_with_ball 
				&& ai_controlled_player.posY() * team_sign < MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y
				&& !ai_controlled_player.player_stats_control.isAtMaxMoral()) {

				target_x_pos_proposal = 1.5f * target_x_sign_proposal;

			} else {
				// Otherwise a random side at 0.95 to 1.2 HALF_GOAL_WIDTH from the centre.
				target_x_pos_proposal = GameUtils.RandomPlusOrMinus() * Random.Range(0.95f, 1.2f) * MatchControl.HALF_GOAL_WIDTH;
			}
				
		} else {
			
			// A lob crossing sides and landing beyond HALF_GOAL_WIDTH, or a held ball deep and
			// over 3 units wider, aims opposite the fall position's x.
			if (matchControl.ball_control.is_quick_pass_globito
				&& Mathf.Sign (matchControl.ball_control.trayectory_data.kick_pos.x) != Mathf.Sign (matchControl.ball_control.trayectory_data.fall_pos.x)
				&& Mathf.Abs (matchControl.ball_control.trayectory_data.fall_pos.x) > (MatchControl.HALF_GOAL_WIDTH)) {
				target_x_sign = -Mathf.Sign (matchControl.ball_control.trayectory_data.fall_pos.x);
			} else if (matchControl.player_with_ball != -1
			           && matchControl.ball_control.posY() * team_sign > MatchControl.getFIELD_HALF_HEIGHT () - MatchControl.SMALL_GOAL_AREA_SIZE_Y - 3.5f
			           && Mathf.Abs(matchControl.ball_control.posX()) > MatchControl.HALF_GOAL_WIDTH + 3) {
			
				target_x_sign = -Mathf.Sign(matchControl.ball_control.trayectory_data.fall_pos.x);
			
			} else {
				target_x_sign = Mathf.Sign (target_x_sign_proposal);
			}
			
			// shootCentered flips the side; the aim then sits 5 ball radii inside HALF_GOAL_WIDTH
			// when shootOpposite, else 5 to 10.
			if (shootCentered) {
				target_x_sign = 0 - target_x_sign;
			}

			if (shootOpposite) {
				target_x_pos_proposal = target_x_sign * (MatchControl.HALF_GOAL_WIDTH - 5 * BallControl.BALL_RADIUS);
			} else {
				target_x_pos_proposal = target_x_sign * (MatchControl.HALF_GOAL_WIDTH - Random.Range (5f, 10f) * BallControl.BALL_RADIUS);
			}

		}
		
		shoot_target_pos_xh = new SimpleVector (target_x_pos_proposal, MatchControl.HALF_GOAL_HEIGHT);
		shoot_level = 1;
	
	
	}



}

/*
 * AI reaction to a rival high pass. During the first REACTION_INTERVAL seconds of the defender's
 * current state, it may queue one quick headup pass. needToCheckForHeadup limits this to one
 * decision per defender, and only when no quick pass is already queued. needToSendHeadup decides
 * from stats, with difficulty-based randomness. configureHeadupPass picks the teammate nearest a
 * point offset diagonally from the ball's fall position, clamps the target distance, and queues
 * the pass on the match.
 */
using System;
using UnityEngine;

[Serializable]
public class AIPlayerTactic_DFDeflectRivalHipass : AIPlayerTactic {
	
	/// <summary>
	/// Index of the last defender decided on. It starts at -1, which matches no player, so the
	/// first defender is always checked.
	/// </summary>
	public int deflect_player_index;
	public float REACTION_INTERVAL;
	
	public AIPlayerTactic_DFDeflectRivalHipass( MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id) {
	
		REACTION_INTERVAL = 0.4f;
		deflect_player_index = -1;
		
	}
	
	public override void action() {
				
		updateAiControlledPlayer();
				
		if (needToCheckForHeadup()) {
						
			if (ai_controlled_player.state_handler.estado_time <= REACTION_INTERVAL) {
								
				if (needToSendHeadup()) {
										
					configureHeadupPass();
				
				}
				
				// Recorded whether or not a pass was sent, so each defender decides only once.
				deflect_player_index = ai_controlled_player.index;
			
			}
		
		}
	
	}
				
	public virtual bool needToCheckForHeadup() {
				
		bool need = (matchControl.gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL);
		
		if (!need) {
						
			need = (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_END);
		
		}
		
		if (need) {
						
			need = (deflect_player_index != ai_controlled_player.index);
		
		}
		
		if (need) {
						
			need = (matchControl.quick_pass_count[team] == 0);
		
		}
		
		return need;
	
	}
		
	/// <summary>
	/// ball_dest and m use shared GameUtils scratch vectors, which any other caller of those
	/// scratch vectors would overwrite.
	/// </summary>
	public virtual void configureHeadupPass() {
				
			PlayerControl target_player = null;
			SimpleVector ball_dest = null;
			SimpleVector target_pos = null;
			SimpleVector m = null;
			int lateral_bias;
			QuickPassData tmp_quick_pass_data = null;
						
			updateAiControlledPlayer();
						
			ball_dest = GameUtils.temp_simple_vector;
			calcHeadupRefPos(ball_dest);
			
			matchControl.clearExceptList();
			
			// The headup sender and the index-0 player of the team without the ball are excluded
			// as receivers.
			matchControl.except_list[0] = ai_controlled_player.index;
			matchControl.except_list[1] = matchControl.getPlayerFromTeam_Index(matchControl.getTeamWithoutBall(), 0);
		
			if (matchControl.team_with_ball == team) {
		
				lateral_bias = 0;

			}
			else {
				
				lateral_bias = (int)team_sign;
			
			}
						
			target_player = GameUtils.getCloserPlayerControlToRefPos(matchControl, team, ball_dest, lateral_bias, true, matchControl.except_list, -1);
			
			if (target_player != null) {
								
				target_pos = new SimpleVector();
				target_pos.Set(ball_dest);
				
				m = GameUtils.temp_simple_vector2;
				m.Set(target_pos.x - target_player.posX(), target_pos.y - target_player.posY());
				
				// A target farther than the allowed maximum from the receiver is pulled back along
				// the same direction, so it sits exactly PLAYER_TO_TARGET_MAX_ALLOWED_DIST from
				// the receiver.
				if (m.magnitudePow2() > QuickPassData.PLAYER_TO_TARGET_MAX_ALLOWED_DIST_POW2) {
									
					m.setMagnitude(QuickPassData.PLAYER_TO_TARGET_MAX_ALLOWED_DIST);
				
					target_pos.Set(target_player.posX() + m.x, target_player.posY() + m.y);
				}
				
				tmp_quick_pass_data = new QuickPassData(target_player, target_pos);
				matchControl.addQuickPass(team, tmp_quick_pass_data);
		
			}
	
	}

	/// <summary>
	/// Builds an offset of length HEADUP_PASS_DEFAULT_DIST at 45 degrees, toward the fall point's X
	/// side and forward in team_sign Y. If the offset's own X would exceed FIELD_HALF_WIDTH - 3, X
	/// is clamped and Y is recomputed so the length stays the same. The result is then added to the
	/// fall position.
	/// </summary>
	public virtual void calcHeadupRefPos(SimpleVector _headup_ref_pos) {
				
		if (matchControl.ball_control.trayectory_data.fall_pos.x > 0) {
						
			_headup_ref_pos.Set(TapHandler.HEADUP_PASS_DEFAULT_DIST * GameUtils.COS45, team_sign * TapHandler.HEADUP_PASS_DEFAULT_DIST * GameUtils.COS45);
		
		}
		else {

			_headup_ref_pos.Set(-TapHandler.HEADUP_PASS_DEFAULT_DIST * GameUtils.COS45, team_sign * TapHandler.HEADUP_PASS_DEFAULT_DIST * GameUtils.COS45);
						
		}
		
		if (Mathf.Abs(_headup_ref_pos.x) > MatchControl.getFIELD_HALF_WIDTH() - 3) {
						
			_headup_ref_pos.x = Mathf.Sign(_headup_ref_pos.x) * (MatchControl.getFIELD_HALF_WIDTH() - 3);
			_headup_ref_pos.y = team_sign * Mathf.Sqrt(TapHandler.HEADUP_PASS_DEFAULT_DIST * TapHandler.HEADUP_PASS_DEFAULT_DIST - _headup_ref_pos.x * _headup_ref_pos.x);
		
		}
		
		_headup_ref_pos.add(matchControl.ball_control.trayectory_data.fall_pos);
	
	}

	/// <summary>
	/// Below easy it never sends. Otherwise it sends when in reception range and intercept plus the
	/// air-duel bonus beats defense. That answer is inverted when a random draw exceeds 2 ×
	/// difficulty percent + 0.1. For example, at a difficulty percent of 0.3 it is inverted 30% of
	/// the time, and from 0.45 upward it is never inverted.
	/// </summary>
	public virtual bool needToSendHeadup() {
	
		bool need;
		
		if (matchControl.game_difficulty < MatchControl.DIFFICULTY_EASY) {
						
			need = false;
		
		}
		else {

			if (ai_controlled_player.reception_data.range_mode != ReceptionData.OUT_OF_RANGE) {
						
				need = ai_controlled_player.player_stats_control.intercept + PlayerStatsControl.PVP_AIR_DUEL_ACTION_BONUS > ai_controlled_player.player_stats_control.defense;
		
			}
			else {

				need = false;
	
			}
		
			if (UnityEngine.Random.value > 2 * matchControl.getDifficultyPercent() + 0.1f) {
		
				need = (!need);
	
			}

		}		

		return need;
	}	
	
}

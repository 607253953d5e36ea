/*
 * Chases a high pass by reusing the rival-hipass deflection behaviour. It remembers who sent the
 * pass and stops once another pass is sent or anyone holds the ball. Its overrides decide, with
 * difficulty-based randomness, whether to go for a header and where that header aims.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerTactic_TWBGoForHiPass : AIPlayerTactic_DFDeflectRivalHipass
{
	public PlayerControl hi_pass_sender;
	
	public AIPlayerTactic_TWBGoForHiPass(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{
	}
	
	public override void start()
	{
		base.start();
		
		hi_pass_sender = matchControl.last_pass_sender;
	}
	
	public override void action()
	{
		base.action();
		// A different last sender or a held ball means the remembered pass is no longer in play.
		if(state != AIPlayerTactic.STATE_DONE)
			if((matchControl.last_pass_sender.index != hi_pass_sender.index) || (matchControl.player_with_ball != -1))
				setState(AIPlayerTactic.STATE_DONE);
			
	}
	
	public override bool needToCheckForHeadup()
	{
		// Headers are checked outside tutorial mode or once the tutorial has ended, only when this
		// player is not the deflect player and the team's quick_pass_count is zero.
		return ((!(matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL) || (matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_END)) && (deflect_player_index != ai_controlled_player.index) && (matchControl.quick_pass_count[team] == 0));
	}
	
	public override bool needToSendHeadup()
	{
		PlayerControl free_team_mate = null;
		float distance_to_ball;
		float free_team_mate_distance_to_ball;
		float acceptable_error_margin;
		bool should_challenge = false;
		
		acceptable_error_margin = 3;
		
		if(matchControl.game_difficulty < MatchControl.DIFFICULTY_EASY)
			return false;
		
		free_team_mate = matchControl.getTeamWithoutBallControlledPlayer();
		
		// If the player from getTeamWithoutBallControlledPlayer is out of reception range,
		// should_challenge stays false until the random flip.
		if(free_team_mate.reception_data.range_mode != ReceptionData.OUT_OF_RANGE)
		{
			distance_to_ball = Mathf.Sqrt(ai_controlled_player.getDistToRefPosPow2_SimpleVector(matchControl.ball_control.trayectory_data.fall_pos));

			free_team_mate_distance_to_ball = Mathf.Sqrt(free_team_mate.getDistToRefPosPow2_SimpleVector(matchControl.ball_control.trayectory_data.fall_pos));
			
			// Si mi compañero está suficientemente lejos de donde va a caer la pelota, vamos por ella
			if(free_team_mate_distance_to_ball >= (distance_to_ball + acceptable_error_margin))
				should_challenge = true;
			else if(ai_controlled_player.player_stats_control.pass+PlayerStatsControl.PVP_AIR_DUEL_ACTION_BONUS > ai_controlled_player.player_stats_control.dribbling)
				should_challenge = true;
		}
		
		// The flip chance is 1 - (2*getDifficultyPercent() + 0.1) when positive. A percent of 0.2
		// gives a threshold of 0.5, so half the answers flip. At 0.45 or more the threshold
		// reaches 1, and since Random.value is at most 1, nothing flips.
		if(UnityEngine.Random.value > (2*matchControl.getDifficultyPercent() + 0.1f))
			should_challenge = !should_challenge;
		
		return should_challenge;
	}

	public override void calcHeadupRefPos(SimpleVector _headup_ref_pos)
	{
		_headup_ref_pos.Set(matchControl.ball_control.trayectory_data.fall_pos.x, matchControl.ball_control.trayectory_data.fall_pos.y);
		
		// Near the rival end (fall y times team_sign past the goal-area line minus 5.5) the header
		// aims backward; elsewhere it aims forward.
		if(matchControl.ball_control.trayectory_data.fall_pos.y * team_sign > ((MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y) - 5.5f))
			_headup_ref_pos.Set(0, -1*team_sign);
		else
			_headup_ref_pos.Set(0, 1*team_sign);
		
		// Near a side, judged against half of FIELD_HALF_HEIGHT, one unit toward the centre is
		// added to x, making the direction diagonal.
		if(UnityEngine.Mathf.Abs(matchControl.ball_control.trayectory_data.fall_pos.x) > 0.5f*MatchControl.getFIELD_HALF_HEIGHT())
			_headup_ref_pos.x = _headup_ref_pos.x + -1*UnityEngine.Mathf.Sign(matchControl.ball_control.trayectory_data.fall_pos.x);
		
		// The direction is scaled to the default header distance and then offset from the fall
		// point, giving an absolute field position.
		_headup_ref_pos.setMagnitude(TapHandler.HEADUP_PASS_DEFAULT_DIST);
		
		_headup_ref_pos.add(matchControl.ball_control.trayectory_data.fall_pos);
	}
}

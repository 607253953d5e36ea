/*
 * Runs team-level support play for one side of the match. Each call to action() counts down a
 * shared delay, and once it runs out and no set piece is in progress, a strategy is picked from
 * ball possession. Without the ball, one unmarked defender blocks the player with the ball and
 * nearby unmarked defenders help. With the ball near the rival defensive line, one or two
 * teammates are sent toward the goal to help the player with the ball break through. The stop
 * threshold for this help is wider than the start threshold, so the mode does not switch on and
 * off from frame to frame.
 */
using System;

using UnityEngine;

using Boo.Lang;

using UnityScript.Lang;

[System.Serializable]
public class AITeamSupportControl
{
	public int team;
	
	public int ai_team_sign;
	
	public float ai_delay;
	
	public bool help_pwb_penetration_activated;
	
	public PlayerControl[] found_players_list;
	public int found_players_count;
	public SpaceBetweenPlayersData[] spaces_between_rivals_list;
	public int spaces_between_rivals_count;
	public SpaceBetweenPlayersData best_space_between_rivals;
	
	private MatchControl matchControl;
	private Rect rival_defenders_area;
	
	public AITeamSupportControl(MatchControl _matchControl, int _team)
	{
		matchControl = _matchControl;
		
		team = _team;
		// Team 0 gives 1 and team 1 gives -1. Multiplying y values by this sign lets each
		// comparison be written once for both attacking directions.
		ai_team_sign = 1 - (2 * team);
		
		help_pwb_penetration_activated = false;
		
		// There is room for all 22 players. The array is filled by getPlayersInsideRect_Controls
		// and then sorted in place.
		found_players_list = new PlayerControl[22];
		found_players_count = 0;
		spaces_between_rivals_list = new SpaceBetweenPlayersData[11];
		spaces_between_rivals_count = 0;
		
		rival_defenders_area = new Rect(); 
	}
	
	public virtual void  action()
	{
		//For tutorial purpose only
		if(matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL)
		return;
		
		ai_delay -= matchControl.getDeltaTime();
		
		// The strategy check runs on every call, but it only acts once the delay is at or below
		// zero. The delay is then reset, so strategies are re-evaluated roughly every 0.75
		// seconds.
		selectTeamSupportStrategy();
		if(!(ai_delay > 0))
		{
			ai_delay = (float)0.75;
		}
	}
	
	public virtual void  selectTeamSupportStrategy()
	{
		// The stop test runs before the delay gate, so the flag can clear in the middle of a
		// delay. It also clears on loss of possession, because helpPWBPenetration returns false
		// without the ball.
		if(help_pwb_penetration_activated && needToStopHelpPWBPenetration())
		{
			help_pwb_penetration_activated = false;
		}
		
		if(ai_delay > 0 || matchControl.estado_cobro != MatchControl.ESTADO_COBRO_NO)
		return;
		
		if(matchControl.team_with_ball != team)
    	{
    		// Human-controlled teams always get this strategy. AI-controlled teams get it only at
    		// normal difficulty or higher, while penetration help below starts at easy.
    		if(matchControl.user_interface[team].controlled_by != UserInterface.CONTROL_AI || matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL)
    		{
				if(pwbIsCloserThanLastMidfieldLine())
				{
		    		configureSupport_BlockPWBStrategy();
		    	}
		    }
		}
		else
		{	
			if(matchControl.user_interface[team].controlled_by != UserInterface.CONTROL_AI || matchControl.game_difficulty >= MatchControl.DIFFICULTY_EASY)
    		{
				// The flag stops supporters from being reassigned on every cycle while the help is
				// already active.
				if(needToStartHelpPWBPenetration() && !help_pwb_penetration_activated)
				{
					configureSupport_HelpPWBPenetration();		
		
					help_pwb_penetration_activated = true;
				}
			}
		}
	}
	
	public virtual void  configureSupport_BlockPWBStrategy()
	{
		int line_index = 1 + (7 * team);
		
		int num_def = matchControl.num_jugadores_linea[line_index];
		
		float def_dist_x = matchControl.getExpandedDistBetweenPlayersForLine(line_index);
		
		SimpleVector pwb_pos = matchControl.getBallRefPos();
		
		float pos_diff_abs;
		
		PlayerControl pc;
		
		float closer_def_pos_diff_abs = float.MaxValue;
		int closer_def_index = -1;
		
		int i;

		//Get free defender closer to the PWB horizontal position.
		for (i = 0; i < num_def; i++)
		{
			pc = matchControl.getPlayer(matchControl.first_line_player[line_index] + i);
			
			// Only defenders with no marking assignment are considered. If every defender is
			// marking, the index stays -1 and no mode is set.
			if(pc.marking_data.num_assigned_marks == 0)
			{
				pos_diff_abs = Mathf.Abs(pwb_pos.x - pc.field_location_handler.base_field_pos_x);
			
				if(pos_diff_abs < closer_def_pos_diff_abs)	
				{
					closer_def_pos_diff_abs = pos_diff_abs;
					closer_def_index = i;
				}
			}
		}
		
		if(closer_def_index !=  - 1)
		{
			for (i = 0; i < num_def; i++)
			{	
				pc = matchControl.getPlayer(matchControl.first_line_player[line_index] + i);
				
				if(i == closer_def_index)
				{
					pc.support_handler.setSupportMode(SupportHandler.MODE_TWxB_BLOCK_PWB_MAIN);
				}
				else
				{
					if(pc.marking_data.num_assigned_marks == 0)
					{
						// If the ball is within the central half of the field width, central
						// defenders help. If it is wider, defenders on the ball's side help. A
						// ball at exactly half the half-width matches neither branch, so no
						// helpers are set.
						if(((Mathf.Abs(pwb_pos.x) < 0.5f * MatchControl.getFIELD_HALF_WIDTH()) && pc.isCentralDefender()) ||
							((Mathf.Abs(pwb_pos.x) > 0.5f * MatchControl.getFIELD_HALF_WIDTH()) && (Mathf.Sign(pc.field_location_handler.base_field_pos_x) == Mathf.Sign(pwb_pos.x))))
						{
							pc.support_handler.setSupportMode(SupportHandler.MODE_TWxB_BLOCK_PWB_HELPER);
						}
					}
				}
			}
		}
	}
	
	public virtual bool needToStartHelpPWBPenetration()
	{
		return helpPWBPenetration(2);
	}
	
	public virtual bool needToStopHelpPWBPenetration()
	{
		return !(helpPWBPenetration(4));
	}
	
	private bool helpPWBPenetration(float _ref_dist)
	{
		float midfield_linea_y;
		SimpleVector pwb_ref_pos;
		
		if(matchControl.team_with_ball == team)
		{
			midfield_linea_y = matchControl.lineaY[matchControl.getLineaGlobalIndex(
											1 - team, 
											1)];
			
			
			pwb_ref_pos = matchControl.getBallRefPos();
			
			// Example for team 0 with the rival line at y = 20: help starts when the ball y
			// exceeds 18 (distance 2) and stops once it drops to 16 or below (distance 4).
			return !(pwb_ref_pos.y * ai_team_sign <= (midfield_linea_y - (_ref_dist * ai_team_sign)) * ai_team_sign);
		}
		return false;
	}
	
	private void  configureSupport_HelpPWBPenetration()
	{
		PlayerControl pwb_pc;
		SimpleVector support_pos;
		
		PlayerControl sx_pc;
		
		pwb_pc = matchControl.getTeamControlledPlayer(team);
			
		// When the carrier is centred within the small goal area width, a single supporter is
		// placed at penalty-spot depth on the opposite side of the goal.
		if(Mathf.Abs(pwb_pc.posX()) < MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X)
		{
			// Mathf.Sign(0) returns 1, so a carrier at exactly x = 0 sends support to the negative
			// side.
			support_pos = new SimpleVector( - Mathf.Sign(pwb_pc.posX()) * (float)0.5 * MatchControl.HALF_GOAL_WIDTH,
											(MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL) * ai_team_sign);
			
			sx_pc = GameUtils.getCloserPlayerControlToRefPos(matchControl, team, support_pos, - ai_team_sign, true, new int[]{ pwb_pc.index }, - 1);
			
			if(sx_pc != null)
			{
				// The run target is slightly wider than the goal post and 2 units ahead of the
				// carrier in the attacking direction.
				sx_pc.support_handler.setSupportMode(SupportHandler.MODE_TWB_HELP_PWB_PENETRATION, new SimpleVector( - Mathf.Sign(pwb_pc.posX()) * (float)1.1 * MatchControl.HALF_GOAL_WIDTH, pwb_pc.posY() + 2 * ai_team_sign));
		
				Debug.Log("  single support: " + sx_pc.index);
			}
		}
		else
		{
			float def_width = 12;
			float rival_def_linea_y;
			
			float space_midpoint;
			
			rival_def_linea_y = matchControl.lineaY[matchControl.getLineaGlobalIndex(1 - team, 1)];
			// The band is 12 units deep, centred on the rival defensive line's y, and spans the
			// goal area width.
			rival_defenders_area = new Rect(- MatchControl.GOAL_AREA_HALF_SIZE_X, 
												rival_def_linea_y - (0.5f * def_width),
												MatchControl.GOAL_AREA_SIZE_X, 
												def_width);
			
			matchControl.clearExceptList();
			// The rival player whose index is the first of that team (0 or 11) is left out of the
			// search.
			matchControl.except_list[0] = 11 * (1 - team);
			found_players_count = GameUtils.getPlayersInsideRect_Controls(
													matchControl,
													1 - team, 
													rival_defenders_area, 
													false,
													matchControl.except_list,
													found_players_list);
			
			// The list is sorted by x so that the gaps are measured between horizontal neighbours.
			SpaceBetweenPlayersData.sortPlayerListFromMinXToMaxX(found_players_list, found_players_count);
			
			spaces_between_rivals_count = SpaceBetweenPlayersData.getSpaceBetweenRivalPlayersList(spaces_between_rivals_list,
																									pwb_pc,
																									MatchControl.GOAL_AREA_HALF_SIZE_X,
																									found_players_list,
																									found_players_count);
			
			best_space_between_rivals = SpaceBetweenPlayersData.getWiderSpaceBetweenRivals(pwb_pc, 
																							spaces_between_rivals_list,
																							spaces_between_rivals_count);

			space_midpoint = best_space_between_rivals.getSpaceMidpoint();
			
			support_pos = new SimpleVector(
								space_midpoint,
								(MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL) * ai_team_sign);
								
			// The first supporter is the teammate closest to the midpoint of the widest gap,
			// excluding the carrier.
			sx_pc = GameUtils.getCloserPlayerControlToRefPos(
													matchControl, team, support_pos, 0, true, new int[]{ pwb_pc.index }, StateHandler.ESTADO_SEND_QUICK_PASS_R);
			
			if(sx_pc != null)
			{
				sx_pc.support_handler.setSupportMode(
										SupportHandler.MODE_TWB_HELP_PWB_PENETRATION, 
										new SimpleVector(
											support_pos.x, 
											pwb_pc.posY() + 2 * ai_team_sign));
				
				// The second target is 8 units from the first supporter's x, on the side away from
				// the carrier. It is only sought if a first supporter was found.
				support_pos = new SimpleVector(
								sx_pc.posX() + (-Mathf.Sign(pwb_pc.posX()) * 8),
								(MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL) * ai_team_sign);
				
				sx_pc = GameUtils.getCloserPlayerControlToRefPos(
													matchControl, 
													team, 
													support_pos, 
													0, true, 
													new int[]{ pwb_pc.index, sx_pc.index }, 
													StateHandler.ESTADO_SEND_QUICK_PASS_R);

				if(sx_pc != null)
				sx_pc.support_handler.setSupportMode(
										SupportHandler.MODE_TWB_HELP_PWB_PENETRATION, 
										new SimpleVector(
											support_pos.x, 
											pwb_pc.posY() + 2 * ai_team_sign));
			}
		}
	}
	
	private bool pwbIsCloserThanLastMidfieldLine()
	{
		int last_midfield_linea_global_index;
		bool is_closer;
		SimpleVector pwb_ref_pos;
		
		pwb_ref_pos = matchControl.getBallRefPos();
		
		last_midfield_linea_global_index = matchControl.next_linea[7 * team + 1];
		
		// For team 0 this is true when the ball's y is below that line's y. For team 1 the sign
		// flips the comparison.
		is_closer = pwb_ref_pos.y * ai_team_sign < matchControl.lineaY[last_midfield_linea_global_index] * ai_team_sign;
			
		return is_closer;
	}
}

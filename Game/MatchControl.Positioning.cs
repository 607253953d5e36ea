/*
 * Supplies per-frame timing, clock and font lookups, difficulty values, and camera, game-time and
 * difficulty cycling, but mostly places players for a cobro (restart). The placement methods share
 * state: players holds 22 slots with each team's goalkeeper at 11*team, row data (lineaY,
 * dist_lineaY, num_jugadores_linea, first_line_player) uses an offset of 7 per team, and
 * cobroTarget, except_list and player_with_ball carry the current restart.
 * configSaqueGoalFormation shows the usual order: row heights are filled, locatePlayersInBasePos
 * places each team, a taker is chosen, then moveCloserPlayers pushes nearby players out.
 * except_list must be cleared with clearExceptList before exclusions are written for
 * GameUtils.getCloserPlayerIndexToRefPos.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class MatchControl : MonoBehaviour {
	
	/// <summary>
	/// Gives Time.deltaTime, or 0 whenever pause_handler.isPaused() is true, so anything scaled by
	/// it freezes in every pause mode.
	/// </summary>
	public float getDeltaTime()
	{
		if (!pause_handler.isPaused()) return Time.deltaTime;
		
		return 0;
	}
	
	/// <summary>
	/// match_half 0 and 1 give the two regular halves and 2 the first added half; any other value,
	/// including negatives, falls through to the second added-half text.
	/// </summary>
	public string getMatchHalfText()
	{
		if (match_half == 0)
			return LanguageHandler.ClockText_FirstHalf;
		if (match_half == 1)
			return LanguageHandler.ClockText_SecondHalf;
		if (match_half == 2)
			return LanguageHandler.ClockText_FirstAddHalf;
		
		return LanguageHandler.ClockText_SecondAddHalf;
	}
	
	/// <summary>
	/// Returns the entry for the largest threshold the size meets; for example 18 fails 20 but
	/// passes 16, giving font_list[4]. Sizes below 10, including 0 or negatives, get font_list[0],
	/// and font_list needs at least eight entries.
	/// </summary>
	public Font getFontForMobile(int _font_size)
	{
		if (_font_size >= 32) return font_list[7];
		if (_font_size >= 24) return font_list[6];
		if (_font_size >= 20) return font_list[5];
		if (_font_size >= 16) return font_list[4];
		if (_font_size >= 14) return font_list[3];
		if (_font_size >= 12) return font_list[2];
		if (_font_size >= 10) return font_list[1];
		
		return font_list[0];
	}
		
	/// <summary>
	/// Turns a direction given relative to the current camera into field space. The VR mode rotates
	/// it by the focused player's two angles, the back-style and tutorial modes scale it by
	/// camera_invert, and the other modes rotate it with rotatePointFromDirAngles using
	/// camera_invert or its negative. The clones keep the caller's _orientation unchanged in the
	/// branches that modify the vector in place.
	/// </summary>
	public SimpleVector orientationInSelectedCamPerspective(SimpleVector _orientation)
	{
		SimpleVector new_orientation = null;
		PlayerControl target_player;
		
		if (selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_VR3P) //selected_cam_focus_mode es en muchas situaciones el equivalente a cameraControl.focus_mode
		{
			// getVRFocusedPlayer has to return a player here, since its anglesXY are read straight
			// away.
			target_player = getVRFocusedPlayer();
			new_orientation = _orientation.clone();
			new_orientation.transformOrientationAnglesFromOrientationSpaceToWorldSpace(target_player.anglesXY.x, target_player.anglesXY.y);
		}
		else if (cameraControl.focus_mode == CameraControl.FOCUS_MODE_PRE_TIRO_LIBRE_SIDE)
		{
			new_orientation = GameUtils.rotatePointFromDirAngles(_orientation, cameraControl.camera_invert, 0);
		}
		else if (cameraControl.focus_mode == CameraControl.FOCUS_MODE_PRE_TIRO_LIBRE_BACK)
		{
			new_orientation = _orientation.clone();
			new_orientation.multiply(cameraControl.camera_invert);
		}
		else if (cameraControl.focus_mode == CameraControl.FOCUS_MODE_PRE_SAQUE_DE_META)
		{
			new_orientation = _orientation.clone();
			new_orientation.multiply(cameraControl.camera_invert);
		}
		else if (cameraControl.focus_mode == CameraControl.FOCUS_MODE_PRE_TIRO_DE_ESQUINA)
		{
			if (ball_control.posY() <= 0)
				new_orientation = GameUtils.rotatePointFromDirAngles(_orientation, -cameraControl.camera_invert, 0);
			else
				new_orientation = GameUtils.rotatePointFromDirAngles(_orientation, -cameraControl.camera_invert, 0);
		}
		else if (cameraControl.focus_mode == CameraControl.FOCUS_MODE_REALTIME_BACK
				|| cameraControl.focus_mode == CameraControl.FOCUS_MODE_REALTIME_BACK_TOP
				|| cameraControl.focus_mode == CameraControl.FOCUS_MODE_REALTIME_BACK_FLYING_BALL
				|| cameraControl.focus_mode == CameraControl.FOCUS_MODE_REALTIME_BACK_TOP_FLYING_BALL
				|| cameraControl.focus_mode == CameraControl.FOCUS_MODE_TUTORIAL
				)
		{
			new_orientation = _orientation.clone();
			new_orientation.multiply(cameraControl.camera_invert);
		}
		else
		{
			// Every focus mode not tested above lands here.
			new_orientation = GameUtils.rotatePointFromDirAngles(_orientation, -cameraControl.camera_invert, 0);
		}
		
		return new_orientation;
	}
	
	/// <summary>
	/// Starts at 0.25. Below DIFFICULTY_NORMAL, easy gives -0.025 when the team with the ball is
	/// AI-controlled and keeps 0.25 otherwise, while any other lower level multiplies 0.25 by its
	/// distance from normal, so a level two steps below gives 0.5. Normal and above give -0.025.
	/// </summary>
	public float getDifficultyStatDeviation()
	{
		float result = 0.25f;
		if (game_difficulty < DIFFICULTY_NORMAL)
		{
			if (game_difficulty == DIFFICULTY_EASY)
			{
				if (user_interface[team_with_ball].controlled_by == UserInterface.CONTROL_AI)
					result = -0.025f;
			}
			else
				result *= DIFFICULTY_NORMAL-game_difficulty;
		}
		else
		{
			result = -0.025f;
		}
		
		return result;
	}
	
	public float getDifficultyPercent()
	{
		// The 1f factors force float division, so a level between 0 and DIFFICULTY_LEGEND yields a
		// fraction instead of 0, and DIFFICULTY_LEGEND itself yields 1.
		return 1f*game_difficulty/(1f*DIFFICULTY_LEGEND);
	}
	
	/// <summary>
	/// Sets selected_shooter[cobro_team] from outfield slots 1 to 10, skipping red-carded players.
	/// A penalty takes the highest shootSkill. Other cobros first consider players at max moral who
	/// have a ground special shot, scored as shootSkill plus SPECIAL_SHOOT_SKILL_FACTOR times that
	/// shot's bonus; if none qualifies, passSkill decides, raised by the first special pass bonus
	/// for players at max moral who have one.
	/// </summary>
	public void selectBestAICobroShooter()
	{
		int i;
		float current_stat;
		float max_stat=0;
		
		int best_shooter = -1;
		
		if (cobro == COBRO_PENALTY)
		{
			for (i=1; i<11; i++)
			if (getPlayerFromTeam(cobro_team, i).card != PlayerControl.RED_CARD)
			{
				current_stat = getPlayerFromTeam(cobro_team, i).player_stats_control.shootSkill();
				
				// Testing best_shooter == -1 lets the first eligible player win even with a stat
				// of 0 or below, since max_stat starts at 0; on a tie the lower slot stays.
				if (best_shooter == -1 || current_stat > max_stat)
				{
					best_shooter = i;
					max_stat = current_stat;
				}
			}
			
			selected_shooter[cobro_team] = getPlayerFromTeam(cobro_team, best_shooter);
		}
		else
		{
			//ok un tiro especial
			for (i=1; i<11; i++)
			if (getPlayerFromTeam(cobro_team, i).card != PlayerControl.RED_CARD
				&& getPlayerFromTeam(cobro_team, i).player_stats_control.isAtMaxMoral()
				&& getPlayerFromTeam(cobro_team, i).player_stats_control.special_shoots_ground.Length > 0)
			{
				current_stat = getPlayerFromTeam(cobro_team, i).player_stats_control.shootSkill() + BallControl.SPECIAL_SHOOT_SKILL_FACTOR*getPlayerFromTeam(cobro_team, i).player_stats_control.special_shoots_ground[0].getSimpleSkillBonus(this);
				
				if (best_shooter == -1 || current_stat > max_stat)
				{
					best_shooter = i;
					max_stat = current_stat;
				}
			}
			
			// -1 means no one qualified for a special shot, which sends the choice to the
			// pass-based search.
			if (best_shooter != -1)
			{
				selected_shooter[cobro_team] = getPlayerFromTeam(cobro_team, best_shooter);
			}
			else
			{
				//ok un pase especial seguro
				for (i=1; i<11; i++)
				if (getPlayerFromTeam(cobro_team, i).card != PlayerControl.RED_CARD)
				{
					current_stat = getPlayerFromTeam(cobro_team, i).player_stats_control.passSkill();
					
					if (getPlayerFromTeam(cobro_team, i).player_stats_control.isAtMaxMoral()
						&& getPlayerFromTeam(cobro_team, i).player_stats_control.special_passes_ground.Length > 0)
					current_stat += getPlayerFromTeam(cobro_team, i).player_stats_control.special_passes_ground[0].getSimpleSkillBonus(this);	
				
					if (best_shooter == -1 || current_stat > max_stat)
					{
						best_shooter = i;
						max_stat = current_stat;
					}
				}
				
				selected_shooter[cobro_team] = getPlayerFromTeam(cobro_team, best_shooter);
			}
		}
	}
	
	/// <summary>
	/// Lays out both teams around the centre. The ball is stopped at (0,0) and cobroTarget zeroed,
	/// lineaY is rebuilt from dist_lineaY, players go to their base spots, the end players of wide
	/// rows step 6 units forward, and both teams are pushed out to SAQUE_DEFENDER_TEAM_DIST from
	/// cobroTarget.
	/// </summary>
	public void configSaqueGoalFormation()
	{
		PlayerControl target_player = null;
		int player_index;
		int i;
		int j;
		int k;
		float scale;
		
		cobroTarget.x = 0;
		cobroTarget.y = 0;
		
		ball_control.setPosXYStop(0, 0);
		//colocamos los playeros

		for (j=0; j<2; j++)
		{
			// i is +1 for team 0 and -1 for team 1, and player_index 0 or 7 selects that team's
			// rows.
			i = 1-2*j;
			
			player_index = 7*j;
			
			// Row 6 sits one unit from the centre line on the team's own side (Y = -1 for team 0).
			lineaY[6+player_index] = -i;
			// scale makes a dist_lineaY[6] offset from row 0 land exactly on row 6, so rows 1 to 5
			// keep their relative spacing inside that span; a zero dist_lineaY[6] would make it
			// infinite.
			scale = (getFIELD_HALF_HEIGHT()-GOAL_AREA_SIZE_Y-1)/Mathf.Abs(dist_lineaY[6+player_index]);
			
			// Row 0 sits GOAL_AREA_SIZE_Y in from the team's own end, which is negative Y for team
			// 0.
			lineaY[0+player_index] = -i*(-GOAL_AREA_SIZE_Y+getFIELD_HALF_HEIGHT());
			lineaY[1+player_index] = lineaY[0+player_index]+scale*dist_lineaY[1+player_index];
			lineaY[2+player_index] = lineaY[0+player_index]+scale*dist_lineaY[2+player_index];
			lineaY[3+player_index] = lineaY[0+player_index]+scale*dist_lineaY[3+player_index];
			lineaY[4+player_index] = lineaY[0+player_index]+scale*dist_lineaY[4+player_index];
			lineaY[5+player_index] = lineaY[0+player_index]+scale*dist_lineaY[5+player_index];
		}
		
		
		ejeX = 0;
		locatePlayersInBasePos(0);
		locatePlayersInBasePos(1);
		
		for (j=0; j<2; j++)
		{
			i = 1-2*j;
			
			player_index = 7*j;
			
			// Only rows 1 to 4 with four or more players are changed: their first and last slots,
			// found from first_line_player and the row count, move 6 units toward the opponent's
			// half.
			for (k=1; k<5; k++)
			if (num_jugadores_linea[k+player_index] >= 4)
			{
				target_player = players[first_line_player[k+player_index]];
				target_player.setPosXYCobro(target_player.posX(), target_player.posY()+6*i);
				target_player = players[first_line_player[k+player_index]+num_jugadores_linea[k+player_index]-1];
				target_player.setPosXYCobro(target_player.posX(), target_player.posY()+6*i);
			}
		}
		
		// This runs after base placement so the pushed positions are not overwritten by
		// locatePlayersInBasePos.
		moveCloserPlayers(team_with_ball, SAQUE_DEFENDER_TEAM_DIST, SAQUE_DEFENDER_TEAM_DIST_POW2);
		moveCloserPlayers(1-team_with_ball, SAQUE_DEFENDER_TEAM_DIST, SAQUE_DEFENDER_TEAM_DIST_POW2);
	}
	
	/// <summary>
	/// Picks two players of team_with_ball for the centre kick. With one player in row 6 it takes
	/// that player and the last of row 5, or a slot near the middle of row 4 when row 5 is empty;
	/// otherwise it takes the last two players of row 6. The first holds the ball half a unit along
	/// X on one side and the second stands 1.25 units on the other side, facing back along X and
	/// waiting for kickoff.
	/// </summary>
	public void selectSaqueGoalPlayers()
	{
		int player_index = 7*team_with_ball;
		
		int first_player=0;
		int second_player=0;
		
		if (num_jugadores_linea[6+player_index] == 1)
		{
			first_player = first_line_player[6+player_index];
			
			if (num_jugadores_linea[5+player_index] > 0)
				second_player = first_line_player[5+player_index]+num_jugadores_linea[5+player_index]-1;
			else
				second_player = (int) (first_line_player[4+player_index] + ((float)num_jugadores_linea[4+player_index]-0.5f)/2);
		}
		else
		{
			first_player = first_line_player[6+player_index]+num_jugadores_linea[6+player_index]-2;
			second_player = first_player+1;
		}
		
		//sacamos los jugadores expulsados
		if (players[first_player].card == PlayerControl.RED_CARD)
		{
			clearExceptList();
			// Excludes the goalkeeper and the red-carded pick so the nearest other teammate to the
			// centre replaces it.
			except_list[0] = 11*team_with_ball;
			except_list[1] = first_player;
			first_player = GameUtils.getCloserPlayerIndexToRefPos(this, team_with_ball, new SimpleVector(0, 0), 0, false, except_list, -1);
		}
		
		setPlayerWithBall(first_player, BallDribblingHandler.BALL_CONTROL_PREPARING_COBRO);
		players[player_with_ball].setPosXYCobro(-0.5f*getTeamWithBallSign(), 0);
		players[player_with_ball].setAngles_SyncRotation(getTeamWithBallSign(), getTeamWithBallSign());//derecha por defecto en los goalkick
		
		if (players[second_player].card == PlayerControl.RED_CARD)
		{
			clearExceptList();
			except_list[0] = 11*team_with_ball;
			// Here the chosen ball holder is excluded instead, so the replacement cannot be the
			// kicker.
			except_list[1] = player_with_ball;
			second_player = GameUtils.getCloserPlayerIndexToRefPos(this, team_with_ball, new SimpleVector(0, 0), 0, false, except_list, -1);
		}
		
		players[second_player].setPosXYCobro(1.25f*getTeamWithBallSign(), 0);
		players[second_player].setAngles_SyncRotation(-getTeamWithBallSign(), getTeamWithBallSign());//derecha por defecto en los goalkick
		players[second_player].state_handler.setState(StateHandler.ESTADO_WAITING_FOR_KICKOFF);
	}

	/// <summary>
	/// Each default player reloads its default formation data and goes back into its own slot, so
	/// players again matches players_default for all 22 slots.
	/// </summary>
	public void movePlayersToDefaultPosition()
	{
		PlayerControl target_player = null;
		int i;
		int k;
		
		//a formacion original
		for (k=0; k<22; k++)
		{
			players_default[k].recoverDefaultFormationData();
			
			players[k] = players_default[k];
		}
	}

	/// <summary>
	/// Outfield players go to their base X and the lineaY height of their global row, facing Y
	/// direction 1-2*_team; red-carded players are parked at (500, 0). lineaY has to be filled
	/// first. The goalkeeper is placed half a unit inside the team's own end, negative Y for team
	/// 0.
	/// </summary>
	public void locatePlayersInBasePos(int _team)
	{
		for (int i=1; i<11; i++)
		{
			if (players[11*_team+i].card == PlayerControl.RED_CARD)
			{
				players[11*_team+i].setPosXYCobro(500, 0);
			}
			else
			{
				players[11*_team+i].setPosXYCobro(players[11*_team+i].getField_basePosX(), lineaY[ players[11*_team+i].getLineaGlobal() ]);
				players[11*_team+i].setAngles_SyncRotation(0, (1-2*_team));
			}
		}
		
		//portero
		players[11*_team].setPosXYCobro(0, (-1+2*_team)*(FIELD_HALF_HEIGHT-0.5f));
		players[11*_team].setAngles_SyncRotation(0, (1-2*_team));
	}
	
	/// <summary>
	/// Chooses the taker by slot from the row counts. For team 0, ball X &lt;= 0 gives
	/// num_jugadores_linea[0]+1 and otherwise [0]+[1]; team 1 uses rows 7 and 8, offset by 11, with
	/// the two cases swapped. With 4 players in row 0 and 3 in row 1, team 0 gets slot 5 on the
	/// left and 7 on the right.
	/// </summary>
	public void locatePWB_CornerOrBanda()
	{
		int target_player;
		
		if (team_with_ball == 0)
		{
			if (ball_control.posX() <= 0)
				target_player = num_jugadores_linea[0] + 1;
			else
				target_player = num_jugadores_linea[0] + num_jugadores_linea[1];
		}
		else
		{
			if (ball_control.posX() <= 0)
				target_player = 11 + num_jugadores_linea[7] + num_jugadores_linea[8];
			else
				target_player = 11 + num_jugadores_linea[7] + 1;
		}
		
		//sacamos los jugadores expulsados
		if (players[target_player].card == PlayerControl.RED_CARD)
		{
			clearExceptList();
			except_list[0] = 11*team_with_ball;
			// The replacement is the teammate nearest cobroTarget, with only the goalkeeper
			// excluded.
			target_player = GameUtils.getCloserPlayerIndexToRefPos(this, team_with_ball, SimpleVector.fromVector2(cobroTarget), 0, true, except_list, -1);
		}
		
		// Throw-ins get their own ball-control state and every other cobro here gets
		// PREPARING_COBRO; neither branch refreshes the interface.
		if (cobro == COBRO_SAQUE_DE_BANDA)
			setPlayerWithBall_DontUpdateInterface(target_player, BallDribblingHandler.BALL_CONTROL_SAQUE_DE_BANDA);
		else
			setPlayerWithBall_DontUpdateInterface(target_player, BallDribblingHandler.BALL_CONTROL_PREPARING_COBRO);
		
		// The ball snaps to the side line on cobroTarget's side and keeps its Y; X of exactly 0
		// counts as the positive side.
		if (cobroTarget.x >= 0)
	   		ball_control.setPosXYStop(FIELD_HALF_WIDTH, cobroTarget.y);
	   	else
	   		ball_control.setPosXYStop(-FIELD_HALF_WIDTH, cobroTarget.y);
	}


	/// <summary>
	/// Places one wall player at cobroTarget + dist_vector + pos*ortho_vector, reversing the ortho
	/// direction when cobroTarget.x &lt; -11.4. barrera_limit_y then tracks the largest Y reached
	/// when cobro_team is 0 and the smallest when it is 1, so it needs a starting value before the
	/// first player.
	/// </summary>
	public void moveBarreraPlayer(int index, int pos, Vector2 dist_vector, Vector2 ortho_vector)
	{
		int sign = 1;
		int forward = 1-2*team_with_ball;
		
		if(cobroTarget.x < -11.4f)
			sign = -1;
		
		players[index].setPosXYCobro(cobroTarget.x+dist_vector.x+ortho_vector.x*pos*sign, cobroTarget.y+dist_vector.y+ortho_vector.y*pos*sign);
		
		players[index].field_location_handler.setInBarrera(true);
		players[index].state_handler.setState(StateHandler.ESTADO_BARRERA_STANDING);
		
		if (cobro_team == 0)
		{
			if (players[index].posY() > barrera_limit_y)
				barrera_limit_y = players[index].posY();
		}
		else
		{
			if (players[index].posY() < barrera_limit_y)
				barrera_limit_y = players[index].posY();
		}
		
		players[index].marking_data.setFieldPosRandomization(false);
	}


	/// <summary>
	/// Starts at slot 1 when forward is 1 and at slot 10 otherwise, steps by forward past slots
	/// already marked in ubicado, and takes that player's linea as the row to search. The step loop
	/// has no bound, so some slot in that direction must still be unmarked.
	/// </summary>
	public int getNextFreeKickUnselectedPlayerTest(bool[] ubicado, int team, int forward, int right, int except)
	{
		bool BOOL_TRUE = true;
		
		int result;
		int linea_marca=0;
		int p;

		if (forward == 1)
			p = 1;
		else
			p = 10;
		
		while (ubicado[p] == BOOL_TRUE) p += forward;
		
		linea_marca = players[p+11*team].linea;
		
		return helper_searchNextFreeKickUnselectedPlayerTest(ubicado,team,forward,right,except,linea_marca,p);
	}


	/// <summary>
	/// Walks from p in steps of right and returns the farthest slot in an unbroken run of unplaced
	/// players of team in row linea_marca. A slot outside 0 to 10, of another team or row, or
	/// already placed ends the run with -1, so the previous slot is returned. When the next global
	/// index equals except, it is jumped over. Example: right 1 from slot 3, with 4 and 5 valid and
	/// 6 placed, returns 5.
	/// </summary>
	public int helper_searchNextFreeKickUnselectedPlayerTest(bool[] ubicado, int team, int forward, int right, int except, int linea_marca, int p)
	{
		bool BOOL_TRUE = true;
		int result;
		int temp_result;

		if (p < 0)
		{
			return -1;
		}
		else if (p > 10)
		{
			return -1;
		}
		else if (players[p+11*team].getTeam () != team)
		{
			return -1;
		}
		else if (players[p+11*team].getLinea () != linea_marca)
		{
			return -1;
		}
		else if (ubicado[p] == BOOL_TRUE)
		{
			return -1;
		}
		else
		{
			if (p+11*team+right == except)
				temp_result = helper_searchNextFreeKickUnselectedPlayerTest(ubicado,team,forward,right,except,linea_marca,p+right+right);
			else
				temp_result = helper_searchNextFreeKickUnselectedPlayerTest(ubicado,team,forward,right,except,linea_marca,p+right);
		
			result = temp_result != -1 ? temp_result : p;
			return result;
		}
	}

	
	/// <summary>
	/// With row linea_desp_team empty, the field width is split into equal bands, one per player of
	/// row 1 (team 0) or row 8 (team 1), and the band holding the ball picks the taker. With 4
	/// players and the ball 0.6 of the width from the negative edge, floor(2.4) = 2 gives slot 3. A
	/// neighbour then stands 5 units from the ball along X, toward negative X when cobroTarget.x
	/// &gt; 0, with randomization off so it stays there. Otherwise slot 1 takes the cobro.
	/// </summary>
	void defensasACobrar(int linea_desp_team)
	{
		if (num_jugadores_linea[linea_desp_team] == 0)
		{
			if (team_with_ball == 0)
			{
				setPlayerWithBall(1+11*team_with_ball+Mathf.FloorToInt((ball_control.posX()+FIELD_HALF_WIDTH) / (FIELD_WIDTH/num_jugadores_linea[1])), BallDribblingHandler.BALL_CONTROL_PREPARING_COBRO);
				if (cobroTarget.x > 0)
				{
					players[player_with_ball-1].setPosXY(ball_control.posX()-5, ball_control.posY());
					players[player_with_ball-1].marking_data.setFieldPosRandomization(false);
				}
				else
				{
					players[player_with_ball+1].setPosXY(ball_control.posX()+5, ball_control.posY());
					players[player_with_ball+1].marking_data.setFieldPosRandomization(false);
				}
			}
			else
			{
				setPlayerWithBall(12+Mathf.FloorToInt(Mathf.Abs((ball_control.posX()-FIELD_HALF_WIDTH) / (FIELD_WIDTH/num_jugadores_linea[8]))), BallDribblingHandler.BALL_CONTROL_PREPARING_COBRO);
				if (cobroTarget.x > 0)
				{
					players[player_with_ball+1].setPosXY(ball_control.posX()-5, ball_control.posY());
					players[player_with_ball+1].marking_data.setFieldPosRandomization(false);
				}
				else
				{
					players[player_with_ball-1].setPosXY(ball_control.posX()+5, ball_control.posY());
					players[player_with_ball-1].marking_data.setFieldPosRandomization(false);
				}
			}
		}
		else
			setPlayerWithBall(1+11*team_with_ball, BallDribblingHandler.BALL_CONTROL_PREPARING_COBRO);
	}
	
	/// <summary>
	/// Covers slots 1 to 21, so slot 0 is never visited; a linea of -1 marks a removed player, who
	/// is left as is.
	/// </summary>
	public void enableFieldPosRandomization()
	{
		int i;
		
		for (i=1; i<22; i++)
		if (players[i].getLinea() != -1)//jugador sacado (lesion, expulsion)
			players[i].marking_data.setFieldPosRandomization(true);
	}
	
	public void disableFieldPosRandomization()
	{
		int i;
		
		for (i=1; i<22; i++)
		if (players[i].getLinea() != -1)//jugador sacado (lesion, expulsion)
			players[i].marking_data.setFieldPosRandomization(false);
	}
	
	public void clearAllPlayersPostEstado()
	{
		for (int i=1; i<22; i++)
		{
			// Covers slots 1 to 21; slot 0 keeps its post_estado.
			players[i].state_handler.post_estado = 0;
		}
	}
	
	/// <summary>
	/// Takes the taker from the first row among 2 and 3 that has players, else row 4, using the
	/// same ball-band rule as defensasACobrar. A helper is the neighbouring slot on cobroTarget's
	/// side; if that slot is in another row, the search moves to the first later slot in a higher
	/// row and, on one side, to that row's last player. The helper stands COBRO_ATTACKER_TEAM_DIST
	/// from cobroTarget along X, on the side nearer X = 0.
	/// </summary>
	public void mediosACobrar(int linea_desp_team)
	{
		int linea;
		int i;
		
		int index = 1;
		if (num_jugadores_linea[2+linea_desp_team] != 0)
			linea = 2;
		else
			if (num_jugadores_linea[3+linea_desp_team] != 0)
				linea = 3;
			else
				linea = 4;
								
		// index becomes 1 plus the player counts of all earlier rows: rows 0 and 1 holding 4 and 3
		// with linea 2 give 8.
		for (i=0; i<linea; i++)
			index += num_jugadores_linea[i+linea_desp_team];
		
		if (team_with_ball == 0)
		{
			setPlayerWithBall(index+Mathf.FloorToInt((ball_control.posX()+FIELD_HALF_WIDTH) / (FIELD_WIDTH/num_jugadores_linea[linea])), BallDribblingHandler.BALL_CONTROL_PREPARING_COBRO);
			
			if (cobroTarget.x > 0)
				i = player_with_ball-1;
			else
				i = player_with_ball+1;
				
			if (players[i].getLinea() != players[player_with_ball].getLinea())
			{
				// The scan stops only at a slot whose row number is higher, so such a slot must
				// exist after i.
				while (true)
				{
					i++;
					
					if (players[i].getLinea() > players[player_with_ball].getLinea())
						break;
				}
				
				if (cobroTarget.x > 0)
					i = i+num_jugadores_linea[players[i].getLinea()]-1;
			}
		}
		else
		{
			// For team 1 the slot is offset by 11 and the band is counted from the positive X
			// edge, using row 7+linea.
			setPlayerWithBall(10+index+1+Mathf.FloorToInt(Mathf.Abs((ball_control.posX()-FIELD_HALF_WIDTH) / (FIELD_WIDTH/num_jugadores_linea[7+linea]))), BallDribblingHandler.BALL_CONTROL_PREPARING_COBRO);
			
			if (cobroTarget.x > 0)
				i = player_with_ball+1;
			else
				i = player_with_ball-1;
				
			if (players[i].getLinea() != players[player_with_ball].getLinea())
			{
				while (true)
				{
					i++;
					
					if (players[i].getLinea() > players[player_with_ball].getLinea())
						break;
				}
				
				if (cobroTarget.x < 0)
					i = i+num_jugadores_linea[7+players[i].getLinea()]-1;
			}
		}
		
		//POS FOR KICKOFF
		if (cobroTarget.x > 0)
			players[i].setPosXY(cobroTarget.x-COBRO_ATTACKER_TEAM_DIST, cobroTarget.y);
		else
			players[i].setPosXY(cobroTarget.x+COBRO_ATTACKER_TEAM_DIST, cobroTarget.y);
		
		players[i].marking_data.setFieldPosRandomization(false);
	}
	
	/// <summary>
	/// Pushes outfield players of _team, other than the ball holder and wall players, out of a
	/// REF_DIST zone around cobroTarget. The box test skips far players before the square root. The
	/// distance is truncated to int before the compare, so 9.7 counts as 9 against a REF_DIST of
	/// 10.
	/// </summary>
	public void moveCloserPlayers(int _team, float REF_DIST, float REF_DIST_POW2)
	{
		int t;
		float difX;
		float difY;
		int max_dist;
		
		for (t=1+11*_team; t<11+11*_team; t++)
		if (t != player_with_ball && !players[t].field_location_handler.in_barrera)
		{
			difX = players[t].posX()-cobroTarget.x;
			difY = players[t].posY()-cobroTarget.y;
			
			if (Mathf.Abs(difX) >= REF_DIST || Mathf.Abs(difY) >= REF_DIST)
				continue;
			
			max_dist = (int)Mathf.Sqrt(difX*difX + difY*difY);
			
			if (max_dist >= REF_DIST)
				continue;
			
			
			
			// At the opening kick and the centre goal kick the player moves straight out from the
			// target to REF_DIST+0.5.
			if (cobro == COBRO_SAQUE_INICIAL || cobro == COBRO_SAQUE_GOAL)
			{
				// temp_simple_vector is a shared scratch vector on GameUtils, and this call
				// overwrites it.
				GameUtils.temp_simple_vector.Set(difX, difY);
				GameUtils.temp_simple_vector.setMagnitude(REF_DIST+0.5f);
				
				players[t].setPosXYCobro(cobroTarget.x+GameUtils.temp_simple_vector.x, cobroTarget.y+GameUtils.temp_simple_vector.y);
			}
			else if (Mathf.Abs(players[t].posX()) < Mathf.Abs(cobroTarget.x))
			{
				// REF_DIST_POW2 acts as the squared radius: with 100 and difX 6 this gives difY 8,
				// so the player keeps X and lands on the circle on the side set by team_with_ball.
				difY = Mathf.Sqrt(REF_DIST_POW2-difX*difX);
				
				players[t].setPosXYCobro(players[t].posX(), cobroTarget.y+difY*(1-2*team_with_ball));
			}
			else
			{
				difX = Mathf.Sqrt(REF_DIST_POW2-difY*difY);
				
				// A player at X > 0, or at X = 0 on team 0, goes to cobroTarget.x - difX and keeps
				// Y; all others go to +difX.
				if (players[t].posX() > 0 || (players[t].posX() == 0 && players[t].getTeam() == 0))
					players[t].setPosXYCobro(cobroTarget.x-difX,
											 players[t].posY());
				else
					players[t].setPosXYCobro(cobroTarget.x+difX,
											 players[t].posY());
			}
		}
	}
	
	/// <summary>
	/// Both shafts start on. One is hidden only during in-game play outside the pre-SAQUEINICIAL
	/// camera, with replay off, no cinematic running and a side camera selected: the right one when
	/// selected_cam_invert is 1, else the left.
	/// </summary>
	public void configureLightShaftsVisibility()
	{
		light_shaftL_renderer.enabled = true;
		light_shaftR_renderer.enabled = true;
		
		if (match_phase == MATCH_PHASE_INGAME
			&& cameraControl.focus_mode != CameraControl.FOCUS_MODE_PRE_SAQUEINICIAL
			&& replay_mode != REPLAY_MODE_ON)
		{
			if (cinematic_handler.state == CinematicHandler.STATE_DISABLED
				|| cinematic_handler.state == CinematicHandler.STATE_FINISHED)
			{
				if (selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_SIDE
					|| selected_cam_focus_mode == CameraControl.FOCUS_MODE_REALTIME_SIDE_WIDE)
				{
					if (selected_cam_invert == 1)
						light_shaftR_renderer.enabled = false;
					else
						light_shaftL_renderer.enabled = false;
				}
			}
		}
	}
	
	public void cycleCamFocusMode()
	{
		int new_focus_mode = selected_cam_focus_mode;
		
		new_focus_mode++;
		
		// Modes are walked in numeric order up to FOCUS_MODE_REALTIME_SIDE_WIDE, then wrap to 0.
		if (new_focus_mode > CameraControl.FOCUS_MODE_REALTIME_SIDE_WIDE)
			new_focus_mode = 0;
		
		setSelectedFocusMode(new_focus_mode);
		// The shafts are refreshed because their visibility depends on the selected side camera.
		configureLightShaftsVisibility();
	}
	
	public void cycleGameTime()
	{
		game_time ++;
		// Past GAME_TIME_ID_15_0 the id wraps to GAME_TIME_ID_1_5.
		if (game_time > GAME_TIME_ID_15_0)
			game_time = GAME_TIME_ID_1_5;
	}
	
	public void gameTimeIdToTimeScale()
	{
		// Tutorial mode always uses 6; any id other than the three listed, GAME_TIME_ID_15_0
		// included, also gets 6.
		if (gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL)
			match_time_scale_factor = 6f;
		else if (game_time == GAME_TIME_ID_1_5)
			match_time_scale_factor = 60f;
		else if (game_time == GAME_TIME_ID_5_0)
			match_time_scale_factor = 18f;
		else if (game_time == GAME_TIME_ID_10_0)
			match_time_scale_factor = 9f;
		else
			match_time_scale_factor = 6f;
	}
	
	public void cycleGameDifficulty()
	{
		game_difficulty ++;
		// Cycling wraps past DIFFICULTY_NORMAL to DIFFICULTY_TUTORIAL, then the checks below raise
		// it to the active competition's difficulty, so in those modes the wrap can be undone at
		// once.
		if (game_difficulty > DIFFICULTY_NORMAL)
			game_difficulty = DIFFICULTY_TUTORIAL;
		
		if (gameControl.game_mode == GameControl.GAME_MODE_CARRERA)
		{
			if (game_difficulty < carrera.current_competition.difficulty)
				game_difficulty = carrera.current_competition.difficulty;
		}
		else if (gameControl.game_mode == GameControl.GAME_MODE_LATAM2015)
		{
			if (game_difficulty < latam2015.difficulty)
				game_difficulty = latam2015.difficulty;
		}
		else if (gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018)
		{
			if (game_difficulty < qualifiers2018.difficulty)
				game_difficulty = qualifiers2018.difficulty;
		}
	}
	
	public void clearExceptList()
	{
		int i;
		// Every entry becomes -1, so exclusions left from an earlier search are gone before
		// callers write new ones.
		for (i=0; i < except_list.Length; i++)
			except_list[i] = -1;
	}
	
	public bool clickIsOverTutorialButtons(Vector3 _clic_pos)
	{
		// Without a tutorial_renderer no click counts as over its buttons.
		if (tutorial_renderer != null)
			return tutorial_renderer.clickIsOverButtons(_clic_pos);
		
		return false;
	}
	
	public void updateUserTeamSubstitutionsMsg()
	{
		// Only substitutions_left[0], team 0's count, goes into the message.
		user_team_substitutions_msg = (LanguageHandler.SustitucionesRestantes+substitutions_left[0]);
	}

	public void calcCurrentAiBonusProgression()
	{
		int i;
		
		// Only for QUALIFIERS2018 with user_league LATAM2015: the loop runs while selected_match
		// reaches each threshold and keeps 0.1 times the index of the last one reached. Thresholds
		// {0, 3, 6} and match 4 give 0.1; if selected_match is below the first threshold, the
		// value is left unchanged.
		if (gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018 && qualifiers2018.user_league == League.LATAM2015)
			for (i=0; i<PlayerStatsControl.default_ai_bonus_progression.Length && qualifiers2018.selected_match >= PlayerStatsControl.default_ai_bonus_progression[i]; i++)
				current_ai_bonus_progression = 0.1f*i;
	}
}

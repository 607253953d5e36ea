public partial class MatchControl : UnityEngine.MonoBehaviour
{
  public virtual void configMidfieldLine03(int team, int _configuration_mode)
  {
    if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_LINEA)
    {
      this.prev_linea[7 * team + 4] = 7 * team + 1;
      this.dist_lineaY[7 * team + 4] = 23F * (1 - 2 * team);
    }
    else
    {
      this.prev_linea[7 * team + 4] = 7 * team + 3;
      // The offset depends on both the midfield and forward styles. For example, team 0 with
      // FORMATION_MF_ROMBO or FORMATION_MF_X gets 31.5 in front of FORMATION_FW_LINEA and 27.25
      // otherwise.
      if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_ROMBO || this.getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_X)
      {
        if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_FW, _configuration_mode) == FormationData.FORMATION_FW_LINEA)
          this.dist_lineaY[7 * team + 4] = 31.5f * (1 - 2 * team);
        else
          this.dist_lineaY[7 * team + 4] = 27.25f * (1 - 2 * team);
      }
      else if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_SWEEPER)
        this.dist_lineaY[7 * team + 4] = 23F * (1 - 2 * team);
      else if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_FW, _configuration_mode) == FormationData.FORMATION_FW_LINEA)
        this.dist_lineaY[7 * team + 4] = 28.6f * (1 - 2 * team);
      else
        this.dist_lineaY[7 * team + 4] = 25.8f * (1 - 2 * team);
    }
    if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_FW, _configuration_mode) != FormationData.FORMATION_FW_LINEA)
      this.next_linea[7 * team + 4] = 7 * team + 5;
    else
      this.next_linea[7 * team + 4] = 7 * team + 6;
    // The first player index is the previous line's first player plus that line's count, which
    // keeps slot numbers contiguous across lines.
    this.first_line_player[7 * team + 4] = this.first_line_player[this.prev_linea[7 * team + 4]] + this.num_jugadores_linea[this.prev_linea[7 * team + 4]];
    // The count comes from the midfield style, refined by the general formation.
    // FORMATION_MF_LINEA gives 4 under 4_4_2 and 2 under 4_2_4. A midfield style that matches none
    // of the listed branches leaves the earlier count in place.
    if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_LINEA)
    {
      if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_4_2_4)
        this.num_jugadores_linea[7 * team + 4] = 2;
      else if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_4_3_3)
        this.num_jugadores_linea[7 * team + 4] = 3;
      else if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_3_4_3 || this.getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_4_4_2)
        this.num_jugadores_linea[7 * team + 4] = 4;
      else
        this.num_jugadores_linea[7 * team + 4] = 5;
    }
    else if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_ROMBO)
      this.num_jugadores_linea[7 * team + 4] = 1;
    else if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_LINEA_2 || this.getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_X)
      this.num_jugadores_linea[7 * team + 4] = 2;
    else if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_A)
    {
      if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_4_3_3)
        this.num_jugadores_linea[7 * team + 4] = 1;
      else
        this.num_jugadores_linea[7 * team + 4] = 2;
    }
    else if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_V)
    {
      if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_4_3_3)
        this.num_jugadores_linea[7 * team + 4] = 2;
      else
        this.num_jugadores_linea[7 * team + 4] = 3;
    }
    else if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_SWEEPER)
    {
      if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_3_5_2 || this.getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_4_5_1)
        this.num_jugadores_linea[7 * team + 4] = 4;
      else
        this.num_jugadores_linea[7 * team + 4] = 3;
    }
    // Both calls read the count just set, so they must stay after it. The first call takes a
    // global line index; the second takes a team and a local index.
    this.calcBaseDistBetweenPlayersForLine(7 * team + 4);
    this.setFormationDataForPlayersOnLinea(team, 4);
  }

  public virtual void configForwardLine01(int team, int _configuration_mode)
  {
    if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_FW, _configuration_mode) != FormationData.FORMATION_FW_LINEA)
    {
      this.prev_linea[7 * team + 5] = 7 * team + 4;
      this.next_linea[7 * team + 5] = 7 * team + 6;
      this.dist_lineaY[7 * team + 5] = 34.4f * (1 - 2 * team);
      this.first_line_player[7 * team + 5] = this.first_line_player[this.prev_linea[7 * team + 5]] + this.num_jugadores_linea[this.prev_linea[7 * team + 5]];
      if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_FW, _configuration_mode) == FormationData.FORMATION_FW_A)
        this.num_jugadores_linea[7 * team + 5] = 2;
      else
        this.num_jugadores_linea[7 * team + 5] = 1;
    }
    else
    {
      this.prev_linea[7 * team + 5] = 7 * team + 4;
      this.next_linea[7 * team + 5] = 7 * team + 6;
      this.first_line_player[7 * team + 5] = -1;
      this.num_jugadores_linea[7 * team + 5] = 0;
      this.dist_lineaY[7 * team + 5] = 23F * (1 - 2 * team);
    }
    this.calcBaseDistBetweenPlayersForLine(7 * team + 5);
    this.setFormationDataForPlayersOnLinea(team, 5);
  }

  public virtual void configForwardLine02(int team, int _configuration_mode)
  {
    this.dist_lineaY[7 * team + 6] = 40F * (1 - 2 * team);
    if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_FW, _configuration_mode) == FormationData.FORMATION_FW_LINEA)
      this.prev_linea[7 * team + 6] = 7 * team + 4;
    else
      this.prev_linea[7 * team + 6] = 7 * team + 5;
    this.next_linea[7 * team + 6] = -1;
    this.first_line_player[7 * team + 6] = this.first_line_player[this.prev_linea[7 * team + 6]] + this.num_jugadores_linea[this.prev_linea[7 * team + 6]];
    // Under FORMATION_FW_LINEA the count follows the general formation: 1 for 4_5_1, 2 for 3_5_2
    // or 4_4_2, 4 for 4_2_4, and 3 otherwise. FORMATION_FW_V gives 2, and any other forward style
    // gives 1.
    if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_FW, _configuration_mode) == FormationData.FORMATION_FW_LINEA)
    {
      if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_4_5_1)
        this.num_jugadores_linea[7 * team + 6] = 1;
      else if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_3_5_2 || this.getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_4_4_2)
        this.num_jugadores_linea[7 * team + 6] = 2;
      else if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_4_2_4)
        this.num_jugadores_linea[7 * team + 6] = 4;
      else
        this.num_jugadores_linea[7 * team + 6] = 3;
    }
    else if (this.getTeamFormationData(team, FormationData.INFO_FORMATION_FW, _configuration_mode) == FormationData.FORMATION_FW_V)
      this.num_jugadores_linea[7 * team + 6] = 2;
    else
      this.num_jugadores_linea[7 * team + 6] = 1;
    this.calcBaseDistBetweenPlayersForLine(7 * team + 6);
    this.setFormationDataForPlayersOnLinea(team, 6);
  }

  /// <summary>
  /// Gives each of the team's lined-up players its team position: slot first_line_player+lado gets
  /// (team, line, lado) for every side of every non-empty line. Slot 11*team and the five bench
  /// slots starting at 22+5*team get line -1 and side 0.
  /// </summary>
  public virtual void configPlayersTeamPositions(int _team)
  {
    int linea = 0;
    int substitute = 0;
    while (linea < 7)
    {
      // Empty lines are skipped, so a first player index of -1 on an empty line is never used to
      // index players.
      if (this.num_jugadores_linea[linea + 7 * _team] > 0)
      {
        for (int lado = 0; lado < this.num_jugadores_linea[linea + 7 * _team]; ++lado)
          this.players[this.first_line_player[linea + 7 * _team] + lado].setTeamPosition(this.first_line_player[linea + 7 * _team] + lado, _team, linea, lado);
      }
      ++linea;
    }
    this.players[11 * _team].setTeamPosition(11 * _team, _team, -1, 0);
    while (substitute < 5)
    {
      this.players[22 + 5 * _team + substitute].setTeamPosition(22 + 5 * _team + substitute, _team, -1, 0);
      ++substitute;
    }
  }

  /// <summary>
  /// Spreads a line's players over 95% of the field width. The gap is that width divided by
  /// count+1, so n players make n+1 equal gaps with room left at both sides. For example, 3 players
  /// are spaced a quarter of 0.95 width apart. Empty lines get a gap of 0.
  /// </summary>
  public virtual void calcBaseDistBetweenPlayersForLine(int _linea_global)
  {
    if (this.num_jugadores_linea[_linea_global] == 0)
    {
      this.base_dist_between_players[_linea_global] = 0.0f;
    }
    else
    {
      float field_width = 0.95f * getFIELD_WIDTH();
      this.base_dist_between_players[_linea_global] = field_width / (this.num_jugadores_linea[_linea_global] + 1f);
    }
  }

  /// <summary>
  /// Sends each player on the line its formation slot (player index, local line, side). It expects
  /// the line's first player and count to be set already.
  /// </summary>
  public virtual void setFormationDataForPlayersOnLinea(int _team, int _linea)
  {
    int lado = 0;
    while (lado < this.num_jugadores_linea[7 * _team + _linea])
    {
      this.players[this.first_line_player[7 * _team + _linea] + lado].setFormationData(this.first_line_player[7 * _team + _linea] + lado, _linea, lado);
      ++lado;
    }
  }

  /// <summary>
  /// Reads formation data for the team's active configuration mode. The info id arrives boxed and
  /// is unboxed to int through the Boo runtime.
  /// </summary>
  public virtual int getCurrentFormationData(int _team, object _info_id) => this.getTeamFormationData(_team, Boo.Lang.Runtime.RuntimeServices.UnboxInt32(_info_id), this.current_team_formation_config[_team]);

  public virtual int getTeamFormationData(int _team, int _info_id, int _configuration) => this.team_formation_data[_team].getData(_info_id, _configuration);

  /// <summary>
  /// Stores the value in the team's FormationData and always returns 0.
  /// </summary>
  public virtual int setTeamFormationData(int _team, int _info_id, int _configuration, int _val)
  {
    this.team_formation_data[_team].setData(_info_id, _configuration, _val);
    return 0;
  }

  public virtual float getDefaultNextLineDist(int _global_line) => this.next_linea[_global_line] != -1 ? this.dist_lineaY[this.next_linea[_global_line]] - this.dist_lineaY[_global_line] : -1f;

  /// <summary>
  /// Picks the configuration mode for the team with the ball based on the ball's zone. It chooses
  /// finalization when that team holds the finalization zone, default when no team does, and
  /// defensive when the rival does. It returns early when that mode is already active, and only the
  /// ball holder's team is reconfigured.
  /// </summary>
  public virtual void selectFormationConfiguration()
  {
    if (this.team_on_finalization_zone == this.team_with_ball)
    {
      if (this.current_team_formation_config[this.team_with_ball] == FormationData.CONFIG_MODE_FINALIZATION)
        return;
      this.do_selectFormationConfiguration(FormationData.CONFIG_MODE_FINALIZATION);
    }
    else if (this.team_on_finalization_zone == -1)
    {
      if (this.current_team_formation_config[this.team_with_ball] == FormationData.CONFIG_MODE_DEFAULT)
        return;
      this.do_selectFormationConfiguration(FormationData.CONFIG_MODE_DEFAULT);
    }
    else
    {
      if (this.team_on_finalization_zone != 1 - this.team_with_ball || this.current_team_formation_config[this.team_with_ball] == FormationData.CONFIG_MODE_DEFENSIVE)
        return;
      this.do_selectFormationConfiguration(FormationData.CONFIG_MODE_DEFENSIVE);
    }
  }

  /// <summary>
  /// Rebuilds the midfield lines first, then the forward lines, for the new mode. The current mode
  /// is written last because isSwitchingBetweenStyles compares the new mode against it; writing it
  /// earlier would make every style look unchanged and skip the field position swaps.
  /// </summary>
  public virtual void do_selectFormationConfiguration(
    int new_team_formation_config)
  {
    this.selectFormationConfiguration_MFLines(this.team_with_ball, new_team_formation_config);
    this.selectFormationConfiguration_ForwardLines(this.team_with_ball, new_team_formation_config);
    this.current_team_formation_config[this.team_with_ball] = new_team_formation_config;
  }

  public virtual void selectFormationConfiguration_ForwardLines(
    int _team,
    int _new_team_formation_config_id)
  {
    // A style change between FORMATION_FW_LINEA and FORMATION_FW_V, in either direction, swaps
    // field positions 8 and 9 before the lines are rebuilt. A change between FORMATION_FW_LINEA
    // and FORMATION_FW_A swaps 9 and 10.
    if (this.isSwitchingBetweenStyles_EstiloFW(_team, _new_team_formation_config_id, FormationData.FORMATION_FW_LINEA, FormationData.FORMATION_FW_V))
      this.switchIngameFieldPositions_ByIndex(8, 9);
    else if (this.isSwitchingBetweenStyles_EstiloFW(_team, _new_team_formation_config_id, FormationData.FORMATION_FW_LINEA, FormationData.FORMATION_FW_A))
      this.switchIngameFieldPositions_ByIndex(9, 10);
    this.configForwardLines(_team, _new_team_formation_config_id);
  }

  public virtual void selectFormationConfiguration_MFLines(
    int _team,
    int _new_team_formation_config_id)
  {
    // Field positions move only on a change between 4_4_2 and 4_2_4, and only when the default
    // midfield style is FORMATION_MF_LINEA. If each call exchanges the two indexed positions, the
    // 4_4_2-to-4_2_4 swaps move the entries at 6, 7, 5 into 5, 6, 7 (and likewise 9, 10, 8 into 8,
    // 9, 10). The reverse sequence turns them back exactly.
    if (this.isSwitchingBetweenStyles_EstiloGeneral(_team, _new_team_formation_config_id, FormationData.FORMATION_GENERAL_4_4_2, FormationData.FORMATION_GENERAL_4_2_4))
    {
      if (this.getTeamFormationData(_team, FormationData.INFO_FORMATION_MF, FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_MF_LINEA)
      {
        this.switchIngameFieldPositions_ByIndex(5, 6);
        this.switchIngameFieldPositions_ByIndex(6, 7);
        this.switchIngameFieldPositions_ByIndex(8, 9);
        this.switchIngameFieldPositions_ByIndex(9, 10);
      }
    }
    else if (this.isSwitchingBetweenStyles_EstiloGeneral(_team, _new_team_formation_config_id, FormationData.FORMATION_GENERAL_4_2_4, FormationData.FORMATION_GENERAL_4_4_2) && this.getTeamFormationData(_team, FormationData.INFO_FORMATION_MF, FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_MF_LINEA)
    {
      this.switchIngameFieldPositions_ByIndex(5, 7);
      this.switchIngameFieldPositions_ByIndex(6, 7);
      this.switchIngameFieldPositions_ByIndex(8, 10);
      this.switchIngameFieldPositions_ByIndex(9, 10);
    }
    this.configMidfieldLines(_team, _new_team_formation_config_id);
  }

  public virtual bool isSwitchingBetweenStyles_EstiloDF(
    int _team,
    int _new_team_formation_config,
    int _style1,
    int _style2)
  {
    return this.isSwitchingBetweenStyles(_team, _new_team_formation_config, FormationData.INFO_FORMATION_DF, _style1, _style2);
  }

  public virtual bool isSwitchingBetweenStyles_EstiloMF(
    int _team,
    int _new_team_formation_config,
    int _style1,
    int _style2)
  {
    return this.isSwitchingBetweenStyles(_team, _new_team_formation_config, FormationData.INFO_FORMATION_MF, _style1, _style2);
  }

  public virtual bool isSwitchingBetweenStyles_EstiloFW(
    int _team,
    int _new_team_formation_config,
    int _style1,
    int _style2)
  {
    return this.isSwitchingBetweenStyles(_team, _new_team_formation_config, FormationData.INFO_FORMATION_FW, _style1, _style2);
  }

  public virtual bool isSwitchingBetweenStyles_EstiloGeneral(
    int _team,
    int _new_team_formation_config,
    int _style1,
    int _style2)
  {
    return this.isSwitchingBetweenStyles(_team, _new_team_formation_config, FormationData.INFO_FORMATION_GENERAL, _style1, _style2);
  }

  /// <summary>
  /// Returns true when the given styles are exactly the current and new values of the chosen info,
  /// in either order. The current value is read through current_team_formation_config. An unchanged
  /// style never matches unless both passed styles are equal.
  /// </summary>
  public virtual bool isSwitchingBetweenStyles(
    int _team,
    int _new_team_formation_config,
    int _formation_info_estilo_index,
    int _style1,
    int _style2)
  {
    int current_style = this.getTeamFormationData(_team, _formation_info_estilo_index, this.current_team_formation_config[_team]);
    int new_style = this.getTeamFormationData(_team, _formation_info_estilo_index, _new_team_formation_config);
    return (_style1 == new_style && _style2 == current_style || _style1 == current_style && _style2 == new_style ? 1 : 0) != 0;
  }

  /// <summary>
  /// Assigns the finalization zone from the ball's reference y: beyond +START_FINALIZATION_Y_POS
  /// goes to team 0, beyond the negative bound to team 1, and anything else to -1. A value exactly
  /// on a bound counts as no zone.
  /// </summary>
  public virtual void calcTeamOnFinalizationZone()
  {
    SimpleVector ball_ref_pos = this.getBallRefPos();
    if (ball_ref_pos.y > MatchControl.START_FINALIZATION_Y_POS)
      this.setTeamOnFinalizationZone(0);
    else if (ball_ref_pos.y < -MatchControl.START_FINALIZATION_Y_POS)
      this.setTeamOnFinalizationZone(1);
    else
      this.setTeamOnFinalizationZone(-1);
  }

  /// <summary>
  /// Allocates a new vector on every call; assignBallRefPos fills one the caller supplies.
  /// </summary>
  public virtual SimpleVector getBallRefPos()
  {
    SimpleVector _result = new SimpleVector();
    this.assignBallRefPos(_result);
    return _result;
  }

  /// <summary>
  /// Uses the holder's position while a player has the ball, and otherwise the fall position stored
  /// in the ball's trajectory data.
  /// </summary>
  public virtual void assignBallRefPos(SimpleVector _result)
  {
    if (this.player_with_ball != -1)
    {
      PlayerControl pwb_control = this.getPlayerWithBallControl();
      _result.Set(pwb_control.posX(), pwb_control.posY());
    }
    else
      _result.Set(this.ball_control.trayectory_data.fall_pos);
  }

  public virtual void calculateLines(int ref_line)
  {
    int team_sign = 0;
    float y;
    if (this.team_with_ball == 0)
      team_sign = 1;
    else
      team_sign = -1;
    // The reference y is 0 during any set piece (nonzero cobro), the holder's y plus the forced
    // advance when a player has the ball, and the quick pass target's y while the ball is loose.
    if (this.cobro != 0)
      y = 0.0f;
    else if (this.player_with_ball != -1)
      y = this.force_advance_lines_dist[this.team_with_ball] + this.players[this.player_with_ball].posY();
    else
      y = this.quick_pass_target_control.posY();
    // fw_factor rises linearly from 0 at MIN_FORWARD_FACTOR_Y_POS to MAX_FORWARD_FACTOR at
    // MAX_FORWARD_FACTOR_Y_POS, with y measured in the attacking direction. A y halfway between
    // the bounds gives half of MAX_FORWARD_FACTOR. It is forced to 0 for COBRO_SAQUE_INICIAL and
    // COBRO_SAQUE_GOAL.
    if (team_sign * y < MatchControl.MIN_FORWARD_FACTOR_Y_POS || this.cobro == MatchControl.COBRO_SAQUE_INICIAL || this.cobro == MatchControl.COBRO_SAQUE_GOAL)
      this.fw_factor = 0.0f;
    else if (team_sign * y > MatchControl.MAX_FORWARD_FACTOR_Y_POS)
      this.fw_factor = MatchControl.MAX_FORWARD_FACTOR;
    else
      this.fw_factor = MatchControl.MAX_FORWARD_FACTOR * (team_sign * y - MatchControl.MIN_FORWARD_FACTOR_Y_POS) / (MatchControl.MAX_FORWARD_FACTOR_Y_POS - MatchControl.MIN_FORWARD_FACTOR_Y_POS);
    this.lineaY[1 + ref_line] = this.lineaY[0 + ref_line] + this.force_advance_lines_dist[this.team_with_ball] + this.dist_lineaY[1 + ref_line];
    if (this.cobro != MatchControl.COBRO_SAQUE_DE_BANDA)
    {
      if (this.team_with_ball == 0)
      {
        if (this.lines_broken == 0)
        {
          if ((double) this.lineaY[1] < -(double) MatchControl.FIELD_HALF_HEIGHT + 2.0)
          {
            this.lineaY[0] = -MatchControl.FIELD_HALF_HEIGHT + 2f - this.dist_lineaY[1] - this.fw_factor * this.getDefaultNextLineDist(0);
            this.lineaY[1] = this.lineaY[0] + this.dist_lineaY[1] + this.fw_factor * this.getDefaultNextLineDist(1);
          }
        }
        else if (this.lineaY[1] < -MatchControl.DEFENSE_RETURN_LIMIT_WITH_BALL)
        {
          this.lineaY[0] = -MatchControl.DEFENSE_RETURN_LIMIT_WITH_BALL - this.dist_lineaY[1] - this.fw_factor * this.getDefaultNextLineDist(0);
          this.lineaY[1] = this.lineaY[0] + this.dist_lineaY[1] + this.fw_factor * this.getDefaultNextLineDist(1);
        }
      }
      else if (this.lines_broken == 1)
      {
        if ((double) this.lineaY[8] > (double) MatchControl.FIELD_HALF_HEIGHT - 2.0)
        {
          this.lineaY[7] = MatchControl.FIELD_HALF_HEIGHT - 2f - this.dist_lineaY[8] - this.fw_factor * this.getDefaultNextLineDist(7);
          this.lineaY[8] = this.lineaY[7] + this.dist_lineaY[8] + this.fw_factor * this.getDefaultNextLineDist(8);
        }
      }
      else if (this.lineaY[8] > MatchControl.DEFENSE_RETURN_LIMIT_WITH_BALL)
      {
        this.lineaY[7] = MatchControl.DEFENSE_RETURN_LIMIT_WITH_BALL - this.dist_lineaY[8] - this.fw_factor * this.getDefaultNextLineDist(7);
        this.lineaY[8] = this.lineaY[7] + this.dist_lineaY[8] + this.fw_factor * this.getDefaultNextLineDist(8);
      }
      if (team_sign * this.lineaY[1 + ref_line] > MatchControl.DEFENSE_ADVANCE_LIMIT)
      {
        this.lineaY[1 + ref_line] = team_sign * MatchControl.DEFENSE_ADVANCE_LIMIT;
        this.lineaY[0 + ref_line] = this.lineaY[1 + ref_line] - this.dist_lineaY[1 + ref_line] - this.fw_factor * this.getDefaultNextLineDist(1 + ref_line);
      }
    }
    this.lineaY[5 + ref_line] = this.lineaY[0 + ref_line] + this.force_advance_lines_dist[this.team_with_ball] + this.dist_lineaY[5 + ref_line];
    this.lineaY[6 + ref_line] = this.lineaY[0 + ref_line] + this.force_advance_lines_dist[this.team_with_ball] + this.dist_lineaY[6 + ref_line];
    this.helper_check_team_offside(this.team_with_ball);
    // Midfield lines add fw_factor times their gap to the next line, so they stretch toward it as
    // the ball advances. An fw_factor of 0.5 puts a line halfway between its own default offset
    // and the next line's.
    this.lineaY[2 + ref_line] = this.lineaY[0 + ref_line] + this.force_advance_lines_dist[this.team_with_ball] + this.dist_lineaY[2 + ref_line] + this.fw_factor * this.getDefaultNextLineDist(2 + ref_line);
    this.lineaY[3 + ref_line] = this.lineaY[0 + ref_line] + this.force_advance_lines_dist[this.team_with_ball] + this.dist_lineaY[3 + ref_line] + this.fw_factor * this.getDefaultNextLineDist(3 + ref_line);
    this.lineaY[4 + ref_line] = this.lineaY[0 + ref_line] + this.force_advance_lines_dist[this.team_with_ball] + this.dist_lineaY[4 + ref_line] + this.fw_factor * this.getDefaultNextLineDist(4 + ref_line);
    if ((double) (team_sign * this.lineaY[2 + ref_line]) > (double) (team_sign * this.lineaY[6 + ref_line]) - 8.0)
      this.lineaY[2 + ref_line] = this.lineaY[6 + ref_line] - team_sign * 8f;
    if ((double) (team_sign * this.lineaY[3 + ref_line]) > (double) (team_sign * this.lineaY[6 + ref_line]) - 8.0)
      this.lineaY[3 + ref_line] = this.lineaY[6 + ref_line] - team_sign * 8f;
    if ((double) (team_sign * this.lineaY[4 + ref_line]) > (double) (team_sign * this.lineaY[6 + ref_line]) - 8.0)
      this.lineaY[4 + ref_line] = this.lineaY[6 + ref_line] - team_sign * 8f;
    // retreat_factor mirrors fw_factor: 0.9 at an fw_factor of 0, 0 at MAX_FORWARD_FACTOR, and
    // linear in between. For example, fw_factor at half its maximum gives 0.45.
    float max_retreat_factor = 0.9f;
    float retreat_slope = max_retreat_factor / MatchControl.MAX_FORWARD_FACTOR;
    if (this.fw_factor == 0f)
      this.retreat_factor = max_retreat_factor;
    else if (this.fw_factor == MatchControl.MAX_FORWARD_FACTOR)
      this.retreat_factor = 0.0f;
    else
      this.retreat_factor = retreat_slope * (MatchControl.MAX_FORWARD_FACTOR - this.fw_factor);
    if (this.lines_broken == 1 - this.team_with_ball)
      this.lineaY[8 - ref_line] = this.break_return_limit;
    else
      this.lineaY[8 - ref_line] = this.lineaY[6 + ref_line] + team_sign * 5f;
    this.lineaY[7 - ref_line] = this.lineaY[8 - ref_line] - this.dist_lineaY[8 - ref_line];
    this.lineaY[8 - ref_line] = this.lineaY[7 - ref_line] + this.dist_lineaY[8 - ref_line];
    if (this.team_with_ball == 1)
    {
      if (this.lines_broken != 0)
      {
        if ((double) this.lineaY[1] < (double) MatchControl.GOAL_AREA_LIMIT_Y + 2.0)
        {
          this.lineaY[1] = MatchControl.GOAL_AREA_LIMIT_Y + 2f;
          this.lineaY[0] = this.lineaY[1] - this.dist_lineaY[1];
        }
      }
      else if ((double) this.lineaY[1] < -(double) MatchControl.FIELD_HALF_HEIGHT + 2.0)
      {
        this.lineaY[1] = -MatchControl.FIELD_HALF_HEIGHT + 2f;
        this.lineaY[0] = this.lineaY[1] - this.dist_lineaY[1];
      }
    }
    else if (this.lines_broken != 1)
    {
      if ((double) this.lineaY[8] > -(double) MatchControl.GOAL_AREA_LIMIT_Y - 2.0)
      {
        this.lineaY[8] = -MatchControl.GOAL_AREA_LIMIT_Y - 2f;
        this.lineaY[7] = this.lineaY[8] - this.dist_lineaY[8];
      }
    }
    else if ((double) this.lineaY[7] + (double) this.dist_lineaY[8] > (double) MatchControl.FIELD_HALF_HEIGHT - 2.0)
    {
      this.lineaY[8] = MatchControl.FIELD_HALF_HEIGHT - 2f;
      this.lineaY[7] = this.lineaY[8] - this.dist_lineaY[8];
    }
    if (this.num_jugadores_linea[9 - ref_line] != 0)
    {
      this.lineaY[9 - ref_line] = this.lineaY[4 + ref_line] + 2f * team_sign + 5f * team_sign * this.retreat_factor;
      if (this.team_with_ball == 1)
      {
        if ((double) this.lineaY[9 - ref_line] < (double) this.lineaY[8 - ref_line] + 5.0)
          this.lineaY[9 - ref_line] = this.lineaY[8 - ref_line] + 5f;
      }
      else if ((double) this.lineaY[9 - ref_line] > (double) this.lineaY[8 - ref_line] - 5.0)
        this.lineaY[9 - ref_line] = this.lineaY[8 - ref_line] - 5f;
      // The lines after it follow at retreat_factor times their default gaps, so they close up as
      // the attack advances and meet at a retreat_factor of 0.
      this.lineaY[10 - ref_line] = this.lineaY[9 - ref_line] + this.retreat_factor * this.getDefaultNextLineDist(9 - ref_line);
      this.lineaY[11 - ref_line] = this.lineaY[10 - ref_line] + this.retreat_factor * this.getDefaultNextLineDist(10 - ref_line);
    }
    else if (this.num_jugadores_linea[10 - ref_line] != 0)
    {
      this.lineaY[10 - ref_line] = this.lineaY[4 + ref_line] + 2f * team_sign + 5f * team_sign * this.retreat_factor;
      if (this.team_with_ball == 1)
      {
        if ((double) this.lineaY[10 - ref_line] < (double) this.lineaY[8 - ref_line] + 5.0)
          this.lineaY[10 - ref_line] = this.lineaY[8 - ref_line] + 5f;
      }
      else if ((double) this.lineaY[10 - ref_line] > (double) this.lineaY[8 - ref_line] - 5.0)
        this.lineaY[10 - ref_line] = this.lineaY[8 - ref_line] - 5f;
      this.lineaY[11 - ref_line] = this.lineaY[10 - ref_line] + this.retreat_factor * this.getDefaultNextLineDist(10 - ref_line);
    }
    else
    {
      this.lineaY[11 - ref_line] = this.lineaY[4 + ref_line] + 1f * team_sign + 1f * team_sign * this.retreat_factor;
      if (this.team_with_ball == 1)
      {
        if ((double) this.lineaY[11 - ref_line] < (double) this.lineaY[8 - ref_line] + 5.0)
          this.lineaY[11 - ref_line] = this.lineaY[8 - ref_line] + 5f;
      }
      else if ((double) this.lineaY[11 - ref_line] > (double) this.lineaY[8 - ref_line] - 5.0)
        this.lineaY[11 - ref_line] = this.lineaY[8 - ref_line] - 5f;
    }
    this.lineaY[13 - ref_line] = this.lineaY[1 + ref_line] + 8f * this.retreat_factor * team_sign;
    if (this.lineaY[13 - ref_line] * team_sign > (this.lineaY[11 - ref_line] - 8f * team_sign) * team_sign)
      this.lineaY[13 - ref_line] = this.lineaY[11 - ref_line] - 8f * team_sign;
    // It may also reach no more than 0.15*FIELD_HALF_HEIGHT past y = 0 in the attacking direction.
    float rival_fw_limit_y = 0.15f * MatchControl.FIELD_HALF_HEIGHT;
    if (this.lineaY[13 - ref_line] * team_sign > rival_fw_limit_y)
      this.lineaY[13 - ref_line] = team_sign * rival_fw_limit_y;
    this.lineaY[12 - ref_line] = this.lineaY[13 - ref_line] - this.getDefaultNextLineDist(12 - ref_line) + (max_retreat_factor - this.retreat_factor) * 4f * team_sign;
    if (this.lineaY[12 - ref_line] * team_sign > (this.lineaY[11 - ref_line] - 8f * team_sign) * team_sign)
      this.lineaY[12 - ref_line] = this.lineaY[11 - ref_line] - 8f * team_sign;
    // The defending forward lines are then kept clear of the team with the ball's outermost
    // outfield player.
    this.helper_check_team_offside(1 - this.team_with_ball);
    this.df_expansion_factor = this.retreat_factor;
    this.df_expansion_factor = 1f - this.df_expansion_factor;
    if (this.getCurrentFormationData(1 - this.team_with_ball, (object) FormationData.INFO_FORMATION_MF) == FormationData.FORMATION_MF_LINEA_2)
    {
      this.lineaY_dynamic_expansion[11 - ref_line] = 1f + 0.4f * this.df_expansion_factor;
      this.lineaY_dynamic_expansion[10 - ref_line] = 1f - 0.4f * this.df_expansion_factor;
    }
    this.fw_expansion_factor = this.fw_factor;
    if (this.getCurrentFormationData(this.team_with_ball, (object) FormationData.INFO_FORMATION_MF) != FormationData.FORMATION_MF_LINEA_2)
      return;
    this.lineaY_dynamic_expansion[4 + ref_line] = 1f + 0.8f * this.fw_expansion_factor;
    this.lineaY_dynamic_expansion[3 + ref_line] = 1f - 0.3f * this.fw_expansion_factor;
  }

  public virtual void helper_check_team_offside(int _team)
  {
    if (_team == 0)
    {
      this.offside_line[1] = this.players[12].posY();
      for (int index = 13; index < 22; ++index)
      {
        if (this.players[index].posY() > this.offside_line[1])
          this.offside_line[1] = this.players[index].posY();
      }
      for (int index = 5; index < 7; ++index)
      {
        if ((double) this.lineaY[index] > (double) this.offside_line[1] - (double) MatchControl.PLAYER_DISTANCE_OFFSIDE_ALERT)
          this.lineaY[index] = this.offside_line[1] - MatchControl.PLAYER_DISTANCE_OFFSIDE_ALERT;
      }
    }
    else
    {
      this.offside_line[0] = this.players[1].posY();
      for (int index = 2; index < 11; ++index)
      {
        if (this.players[index].posY() < this.offside_line[0])
          this.offside_line[0] = this.players[index].posY();
      }
      for (int index = 12; index < 14; ++index)
      {
        if ((double) this.lineaY[index] < (double) this.offside_line[0] + (double) MatchControl.PLAYER_DISTANCE_OFFSIDE_ALERT)
          this.lineaY[index] = this.offside_line[0] + MatchControl.PLAYER_DISTANCE_OFFSIDE_ALERT;
      }
    }
  }

  /// <summary>
  /// Moves the team's forced advance by deltaTime*7.5*GameUtils.COS45 in its attacking direction
  /// and caps it at 15 units either way. It also rearms the 3-second hold that forceRetreatLines
  /// counts down.
  /// </summary>
  public virtual void forceAdvanceLines(int _team)
  {
    int team_sign = 1 - 2 * _team;
    this.force_advance_lines_dist[_team] = (float) ((double) this.force_advance_lines_dist[_team] + (double) UnityEngine.Time.deltaTime * 7.5 * (double) GameUtils.COS45 * (double) team_sign);
    if (this.force_advance_lines_dist[_team] > 15f)
      this.force_advance_lines_dist[_team] = 15f;
    else if (this.force_advance_lines_dist[_team] < -15f)
      this.force_advance_lines_dist[_team] = -15f;
    this.force_advance_lines_time = 3f;
  }

  /// <summary>
  /// Decays the forced advance after the hold: the timer counts down first, then the distance
  /// shrinks toward 0 at the advance rate and is set to 0 when a step crosses it. A distance
  /// pointing against the team's direction is left unchanged. The timer is a single field, so an
  /// advance by either team delays the retreat of both.
  /// </summary>
  public virtual void forceRetreatLines(int _team)
  {
    int team_sign = 1 - 2 * _team;
    if (this.force_advance_lines_time > 0f)
      this.force_advance_lines_time -= UnityEngine.Time.deltaTime;
    else
    {
      if ((double) this.force_advance_lines_dist[_team] * (double) team_sign <= 0.0)
        return;
      this.force_advance_lines_dist[_team] = (float) ((double) this.force_advance_lines_dist[_team] - (double) UnityEngine.Time.deltaTime * 7.5 * (double) GameUtils.COS45 * (double) team_sign);
      if ((double) this.force_advance_lines_dist[_team] * (double) team_sign >= 0.0)
        return;
      this.force_advance_lines_dist[_team] = 0.0f;
    }
  }

  /// <summary>
  /// Drops the team's forced advance and the shared hold timer at once.
  /// </summary>
  public virtual void clear_force_advance_lines(int _team)
  {
    this.force_advance_lines_dist[_team] = 0.0f;
    this.force_advance_lines_time = 0.0f;
  }
}

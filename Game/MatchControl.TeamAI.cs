/*
 * Runs the per-frame team AI and the frame loop of the match controller. moveTeamFormations reads
 * the ball holder or the quick-pass target and shifts the attacking team's line Y values in lineaY
 * and the sideways axis ejeX. It then rebuilds the zone bounds (zona_bk_lineaY/zona_fw_lineaY) of
 * both teams, which the zone-owner lookups in calcPlayerToAttackBall,
 * getCloserTeammateBasePosToRefPos_Index and calcTeammateZoneOwner read. Line arrays use a global
 * index of 7 * team + line, so team 0 owns entries 0–6 and team 1 owns 7–13. A team sign of 1 - 2
 * * team lets one signed Y comparison serve both sides. Update steps resource unloading and
 * loading one piece per frame before handing over to the in-game update.
 */
using System;
using UnityEngine;

public partial class MatchControl : MonoBehaviour
{
    public virtual void moveTeamFormations()
    {
        // With any nonzero cobro the formation movement is skipped, and only the offside check
        // runs for each team.
        if (cobro != 0)
        {
            helper_check_team_offside(0);
            helper_check_team_offside(1);
        }
        else
        {
            int teamIndex;
            teamIndex = default(int);
            float positionY;
            positionY = default(float);
            int reverter;
            reverter = default(int);
            // reverter is the attacking team's sign: +1 for team 0 and -1 for team 1. intentionY *
            // reverter is therefore positive when the input pushes in that team's positive Y
            // direction.
            if ((this.team_with_ball == 0))
            {
                reverter = 1;
            }
            else
            {
                reverter = -1;
            }
            if ((this.player_with_ball != -1))
            {
                // With no directional input, holding run advances the lines and releasing it
                // retreats them. Backward input also retreats. Any other input sets
                // force_advance_lines_time to 3 instead of calling forceAdvanceLines.
                if (((this.getUserInterface(this.team_with_ball).intentionX == 0) && ((this.getUserInterface(this.team_with_ball).intentionY * reverter) == 0)))
                {
                    if (this.getUserInterface(this.team_with_ball).runPressed)
                    {
                        this.forceAdvanceLines(this.team_with_ball);
                    }
                    else
                    {
                        this.forceRetreatLines(this.team_with_ball);
                    }
                }
                else if (((this.getUserInterface(this.team_with_ball).intentionY * reverter) < 0))
                {
                    this.forceRetreatLines(this.team_with_ball);
                }
                else
                {
                    this.force_advance_lines_time = 3;
                }
            }
            // The reference Y is the holder's position, or the quick-pass target's when nobody
            // holds the ball. Both the line-break tracking and the loose-ball formation shifts
            // below use it.
            if ((this.player_with_ball != -1))
            {
                positionY = this.players[this.player_with_ball].posY();
            }
            else
            {
                positionY = this.quick_pass_target_control.posY();
            }
            // An active break goes through one of three exclusive branches: clear it by the
            // recovery test, pull break_return_limit toward the ball, or fall through to the
            // start/extend logic. The pull happens when the limit lies more than
            // GOAL_AREA_HALF_SIZE_Y beyond the ball. Example for team 0: a limit of 20, positionY
            // 10 and half size 5 give 20 > 15, so the limit becomes 15.
            if (((this.lines_broken != -1) && !(Mathf.Abs(positionY) >= (0 - LINE_BREAKING_RECOVERY))))
            {
                this.lines_broken = -1;
            }
            else if (((this.lines_broken != -1) && !(Mathf.Abs(this.break_return_limit) <= (Mathf.Abs(positionY) + GOAL_AREA_HALF_SIZE_Y))))
            {
                this.break_return_limit = (positionY + (reverter * GOAL_AREA_HALF_SIZE_Y));
            }
            else
            {
                // A break can only be set while team 0's reference Y is above -GOAL_AREA_LIMIT_Y,
                // or team 1's is below +GOAL_AREA_LIMIT_Y.
                if ((((this.team_with_ball == 0) && (positionY > -(GOAL_AREA_LIMIT_Y))) || ((this.team_with_ball == 1) && !(positionY >= GOAL_AREA_LIMIT_Y))))
                {
                    // The defending team is marked broken when it wasn't already, or when the ball
                    // plus LINE_BREAK_ANTICIPATION has passed break_return_limit in the attacking
                    // direction. The limit is then reset to that anticipated Y, so while the break
                    // lasts it only moves forward.
                    if (((this.lines_broken != (1 - this.team_with_ball)) || (((this.team_with_ball == 0) && ((positionY + this.LINE_BREAK_ANTICIPATION) > this.break_return_limit)) || ((this.team_with_ball == 1) && !((positionY - this.LINE_BREAK_ANTICIPATION) >= this.break_return_limit)))))
                    {
                        this.lines_broken = (1 - this.team_with_ball);
                        this.break_return_limit = (positionY + (reverter * this.LINE_BREAK_ANTICIPATION));
                    }
                }
            }

            // teamIndex is the global offset of the attacking team's lines: 0 for team 0 and 7 for
            // team 1.
            teamIndex = (7 * this.team_with_ball);
            if ((this.player_with_ball != -1))
            {
                if ((this.players[this.player_with_ball].getLinea() != -1))
                {
                    // The constants put the forward trigger 1 unit ahead of the holder's line (2.5
                    // back, then 3.5 forward, in team-sign terms). Example for team 0 with the
                    // line at 10: move_zone_limit_z is 7.5 and condition_to_move_line_z is 11, so
                    // a holder at Y 12 is in the moving zone.
                    float distanceRequired;
                    distanceRequired = 3.5f;
                    float lineadd_1;
                    lineadd_1 = -2F;
                    float lineadd_4;
                    lineadd_4 = 5f;
                    float minimum;
                    minimum = 2.5f;
                    float move_zone_limit_z;
                    move_zone_limit_z = default(float);
                    float condition_to_move_line_z;
                    condition_to_move_line_z = default(float);
                    float rival_condition_to_move_line_z;
                    rival_condition_to_move_line_z = default(float);
                    bool isInMovingZone;
                    isInMovingZone = default(bool);
                    bool isInMovingBackZone;
                    isInMovingBackZone = default(bool);
                    float team_sign;
                    team_sign = default(float);
                    // team_sign is the holder's teamSign(). Multiplying both sides of each
                    // comparison by it lets one set of tests serve both playing directions.
                    team_sign = this.players[this.player_with_ball].teamSign();
                    move_zone_limit_z = (this.lineaY[this.players[this.player_with_ball].getLineaGlobal()] - (minimum * team_sign));
                    condition_to_move_line_z = (move_zone_limit_z + (distanceRequired * team_sign));
                    isInMovingZone = ((this.players[this.player_with_ball].posY() * team_sign) > (condition_to_move_line_z * team_sign));
                    if (this.players[this.player_with_ball].isDefender())
                    {
                        if ((this.players[this.player_with_ball].posY() * team_sign) >= 0)
                        {
                            isInMovingBackZone = false;
                        }
                        else
                        {
                            rival_condition_to_move_line_z = (move_zone_limit_z + (lineadd_1 * team_sign));
                            isInMovingBackZone = ((this.players[this.player_with_ball].posY() * team_sign) < (rival_condition_to_move_line_z * team_sign));
                        }
                    }
                    else
                    {
                        rival_condition_to_move_line_z = (this.lineaY[(7 * this.players[this.player_with_ball].team) + 1] + (lineadd_4 * team_sign));
                        isInMovingBackZone = ((this.players[this.player_with_ball].posY() * team_sign) < (rival_condition_to_move_line_z * team_sign));
                    }
                    if (isInMovingZone)
                    {
                        // The line moves only halfway to the holder under two conditions: the
                        // defending team is not marked broken, and the holder's signed Y is at or
                        // below -(GOAL_AREA_LIMIT_Y + 0.11 * FIELD_HALF_HEIGHT). Otherwise the
                        // line snaps onto him.
                        if (((this.lines_broken != this.getTeamWithoutBall()) && ((this.players[this.player_with_ball].posY() * team_sign) <= -(GOAL_AREA_LIMIT_Y) - (((0.11f * FIELD_HALF_HEIGHT))))))
                        {
                            this.lineaY[this.players[this.player_with_ball].getLineaGlobal()] = (0.5f * (this.players[this.player_with_ball].posY() + this.lineaY[this.players[this.player_with_ball].getLineaGlobal()]));
                        }
                        else
                        {
                            this.lineaY[this.players[this.player_with_ball].getLineaGlobal()] = this.players[this.player_with_ball].posY();
                        }

                        this.lineaY[0 + teamIndex] = (this.lineaY[this.players[this.player_with_ball].getLineaGlobal()] - this.dist_lineaY[this.players[this.player_with_ball].getLineaGlobal()]);
                    }
                    else if (isInMovingBackZone)
                    {
                        if (this.players[this.player_with_ball].isDefender())
                        {
                            this.lineaY[this.players[this.player_with_ball].getLineaGlobal()] = (this.players[this.player_with_ball].posY() + (minimum * this.players[this.player_with_ball].teamSign()));
                            this.lineaY[0 + teamIndex] = (this.lineaY[this.players[this.player_with_ball].getLineaGlobal()] - this.dist_lineaY[this.players[this.player_with_ball].getLineaGlobal()]);
                        }
                        else
                        {
                            this.lineaY[(7 * this.players[this.player_with_ball].team) + 1] = (this.players[this.player_with_ball].posY() - (lineadd_4 * this.players[this.player_with_ball].teamSign()));
                            this.lineaY[0 + teamIndex] = (this.lineaY[(7 * this.players[this.player_with_ball].team) + 1] - this.dist_lineaY[this.players[this.player_with_ball].getLineaGlobal()]);
                        }
                    }
                }
                else
                {
                    this.lineaY[0 + teamIndex] = -((1 - (2 * this.team_with_ball))) * FIELD_HALF_HEIGHT / 2 - this.dist_lineaY[1 + teamIndex];
                }
            }
            else
            {
                if ((((this.team_with_ball == 0) && (this.quick_pass_target_control.posY() > this.zona_fw_lineaY[6])) || ((this.team_with_ball == 1) && !(this.quick_pass_target_control.posY() >= this.zona_fw_lineaY[13]))))
                {
                    this.lineaY[6 + teamIndex] = this.quick_pass_target_control.posY();
                    this.lineaY[0 + teamIndex] = (this.lineaY[6 + teamIndex] - this.dist_lineaY[6 + teamIndex]);
                }

                if (((this.team_with_ball == 0) && (this.quick_pass_target_control.posY() < this.zona_fw_lineaY[0])) || ((this.team_with_ball == 1) && !(this.quick_pass_target_control.posY() <= this.zona_fw_lineaY[7])))
                {
                    this.lineaY[0 + teamIndex] = (this.quick_pass_target_control.posY());
                }
            }

            // Lines are finalized after the lineaY edits above and before the zone bounds are
            // recomputed, so the bounds reflect this frame's lines.
            this.calcTeamOnFinalizationZone();
            this.calculateLines(teamIndex);
            float positionX;
            positionX = default(float);
            if ((this.player_with_ball != -1))
            {
                positionX = this.ball_control.posX();
            }
            else
            {
                positionX = this.quick_pass_target_control.posX();
            }
            // The sideways axis stays zero while the reference X is inside FIELD_CENTER_WIDTH (the
            // ball's X when held). Outside that band, ejeX follows the overshoot only when the new
            // value differs from it by more than 5, and it is clamped to ±FORMATION_MAX_AXIS_DESP.
            // Example: X = FIELD_CENTER_WIDTH + 8 with ejeX 0 differs by 8, so ejeX becomes 8
            // unless the clamp is lower; a later overshoot of 11 differs by 3 and leaves it at 8.
            if (!(Mathf.Abs(positionX) >= FIELD_CENTER_WIDTH))
            {
                ejeX = 0;
            }
            else if (!(positionX >= 0))
            {
                if (!(Mathf.Abs((positionX + FIELD_CENTER_WIDTH - ejeX)) <= 5))
                {
                    ejeX = (positionX + FIELD_CENTER_WIDTH);
                    if (!(ejeX >= -(FORMATION_MAX_AXIS_DESP)))
                    {
                        ejeX = -(FORMATION_MAX_AXIS_DESP);
                    }
                }
            }
            else if (!(Mathf.Abs((positionX - FIELD_CENTER_WIDTH - ejeX)) <= 5))
            {
                ejeX = (positionX - FIELD_CENTER_WIDTH);
                if (!(ejeX <= FORMATION_MAX_AXIS_DESP))
                {
                    ejeX = FORMATION_MAX_AXIS_DESP;
                }
            }

            // Zone bounds are rebuilt from the current lineaY for both teams, not only for the
            // attacking one.
            this.calculateZoneLimits(0);
            this.calculateZoneLimits(1);
        }
    }

    /// <summary>
    /// Resets marking data for every non-goalkeeper among the 22 players; isGK decides which ones
    /// are skipped.
    /// </summary>
    public virtual void startPlayersMarkingData()
    {
        int playerIndex;
        playerIndex = 0;
        for (; (playerIndex < 22); playerIndex++)
        {
            if (!this.players[playerIndex].isGK())
            {
                this.players[playerIndex].marking_data.startData();
            }
        }
    }

    /// <summary>
    /// Does the same non-goalkeeper walk over the 22 players as startPlayersMarkingData, but calls
    /// initializeMarking.
    /// </summary>
    public virtual void initializePlayersMarkingData()
    {
        int playerIndex;
        playerIndex = 0;
        for (; (playerIndex < 22); playerIndex++)
        {
            if (!this.players[playerIndex].isGK())
            {
                this.players[playerIndex].marking_data.initializeMarking();
            }
        }
    }

    /// <summary>
    /// Unlike the marking loops, this one includes goalkeepers, so all 22 players have their
    /// support cleared.
    /// </summary>
    public virtual void clearPlayersSupport()
    {
        int playerIndex;
        playerIndex = 0;
        for (; (playerIndex < 22); playerIndex++)
        {
            this.players[playerIndex].support_handler.clearSupport();
        }
    }

    public virtual void calculateZoneLimits(int _team)
    {
        int teamIndex;
        teamIndex = default(int);
        if ((_team == 0))
        {
            teamIndex = 0;
        }
        else
        {
            teamIndex = 7;
        }
        // GK zone limit
        if ((_team == 0))
        {
            this.zona_bk_lineaY[0] = -(FIELD_HALF_HEIGHT);
            this.zona_fw_lineaY[0] = this.lineaY[1];
            this.zona_bk_lineaY[1] = -(FIELD_HALF_HEIGHT);
            this.zona_fw_lineaY[1] = this.lineaY[this.next_linea[1]];
        }
        else
        {
            this.zona_bk_lineaY[7] = FIELD_HALF_HEIGHT;
            this.zona_fw_lineaY[7] = this.lineaY[8];
            this.zona_bk_lineaY[8] = FIELD_HALF_HEIGHT;
            this.zona_fw_lineaY[8] = this.lineaY[this.next_linea[8]];
        }
        int lineIndex = 2;
        for (; lineIndex < 5; lineIndex++)
        {
            if ((this.num_jugadores_linea[lineIndex + teamIndex] != 0))
            {
                this.zona_bk_lineaY[lineIndex + teamIndex] = this.lineaY[this.prev_linea[lineIndex + teamIndex]];
                this.zona_fw_lineaY[lineIndex + teamIndex] = this.lineaY[this.next_linea[lineIndex + teamIndex]];
            }
        }
        if ((this.num_jugadores_linea[5 + teamIndex] != 0))
        {
            this.zona_bk_lineaY[5 + teamIndex] = this.lineaY[this.prev_linea[lineIndex + teamIndex]];
            this.zona_fw_lineaY[5 + teamIndex] = this.lineaY[this.next_linea[5 + teamIndex]];
        }
        this.zona_bk_lineaY[6 + teamIndex] = this.lineaY[this.prev_linea[6 + teamIndex]];
        if ((this.game_difficulty < DIFFICULTY_NORMAL))
        {
            if ((_team == 0))
            {
                this.zona_fw_lineaY[6] = (this.lineaY[6] + 8);
            }
            else
            {
                this.zona_fw_lineaY[13] = (this.lineaY[13] - 8);
            }
        }
        else if ((_team == 0))
        {
            this.zona_fw_lineaY[6] = -(GOAL_AREA_LIMIT_Y);
        }
        else
        {
            this.zona_fw_lineaY[13] = GOAL_AREA_LIMIT_Y;
        }
    }

    public virtual int getCloserTeammateBasePosToRefPos_Index(int _team, SimpleVector _ref_pos)
    {
        int bkIndex;
        bkIndex = default(int);
        int teamIndex;
        teamIndex = default(int);
        int teamSign;
        teamSign = default(int);
        teamSign = 1 - (2 * _team);
        teamIndex = 7 * _team;
        bkIndex = 6;
        for (; ((this.prev_linea[teamIndex + bkIndex] != -1) && (_ref_pos.y * teamSign) < (teamSign * 0.5f * (this.zona_bk_lineaY[teamIndex + bkIndex] + this.lineaY[teamIndex + bkIndex]))); bkIndex = this.prev_linea[teamIndex + bkIndex] - teamIndex)
        {
            // DO NOTHING;
        }
        return this.getLineZoneOwner(teamIndex + bkIndex, _ref_pos.x);
    }

    /// <summary>
    /// A zero delay lets the next non-forced calcPlayerToAttackBall run its selection at once
    /// instead of counting down.
    /// </summary>
    public virtual void clearDelayToExchangePlayerToAttackBall()
    {
        this.delay_to_exchange_player_to_attack_ball = 0;
    }

    /// <summary>
    /// Picks player_to_attack_ball for the defending team from the zone layout, and when that team
    /// is AI-controlled it may switch the controlled player. Any switch unmarks that player's
    /// rivals and starts a delay, during which later non-forced calls only count down. _force
    /// bypasses both the delay and the exit for a loose ball in flight.
    /// </summary>
    public virtual void calcPlayerToAttackBall(bool _force)
    {
        float temporaryDelayTime = 1.5f;
        int teamIndex;
        teamIndex = default(int);
        int teamWithoutBallSign;
        teamWithoutBallSign = default(int);
        SimpleVector ballRefPos = null;
        SimpleVector pwbFuturePos = null;
        int closerIndex;
        closerIndex = default(int);
        SimpleVector closerDfToRefOrientation = null;
        bool isTeamWithBallBlockingPlayerToAttackBall;
        isTeamWithBallBlockingPlayerToAttackBall = default(bool);
        bool isTeamWithBallBlockingGoalControlledPlayer;
        isTeamWithBallBlockingGoalControlledPlayer = default(bool);
        float closerDistPow2;
        closerDistPow2 = default(float);
        int closerIndexOwner = -1;
        float refDistPow2;
        refDistPow2 = default(float);
        SimpleVector refDfToPWBOrientation = null;
        bool includeDefenders;
        includeDefenders = default(bool);
        bool checkAgain;
        checkAgain = default(bool);
        // The cast truncates 1.5 to 1, so every switch below sets the delay to 1 before frame time
        // is subtracted from it on later calls.
        int temporaryDelayTime_toInt = (int)temporaryDelayTime;
        // No selection happens during penalties, corners or the two end-of-match states.
        if (((((this.cobro == COBRO_PENALTY) || (this.cobro == COBRO_TIRO_DE_ESQUINA)) || (this.cobro == COBRO_FIN_PARTIDO)) || (this.cobro == COBRO_POSTFIN_PARTIDO)))
        {
            return;
        }
        if (((this.delay_to_exchange_player_to_attack_ball <= 0) || _force))
        {
            if (!_force)
            {
                if (((this.player_with_ball == -1) && (this.ball_control.is_quick_pass_globito || this.ball_control.deflected || this.ball_control.shoot_deflected)))
                {
                    return;
                }
            }
            if (this.twxbHasChargingPlayer())
            {
                return;
            }
            // The pressing target is the holder's position predicted by getFuturePosXY(0.3f), or
            // the ball reference position when nobody holds the ball.
            ballRefPos = this.getBallRefPos();
            if ((this.player_with_ball != -1))
            {
                pwbFuturePos = this.getPlayerWithBallControl().getFuturePosXY(0.3f);
            }
            else
            {
                pwbFuturePos = ballRefPos;
            }
            this.player_to_attack_ball = -1;
            teamWithoutBallSign = this.getTeamWithoutBallSign();
            teamIndex = 7 * this.getTeamWithoutBall();
            int lineIndex;
            lineIndex = teamIndex;
            while (((lineIndex != -1) && ((this.num_jugadores_linea[lineIndex] == 0) || ((ballRefPos.y + (5 * teamWithoutBallSign)) * teamWithoutBallSign) > (this.zona_fw_lineaY[lineIndex] * teamWithoutBallSign))))
            {
                lineIndex = this.next_linea[lineIndex];
            }
            if ((lineIndex == -1))
            {
                lineIndex = this.getLineaGlobalIndex(this.getTeamWithoutBall(), 6);
            }
            this.player_to_attack_ball = this.getLineZoneOwner(lineIndex, ballRefPos.x);
            // For a human-controlled defending team only the candidate is recorded; the switching
            // below is AI-only.
            if ((this.user_interface[this.getTeamWithoutBall()].controlled_by != UserInterface.CONTROL_AI))
            {
                return;
            }
            // A switch is considered only when the candidate isn't already controlled and is in a
            // normal, turning or tackling state. The blocking flags set the test. Candidate
            // unflagged and current flagged, or neither flagged: the candidate must be under twice
            // the current distance. Candidate flagged and current unflagged: switch unless the
            // candidate is too far and the current is within 5. Both flagged: the candidate must
            // be strictly nearer. Example: candidate 8 away and current 5 away gives 0.5 × 8 = 4 <
            // 5, so it switches.
            if (((this.players[this.player_to_attack_ball].index != this.getTeamWithoutBallControlledPlayer().index) && this.players[this.player_to_attack_ball].state_handler.inEstadoNormalOrTurningOrTackling()))
            {
                isTeamWithBallBlockingPlayerToAttackBall = this.getTeamWithBallControlledPlayer().rivalPlayerIsBlockingLine(this.players[this.player_to_attack_ball]);
                isTeamWithBallBlockingGoalControlledPlayer = this.getTeamWithBallControlledPlayer().rivalPlayerIsBlockingLine(this.getTeamWithoutBallControlledPlayer());
                if (!(isTeamWithBallBlockingPlayerToAttackBall) && (isTeamWithBallBlockingGoalControlledPlayer != false))
                {
                    if (!(0.5f * Mathf.Sqrt(this.players[this.player_to_attack_ball].getDistToRefPosPow2_SimpleVector(pwbFuturePos)) >= Mathf.Sqrt(this.getTeamWithoutBallControlledPlayer().getDistToRefPosPow2_SimpleVector(pwbFuturePos))))
                    {
                        this.setControlledPlayer(this.getTeamWithoutBall(), this.player_to_attack_ball);
                        this.players[this.player_to_attack_ball].marking_data.unmarkAllRivals();
                        this.delay_to_exchange_player_to_attack_ball = temporaryDelayTime_toInt;
                    }
                }
                else if ((isTeamWithBallBlockingPlayerToAttackBall && !(isTeamWithBallBlockingGoalControlledPlayer)))
                {
                    if (!(this.helperDfIsTooFarFromPWB(this.players[this.player_to_attack_ball], pwbFuturePos) && (this.getTeamWithoutBallControlledPlayer().getDistToRefPosPow2_SimpleVector(pwbFuturePos) < (5 * 5))))
                    {
                        this.setControlledPlayer(this.getTeamWithoutBall(), this.player_to_attack_ball);
                        this.players[this.player_to_attack_ball].marking_data.unmarkAllRivals();
                        this.delay_to_exchange_player_to_attack_ball = temporaryDelayTime_toInt;
                    }
                }
                else if ((isTeamWithBallBlockingPlayerToAttackBall && (isTeamWithBallBlockingGoalControlledPlayer != false)))
                {
                    if (!(this.players[this.player_to_attack_ball].getDistToRefPosPow2_SimpleVector(pwbFuturePos) >= this.getTeamWithoutBallControlledPlayer().getDistToRefPosPow2_SimpleVector(pwbFuturePos)))
                    {
                        this.setControlledPlayer(this.getTeamWithoutBall(), this.player_to_attack_ball);
                        this.players[this.player_to_attack_ball].marking_data.unmarkAllRivals();
                        this.delay_to_exchange_player_to_attack_ball = temporaryDelayTime_toInt;
                    }
                }
                else if (((!(isTeamWithBallBlockingPlayerToAttackBall) && !(isTeamWithBallBlockingGoalControlledPlayer)) && !(0.5f * Mathf.Sqrt(this.players[this.player_to_attack_ball].getDistToRefPosPow2_SimpleVector(pwbFuturePos)) >= Mathf.Sqrt(this.getTeamWithoutBallControlledPlayer().getDistToRefPosPow2_SimpleVector(pwbFuturePos)))))
                {
                    this.setControlledPlayer(this.getTeamWithoutBall(), this.player_to_attack_ball);
                    this.players[this.player_to_attack_ball].marking_data.unmarkAllRivals();
                    this.delay_to_exchange_player_to_attack_ball = temporaryDelayTime_toInt;
                }
            }
            // A second pass runs when the candidate is the defending side's controlled player and
            // is not flagged by rivalPlayerIsBlockingGoal. Outside pre-tackle and charge states,
            // the candidate is replaced when he is not in a normal, turning or tackling state, or
            // when helperDfIsTooFarFromPWB reports him too far.
            if (((this.players[this.player_to_attack_ball].index == this.user_interface[1 - this.team_with_ball].controlled_player) && !(this.getTeamWithBallControlledPlayer().rivalPlayerIsBlockingGoal(this.players[this.player_to_attack_ball]))))
            {
                if (((this.players[this.player_to_attack_ball].state_handler.estado != StateHandler.ESTADO_PRE_QUITE) && !(this.players[this.player_to_attack_ball].state_handler.inChargeState())))
                {
                    if (((this.players[this.player_to_attack_ball].state_handler.inEstadoNormalOrTurningOrTackling() == false) || this.helperDfIsTooFarFromPWB(this.players[this.player_to_attack_ball], pwbFuturePos)))
                    {
                        // Both orientation variables alias the shared GameUtils scratch vectors.
                        // refDfToPWBOrientation is overwritten for every scanned player, so the
                        // best orientation has to be copied in with Set rather than kept as a
                        // reference.
                        closerDfToRefOrientation = GameUtils.temp_simple_vector;
                        if (this.players[this.player_to_attack_ball].isDefender())
                        {
                            // includeDefenders starts true here, so if none of the fixed picks
                            // succeed, the scan below also covers defender lines.
                            includeDefenders = true;
                            if (this.num_jugadores_linea[this.getLineaGlobalIndex(this.getTeamWithoutBall(), 0)] != 0)
                            {
                                closerIndex = this.getPlayerFromTeam_Index(this.getTeamWithoutBall(), 1);
                                if (this.players[closerIndex].state_handler.inEstadoNormalOrTurningOrTackling())
                                {
                                    this.setControlledPlayer(this.getTeamWithoutBall(), closerIndex);
                                    this.players[closerIndex].marking_data.unmarkAllRivals();
                                    this.delay_to_exchange_player_to_attack_ball = temporaryDelayTime_toInt;
                                    return;
                                }
                                this.clearExceptList();
                                closerIndex = GameUtils.getCloserPlayerIndexFromLineToRefPos(this, this.getLineaGlobalIndex(this.getTeamWithoutBall(), 1), pwbFuturePos, 0, true, this.except_list);
                                if ((closerIndex != -1))
                                {
                                    this.setControlledPlayer(this.getTeamWithoutBall(), closerIndex);
                                    this.players[closerIndex].marking_data.unmarkAllRivals();
                                    this.delay_to_exchange_player_to_attack_ball = temporaryDelayTime_toInt;
                                    return;
                                }
                            }
                            else
                            {
                                if ((this.num_jugadores_linea[this.getLineaGlobalIndex(this.getTeamWithoutBall(), 1)] == 3))
                                {
                                    if (this.players[this.player_to_attack_ball].isCentralDefender())
                                    {
                                        // The sign of X in the defending team's terms picks the
                                        // side: a negative value chooses slot 1, zero or positive
                                        // chooses slot 3.
                                        if (!((pwbFuturePos.x * this.getTeamWithoutBallSign()) >= 0))
                                        {
                                            closerIndex = this.getPlayerFromTeam_Index(this.getTeamWithoutBall(), 1);
                                        }
                                        else
                                        {
                                            closerIndex = this.getPlayerFromTeam_Index(this.getTeamWithoutBall(), 3);
                                        }
                                    }
                                    else
                                    {
                                        closerIndex = this.getPlayerFromTeam_Index(this.getTeamWithoutBall(), 2);
                                    }
                                    if (this.players[closerIndex].state_handler.inEstadoNormalOrTurningOrTackling() && (!(this.players[closerIndex].isCentralDefender()) || !(Mathf.Abs(pwbFuturePos.x) >= GOAL_AREA_HALF_SIZE_X)))
                                    {
                                        this.setControlledPlayer(this.getTeamWithoutBall(), closerIndex);
                                        this.players[closerIndex].marking_data.unmarkAllRivals();
                                        this.delay_to_exchange_player_to_attack_ball = temporaryDelayTime_toInt;
                                        return;
                                    }
                                }
                                this.clearExceptList();
                                closerIndex = GameUtils.getCloserPlayerIndexFromLineToRefPos(this, this.getLineaGlobalIndex(this.getTeamWithoutBall(), 1), pwbFuturePos, 0, true, this.except_list);
                                if (((closerIndex != -1) && (!(this.players[closerIndex].isCentralDefender()) || !(Mathf.Abs(pwbFuturePos.x) >= GOAL_AREA_HALF_SIZE_X))))
                                {
                                    this.setControlledPlayer(this.getTeamWithoutBall(), closerIndex);
                                    this.players[closerIndex].marking_data.unmarkAllRivals();
                                    this.delay_to_exchange_player_to_attack_ball = temporaryDelayTime_toInt;
                                    return;
                                }
                            }
                        }
                        closerIndex = this.first_line_player[this.getLineaGlobalIndex(this.getTeamWithoutBall(), 6)];
                        checkAgain = true;
                        while (checkAgain)
                        {
                            while ((((includeDefenders && (this.players[closerIndex].linea >= 0)) || (!(includeDefenders) && (this.players[closerIndex].linea >= 2)))))
                            {
                                this.players[closerIndex].posXYToTemp();
                                refDfToPWBOrientation = GameUtils.temp_simple_vector2;
                                refDfToPWBOrientation.setOrientationFromStartPosToEndPos(this.players[closerIndex].temp_pos_xy, pwbFuturePos);
                                refDistPow2 = this.players[closerIndex].getDistToRefPosPow2_SimpleVector(pwbFuturePos);
                                if ((((closerIndexOwner == -1) || this.helperTestPlayerIsInBetterPosition(pwbFuturePos, this.players[closerIndexOwner], this.players[closerIndex], closerDistPow2, closerDfToRefOrientation, refDistPow2, refDfToPWBOrientation))))
                                {
                                    closerIndexOwner = closerIndex;
                                    closerDistPow2 = refDistPow2;
                                    closerDfToRefOrientation.Set(refDfToPWBOrientation);
                                }
                                closerIndex--;
                            }
                            // The scan's best is taken only when he is under twice the candidate's
                            // distance to the target. Example: 5 against a candidate 11 away gives
                            // 2.5 < 11.
                            if (!(0.5f * Mathf.Sqrt(this.players[closerIndexOwner].getDistToRefPosPow2_SimpleVector(pwbFuturePos)) >= Mathf.Sqrt(this.players[this.player_to_attack_ball].getDistToRefPosPow2_SimpleVector(pwbFuturePos))))
                            {
                                this.setControlledPlayer(this.getTeamWithoutBall(), closerIndexOwner);
                                this.players[closerIndexOwner].marking_data.unmarkAllRivals();
                                this.delay_to_exchange_player_to_attack_ball = temporaryDelayTime_toInt;
                            }
                            checkAgain = false;
                            // Without defenders, a rescan including defenders is triggered in two
                            // cases. Either the best is level with the target (orientation y 0)
                            // and the player where closerIndex stopped is more than 6 off in X or
                            // more than 3 in Y, or the best is behind it (y × sign = -1) with an X
                            // limit of 3. The rescan continues from that index and keeps the
                            // current best.
                            if (!(includeDefenders))
                            {
                                if (closerDfToRefOrientation.y == 0)
                                {
                                    if (((Mathf.Abs((this.players[closerIndex].posX() - pwbFuturePos.x)) > 6) || !(Mathf.Abs((this.players[closerIndex].posY() - pwbFuturePos.y)) <= 3)))
                                    {
                                        includeDefenders = true;
                                        checkAgain = true;
                                    }
                                }
                                else if ((closerDfToRefOrientation.y * this.getTeamWithoutBallSign()) == -1)
                                {
                                    if (((Mathf.Abs((this.players[closerIndex].posX() - pwbFuturePos.x)) > 3) || !(Mathf.Abs((this.players[closerIndex].posY() - pwbFuturePos.y)) <= 3)))
                                    {
                                        includeDefenders = true;
                                        checkAgain = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // While the delay runs, nothing is chosen; each call only subtracts the frame time
            // from the delay.
            this.delay_to_exchange_player_to_attack_ball -= this.getDeltaTime();
        }
    }

    /// <summary>
    /// The distance tolerance depends on the defender's signed Y relative to the target's, in the
    /// defending team's sign. Greater allows 4 units, smaller allows 6, and an equal Y never counts
    /// as too far. Example: a defender 5 away with the greater signed Y gives 25 &gt; 16, so true;
    /// the same distance with a smaller signed Y gives 25 ≤ 36, so false.
    /// </summary>
    public virtual bool helperDfIsTooFarFromPWB(PlayerControl _defender, SimpleVector _pwb_future_pos)
    {
        bool pwbFutureIsBetweenDfAndGoal;
        pwbFutureIsBetweenDfAndGoal = (_defender.posY() * this.getTeamWithoutBallSign()) > (_pwb_future_pos.y * this.getTeamWithoutBallSign());
        if (pwbFutureIsBetweenDfAndGoal != false)
        {
            pwbFutureIsBetweenDfAndGoal = (_defender.getDistToRefPosPow2_SimpleVector(_pwb_future_pos) > (4 * 4));
        }
        if (pwbFutureIsBetweenDfAndGoal == false)
        {
            pwbFutureIsBetweenDfAndGoal = (_defender.posY() * this.getTeamWithoutBallSign()) < (_pwb_future_pos.y * this.getTeamWithoutBallSign());
            if (pwbFutureIsBetweenDfAndGoal != false)
            {
                pwbFutureIsBetweenDfAndGoal = (_defender.getDistToRefPosPow2_SimpleVector(_pwb_future_pos) > (6 * 6));
            }
        }
        return pwbFutureIsBetweenDfAndGoal;
    }

    /// <summary>
    /// Compares a test player with the current best for pressing _pwb_future_pos. Defender types
    /// first face distance filters that can only reject. The orientation from player to target is
    /// then ranked: straight ahead (0, sign) over diagonal ahead, over level, over behind. A higher
    /// rank returns true and a lower one false at once.
    /// </summary>
    public virtual bool helperTestPlayerIsInBetterPosition(SimpleVector _pwb_future_pos, PlayerControl _best_player, PlayerControl _test_player, float _best_dist_pow2, SimpleVector _best_df_to_pwb_orientation, float _test_dist_pow2, SimpleVector _test_df_to_pwb_orientation)
    {
        bool isBetterPosition;
        isBetterPosition = false;
        // A central defender is rejected unless his squared distance is more than 4 below the
        // best's. He is also rejected when the target's signed Y is at least 4 past his own while
        // his squared distance is 6 or more.
        if (_test_player.isCentralDefender())
        {
            if (((!((_pwb_future_pos.y * this.getTeamWithoutBallSign()) < (_test_player.posY() * this.getTeamWithoutBallSign() + 4)) && (_test_dist_pow2 >= 6)) || !(_test_dist_pow2 < (_best_dist_pow2 - 4))))
            {
                return false;
            }
        }
        else if (_test_player.isDefender())
        {
            if ((_best_player.linea >= 2))
            {
                if (!(_test_df_to_pwb_orientation.equals(0f, this.getTeamWithoutBallSign())))
                {
                    if (((!((_pwb_future_pos.y * this.getTeamWithoutBallSign()) < (_test_player.posY() * this.getTeamWithoutBallSign() + (6 * 2)))) && (_test_dist_pow2 >= 18) || !(_test_dist_pow2 < (_best_dist_pow2 - 18))))
                    {
                        return false;
                    }
                }
            }
            else if (!(Mathf.Abs((_pwb_future_pos.x - _test_player.posX())) < (getFIELD_WIDTH() / this.num_jugadores_linea[_test_player.linea_global])))
            {
                if (((!((_pwb_future_pos.y * this.getTeamWithoutBallSign()) < (_test_player.posY() * this.getTeamWithoutBallSign() + (6 * 2)))) && (_test_dist_pow2 >= 18) || !(_test_dist_pow2 < (_best_dist_pow2 - 18))))
                {
                    return false;
                }
            }
        }
        if (((_test_df_to_pwb_orientation.y * this.getTeamWithoutBallSign()) == 1) && (_test_df_to_pwb_orientation.x == 0))
        {
            if (((_best_df_to_pwb_orientation.y * this.getTeamWithoutBallSign()) != 1) || (_best_df_to_pwb_orientation.x != 0))
            {
                return true;
            }
            isBetterPosition = true;
        }
        else if (((_test_df_to_pwb_orientation.y * this.getTeamWithoutBallSign()) == 1))
        {
            if (((_best_df_to_pwb_orientation.y * this.getTeamWithoutBallSign()) == 1) && (_best_df_to_pwb_orientation.x == 0))
            {
                return false;
            }
            if (!((_best_df_to_pwb_orientation.y * this.getTeamWithoutBallSign()) > 0))
            {
                return true;
            }
            isBetterPosition = true;
        }
        else if (((_test_df_to_pwb_orientation.y == 0)))
        {
            if (((_best_df_to_pwb_orientation.y * this.getTeamWithoutBallSign()) == 1))
            {
                return false;
            }
            else if (((_best_df_to_pwb_orientation.y * this.getTeamWithoutBallSign()) == -1))
            {
                return true;
            }
            isBetterPosition = true;
        }
        else if (((_test_df_to_pwb_orientation.y * this.getTeamWithoutBallSign()) == -1))
        {
            if (!((_best_df_to_pwb_orientation.y * this.getTeamWithoutBallSign()) < 0))
            {
                return false;
            }
            isBetterPosition = true;
        }
        // Equal ranks fall through to the tie-breaks. The test player wins if his first mark is
        // the attacking team's controlled player, or if his first marked rival is more than 6 past
        // him in his own team sign. Failing that, he still wins if it is not the case that he
        // marks someone while the best marks no one, and he is on the same or a higher line, and
        // his base X is nearer the target than the best's, and his current X distance is under the
        // best's plus 3.
        return (isBetterPosition && (((_test_player.marking_data.num_assigned_marks > 0) && (_test_player.marking_data.marked_rivals[0].index == this.getTeamWithBallControlledPlayer().index)) || (((_test_player.marking_data.num_assigned_marks > 0) && !(_test_player.marking_data.marked_rivals[0].posY() * _test_player.teamSign() <= _test_player.posY() * _test_player.teamSign() + 6)) || (!((_test_player.marking_data.num_assigned_marks > 0) && (_best_player.marking_data.num_assigned_marks == 0)) && (!((_test_player.marking_data.num_assigned_marks > 0) && (_best_player.marking_data.num_assigned_marks == 0)) && ((_test_player.linea >= _best_player.linea) && ((!((Mathf.Abs((_test_player.field_location_handler.base_field_pos_x - _pwb_future_pos.x)) >= Mathf.Abs((_best_player.field_location_handler.base_field_pos_x - _pwb_future_pos.x)))) && !((Mathf.Abs((_test_player.posX() - _pwb_future_pos.x)) >= (Mathf.Abs((_best_player.posX() - _pwb_future_pos.x)) + 3)))))))))));
    }

    public virtual void calcTeammateZoneOwner()
    {
        int lineIndex;
        lineIndex = default(int);
        int teamSign;
        teamSign = default(int);
        float mediumPointY;
        mediumPointY = default(float);
        SimpleVector ballRefPos   = null;
        // From COBRO_FIN_PARTIDO onward, the previous teammate_zone_owner is left untouched.
        if ((this.cobro >= COBRO_FIN_PARTIDO))
        {
            return;
        }
        ballRefPos = this.getBallRefPos();
        this.teammate_zone_owner = -1;
        teamSign = 1 - (2 * this.team_with_ball);
        lineIndex = 7 * this.team_with_ball;
        while (((lineIndex != -1) && (this.teammate_zone_owner == -1)))
        {
            if ((this.next_linea[lineIndex] != -1))
            {
                mediumPointY = (0.5f * (this.lineaY[lineIndex] + this.lineaY[this.next_linea[lineIndex]]));
            }
            else
            {
                mediumPointY = (this.zona_fw_lineaY[lineIndex]);
            }
            if (((this.num_jugadores_linea[lineIndex] == 0) || !((ballRefPos.y * teamSign) <= (mediumPointY * teamSign))))
            {
                lineIndex = this.next_linea[lineIndex];
            }
            else if ((this.team_with_ball == 0))
            {
                // Team 0 counts slots from the -X edge; team 1's teamSign of -1 inside the
                // absolute value counts them from +X. Example with FIELD_WIDTH twice
                // FIELD_HALF_WIDTH, four players on the line and the ball at X 0: half the width
                // over a quarter of it is 2, giving first_line_player + 2.
                this.teammate_zone_owner = (int)(this.first_line_player[lineIndex] + (ballRefPos.x - -(FIELD_HALF_WIDTH)) / (FIELD_WIDTH / this.num_jugadores_linea[lineIndex]));
            }
            else
            {
                this.teammate_zone_owner = (int)(this.first_line_player[lineIndex] + Mathf.Abs((ballRefPos.x - -(FIELD_HALF_WIDTH) * teamSign)) / (FIELD_WIDTH / this.num_jugadores_linea[lineIndex]));
            }
        }
    }

    public virtual int getLineZoneOwner(int _linea_global, float _pos_x)
    {
        float avarageDimension;
        avarageDimension = default(float);
        if ((_linea_global <= 6))
        {
            avarageDimension = 1;
        }
        else
        {
            avarageDimension = -1;
        }
        // When FIELD_WIDTH is twice FIELD_HALF_WIDTH, an X exactly at the far edge yields
        // first_line_player plus the head count.
        return (int)(this.first_line_player[_linea_global] + Mathf.Abs((_pos_x - -(FIELD_HALF_WIDTH) * avarageDimension)) / (FIELD_WIDTH / this.num_jugadores_linea[_linea_global]));
    }

    /// <summary>
    /// Late-frame work runs the in-game late update while app_state is APP_STATE_INGAME, and the
    /// pregame camera action otherwise.
    /// </summary>
    public virtual void LateUpdate()
    {
        if ((this.app_state == APP_STATE_INGAME))
        {
            this.LateUpdateAppStateIngame();
        }
        else
        {
            this.cameraControl.pregameAction();
        }
    }

    /// <summary>
    /// Each frame advances time_real first, then runs exactly one stage in priority order:
    /// unloading, the start-match countdown, incremental loading, or the in-game update. The
    /// in-game update runs only when both the app state and the match phase are in-game.
    /// </summary>
    public virtual void Update()
    {
        this.time_real.action();
        if (this.unloading_resources)
        {
            dropBodyTextures(this.loading_team);
            this.loading_team++;
            if ((this.loading_team == 2))
            {
                this.unloading_resources = false;
                GC.Collect();
                this.startLoadingResources();
            }
        }
        else if ((this.frames_to_call_start_match > 0))
        {
            // StartMatch fires on the frame this countdown reaches zero.
            this.frames_to_call_start_match--;
            if ((this.frames_to_call_start_match == 0))
            {
                this.StartMatch();
            }
        }
        else if (this.loading_resources)
        {
            // Loading handles one body texture per frame. At index 0 the team's logo is built into
            // its uniform pixels; at index 1 the uniform is rebuilt with false; indices 0 to 15
            // each load one texture. After team 0, loading moves to team 1 at index 0. After team
            // 1, hair may be loaded and loading_team becomes 2. The index stays at 16, so the next
            // frame skips loading and runs the finish block.
            if ((this.loading_player_index == 0))
            {
                this.buildPixelsArrayTeamLogo_Uniform(this.gameControl.team_id[this.loading_team]);
                this.scalePixelsArrayTeamLogoTo256();
                this.translateLogoToUniformPosition(this.loading_team);
                this.buildPixelsArrayUniform(this.loading_team, true);
            }
            else if ((this.loading_player_index == 1))
            {
                this.buildPixelsArrayUniform(this.loading_team, false);
            }
            if ((this.loading_team < 2))
            {
                this.loadBodyTexture(this.loading_team, this.loading_player_index);
                this.loading_player_index++;
            }
            if ((this.loading_player_index == 16))
            {
                if ((this.loading_team == 0))
                {
                    this.loading_team = 1;
                    this.loading_player_index = 0;
                }
                else if ((this.loading_team == 1))
                {
                    if (this.need_to_load_players_hair)
                    {
                        this.loadAllPlayersHair();
                        this.need_to_load_players_hair = false;
                    }
                    this.loading_team = 2;
                }
                else if ((this.loading_team == 2))
                {
                    // The finish block releases the temporary pixel arrays and removes the loading
                    // icon and tip. Each afterloading flag then triggers its follow-up. The
                    // tutorial path starts the match, hides the in-game GUI, starts a new half and
                    // creates the tutorial renderer from its prefab.
                    this.loading_resources = false;
                    this.pixels_array_uniform = null;
                    this.pixels_array_uniform_logo = null;
                    this.gameControl.destroyLoadingIcon();
                    this.gameControl.destroyLoadingTip();
                    if (this.afterloading_create_strategy_menu)
                    {
                        this.gameControl.createPreGameBackground();
                        this.gameControl.createPreGameMenu();
                        this.afterloading_create_strategy_menu = false;
                    }
                    if (this.afterloading_play_menu_music)
                    {
                        this.globalSoundControl.playMusicMenu();
                        this.afterloading_play_menu_music = true;
                    }
                    if (this.afterloading_set_players_default_animation)
                    {
                        this.setPlayersDefaultAnimation();
                        this.afterloading_set_players_default_animation = true;
                    }
                    if (this.afterloading_start_tutorial)
                    {
                        this.StartMatch();
                        this.gameControl.hideIngameGui();
                        this.startNewHalf();
                        this.tutorial_renderer = (TutorialRenderer)((GameObject)Instantiate(this.prefab_tutorial_renderer)).GetComponent(typeof(TutorialRenderer));
                    }
                }
            }
        }
        else if ((this.app_state == APP_STATE_INGAME && this.match_phase == MATCH_PHASE_INGAME))
        {
            this.UpdateAppStateIngame();
        }
    }
}

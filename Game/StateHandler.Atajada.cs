/*
 * Decides what happens to the ball after a player blocks, saves or deflects it, then drives
 * defenders who charge or tackle the player in possession, and picks celebration targets and
 * animations after a goal. sendDeflectPass_Atajada projects a probe point from the deflector's
 * motion and searches for a usable receiver near it. It then relaunches the ball to a spot beside
 * that receiver, pushes a shot wide, lets a goalkeeper hold the ball, or leaves it loose; in the
 * relaunch cases the receiver becomes the controlled player. changeToChargeState must run before
 * followPlayer_ChargeState, because it seeds extra_flag, temp_val01 and temp_val03, which the
 * follow routine uses as a small state machine across updates. Several methods write
 * GameUtils.temp_simple_vector and its siblings, which are shared scratch objects, so a value held
 * in one is only good until the next call that reuses it.
 */
using System;
using UnityEngine;


/*
* Estados que tienen las máquinas de estados de comportamiento en tiempo real y anemaciones de los Player
*/

public partial class StateHandler
{
    // ESTADOS PARA ENTRADA ESPECIAL DE JUEGO DE TOCADOS
    public virtual void sendDeflectPass_Atajada(bool _deflect_quite)
    {
        // Tries these cases in order: the close-range globito state, a receiver close to the probe
        // point, a shot pushed wide, a goalkeeper hands catch, a player inside their own small
        // area, and finally a loose free ball; shared cleanup and goalkeeper prediction follow.
        // temp_val01, temp_val02 and temp_vector3 are instance fields, not locals, and their
        // values travel between the quick-pass helpers called here.
        PlayerControl closest_player_to_q_pos = null;
        PlayerControl closest_own_player_to_q_pos = null;

        int best_player_index = 0;
        int best_own_player_index = 0;

        QuickPassData quick_pass_data = null;

        SimpleVector q_pos;
        SimpleVector temp_q_pos;
        float time;

        bool is_glob = false;
        bool anyway_glob = false;
        bool fix_atajada_fall_pos = false;

        // Set before any launch so that the double-bounce branches below see a deflected shot and
        // pass the current ball height along.
        ball_control.shoot_deflected = true;
        ball_control.cancelActiveCatchings();
        ball_control.parabolic_motion_control.clearTrayectoryEffect();
        matchControl.clearOffsidePosition();

        // excluye a los jugadores que rebotaron el balón y que están cerca
        matchControl.clearExceptList();
        // Slots 0 to 3 keep the deflecting player, the opponent's controlled player, index 0 and
        // index 11 out of the receiver search, so the ball is not handed straight back to whoever
        // just touched or contested it.
        matchControl.except_list[0] = player_control.index;
        matchControl.except_list[1] = matchControl.getTeamControlledPlayer(1 - player_control.team).index;
        matchControl.except_list[2] = 0; // index 0 => GK
        matchControl.except_list[3] = 11;// index 11 no real


        // buscar al jugador más cercano a la posición de dirección del rebote
        if (_deflect_quite)
        {
            // Probe point 4 units ahead on each axis in the direction the deflector is moving;
            // e.g. at (10, -20) moving right and down it is (14, -24). Unity's Mathf.Sign returns
            // 1 for 0, so an axis with no speed still shifts the point by +4.
            q_pos = new SimpleVector(player_control.posX() + 4 * Mathf.Sign(player_control.motion_handler.speed_x), player_control.posY() + 4 * Mathf.Sign(player_control.motion_handler.speed_y));
        }
        else if (ball_control.is_shoot) // intentar calcular pos hasta gol
        {
            // For a shot the probe goes 12 units to a random side of the x direction of motion and
            // 8 units along the team's sign in y, and the shot loses its goal aim.
            q_pos = new SimpleVector(player_control.posX() + GameUtils.RandomPlusOrMinus() * 12 * Mathf.Sign(player_control.motion_handler.speed_x), player_control.posY() + 8 * Mathf.Sign(player_control.teamSign()));

            ball_control.setShootAim(BallControl.SHOOT_AIM_GOAL_NO);
        }
        else // ball_control normal mode
        {
            q_pos = new SimpleVector(player_control.posX() + 4 * Mathf.Sign(player_control.motion_handler.speed_x), player_control.posY() + 4 * Mathf.Sign(player_control.motion_handler.speed_y));
        }

        // Direction from the ball to the probe point, handed to the search so candidates are
        // judged against where the ball is heading; it is stored in a shared scratch vector.
        GameUtils.temp_simple_vector.setOrientationFromStartPosToEndPos(ball_control.posX(), ball_control.posY(), q_pos.x, q_pos.y);

        best_own_player_index = -1;
        // Searches both teams (-1) and returns -1 when no player qualifies.
        best_player_index = GameUtils.getCloserPlayerIndexToRefPos_WithOrientation_OrMinDistPow2(matchControl, -1, q_pos, GameUtils.temp_simple_vector, false, 25, true, matchControl.except_list);

        if (best_player_index != -1)
        {
            closest_player_to_q_pos = matchControl.players[best_player_index];

            // A candidate more than 16 units from the ball (squared, 256) is dropped, leaving both
            // indices at -1.
            if (!(closest_player_to_q_pos.getDistToRefPosPow2(ball_control.posX(), ball_control.posY()) <= 16 * 16))
            {
                best_player_index = -1;
            }
            else if (closest_player_to_q_pos.team == player_control.team)
            {
                // A teammate of the deflector is nearest, so they are kept as the globito receiver
                // and a second search looks only at the other team for an opponent to contest the
                // ball. If that search finds nobody, closest_player_to_q_pos still points at the
                // teammate while best_player_index is -1.
                is_glob = true;
                closest_own_player_to_q_pos = closest_player_to_q_pos;
                best_own_player_index = best_player_index;

                best_player_index = GameUtils.getCloserPlayerIndexToRefPos_WithOrientation_OrMinDistPow2(matchControl, 1 - closest_own_player_to_q_pos.team, q_pos, GameUtils.temp_simple_vector, false, 25, true, matchControl.except_list);

                if (best_player_index != -1)
                {
                    closest_player_to_q_pos = matchControl.players[best_player_index];
                }
            }
        }

        // In the close-range globito interception state every outcome is settled inside this
        // branch and the later branches are skipped.
        if (player_control.state_handler.estado == ESTADO_INTERCEPTION_GLOBITO_CLOSE_RANGE)
        {
            if (best_player_index == -1 && best_own_player_index == -1)
            {
                // no modificar la dirección del "pase" sino defender más la pelota con el cuerpo
                // no se puede saber si ha entrado el balón
                ball_control.is_shoot = false;

                // No receiver was found. More than 10 units inside the half width, the ball goes
                // to the possessing team's controlled player at a spot within 5 units of the old
                // fall position on each axis, and the flag set below later starts an interception
                // duel.
                if (Mathf.Abs(player_control.posX()) < MatchControl.getFIELD_HALF_WIDTH() - 10)
                {
                    //jugador que ha lanzado el balón tiene el balón, en función de dónde ha caizo el balón quitar el valor de la ballpos para ver si lo caliente algo
                    closest_player_to_q_pos = matchControl.getTeamWithBallControlledPlayer();
                    best_player_index = closest_player_to_q_pos.index;

                    q_pos = new SimpleVector(
                    ball_control.trayectory_data.fall_pos.x - 5 + 10 * UnityEngine.Random.value,
                    ball_control.trayectory_data.fall_pos.y - 5 + 10 * UnityEngine.Random.value
                    );
                    fix_atajada_fall_pos = true;
                }
                else
                {
                    // Near a touchline the ball goes back to the passer, and the offset starts as
                    // the vector from the kick position to the deflector.
                    closest_player_to_q_pos = ball_control.pass_sender;
                    best_player_index = closest_player_to_q_pos.index;
                    q_pos.Set(
                            player_control.posX() - ball_control.trayectory_data.kick_pos.x,
                            player_control.posY() - ball_control.trayectory_data.kick_pos.y
                            );
                    // The larger of the two magnitudes becomes x, and x is then signed toward the
                    // deflector's own side so the ball always heads outward.
                    if (Mathf.Abs(q_pos.x) < Mathf.Abs(q_pos.y))
                    {
                        q_pos.x = q_pos.y;
                    }
                    q_pos.x = Mathf.Sign(player_control.posX()) * Mathf.Abs(q_pos.x);

                    // Stretch the offset so the target lands exactly 10 units past the half width.
                    // Example with half width W, deflector at x = W - 5 and offset (6, 6): W + 1
                    // falls short, so temp_val01 = 15, temp_val02 = 2.5, and the offset becomes
                    // (15, 15), landing at x = W + 10.
                    if (Mathf.Abs(player_control.posX() + q_pos.x) < MatchControl.getFIELD_HALF_WIDTH() + 10)
                    {
                        temp_val01 = MatchControl.getFIELD_HALF_WIDTH() + 10 - Mathf.Abs(player_control.posX());
                        temp_val02 = temp_val01 / Mathf.Abs(q_pos.x);
                        q_pos.multiply(temp_val02);
                    }
                    // Adding the deflector's position turns the offset into an absolute target.
                    q_pos.add(player_control.posX(), player_control.posY());
                }

                // The quick pass is registered to the deflector's team before it is prepared and
                // launched.
                quick_pass_data = new QuickPassData(closest_player_to_q_pos, q_pos);
                matchControl.addQuickPass(player_control.team, quick_pass_data);

                prepareRealTimeQuickPass(true, BallControl.IS_AIR_PASS);

                // The launch reads the shared temp fields as they stand after
                // prepareRealTimeQuickPass; the bounce data and the replay record come after the
                // launch so they describe the new path.
                do_shootBall_ParabolicQuickPass(temp_val01, temp_vector3, temp_val02, ball_control.posH());
                matchControl.ball_control.trayectory_data.start_GeneralBounce(ball_control.posXY(), q_pos);
                ball_control.replay_data_handler.addReplayStartParabolicMotionRecord();

                matchControl.setControlledPlayer(closest_player_to_q_pos.team, closest_player_to_q_pos.index);

                if (fix_atajada_fall_pos)
                {
                    // For the jittered fall spot the ball stops counting as deflected, and an
                    // interception duel decides who wins it.
                    ball_control.deflected = false;
                    ball_control.shoot_deflected = false;
                    matchControl.interception_duel_handler.start();
                }
            }
            else
            {
                // modificar la dirección del globito
                ball_control.is_shoot = false;

                // A receiver exists, so the ball is aimed at a spot just beside them rather than
                // at them.
                temp_q_pos = new SimpleVector();

                if (is_glob)
                {
                    closest_own_player_to_q_pos.posXYToTemp();

                    // If the receiver is more than 10 units from the deflector, the offset runs
                    // from the receiver toward the ball with length 2 to 6; when closer, it runs
                    // from the ball toward the receiver with length 2 to 5.
                    if (!(closest_own_player_to_q_pos.getDistToPlayerPow2_ByControl(player_control) <= 10 * 10))
                    {
                        temp_q_pos = GameUtils.SimpleVectorFromStartPosToEndPosMagnitude(closest_own_player_to_q_pos.temp_pos_xy, ball_control.posXY(), 2.0f + 4 * UnityEngine.Random.value);
                    }
                    else
                    {
                        temp_q_pos = GameUtils.SimpleVectorFromStartPosToEndPosMagnitude(ball_control.posXY(), closest_own_player_to_q_pos.temp_pos_xy, 2.0f + 3 * UnityEngine.Random.value);
                    }

                    // Keep the dominant axis of that offset and replace the other with a random
                    // sideways amount of 2 to 4 either way; e.g. (0.5, -4) becomes (±2..4, -4).
                    if (!(Mathf.Abs(temp_q_pos.y) <= Mathf.Abs(temp_q_pos.x)))
                    {
                        temp_q_pos.x = GameUtils.RandomPlusOrMinus() * (2.0f + 2 * UnityEngine.Random.value);
                    }
                    else
                    {
                        temp_q_pos.y = GameUtils.RandomPlusOrMinus() * (2.0f + 2 * UnityEngine.Random.value);
                    }
                    // Adding the receiver's position makes the offset an absolute target near
                    // them.
                    temp_q_pos.add(closest_own_player_to_q_pos.temp_pos_xy);
                }
                else
                {
                    // Same construction around the opponent when no teammate was chosen.
                    closest_player_to_q_pos.posXYToTemp();

                    if (!(closest_player_to_q_pos.getDistToPlayerPow2_ByControl(player_control) <= 10 * 10))
                    {
                        temp_q_pos = GameUtils.SimpleVectorFromStartPosToEndPosMagnitude(closest_player_to_q_pos.temp_pos_xy, ball_control.posXY(), 2.0f + 4 * UnityEngine.Random.value);
                    }
                    else
                    {
                        temp_q_pos = GameUtils.SimpleVectorFromStartPosToEndPosMagnitude(ball_control.posXY(), closest_player_to_q_pos.temp_pos_xy, 2.0f + 3 * UnityEngine.Random.value);
                    }

                    if (!(Mathf.Abs(temp_q_pos.y) <= Mathf.Abs(temp_q_pos.x)))
                    {
                        temp_q_pos.x = GameUtils.RandomPlusOrMinus() * (2.0f + 2 * UnityEngine.Random.value);
                    }
                    else
                    {
                        temp_q_pos.y = GameUtils.RandomPlusOrMinus() * (2.0f + 2 * UnityEngine.Random.value);
                    }
                    temp_q_pos.add(closest_player_to_q_pos.temp_pos_xy);
                }

                // The globito teammate is the pass target when one was found; otherwise the
                // opponent is.
                if (is_glob)
                {
                    quick_pass_data = new QuickPassData(closest_own_player_to_q_pos, temp_q_pos);
                }
                else
                {
                    quick_pass_data = new QuickPassData(closest_player_to_q_pos, temp_q_pos);
                }

                matchControl.addQuickPass(player_control.team, quick_pass_data);

                prepareRealTimeQuickPass(true, BallControl.IS_AIR_PASS);
                // si se ha forzado el deflect quite (no todas las atajadas), si la direccion de salida del balon
                // no alcanza al jugador porque esta muy lejos o si la estado de atajada esta demasiado cargada
                // entonces utilizamos la desaceleración por defecto del balón
                if (_deflect_quite || temp_val01 > 6 || (temp_val01 / temp_val02 < 10 && !isInAtajadaState()))
                {
                    anyway_glob = true;
                }

                // Only x and y of temp_vector3 are replaced by the target; its z keeps whatever
                // earlier steps left there.
                temp_vector3.x = temp_q_pos.x;
                temp_vector3.y = temp_q_pos.y;

                if (anyway_glob)
                {
                    // shoot_deflected was set at the start of this method, so this takes the
                    // overload with the current ball height unless a call in between cleared it.
                    if (ball_control.shoot_deflected)
                    {
                        shootBall_DoubleBounceQuickPass(temp_val01, temp_vector3, temp_val02, matchControl.ball_control.posH());
                    }
                    else
                    {
                        shootBall_DoubleBounceQuickPass(temp_val01, temp_vector3, temp_val02);
                    }
                }
                else
                {
                    do_shootBall_ParabolicQuickPass(temp_val01, temp_vector3, temp_val02, ball_control.posH());
                }
                matchControl.ball_control.trayectory_data.start_GeneralBounce(ball_control.posXY(), temp_q_pos);
                ball_control.replay_data_handler.addReplayStartParabolicMotionRecord();

                // The opponent is made controlled first. With a globito teammate, that teammate is
                // then made controlled for their own team, and their reception is computed as a
                // globito interception but marked out of range.
                matchControl.setControlledPlayer(closest_player_to_q_pos.team, closest_player_to_q_pos.index);

                if (is_glob)
                {
                    matchControl.setControlledPlayer(closest_own_player_to_q_pos.team, closest_own_player_to_q_pos.index);
                    matchControl.getTeamWithBallControlledPlayer().reception_data.calcData_Interception_Globito();
                    matchControl.getTeamWithBallControlledPlayer().reception_data.range_mode = ReceptionData.OUT_OF_RANGE;
                }
                else
                {
                    // Otherwise the nearest eligible defender to the target takes control and
                    // computes the globito interception.
                    helper_selectBestTeamWithoutBallInterceptor_ForDeflect(temp_q_pos);
                    matchControl.getTeamWithoutBallControlledPlayer().reception_data.calcData_Interception_Globito();
                }
            }
        }
        else if (
        ball_control.is_shoot &&
        ball_control.trayectory_data.getKickPosToGoalDist_Pow2(player_control.team) < 11 * 11 &&
        ((!is_glob && best_player_index != -1 && closest_player_to_q_pos.getDistToRefPosPow2_SimpleVector(q_pos) < 12 * 12) ||
        (is_glob && best_own_player_index != -1 && closest_own_player_to_q_pos.getDistToRefPosPow2_SimpleVector(q_pos) < 12 * 12))
        || ((!is_glob && best_player_index != -1 && closest_player_to_q_pos.getDistToRefPosPow2_SimpleVector(q_pos) < 8 * 8)
        || (is_glob && best_own_player_index != -1 && closest_own_player_to_q_pos.getDistToRefPosPow2_SimpleVector(q_pos) < 8 * 8))
        )
        {
            // modificar la dirección del globito
            ball_control.is_shoot = false;

            // Same target-and-launch steps as the globito branch above; a change to one usually
            // needs mirroring in the other.
            temp_q_pos = new SimpleVector();

            if (is_glob)
            {
                closest_own_player_to_q_pos.posXYToTemp();

                if (!(closest_own_player_to_q_pos.getDistToPlayerPow2_ByControl(player_control) <= 10 * 10))
                {
                    temp_q_pos = GameUtils.SimpleVectorFromStartPosToEndPosMagnitude(closest_own_player_to_q_pos.temp_pos_xy, ball_control.posXY(), 2.0f + 4 * UnityEngine.Random.value);
                }
                else
                {
                    temp_q_pos = GameUtils.SimpleVectorFromStartPosToEndPosMagnitude(ball_control.posXY(), closest_own_player_to_q_pos.temp_pos_xy, 2.0f + 3 * UnityEngine.Random.value);
                }

                if (!(Mathf.Abs(temp_q_pos.y) <= Mathf.Abs(temp_q_pos.x)))
                {
                    temp_q_pos.x = GameUtils.RandomPlusOrMinus() * (2.0f + 2 * UnityEngine.Random.value);
                }
                else
                {
                    temp_q_pos.y = GameUtils.RandomPlusOrMinus() * (2.0f + 2 * UnityEngine.Random.value);
                }
                temp_q_pos.add(closest_own_player_to_q_pos.temp_pos_xy);
            }
            else
            {
                closest_player_to_q_pos.posXYToTemp();

                if (!(closest_player_to_q_pos.getDistToPlayerPow2_ByControl(player_control) <= 10 * 10))
                {
                    temp_q_pos = GameUtils.SimpleVectorFromStartPosToEndPosMagnitude(closest_player_to_q_pos.temp_pos_xy, ball_control.posXY(), 2.0f + 4 * UnityEngine.Random.value);
                }
                else
                {
                    temp_q_pos = GameUtils.SimpleVectorFromStartPosToEndPosMagnitude(ball_control.posXY(), closest_player_to_q_pos.temp_pos_xy, 2.0f + 3 * UnityEngine.Random.value);
                }

                if (!(Mathf.Abs(temp_q_pos.y) <= Mathf.Abs(temp_q_pos.x)))
                {
                    temp_q_pos.x = GameUtils.RandomPlusOrMinus() * (2.0f + 2 * UnityEngine.Random.value);
                }
                else
                {
                    temp_q_pos.y = GameUtils.RandomPlusOrMinus() * (2.0f + 2 * UnityEngine.Random.value);
                }
                temp_q_pos.add(closest_player_to_q_pos.temp_pos_xy);
            }

            if (is_glob)
            {
                quick_pass_data = new QuickPassData(closest_own_player_to_q_pos, temp_q_pos);
            }
            else
            {
                quick_pass_data = new QuickPassData(closest_player_to_q_pos, temp_q_pos);
            }

            matchControl.addQuickPass(player_control.team, quick_pass_data);

            prepareRealTimeQuickPass(true, BallControl.IS_AIR_PASS);

            if (_deflect_quite || temp_val01 > 6 || (temp_val01 / temp_val02 < 10 && !isInAtajadaState()))
            {
                anyway_glob = true;
            }

            temp_vector3.x = temp_q_pos.x;
            temp_vector3.y = temp_q_pos.y;

            if (anyway_glob)
            {
                if (ball_control.shoot_deflected)
                {
                    shootBall_DoubleBounceQuickPass(temp_val01, temp_vector3, temp_val02, matchControl.ball_control.posH());
                }
                else
                {
                    shootBall_DoubleBounceQuickPass(temp_val01, temp_vector3, temp_val02);
                }
            }
            else
            {
                do_shootBall_ParabolicQuickPass(temp_val01, temp_vector3, temp_val02, ball_control.posH());
            }
            matchControl.ball_control.trayectory_data.start_GeneralBounce(ball_control.posXY(), temp_q_pos);
            ball_control.replay_data_handler.addReplayStartParabolicMotionRecord();

            matchControl.setControlledPlayer(closest_player_to_q_pos.team, closest_player_to_q_pos.index);

            if (is_glob)
            {
                matchControl.setControlledPlayer(closest_own_player_to_q_pos.team, closest_own_player_to_q_pos.index);
                matchControl.getTeamWithBallControlledPlayer().reception_data.calcData_Interception_Globito();
                matchControl.getTeamWithBallControlledPlayer().reception_data.range_mode = ReceptionData.OUT_OF_RANGE;
            }
            else
            {
                helper_selectBestTeamWithoutBallInterceptor_ForDeflect(temp_q_pos);
                matchControl.getTeamWithoutBallControlledPlayer().reception_data.calcData_Interception_Globito();
            }
        }
        else if (ball_control.is_shoot && estado != ESTADO_BARRERA_JUMP)
        {
            // modificar tiempo y posición ausente globito
            if (!(
                Mathf.Abs(matchControl.ball_control.parabolic_motion_control.getPlaneSpeedX()) <= Mathf.Abs(matchControl.ball_control.parabolic_motion_control.getPlaneSpeedY())
                ))
            {
                // A shot not settled above (and not from a barrier jump) is pushed wide. When |vx|
                // is larger the two speed magnitudes swap, otherwise x is kept; both are halved,
                // and y points against the team's sign. E.g. vx = 20, vy = -10 and teamSign 1 give
                // (5, -10).
                q_pos = new SimpleVector(
                0.5f * Mathf.Sign(matchControl.ball_control.parabolic_motion_control.getPlaneSpeedX()) * Mathf.Abs(matchControl.ball_control.parabolic_motion_control.getPlaneSpeedY()),
                -0.5f * player_control.teamSign() * Mathf.Abs(matchControl.ball_control.parabolic_motion_control.getPlaneSpeedX()));
            }
            else
            {
                q_pos = new SimpleVector(
                0.5f * matchControl.ball_control.parabolic_motion_control.getPlaneSpeedX(),
                -0.5f * player_control.teamSign() * Mathf.Abs(matchControl.ball_control.parabolic_motion_control.getPlaneSpeedY()));
            }

            // Flight time is the remaining distance from the ball to the end line divided by the
            // new y speed.
            time = (MatchControl.getFIELD_HALF_HEIGHT() - Mathf.Abs(matchControl.ball_control.posY())) / q_pos.y;

            // The parabola is fitted so the ball reaches GOAL_HEIGHT + 0.5 at that time.
            matchControl.ball_control.parabolic_motion_control.startParabolicMotionToHeightFromTime(
                q_pos.x,
                q_pos.y,
                time,
                matchControl.ball_control.posH(),
                MatchControl.GOAL_HEIGHT + 0.5f);
            ball_control.replay_data_handler.addReplayStartParabolicMotionRecord();

            // el balón irá fuera 99% del tiempo, intentar claerlo con BallControl.SHOOT_AIM_GOAL_OUTSIDE
            matchControl.ball_control.shoot_aim = BallControl.SHOOT_AIM_GOAL_OUTSIDE;
        }
        else if (estado == ESTADO_INTERCEPTION_HANDS_LOW_GK || estado == ESTADO_INTERCEPTION_HANDS_MED_GK || estado == ESTADO_INTERCEPTION_HANDS_SUPERHI_GK)
        {
            // safely cath the ball!! :D
            matchControl.setPlayerWithBall(player_control.index, BallDribblingHandler.BALL_CONTROL_DRIBBLING);
            // push ball with forward mode
            pushBall_ForwardCatchQuickPass_Translated();
            // Goalkeeper hands states end with the keeper owning the ball in dribbling mode and
            // pushing it forward; every possession ending here clears pwb_assisted_by.
            matchControl.pwb_assisted_by = null;
        }
        // GK DIRECT PASS
        else if (
    player_control.posY() * player_control.teamSign() < -MatchControl.getFIELD_HALF_HEIGHT() + MatchControl.SMALL_GOAL_AREA_SIZE_Y + 2
    && Mathf.Abs(player_control.posX()) < MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X)
        {
            // safely cath the ball!! :D
            matchControl.setPlayerWithBall(player_control.index, BallDribblingHandler.BALL_CONTROL_DRIBBLING);
            // push ball with forward mode
            pushBall_ForwardCatchQuickPass_Translated();
            // This ending applies to anyone standing in the small area at the end where y·teamSign
            // is -FIELD_HALF_HEIGHT, up to SMALL_GOAL_AREA_SIZE_Y + 2 deep and within the
            // small-area half width in x.
            matchControl.pwb_assisted_by = null;
        }
        else
        {
            // detener primero a la pelota
            matchControl.setPlayerWithBall(player_control.index, BallDribblingHandler.BALL_CONTROL_FREE);
            // In all other cases the deflector is made owner in free mode before the ball is shot
            // out, and the follow state is queued for after this one.
            shootBall_DeflectToCatchInterception();
            // esperar a que se acerque otro jugador para dirigirse a la posición de fall del balón
            setNextState(ESTADO_FOLLOW_DEFLECTED_INTERCEPTION);
            matchControl.pwb_assisted_by = null;
        }

        // Cleanup shared by every branch: effects off, shot targeting finished, and the deflector
        // recorded as last toucher.
        ball_control.disableGlowEmission();
        ball_control.disableWindEmission();

        matchControl.shoot_target_control.finishTargeting();
        matchControl.setLastPlayerToTouchBall(player_control.index);

        // si todavía nadie tiene la posesión del balón
        if (matchControl.player_with_ball == -1)
        {
            ball_control.setIsQuickPassGlobito(true);
            if (!player_control.isGK())
            {
                if (ball_control.posY() > 0)
                {
                    matchControl.getPlayerFromTeam(1, 0).reception_data.calcData_Interception_GK();
                }
                else
                {
                    matchControl.getPlayerFromTeam(0, 0).reception_data.calcData_Interception_GK();
                }
            }
        }
    }

    /// <summary>
    /// Makes the nearest available defender of the team without the ball the controlled player for
    /// a ball landing at _deflect_fall_pos. Slots 1 to 10 are scanned, so slot 0 is never picked,
    /// and red-carded players or those not in normal or turning state are skipped. The best squared
    /// distance is stored as a truncated int, so a later player wins only when strictly below that
    /// whole number: 12.7 is stored as 12, a later 12.3 does not replace it, and ties keep the
    /// lower slot.
    /// </summary>
    public virtual void helper_selectBestTeamWithoutBallInterceptor_ForDeflect(SimpleVector _deflect_fall_pos)
    {
        int i;
        float square_dist;
        PlayerControl player_control = null;

        int best_player_index = -1;
        int best_square_dist = 0;
        int team_without_ball;

        best_player_index = -1;
        team_without_ball = matchControl.getTeamWithoutBall();

        for (i = 1; i < 11; i++)
        {
            player_control = matchControl.getPlayerFromTeam(team_without_ball, i);

            if (player_control.card != PlayerControl.RED_CARD && player_control.state_handler.inEstadoNormalOrTurning())
            {
                square_dist = player_control.getDistToRefPosPow2_SimpleVector(_deflect_fall_pos);

                if (best_player_index == -1 || !(square_dist >= best_square_dist))
                {
                    best_player_index = i;
                    best_square_dist = (int)square_dist;
                }
            }
        }

        // The slot found is mapped to a player index through getPlayerFromTeam_Index before
        // control is handed over.
        matchControl.setControlledPlayer(team_without_ball, matchControl.getPlayerFromTeam_Index(team_without_ball, best_player_index));
    }

    // ESTADOS PARA ENTRADA ESPECIAL DE JUEGO DE TOCADOS
    public virtual void deflectBall_Atajada()
    {
        // Goalkeeper saves and field-player interceptions share the same deflection, so both entry
        // points forward to deflectBall.
        deflectBall();
    }

    // MOVIMIENTO DE LA PELOTA AL INTERCEPTAR UN PASE
    public virtual void deflectBall_FieldPlayer()
    {
        deflectBall();
    }

    /// <summary>
    /// Sends the ball off in a direction built from the deflector's motion. When moving, it is
    /// their velocity plus a perpendicular of equal length; when still, it runs roughly back along
    /// the ball's own path with random scatter. The random z enters the normalisation, so the
    /// larger it is against the planar speeds, the more of the final unit vector it takes.
    /// </summary>
    public virtual void deflectBall()
    {
        Vector3 speed_dir = new Vector3();
        Vector3 new_speed_dir = new Vector3();
        Vector3 final_speed_dir = new Vector3();

        // por si estaba en una trayectoria parabolica  de usar la beizer spline exagerada
        ball_control.parabolic_motion_control.clearTrayectoryEffect();

        if (player_control.motion_handler.isMoving())
        {
            speed_dir = new Vector3(
                player_control.motion_handler.speed_x,
                player_control.motion_handler.speed_y,
                0
                );
            // (y, -x) is the velocity turned a quarter turn, with the same length.
            new_speed_dir = new Vector3(
                speed_dir.y,
                -speed_dir.x,
                0);
            // In match_half 4 the perpendicular is forced to non-positive y; otherwise it is
            // flipped so that y·teamSign is not negative.
            if (matchControl.match_half == 4)
            {
                if (new_speed_dir.y > 0)
                {
                    new_speed_dir *= -1;
                }
            }
            else if (!(new_speed_dir.y * player_control.teamSign() >= 0))
            {
                new_speed_dir *= -1;
            }

            new_speed_dir.z = UnityEngine.Random.Range(3f, 6f); // random efecto
        }
        else
        {
            // A still player reverses the ball's planar speed, adds 10 to 20 units sideways in x,
            // and uses a larger random z of 6 to 9.
            new_speed_dir = new Vector3(-ball_control.parabolic_motion_control.speed_x + GameUtils.RandomPlusOrMinus() * UnityEngine.Random.Range(10f, 20f), -ball_control.parabolic_motion_control.speed_y, 0);
            new_speed_dir.z = UnityEngine.Random.Range(6f, 9f);// random efecto
        }

        // Example: moving at (4, 0) with teamSign 1, the perpendicular (0, -4) is flipped to (0,
        // 4); with z = 4.5 the sum (4, 4, 4.5) normalises to about (0.55, 0.55, 0.62).
        final_speed_dir = speed_dir + new_speed_dir;
        final_speed_dir.Normalize();

        ball_control.sendDeflect(player_control, final_speed_dir);
        matchControl.player_run_arrow_control.setVisible(false);
    }

    // ESTADOS DE MINIDRIBLE
    // pushes the ball slowly without rotating
    public virtual void pushBallAirCatch()
    {
        // Starts a parabola that carries the ball from where it is to 0.5 units in front of where
        // the player will be when estado_time runs out, beginning at the reception contact height.
        // The planar velocity is distance over estado_time, so estado_time must already hold a
        // value above zero. E.g. a player at (0, 0) moving (2, 0) with estado_time 0.5 will be at
        // (1, 0); if push_dir is (0.5, 0) and the ball is at (0.5, 0), the velocity is (2, 0).
        SimpleVector future_player_pos = null;
        SimpleVector push_dir = null;
        SimpleVector future_look_pos = null;
        SimpleVector use_dir = null;
        float time;

        time = estado_time;

        future_player_pos = new SimpleVector(player_control.posX() + player_control.motion_handler.speed_x * estado_time, player_control.posY() + player_control.motion_handler.speed_y * estado_time);

        // anglesXY components are cast to int, so any fraction is dropped before the push
        // direction is built.
        push_dir = GameUtils.SimpleVectorFromDirAnglesMagnitude((int)player_control.anglesXY.x, (int)player_control.anglesXY.y, 0.5f);

        future_look_pos = future_player_pos.clone();
        future_look_pos.add(push_dir);

        use_dir = new SimpleVector((future_look_pos.x - ball_control.posX()) / time,
            (future_look_pos.y - ball_control.posY()) / time);

        ball_control.parabolic_motion_control.startParabolicMotionFromMaxTime(
            use_dir.x,
            use_dir.y,
           player_control.reception_data.ball_contact_h_pos,
           time
         );

        ball_control.replay_data_handler.addReplayStartParabolicMotionRecord();
    }

    /// <summary>
    /// Pushes the ball along the ground to a point BALL_STOP_DIST ahead of where the player will
    /// be. The player's position is projected using the contact time of next_estado, while the push
    /// duration is the contact time of ESTADO_MINI_DRIBLE_STOP_BALL; the two match only when
    /// next_estado is that state. All three vectors are shared GameUtils scratch objects and are
    /// passed on as plain numbers.
    /// </summary>
    public virtual void pushBallGround_PostAirCatch()
    {
        SimpleVector ball_pos = null;
        SimpleVector player_pos = null;
        SimpleVector look_pos = null;
        ball_pos = GameUtils.temp_simple_vector;
        ball_pos.Set(ball_control.posX(), ball_control.posY());
        player_pos = GameUtils.temp_simple_vector2;
        player_control.assignPosXY(player_pos);
        player_pos.add(player_control.motion_handler.speed_x * getContactTimeForState(next_estado),
            player_control.motion_handler.speed_y * getContactTimeForState(next_estado));

        look_pos = GameUtils.temp_simple_vector3;
        look_pos.SetFromOrientationMagnitude(player_control.anglesXY, BallDribblingHandler.BALL_STOP_DIST);

        player_pos.add(look_pos);
        ball_control.playerPushFromPosToTargetTime(ball_pos.x, ball_pos.y, player_pos.x, player_pos.y, getContactTimeForState(ESTADO_MINI_DRIBLE_STOP_BALL));
    }

    // ESTADOS MECANICA DE SIMULACION DE ENCARAR A CONTRARIO POSESION
    public virtual void changeToChargeState()
    {
        // Puts this defender into a right or left charge against the player with the ball, or
        // against the possessing team's controlled player when nobody holds it, and seeds the
        // fields that followPlayer_ChargeState runs on.
        PlayerControl pwb_control = null;
        SimpleVector pos = null;
        SimpleVector pos_angles = null;

        if (matchControl.player_with_ball != -1)
        {
            pwb_control = matchControl.getPlayerWithBallControl();
        }
        else
        {
            pwb_control = matchControl.getTeamWithBallControlledPlayer();
        }

        // pos and pos_angles are the same shared scratch object: the offset from the ball holder
        // to this player becomes a direction and is then expressed in this player's facing frame.
        pos = GameUtils.temp_simple_vector;

        pos.Set(player_control.posX() - pwb_control.posX(), player_control.posY() - pwb_control.posY());

        pos_angles = pos;
        pos_angles.setOrientationFromDirXY(pos.x, pos.y);
        pos_angles.transformOrientationAnglesToOrientationSpace(player_control.anglesXY.x, player_control.anglesXY.y);

        // set a cualquiera de los tres estados de carga
        if (pos_angles.x < 0)
        {
            // A negative x in that frame selects the right charge, a positive x the left.
            setState(ESTADO_PRE_QUITE_CARGA_R);
        }
        else if (pos_angles.x > 0)
        {
            setState(ESTADO_PRE_QUITE_CARGA_L);
        }
        else if (player_control.anglesXY.y != 0)
        {
            // When x is zero, the tie is broken by the sign of the holder's x times this player's
            // y facing, compared with the holder's team sign; Mathf.Sign counts zero as positive.
            if (Mathf.Sign(pwb_control.posX() * player_control.anglesXY.y) == pwb_control.teamSign())
            {
                setState(ESTADO_PRE_QUITE_CARGA_R);
            }
            else
            {
                setState(ESTADO_PRE_QUITE_CARGA_L);
            }
        }
        else
        {
            // When facing purely along x, the side depends on whether that facing equals the
            // holder's team sign.
            if (player_control.anglesXY.x == pwb_control.teamSign())
            {
                setState(ESTADO_PRE_QUITE_CARGA_R);
            }
            else
            {
                setState(ESTADO_PRE_QUITE_CARGA_L);
            }
        }

        pwb_control.notifyBeeingCharged();

        // extra_flag 2 marks a fresh charge, so the first follow update always repositions, and
        // the zeroed timers let that update run at once.
        extra_flag = 2;
        temp_val01 = 0;
        temp_val03 = 0;

        // The charge lasts 1.5 to 2.5; e.g. defense 0.8 against dribbling 0.5 gives 1.8, and any
        // defender weaker than the dribbler gets the minimum of 1.5.
        estado_time = 1.5f + Mathf.Clamp(player_control.player_stats_control.defenseSkill() - pwb_control.player_stats_control.dribblingSkill(), 0, 1);
    }

    /// <summary>
    /// Chases the player with the ball, or the possessing team's controlled player when the ball is
    /// loose.
    /// </summary>
    public virtual void followPWB_TackleState()
    {
        if (matchControl.player_with_ball != -1)
        {
            followPlayer_TackleState(matchControl.getPlayerWithBallControl());
        }
        else
        {
            followPlayer_TackleState(matchControl.getTeamWithBallControlledPlayer());
        }
    }

    /// <summary>
    /// Unlike the tackle variant this has no fallback and always reads the player with the ball.
    /// </summary>
    public virtual void followPWB_ChargeState()
    {
        followPlayer_ChargeState(matchControl.getPlayerWithBallControl());
    }

    /// <summary>
    /// temp_val01 acts as a countdown: while it is positive the defender keeps its current motion
    /// and only the timer drops. When it runs out and someone holds the ball, it resets to the
    /// maximum angular move time and the defender aims where the holder will be after that time.
    /// With a loose ball the defender aims at the ball's fall position, and because the timer is
    /// not reset the aim is refreshed on every call.
    /// </summary>
    public virtual void followPlayer_TackleState(PlayerControl _player_to_follow)
    {
        SimpleVector final_followed_pos = null;
        SimpleVector dir = null;

        if (temp_val01 > 0)
        {
            temp_val01 -= matchControl.getDeltaTime(); // signal esta parado
        }
        else
        {
            if (matchControl.player_with_ball != -1)
            {
                temp_val01 = player_control.motion_handler.angular_motion_handler.getMaxAngularMoveTime();

                final_followed_pos = _player_to_follow.getFuturePosXY(temp_val01);
            }
            else
            {
                final_followed_pos = new SimpleVector();
                final_followed_pos.Set(ball_control.trayectory_data.fall_pos);
            }

            player_control.posXYToTemp();

            // mirar a donde se va a mover el jugador rival u a devonde está el balón (pre_intercepcion, con calculous de posición)
            dir = GameUtils.getOrientationFromStartPosToEndPos(player_control.temp_pos_xy, final_followed_pos);

            // Rotation starts only when the facing toward the target differs, so repeated calls do
            // not restart it.
            if (!dir.equals(player_control.anglesXY.x, player_control.anglesXY.y))
            {
                player_control.rotation_handler.rotatePlayerToAngles(dir.x, dir.y, 0.3f, 0);
            }

            // update system flag
            player_control.motion_handler.startRawAngularMotion(final_followed_pos.x - player_control.posX(),
                final_followed_pos.y - player_control.posY(),
                -1);

            // The motion is started with the raw offset to the target and only afterwards scaled
            // to the player's current maximum speed.
            player_control.motion_handler.setSpeedMagnitude(player_control.player_stats_control.getCurrentMaxSpeed());
        }
    }

    /// <summary>
    /// Leads the followed player by 2.5 units along their facing when running, 1.5 when walking,
    /// and not at all when still. final_followed_pos is GameUtils.temp_simple_vector, so the target
    /// holds only until other code reuses it.
    /// </summary>
    public virtual void followPlayer_TackleState_OLD(PlayerControl _player_to_follow)
    {
        SimpleVector final_followed_pos = GameUtils.temp_simple_vector;
        SimpleVector dir = null;

        _player_to_follow.assignPosXY(final_followed_pos);

        if (_player_to_follow.motion_handler.isMoving())
        {
            if (_player_to_follow.motion_handler.is_running)
            {
                final_followed_pos.add(GameUtils.SimpleVectorFromDirAnglesMagnitude((int)_player_to_follow.anglesXY.x, (int)_player_to_follow.anglesXY.y, 2.5f));
            }
            else
            {
                final_followed_pos.add(GameUtils.SimpleVectorFromDirAnglesMagnitude((int)_player_to_follow.anglesXY.x, (int)_player_to_follow.anglesXY.y, 1.5f));
            }
        }

        // A new walk is planned only when this player's angular move time is zero. The target is
        // pushed further along the followed player's velocity by speed ×
        // MAX_MOVE_TIME_RUNNING_DRIBBLING, then 0.5 × (1 - defense) is added as move time; e.g.
        // defense 0.6 adds 0.2, so better defenders get less added time.
        if (player_control.motion_handler.angular_motion_handler.move_time == 0)
        {
            if (_player_to_follow.motion_handler.isMoving())
            {
                dir = GameUtils.getOrientationFromDirXY(_player_to_follow.motion_handler.speed_x, _player_to_follow.motion_handler.speed_y);
                final_followed_pos.add(GameUtils.SimpleVectorFromDirAnglesMagnitude((int)dir.x, (int)dir.y, Mathf.Sqrt(_player_to_follow.motion_handler.getSpeedXYMagnitudePow2()) * AngularMotionHandler.MAX_MOVE_TIME_RUNNING_DRIBBLING));
            }

            player_control.motion_handler.followFieldPosXY_AngularMotion_NoAnim(final_followed_pos.x, final_followed_pos.y, false, false);
            player_control.motion_handler.startWalkingAngularMotion_FromIntention();
            player_control.motion_handler.angular_motion_handler.setWalkingAngularMotionAnimationAndRotationIfNeeded();
            player_control.motion_handler.angular_motion_handler.addMoveTime(0.5f * (1 - player_control.player_stats_control.defenseSkill()));
        }
    }

    /// <summary>
    /// Runs each update of a charge, with extra_flag as its phase: 2 just entered, 1 moving into
    /// position beside the holder, 0 attached and matching their speed. temp_val01 times
    /// repositioning in 0.5 steps, temp_val03 marks that the one-off side push is done, and
    /// temp_vector3 keeps the holder's velocity from when attachment was lost. pwb_state_handler is
    /// this handler, so the helper compares against this handler's own fields.
    /// </summary>
    public virtual void followPlayer_ChargeState(PlayerControl _player_to_follow)
    {
        StateHandler pwb_state_handler = this;
        SimpleVector dir = null;
        SimpleVector pos = null;
        SimpleVector final_followed_pos = null;

        // mirar a donde mira el jugador rival
        dir = GameUtils.temp_simple_vector;
        dir.setOrientationFromDirXY(_player_to_follow.motion_handler.speed_x, _player_to_follow.motion_handler.speed_y);

        // QUITAR BALON A JUGADORES QUE ESTÁN EN ESTADO DE MINIDRIBLE
        if (_player_to_follow.state_handler.estado == ESTADO_MINI_DRIBLE_135_UP_R || _player_to_follow.state_handler.estado == ESTADO_MINI_DRIBLE_135_UP_L || _player_to_follow.state_handler.estado == ESTADO_MINI_DRIBLE_180_UP_R || _player_to_follow.state_handler.estado == ESTADO_MINI_DRIBLE_180_UP_L)
        {
            player_control.player_stats_control.has_take_ball_duel_result = false;

            if (player_control.player_stats_control.canTakeBallFromRival())
            {
                player_control.tackle_handler.tryToStartTackle_OnCollision();

                // If the tackle attempt left this handler in the right auto-tackle state, the
                // phase becomes repositioning.
                if (estado == ESTADO_AUTO_QUITE_R)
                {
                    extra_flag = 1;
                }
            }
            else
            {
                if (estado == ESTADO_PRE_QUITE_CARGA_R)
                {
                    setState(ESTADO_DESEQUILIBRADO_POST_CARGA_R);
                }
                else
                {
                    setState(ESTADO_DESEQUILIBRADO_POST_CARGA_L);
                }
                setNextState(ESTADO_PRE_QUITE);
            }
        }
        else
        {
            if (extra_flag != 0)
            {
                // While the timer runs and the holder has not changed state, speed or facing, the
                // defender keeps its current path.
                if (!(temp_val01 <= 0) && !pwb_state_handler.helper_PWBNotInNormalStateAndSpeedOrAngleChanged(_player_to_follow))
                {
                    temp_val01 -= matchControl.getDeltaTime(); // delayed to match with next points at angle order
                }
                else
                {
                    temp_val01 = 0.5f;
                    pos = GameUtils.temp_simple_vector2;

                    // Find where this player stands relative to the holder, in the holder's facing
                    // frame.
                    pos.setOrientationFromStartPosToEndPos(_player_to_follow.posX(), _player_to_follow.posY(), player_control.posX(), player_control.posY());
                    pos.transformOrientationAnglesToOrientationSpace(_player_to_follow.anglesXY.x, _player_to_follow.anglesXY.y);

                    // Attachment happens only after the first repositioning (extra_flag not 2),
                    // while the holder is in normal play or pushing forward, and only when this
                    // player sits exactly on its charge side: (-1, 0) for the right charge, (1, 0)
                    // for the left.
                    if (extra_flag != 2
                        && (_player_to_follow.state_handler.estado == ESTADO_NORMAL || _player_to_follow.state_handler.estado == ESTADO_MINI_DRIBLE_PUSH_FW)
                        && ((estado == ESTADO_PRE_QUITE_CARGA_R && pos.x == -1 && pos.y == 0) || (estado == ESTADO_PRE_QUITE_CARGA_L && pos.x == 1 && pos.y == 0)))
                    {
                        extra_flag = 0;
                    }
                    else
                    {
                        // Otherwise aim for that exact side slot: the holder's position 0.5 ahead
                        // in time plus 0.6 units to the side in world space, at the speed that
                        // closes the gap in 0.5; e.g. a target 1.2 units away gives a speed of
                        // 2.4.
                        if (estado == ESTADO_PRE_QUITE_CARGA_R)
                        {
                            pos.x = -1;
                        }
                        else
                        {
                            pos.x = 1;
                        }
                        pos.y = 0;

                        // mirar a donde se va a mover el jugador rival u a devonde está el balón (pre_intercepcion, con calculous de posición)
                        final_followed_pos = _player_to_follow.getFuturePosXY(0.5f);

                        dir = pos;
                        dir.transformOrientationAnglesFromOrientationSpaceToWorldSpace(_player_to_follow.anglesXY.x, _player_to_follow.anglesXY.y);
                        dir.multiply(0.6f);

                        final_followed_pos.add(dir);

                        // move with sytem flag
                        player_control.motion_handler.startRawAngularMotion(
                                (final_followed_pos.x - player_control.posX()) / 0.5f,
                                (final_followed_pos.y - player_control.posY()) / 0.5f,
                                -1);

                        extra_flag = 1;
                    }
                }
            }

            // While attached, if the holder leaves normal or push-forward play, their velocity is
            // stored as the change baseline and the charge returns to repositioning with both
            // timers cleared.
            if (extra_flag == 0)
            {
                if (!(_player_to_follow.state_handler.estado == ESTADO_NORMAL || _player_to_follow.state_handler.estado == ESTADO_MINI_DRIBLE_PUSH_FW))
                {
                    temp_vector3.x = _player_to_follow.motion_handler.speed_x;
                    temp_vector3.y = _player_to_follow.motion_handler.speed_y;
                    extra_flag = 1;
                    temp_val01 = 0;
                    temp_val03 = 0;
                }
                else
                {
                    // The sideways push happens once per attachment (+1 for the right charge, -1
                    // for the left); after that this player copies the holder's velocity whenever
                    // it differs.
                    if (temp_val03 == 0)
                    {
                        if (estado == ESTADO_PRE_QUITE_CARGA_R)
                        {
                            doChargePush(_player_to_follow, 1);
                        }
                        else
                        {
                            doChargePush(_player_to_follow, -1);
                        }
                        temp_val03 = 1;
                    }
                    if (player_control.motion_handler.speed_x != _player_to_follow.motion_handler.speed_x || player_control.motion_handler.speed_y != _player_to_follow.motion_handler.speed_y)
                    {
                        player_control.motion_handler.startRawAngularMotion(_player_to_follow.motion_handler.speed_x, _player_to_follow.motion_handler.speed_y, -1);
                    }
                }
            }

            // rotar al jugador al mismo angulo que el jugador al que sigues
            if (player_control.anglesXY.x != _player_to_follow.anglesXY.x || player_control.anglesXY.y != _player_to_follow.anglesXY.y)
            {
                player_control.rotation_handler.rotatePlayerToAngles(_player_to_follow.anglesXY.x, _player_to_follow.anglesXY.y, 0.3f, 0);
            }
        }
    }

    /// <summary>
    /// Adds a sideways shove to the followed player's velocity, built in their facing frame and
    /// turned into world space. A vector with a zero component is scaled by 2 × GameUtils.COS45,
    /// and one with both components set is scaled by 2. The shove is added to the current velocity,
    /// not put in its place.
    /// </summary>
    public virtual void doChargePush(PlayerControl _player_to_follow, float _side)
    {
        SimpleVector dir = null;

        //dashing movement!
        dir = GameUtils.temp_simple_vector3;
        dir.Set(_side, 0);
        dir.transformOrientationAnglesFromOrientationSpaceToWorldSpace(_player_to_follow.anglesXY.x, _player_to_follow.anglesXY.y);
        if (dir.x == 0 || dir.y == 0)
        {
            dir.x *= GameUtils.COS45 * 2;
            dir.y *= GameUtils.COS45 * 2;
        }
        else
        {
            dir.x *= 2;
            dir.y *= 2;
        }
        _player_to_follow.motion_handler.setSpeedXY(_player_to_follow.motion_handler.speed_x + dir.x, _player_to_follow.motion_handler.speed_y + dir.y);
    }

    /// <summary>
    /// True only when the holder is in neither ESTADO_NORMAL nor ESTADO_MINI_DRIBLE_PUSH_FW and at
    /// least one value differs exactly: speed x or y from the stored temp_vector3, or facing x or y
    /// from this player's facing. The checks stop at the first difference.
    /// </summary>
    private bool helper_PWBNotInNormalStateAndSpeedOrAngleChanged(PlayerControl _pwb_control)
    {
        bool result = !(_pwb_control.state_handler.estado == ESTADO_NORMAL);

        if (result)
        {
            result = !(_pwb_control.state_handler.estado == ESTADO_MINI_DRIBLE_PUSH_FW);
        }

        if (result)
        {
            result = !(_pwb_control.motion_handler.speed_x == temp_vector3.x);
            if (!result)
            {
                result = !(_pwb_control.motion_handler.speed_y == temp_vector3.y);
            }
            if (!result)
            {
                result = !(_pwb_control.anglesXY.x == player_control.anglesXY.x);
            }
            if (!result)
            {
                result = !(_pwb_control.anglesXY.y == player_control.anglesXY.y);
            }
        }

        return result;
    }

    /// <summary>
    /// Mathf.RoundToInt rounds halves to even, so value × 2 gives 0 up to 0.25, 1 below 0.75 and 2
    /// from 0.75 up; the second animation is about twice as likely as either other. E.g. 0.6 → 1.2
    /// → 1.
    /// </summary>
    public virtual void selectCelebrationAnimation_MainPlayer_Running()
    {
        int random_module;
        random_module = Mathf.RoundToInt(UnityEngine.Random.value * 2);

        if (random_module == 0)
        {
            player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_SLOW_CELEBRA01, 0.3f);
        }
        else if (random_module == 1)
        {
            player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_SLOW_CELEBRA02, 0.3f);
        }
        else
        {
            player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_SLOW_CELEBRA03, 0.3f);
        }
    }

    /// <summary>
    /// Sends the scorer toward x = ±28 on the side they already stand (x = 0 counts as positive)
    /// and y 5 units inside the end line along the team's sign. If that y is more than 5 units
    /// away, the target y becomes only 5 units further along the team's sign; e.g. from y = 10 with
    /// teamSign 1 and a distant end line, it becomes 15.
    /// </summary>
    public virtual void configMainCelebratorTargetPoint()
    {
        // balón gol, jugador encima balón (5) metros dentro campo en (8) direcciones posibles de 6 (-2 para superposición)
        player_control.setTargetPoint(28 * Mathf.Sign(player_control.posX()), (MatchControl.getFIELD_HALF_HEIGHT() - 5) * player_control.teamSign());

        // ajustar distancia si línea paralela esta enfrente
        if (!(Mathf.Abs(player_control.posY() - player_control.target_point.y) <= 5))
        {
            player_control.setTargetPoint(player_control.target_point.x, player_control.posY() + 5 * player_control.teamSign());
        }
    }

    /// <summary>
    /// Slows a secondary celebrator so they arrive after the main one. The main celebrator's time
    /// is their distance to target over RUN_SPEED, plus their estado_time when not in normal play.
    /// If this player would arrive less than 1 time unit later, speed is scaled by own time over
    /// (main time + 1 + random 0..1); e.g. main 2 and own 1.5 give a factor between 0.375 and 0.5.
    /// Otherwise speed is left alone.
    /// </summary>
    public virtual void checkSecondaryCelebratorSpeed()
    {
        float distance_time;
        float action_time;
        float real_speed;
        float diff_time;

        // calcular tiempo principal celebración
        distance_time = Mathf.Sqrt(player_control.celebration_handler.main_celebrator.getDistToTargetPosPow2()) / PlayerStatsControl.RUN_SPEED;
        if (player_control.celebration_handler.main_celebrator.state_handler.estado != ESTADO_NORMAL)
        {
            distance_time += player_control.celebration_handler.main_celebrator.state_handler.estado_time;
        }

        action_time = Mathf.Sqrt(player_control.getDistToTargetPosPow2()) / PlayerStatsControl.RUN_SPEED;

        if (!(action_time >= distance_time + 1))
        {
            diff_time = distance_time + 1 + UnityEngine.Random.value;

            real_speed = action_time / diff_time;

            player_control.motion_handler.scaleSpeedXY(real_speed);
        }
    }

    /// <summary>
    /// RoundToInt of a value in [0, 1] gives 0 up to 0.5 (halves round to even) and 1 above, so the
    /// two animations are about equally likely.
    /// </summary>
    public virtual void selectCelebrationAnimation_Running()
    {
        int random_module;
        random_module = Mathf.RoundToInt(UnityEngine.Random.value);

        if (random_module == 0)
        {
            player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_SLOW_CELEBRA03, 0.3f);
        }
        else
        {
            player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_RUN_SLOW, 0.3f);
        }
    }

    /// <summary>
    /// Values up to 0.5 pick ANIM_ID_STAND_CELEBRA_02, and higher ones pick
    /// ANIM_ID_STAND_CELEBRA_03.
    /// </summary>
    public virtual void selectCelebrationAnimation_Standing()
    {
        if (!(UnityEngine.Random.value > 0.5f))
        {
            player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_STAND_CELEBRA_02, 0.3f);
        }
        else
        {
            player_control.animation_handler.startAnimation(LanguageHandler.ANIM_ID_STAND_CELEBRA_03, 0.3f);
        }
    }

}

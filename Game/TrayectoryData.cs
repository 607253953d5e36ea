/// <summary>
/// Tracks the ball's current kick from kick position to fall position and answers prediction
/// queries about it: height over time, when and where it lands next, where a player can touch it,
/// and where it will be after a given time. Each start_ method sets mode and calls do_start_bounce,
/// which stores the endpoints, clears every cached result and marks the trajectory started, while
/// finish only clears started. Most queries read live speeds, times and heights from
/// ball_control.parabolic_motion_control and keep their answer behind a has_ flag, so a cached
/// value describes the motion in effect when it was first asked for and stays until the next start.
/// Future-position predictions are cached by a frame or real-time stamp instead of a flag.
/// </summary>
[System.Serializable]
public class TrayectoryData
{
    /// <summary>
    /// Mode values are read by getHeightID_FromCurrentMode, getHPos_FromCurrentMode and
    /// getTimeFromGroundTo_ContactHeight_FromCurrentMode, which only tell HI and MID apart, so
    /// QUICK_PASS, LOW and SHOOT all take the ground branch there.
    /// </summary>
    public const int MODE_QUICK_PASS = 0;
    public const int MODE_HI_BOUNCE = 3;
    public const int MODE_MID_BOUNCE = 2;
    public const int MODE_LOW_BOUNCE = 1;
    public const int MODE_SHOOT = 10;
    public int mode;
    public bool started = false;
    public SimpleVector kick_pos = new SimpleVector();
    public SimpleVector fall_pos = new SimpleVector();
    public float pass_time = 0; // Used when mode = MODE_QUICK_PASS
    /// <summary>
    /// The next_bounce_ values and their has_ flags are lazy caches filled by the getNextBounce
    /// methods and reset by clearPositionFlags; the SimpleVector fields stay null until first
    /// requested.
    /// </summary>
    public SimpleVector next_bounce_fall_pos = null;
    public bool has_next_bounce_fall_pos = false;
    public SimpleVector next_bounce_plane_speed = null;
    public bool has_next_bounce_plane_speed = false;
    public float next_bounce_h0_speed = 0;
    public bool has_next_bounce_h0_speed = false;
    public float next_bounce_duration = 0;
    public bool has_next_bounce_duration = false;
    public SimpleVector flying_contact_pos = null;
    public bool has_flying_contact_pos = false;
    public SimpleVector falling_contact_pos = null;
    public bool has_falling_contact_pos = false;
    public float falling_contact_pos_to_ground_time = 0;
    public bool has_falling_contact_pos_to_ground_time = false;
    /// <summary>
    /// Single instance refreshed and returned by getBallFuturePos_ForTackle; future_tackle_time
    /// holds the timeSinceLevelLoad of its last refresh.
    /// </summary>
    public SimpleVector future_pos_for_tackle = new SimpleVector();
    public float future_tackle_time = 0;
    /// <summary>
    /// Result buffer of getBallFuturePos; future_time and current_time are what needToCalcFuturePos
    /// compares against, current_time being a realtimeSinceStartup stamp.
    /// </summary>
    public UnityEngine.Vector3 future_pos = UnityEngine.Vector3.zero;
    public float future_time = 0;
    public float current_time = 0;
    /// <summary>
    /// Cache of getBounceHPosOnTimeFromBounceStart keyed by h_pos_time; clearPositionFlags sets the
    /// key to -1 so any request at or after time 0 recomputes after a new start.
    /// </summary>
    public float bounce_h_pos_on_time = 0;
    public float h_pos_time = 0;
    public float max_height = 0;
    public bool has_max_height = false;
    public BallControl ball_control = null;

	public TrayectoryData (BallControl _ball_control)
    {
        ball_control = _ball_control;
    }

    public virtual void start_QuickPass (SimpleVector _kick_pos, SimpleVector _fall_pos, float _pass_time)
    {
        mode = MODE_QUICK_PASS;
        pass_time = _pass_time;
        do_start_bounce(_kick_pos, _fall_pos);
    }

    public virtual void start_ShootBounce (SimpleVector _kick_pos)
    {
        mode = MODE_SHOOT;
        // The fall position comes from the parabolic motion's next bounce point, not from an
        // argument, so the ball's motion must already be set for the shot before this call.
        do_start_bounce(_kick_pos, ball_control.parabolic_motion_control.getNextBouncePos());
        MatchControl _match_control = ball_control.getMatchControl();
        // After the bounce starts, the player at index 0 of the team without the ball computes its
        // reception data, using the penalty variant when cobro equals COBRO_PENALTY.
        if (_match_control.cobro == MatchControl.COBRO_PENALTY)
            _match_control.getPlayerFromTeam(_match_control.getTeamWithoutBall(), 0).reception_data.calcData_Atajada_Penalty();
        else
            _match_control.getPlayerFromTeam(_match_control.getTeamWithoutBall(), 0).reception_data.calcData_Atajada();
    }

    public virtual void start_GeneralBounce (SimpleVector _kick_pos, SimpleVector _fall_pos)
    {
        // Clearing the flag makes getMaxHeight read the motion now set on the ball, not the
        // previous kick; the thresholds then pick the mode, e.g. a height between PASS_MID_HEIGHT
        // and PASS_AIR_HEIGHT gives MODE_MID_BOUNCE.
        has_max_height = false;
        getMaxHeight();
        if (max_height >= PassData.PASS_AIR_HEIGHT)
        {
            mode = MODE_HI_BOUNCE;
        }
        else if (max_height >= PassData.PASS_MID_HEIGHT)
        {
            mode = MODE_MID_BOUNCE;
        }
        else
        {
            mode = MODE_LOW_BOUNCE;
        }
        // do_start_bounce clears has_max_height again, so the next getMaxHeight call re-reads the
        // height rather than reusing the one read here.
        do_start_bounce(_kick_pos, _fall_pos);
    }

    public virtual void start_HiBounce (SimpleVector _kick_pos, SimpleVector _fall_pos)
    {
        mode = MODE_HI_BOUNCE;
        do_start_bounce(_kick_pos, _fall_pos);
    }

    public virtual void start_MidBounce (SimpleVector _kick_pos, SimpleVector _fall_pos)
    {
        mode = MODE_MID_BOUNCE;
        do_start_bounce(_kick_pos, _fall_pos);
    }

    public virtual void start_LowBounce (SimpleVector _kick_pos, SimpleVector _fall_pos)
    {
        mode = MODE_LOW_BOUNCE;
        do_start_bounce(_kick_pos, _fall_pos);
    }

    public virtual void do_start_bounce (SimpleVector _kick_pos, SimpleVector _fall_pos)
    {
        // SimpleVector is a reference type and these are stored as given, so later changes to the
        // caller's vectors show up in kick_pos and fall_pos.
        kick_pos = _kick_pos;
        fall_pos = _fall_pos;
        // Clearing the flags here is what keeps the lazy getters from returning values of the
        // previous kick.
        clearPositionFlags();
        started = true;
    }

    /**
     * Prepares trayectory to be reused
     * */
    public virtual void finish ()
    {
        // Only started is reset; endpoints and cached values remain until the next
        // do_start_bounce.
        started = false;
    }

    /// <summary>
    /// SHOOT, QUICK_PASS and LOW modes all fall through to the ground id.
    /// </summary>
    public virtual int getHeightID_FromCurrentMode ()
    {
        if (mode == MODE_HI_BOUNCE)
            return PowerData.HEIGHT_AIR;
        else if (mode == MODE_MID_BOUNCE)
            return PowerData.HEIGHT_MED;
        return PowerData.HEIGHT_GROUND;
    }

    public virtual float getHPos_FromCurrentMode ()
    {
        if (mode == MODE_HI_BOUNCE)
            return PassData.PASS_AIR_HEIGHT;
        else if (mode == MODE_MID_BOUNCE)
            return PassData.PASS_MID_HEIGHT;
        return PassData.PASS_GROUND_HEIGHT;
    }

    /// <summary>
    /// Every mode returns the same air contact time.
    /// </summary>
    public virtual float getPlayerContactTime_FromCurrentMode ()
    {
        return StateHandler.AIR_STATE_CONTACT_TIME;
    }

    public virtual float getMaxHeight ()
    {
        // Lazy cache, invalidated by clearPositionFlags and by start_GeneralBounce.
        if (!has_max_height)
        {
            max_height = ball_control.parabolic_motion_control.getMaxFlyHeight();
            has_max_height = true;
        }
        return max_height;
    }

    // Request time is always from current bounce start, this method is mean to adjust
    // the h point to the actual physical time from bounce start
    public virtual float getBounceHPosOnTimeFromNow (float _req_time_from_now)
    {
        float _time_s = 0;
        // Example: asking 0.2 from now while the motion time is 0.5 looks up the height at 0.7
        // from bounce start.
        _time_s = _req_time_from_now + ball_control.parabolic_motion_control.time;
        return getBounceHPosOnTimeFromBounceStart(_time_s);
    }

    public virtual float getBounceHPosOnTimeFromBounceStart (float _req_time_from_bounce_start)
    {
        float _magnitude = 0;
        // Recomputes only when the request differs from the last stored time; the stored key is
        // the clamped time, so a request outside 0 to the time back to ground is recomputed on
        // every call.
        if (_req_time_from_bounce_start != h_pos_time)
        {
            // Clamping keeps the lookup inside the current bounce, so requests past landing return
            // the landing height.
            _req_time_from_bounce_start = UnityEngine.Mathf.Clamp(_req_time_from_bounce_start, 0, ball_control.parabolic_motion_control.getTimeBackToGround());
            bounce_h_pos_on_time = ball_control.parabolic_motion_control.calc_posH(_req_time_from_bounce_start);
            // Curved trajectories add a height offset equal to the effect magnitude at that time
            // times the z component of the effect vector.
            if (ball_control.parabolic_motion_control.trayectory_effect_type != ParabolicMotionControl.TRAYECTORY_EFFECT_TYPE_NO)
            {
                _magnitude = ball_control.parabolic_motion_control.getCurveEffectMagnitude(_req_time_from_bounce_start);
                bounce_h_pos_on_time += _magnitude * ball_control.parabolic_motion_control.trayectory_effect_vector.z;
            }
            h_pos_time = _req_time_from_bounce_start;
        }
        return bounce_h_pos_on_time;
    }

    public virtual float getBallTimeToTravelDist (float _dist)
    {
        float bounce_time;
        float motion_speed;
        float motion_h0;
        float remaining_dist;
        float travel_dist;
        float total_travel_dist;
        float total_time;
        float current_time;
        float remaining_time;
        // Walks bounce by bounce: each step covers plane speed times bounce duration, then
        // vertical and plane speeds decay by the conservation factors and the next duration is
        // 2*h0/GRAVITY. The first step uses only the time left in the current bounce, so distance
        // counts from the ball's present position.
        motion_h0 = ball_control.parabolic_motion_control.speed_h0;
        bounce_time = ball_control.parabolic_motion_control.getTimeToBounceEnd();
        motion_speed = new UnityEngine.Vector2(ball_control.parabolic_motion_control.speed_x, ball_control.parabolic_motion_control.speed_y).magnitude;
        travel_dist = motion_speed;
        total_time = 0;
        total_travel_dist = 0;
        // Despite its name, current_time holds a distance, the cumulative distance at the end of
        // the bounce under test; travel_dist holds the plane speed.
        current_time = total_travel_dist + bounce_time * travel_dist;
        // Stops once the bounce that reaches _dist is found or the plane speed has decayed to
        // 0.001 or less.
        while (!(current_time >= _dist) && (UnityEngine.Mathf.Abs(travel_dist) > 0.001f))
        {
            motion_speed = travel_dist;
            total_travel_dist = current_time;
            total_time += bounce_time;
            motion_h0 *= ParabolicMotionControl.bounce_speed_conservation_height;
            bounce_time = (2 * motion_h0) / MatchControl.GRAVITY;
            travel_dist *= ParabolicMotionControl.bounce_speed_conservation_plane;
            current_time = total_travel_dist + bounce_time * travel_dist;
            
        }
        // The ball stops before covering _dist, reported as float.MaxValue.
        if (!(current_time >= _dist) && !(UnityEngine.Mathf.Abs(travel_dist) > 0.001f))
        {
            return float.MaxValue;
        }
        // Speed is constant within the reaching bounce, so the leftover distance over that speed
        // is added. Example: plane speed 10 with 0.4 s left covers 4; for _dist 3 the loop is
        // skipped and the result is 3/10 = 0.3 s; for _dist 6 it is 0.4 s plus 2 divided by the
        // decayed speed.
        remaining_dist = _dist - total_travel_dist;
        remaining_time = remaining_dist / travel_dist;
        return total_time + remaining_time;
    }

    
    /**
     * @returns predicted pos based on current trayectory for tackle purpose
     * */
    public virtual SimpleVector getBallFuturePos_ForTackle ()
    {
        // Computed at most once per timeSinceLevelLoad value; further calls with the same stamp
        // return the same shared vector.
        if (future_tackle_time != UnityEngine.Time.timeSinceLevelLoad)
        {
            // A ball that is not rolling, whether flying or still, is predicted at its current
            // plane position.
            if (!ball_control.parabolic_motion_control.isRolling())
            {
                future_pos_for_tackle.x = ball_control.posX();
                future_pos_for_tackle.y = ball_control.posY();
            }
            else if (ball_control.parabolic_motion_control.getRollingStopTime() > StateHandler.TACKLE_CONTACT_TIME)
            {
                // Ball still moving at contact: uniform deceleration per axis, p +
                // v*TACKLE_CONTACT_TIME - a*TACKLE_CONTACT_TIME_POW2_HALF.
                future_pos_for_tackle.x = ball_control.posX() + ball_control.parabolic_motion_control.speed_x * StateHandler.TACKLE_CONTACT_TIME
                    - ball_control.parabolic_motion_control.rolling_deaccel_vector.x * StateHandler.TACKLE_CONTACT_TIME_POW2_HALF;
                future_pos_for_tackle.y = ball_control.posY() + ball_control.parabolic_motion_control.speed_y * StateHandler.TACKLE_CONTACT_TIME
                    - ball_control.parabolic_motion_control.rolling_deaccel_vector.y * StateHandler.TACKLE_CONTACT_TIME_POW2_HALF;
            }
            else
            {
                // Ball stops before contact, so its stopping point p + v²/(2a) is used per axis,
                // skipping an axis with zero deceleration to avoid dividing by it. Example: speed
                // 4 and deceleration 2 on x add 16/4 = 4.
                future_pos_for_tackle.x = ball_control.posX();
                if (ball_control.parabolic_motion_control.rolling_deaccel_vector.x != 0)
                    future_pos_for_tackle.x += ball_control.parabolic_motion_control.speed_x * ball_control.parabolic_motion_control.speed_x
                        / (2 * ball_control.parabolic_motion_control.rolling_deaccel_vector.x);
                future_pos_for_tackle.y = ball_control.posY();
                if (ball_control.parabolic_motion_control.rolling_deaccel_vector.y != 0)
                    future_pos_for_tackle.y += ball_control.parabolic_motion_control.speed_y * ball_control.parabolic_motion_control.speed_y
                        / (2 * ball_control.parabolic_motion_control.rolling_deaccel_vector.y);
            }

            future_tackle_time = UnityEngine.Time.timeSinceLevelLoad;
        }
        return future_pos_for_tackle;
    }

    public virtual UnityEngine.Vector3 getBallFuturePos (float _time)
    {
        bool _ball_flying = false;
        bool _ball_rolling = false;
        SimpleVector _future_plane_pos = null;
        SimpleVector _speed_plane = null;
        float _time_to_bounce = 0;
        float _bounce_h0_speed = 0;
        SimpleVector _future_plane_pos_roll = null;
        SimpleVector _starting_roll_plane_pos = null;
        SimpleVector _speed_roll = null;
        SimpleVector _roll_deaccel = null;
        float _total_bounce_starting_roll_time = 0;
        float _total_max_roll_time = 0;
        float _st = 0;
        // Non-positive times give the current plane position at height 0 without checking the
        // cache.
        if (_time <= 0)
        {
            future_pos.x = ball_control.posX();
            future_pos.y = ball_control.posY();
            future_pos.z = 0;
            future_time = 0;
            current_time = UnityEngine.Time.realtimeSinceStartup;
        }
        else
        {
            // Work is skipped only when needToCalcFuturePos finds both the stored time value and
            // the realtimeSinceStartup stamp unchanged.
            if (needToCalcFuturePos(_time))
            {
                _ball_flying = ball_control.parabolic_motion_control.isFlying();
                _ball_rolling = ball_control.parabolic_motion_control.isRolling();
                if (_ball_flying || _ball_rolling)
                {
                    // Height is never projected: z is always 0 and only plane motion is followed.
                    _speed_plane = new SimpleVector(ball_control.parabolic_motion_control.speed_x, ball_control.parabolic_motion_control.speed_y);
                    if (_ball_flying)
                    {
                        _future_plane_pos = new SimpleVector(ball_control.posX(), ball_control.posY());
                        _bounce_h0_speed = ball_control.parabolic_motion_control.speed_h0;
                        _time_to_bounce = ball_control.parabolic_motion_control.getTimeToBounceEnd();
                    }
                    else
                    {
                        // A rolling ball is projected from its roll start pos_x0/pos_y0, adding
                        // the motion time already elapsed later; the total roll time is speed_xy
                        // over roll_speed_deaccel.
                        _future_plane_pos_roll = new SimpleVector(ball_control.parabolic_motion_control.pos_x0, ball_control.parabolic_motion_control.pos_y0);
                        _speed_roll = new SimpleVector(ball_control.parabolic_motion_control.speed_x, ball_control.parabolic_motion_control.speed_y);
                        _roll_deaccel = GameUtils.SimpleVectorFromAnglesMagnitude(_speed_roll.x, _speed_roll.y, ParabolicMotionControl.roll_speed_deaccel);
                        _total_max_roll_time = ball_control.parabolic_motion_control.speed_xy / ParabolicMotionControl.roll_speed_deaccel;
                        _total_bounce_starting_roll_time = ball_control.parabolic_motion_control.time;
                    }
                    while (_ball_flying && (_time > 0))
                    {
                        // Each pass consumes one bounce: straight-line motion for the shorter of
                        // the bounce duration and the remaining time, then speeds decay and the
                        // next bounce lasts 2*h0/GRAVITY.
                        if (_time >= _time_to_bounce)
                            _st = _time_to_bounce;
                        else
                            _st = _time;
                        _time -= _time_to_bounce;
                        future_pos.x = _future_plane_pos.x + _speed_plane.x * _st;
                        future_pos.y = _future_plane_pos.y + _speed_plane.y * _st;
                        future_pos.z = 0;
                        _future_plane_pos.x = future_pos.x;
                        _future_plane_pos.y = future_pos.y;
                        _speed_plane.multiply(ParabolicMotionControl.bounce_speed_conservation_plane);
                        _bounce_h0_speed *= ParabolicMotionControl.bounce_speed_conservation_height;
                        _time_to_bounce = (2 * _bounce_h0_speed) / MatchControl.GRAVITY;
                        // With time left but vertical speed under min_speed_h0, the ball switches
                        // to rolling from the landing point with the decayed plane speed and a
                        // roll clock starting at 0.
                        if ((_time > 0) && (_bounce_h0_speed < ParabolicMotionControl.min_speed_h0))
                        {
                            _ball_flying = false;
                            _future_plane_pos_roll = new SimpleVector(future_pos.x, future_pos.y);
                            _speed_roll = _speed_plane.clone();
                            _roll_deaccel = GameUtils.SimpleVectorFromAnglesMagnitude(_speed_roll.x, _speed_roll.y, ParabolicMotionControl.roll_speed_deaccel);
                            _total_max_roll_time = UnityEngine.Mathf.Sqrt(_speed_roll.x * _speed_roll.x + _speed_roll.y * _speed_roll.y) / ParabolicMotionControl.roll_speed_deaccel;
                            _total_bounce_starting_roll_time = 0;
                        }
                    }
                    if (_time > 0)
                    {
                        // Roll time is capped where speed reaches zero so the ball stays at its
                        // stopping point, e.g. speed 4 and deceleration 2 stop after 2 s at 4*2 -
                        // 0.5*2*4 = 4 units from the roll start.
                        if (_time + _total_bounce_starting_roll_time <= _total_max_roll_time)
                            _st = _time + _total_bounce_starting_roll_time;
                        else
                            _st = _total_max_roll_time;
                        future_pos.x = _future_plane_pos_roll.x + _speed_roll.x * _st - 0.5f * _roll_deaccel.x * _st * _st;
                        future_pos.y = _future_plane_pos_roll.y + _speed_roll.y * _st - 0.5f * _roll_deaccel.y * _st * _st;
                        future_pos.z = 0;
                    }
                }
                else
                {
                    // A ball neither flying nor rolling stays where it is.
                    future_pos.x = ball_control.posX();
                    future_pos.y = ball_control.posY();
                    future_pos.z = 0;
                }
                future_time = _time;
                current_time = UnityEngine.Time.realtimeSinceStartup;
            }
        }
        return future_pos;
    }

    public virtual bool needToCalcFuturePos (object _future_time)
    {
        // The argument is object, so Equals compares the stored float with the boxed value, and a
        // value boxed as another numeric type never matches; on a match, a different
        // realtimeSinceStartup reading still forces a recompute.
        bool _need = !object.Equals(future_time, _future_time);
        if (!_need)
        {
            _need = (current_time != UnityEngine.Time.realtimeSinceStartup);
        }
        return _need;
    }

    // The position where the ball will hit the ground, if nobody pass it
    public virtual SimpleVector getNextBounceFallPos ()
    {
        if (!has_next_bounce_fall_pos)
        {
            // Fills the plane speed and duration caches first, because the fall position reads
            // those fields directly.
            getNextBouncePlaneSpeed();
            getNextBounceDuration();
            next_bounce_fall_pos = new SimpleVector(
                fall_pos.x + next_bounce_plane_speed.x * next_bounce_duration,
                fall_pos.y + next_bounce_plane_speed.y * next_bounce_duration);
            has_next_bounce_fall_pos = true;
        }
        return next_bounce_fall_pos;
    }

    public virtual SimpleVector getNextBouncePlaneSpeed ()
    {
        if (!has_next_bounce_plane_speed)
        {
            // Reads the ball's live speed, so the cached value reflects the motion in effect at
            // the first call after a start.
            next_bounce_plane_speed = new SimpleVector(
                ball_control.parabolic_motion_control.speed_x * ParabolicMotionControl.bounce_speed_conservation_plane,
                ball_control.parabolic_motion_control.speed_y * ParabolicMotionControl.bounce_speed_conservation_plane);
            has_next_bounce_plane_speed = true;
        }
        return next_bounce_plane_speed;
    }

    public virtual float getNextBounceH0Speed ()
    {
        if (!has_next_bounce_h0_speed)
        {
            next_bounce_h0_speed = ball_control.parabolic_motion_control.speed_h0 * ParabolicMotionControl.bounce_speed_conservation_height;
            has_next_bounce_h0_speed = true;
        }
        return next_bounce_h0_speed;
    }

    public virtual float getNextBounceDuration ()
    {
        if (!has_next_bounce_duration)
        {
            // Time to rise and fall with launch speed h0 under constant GRAVITY; with h0 4 and
            // GRAVITY 10 this would be 0.8.
            next_bounce_duration = (2 * getNextBounceH0Speed()) / MatchControl.GRAVITY;
            has_next_bounce_duration = true;
        }
        return next_bounce_duration;
    }

    public virtual SimpleVector getFallingContactPos ()
    {
        if (!has_falling_contact_pos)
        {
            getFallingContactPosToGroundTime();
            // Cloned so stepping back along the plane speed does not move fall_pos.
            falling_contact_pos = fall_pos.clone();
            // Steps back from the landing point along the current plane speed by the time the ball
            // takes from contact height to the ground.
            falling_contact_pos.add(
                -ball_control.parabolic_motion_control.speed_x * falling_contact_pos_to_ground_time,
                -ball_control.parabolic_motion_control.speed_y * falling_contact_pos_to_ground_time);
            has_falling_contact_pos = true;
        }
        return falling_contact_pos;
    }

    public virtual float getFallingContactPosToGroundTime ()
    {
        if (!has_falling_contact_pos_to_ground_time)
        {
            // For modes other than HI and MID the whole parabolic flight time is used, so the
            // point lies a full flight before the fall position.
            falling_contact_pos_to_ground_time = getTimeFromGroundTo_ContactHeight_FromCurrentMode();
            has_falling_contact_pos_to_ground_time = true;
        }
        return falling_contact_pos_to_ground_time;
    }

    public virtual float getCurrentTimeToFallingContactPos ()
    {
        getFallingContactPosToGroundTime();
        // Time left in the bounce minus the final descent time gives how long until the ball is at
        // contact height.
        return ball_control.parabolic_motion_control.getTimeToBounceEnd() - falling_contact_pos_to_ground_time;
    }

    /** A shoot is arround half Field
     * */
    public virtual bool kickPosIsInHalfDistanceShootZone (float _goal_team)
    {
        float _shoot_dist_from_kick_pos_to_goal_pow2 = 0;
        // Distances are compared squared to avoid a square root.
        _shoot_dist_from_kick_pos_to_goal_pow2 = getKickPosToGoalDist_Pow2(_goal_team);
        return kickPosIsInHalfDistanceShootZone(_shoot_dist_from_kick_pos_to_goal_pow2, _goal_team);
    }

    public virtual bool kickPosIsInHalfDistanceShootZone (float _shoot_dist_from_kick_pos_to_goal_pow2, float _goal_team)
    {
        float _shoot_zone_far_border_dist_pow2 = 0, shoot_zone_near_border_dist_pow2 = 0;
        // Both borders are distances from the goal, squared to match the squared kick distance,
        // and the result is true only strictly between them. Example: half height 50, goal area 10
        // and penalty distance 11 give 900 and 1521, so a kick 35 away (1225) is inside.
        _shoot_zone_far_border_dist_pow2 =  MatchControl.getFIELD_HALF_HEIGHT () - MatchControl.GOAL_AREA_SIZE_Y - 10;
        _shoot_zone_far_border_dist_pow2 *= _shoot_zone_far_border_dist_pow2;
        shoot_zone_near_border_dist_pow2 = MatchControl.getFIELD_HALF_HEIGHT () - MatchControl.PENALTY_POINT_DIST_TO_GOAL; 
        shoot_zone_near_border_dist_pow2 *= shoot_zone_near_border_dist_pow2;
        return _shoot_zone_far_border_dist_pow2 < _shoot_dist_from_kick_pos_to_goal_pow2 
            && _shoot_dist_from_kick_pos_to_goal_pow2 < shoot_zone_near_border_dist_pow2;
    }

    /** Gets dist pow2, from KickPos to Goal
     * */
    public virtual float getKickPosToGoalDist_Pow2 (float _goal_team)
    {
        float _goal_inward_sign = 0;         
        SimpleVector _goal_pos = null;             
        _goal_inward_sign = 1;                                   
        // The sign is 1 for team 0 and -1 for team 1, so team 0 measures to the goal at y = -half
        // height and team 1 to y = +half height, both at x = 0.
        _goal_inward_sign -= 2 * _goal_team;              
        // Uses the shared GameUtils.temp_simple_vector, overwriting whatever it held.
        _goal_pos = GameUtils.temp_simple_vector;
        _goal_pos.Set(0, -_goal_inward_sign * MatchControl.getFIELD_HALF_HEIGHT());	
        return _goal_pos.distPow2To(kick_pos);       
    }

    /** Returns simple vector with the x and y position where the ball will touch a player, 
     *  that is going to bounce/go_on with a trayectory hidden at the ground 
     * */
    public virtual SimpleVector getContactPosForHPos (float _h_pos)
    {
        float _contact_time_from_ground = 0;
        SimpleVector _contact_plane_pos = null;
        UnityEngine.Vector3 _translation;
        // Resets the motion's future position calculator before querying the parabola.
        ball_control.parabolic_motion_control.resetFuturePosCalculator();
        // The contact is on the descending side: the query time is t_back_to_ground minus the time
        // from ground up to _h_pos.
        _contact_time_from_ground = getTimeFromGroundTo_XHeight(_h_pos);
        if (ball_control.parabolic_motion_control.trayectory_effect_type == ParabolicMotionControl.TRAYECTORY_EFFECT_TYPE_NO
            || ball_control.parabolic_motion_control.trayectory_effect_vector.z == 0)
            _contact_plane_pos = new SimpleVector(ball_control.parabolic_motion_control.getPlanePosX(ball_control.parabolic_motion_control.t_back_to_ground - _contact_time_from_ground),
                                                  ball_control.parabolic_motion_control.getPlanePosY(ball_control.parabolic_motion_control.t_back_to_ground - _contact_time_from_ground));
        else
        {
            // With an active curve effect, the plane position is the straight line from
            // pos_x0/pos_y0 plus the effect translation in x and y at that time.
            _translation = ball_control.parabolic_motion_control.getTrayectoryEffectTranslation(ball_control.parabolic_motion_control.t_back_to_ground - _contact_time_from_ground);
            _contact_plane_pos = new SimpleVector(
                ball_control.parabolic_motion_control.pos_x0 + ball_control.parabolic_motion_control.speed_x * (ball_control.parabolic_motion_control.t_back_to_ground - _contact_time_from_ground),
                ball_control.parabolic_motion_control.pos_y0 + ball_control.parabolic_motion_control.speed_y * (ball_control.parabolic_motion_control.t_back_to_ground - _contact_time_from_ground));
            _contact_plane_pos.x += _translation.x;
            _contact_plane_pos.y += _translation.y;
        }
        return _contact_plane_pos;
    }
    
    public virtual float getCurrentTimeToNextBouncePos ()
    {
        getFallingContactPosToGroundTime();
        // Landing of the current bounce plus the full duration of the next one.
        return ball_control.parabolic_motion_control.getTimeToBounceEnd() + getNextBounceDuration();
    }

    public virtual float getTimeFromGroundTo_ContactHeight_FromCurrentMode ()
    {
        if (mode == MODE_HI_BOUNCE)
            return getTimeFromGroundTo_AirHeight();
        if (mode == MODE_MID_BOUNCE)
            return getTimeFromGroundTo_MidHeight();
        return ball_control.parabolic_motion_control.getParabolicTotalFlyTime();
    }

    public virtual float getTimeFromGroundTo_AirHeight (){
        return getTimeFromGroundTo_XHeight(PassData.PASS_AIR_HEIGHT);
    }

    public virtual float getTimeFromGroundTo_MidHeight ()
    {
        return getTimeFromGroundTo_XHeight(PassData.PASS_MID_HEIGHT);
    }

    public virtual float getTimeFromGroundTo_XHeight (float _height)
    {
        // All height-to-time lookups of this class go through getTimeForHeight.
        return ball_control.parabolic_motion_control.getTimeForHeight(_height , true);
    }

    public virtual void clearPositionFlags ()
    {
        // Invalidates every lazy cache; do_start_bounce calls this so each new kick recomputes.
        has_flying_contact_pos = false;
        has_falling_contact_pos = false;
        has_falling_contact_pos_to_ground_time = false;
        has_max_height = false;
        has_next_bounce_fall_pos = false;
        has_next_bounce_plane_speed = false;
        has_next_bounce_h0_speed = false;
        has_next_bounce_duration = false;
        h_pos_time = -1;
    }
}

/*
 * Decides how an AI-controlled player should dribble past nearby rivals. Each tick,
 * updateRivalsVars sorts the opposing players into those that must be evaded and those that need
 * not be, finds the main and closest rivals, and fills the duel projections. It may also move the
 * team into the finalization phase. evadeRivals then picks which rival to handle and calls
 * do_evadeRivals, which either runs a timed let-go-forward manoeuvre or scans grid orientations in
 * dribbleRival. The chosen direction is written to evade_intention_x/y, adjusted by
 * processBandaAlert, and copied into the player's intention. start must run first because it
 * allocates the orientation buffers that dribbleRival and updatePWBToTargetOrientation write into.
 */
using UnityEngine;
[System.Serializable]
public class AIPlayerTactic_STUBGoEvadeRivals:AIPlayerTactic
{
    /// <summary>
    /// Each distance is paired with its square so checks can compare squared distances without
    /// Mathf.Sqrt, e.g. 12 becomes 144. The squares are computed once when the type is initialized,
    /// so assigning a new base value at runtime does not update its POW2 partner.
    /// </summary>
    [System.NonSerialized]
    public static float EVADE_RIVAL_DIST=12f;
    [System.NonSerialized]
    public static float EVADE_RIVAL_DIST_POW2=EVADE_RIVAL_DIST*EVADE_RIVAL_DIST;
    
    [System.NonSerialized]
    public static float EVADE_SECOND_RIVAL_DIST=11.5f;
    [System.NonSerialized]
    public static float EVADE_SECOND_RIVAL_DIST_POW2=EVADE_SECOND_RIVAL_DIST*EVADE_SECOND_RIVAL_DIST;
    
    /// <summary>
    /// The value 4 is also used as a scale elsewhere: 1.5x gives 6 in rivalIsNearAndSidePWB, 0.3x
    /// gives 1.2 and 0.5x gives 2 in rivalIsSideAttackingPWB, 0.75x gives 3 and 1.4x gives 5.6 in
    /// getAwayFromRivalY.
    /// </summary>
    [System.NonSerialized]
    public static float EVADE_RIVAL_TOO_CLOSE_DIST=4f;
    [System.NonSerialized]
    public static float EVADE_RIVAL_TOO_CLOSE_DIST_POW2=EVADE_RIVAL_TOO_CLOSE_DIST*EVADE_RIVAL_TOO_CLOSE_DIST;
    
    /// <summary>
    /// Its square, 36, is the catch radius that needToEvadeRunningRival passes to
    /// rivalIsAboutToCatchPWB.
    /// </summary>
    [System.NonSerialized]
    public static float EVADE_RUNNING_RIVAL_TOO_CLOSE_DIST=6f;
    [System.NonSerialized]
    public static float EVADE_RUNNING_RIVAL_TOO_CLOSE_DIST_POW2=EVADE_RUNNING_RIVAL_TOO_CLOSE_DIST*EVADE_RUNNING_RIVAL_TOO_CLOSE_DIST;
    
    [System.NonSerialized]
    public static float EVADE_RIVAL_ADD_POSSIBLE_TRAY_DIST=10f;
    [System.NonSerialized]
    public static float EVADE_RIVAL_ADD_POSSIBLE_TRAY_DIST_POW2=EVADE_RIVAL_ADD_POSSIBLE_TRAY_DIST*EVADE_RIVAL_ADD_POSSIBLE_TRAY_DIST;
    
    [System.NonSerialized]
    public static float EVADE_RUNNING_RIVAL_ADD_POSSIBLE_TRAY_DIST=12f;
    [System.NonSerialized]
    public static float EVADE_RUNNING_RIVAL_ADD_POSSIBLE_TRAY_DIST_POW2=EVADE_RUNNING_RIVAL_ADD_POSSIBLE_TRAY_DIST*EVADE_RUNNING_RIVAL_ADD_POSSIBLE_TRAY_DIST;
    
    [System.NonSerialized]
    public static float RIVAL_BLOCK_PWB_PATH_DIST=9f;
    [System.NonSerialized]
    public static float RIVAL_BLOCK_PWB_PATH_DIST_POW_2=RIVAL_BLOCK_PWB_PATH_DIST*RIVAL_BLOCK_PWB_PATH_DIST;
    
    
    /// <summary>
    /// hlp_mainRivalIsAtGiveUpDist uses 7.5 when the player stands still and 6 when it moves,
    /// unless the main rival is running.
    /// </summary>
    [System.NonSerialized]
    public static float MAIN_RIVAL_TOO_CLOSE_PWB_STAND_GIVE_UP_DIST=7.5f;
    [System.NonSerialized]
    public static float MAIN_RIVAL_TOO_CLOSE_PWB_STAND_GIVE_UP_DIST_POW2=MAIN_RIVAL_TOO_CLOSE_PWB_STAND_GIVE_UP_DIST*MAIN_RIVAL_TOO_CLOSE_PWB_STAND_GIVE_UP_DIST;
        
    [System.NonSerialized]
    public static float MAIN_RIVAL_TOO_CLOSE_GIVE_UP_DIST=6.0f;
    [System.NonSerialized]
    public static float MAIN_RIVAL_TOO_CLOSE_GIVE_UP_DIST_POW2=MAIN_RIVAL_TOO_CLOSE_GIVE_UP_DIST*MAIN_RIVAL_TOO_CLOSE_GIVE_UP_DIST;
        
    /// <summary>
    /// Passed to calcPWBProyection for both duel_proyection_data slots in updateRivalsVars.
    /// </summary>
    public int tactical_intention;
    
    /// <summary>
    /// These three fields hold the best fallback found while dribbleRival scans orientations.
    /// updateBestDribblingOrientation is the only method that raises them during a scan.
    /// </summary>
    public SimpleVector best_dribbling_orientation;
    public bool best_dribbling_run;
    public float best_dribbling_availability;
    /// <summary>
    /// A reused buffer that updatePWBToTargetOrientation overwrites in place; dribbleRival and
    /// getAwayFromRival read it right after refreshing it.
    /// </summary>
    public SimpleVector pwb_to_target_orientation;
    
    public AIPlayerTactic_STUBGoEvadeRivals(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id){}
    /// <summary>
    /// Allocates the two orientation buffers, clears the evade delay, and calls
    /// changeOutcomeDifficultyError on the shared duel projection before any evasion call uses
    /// them.
    /// </summary>
    public override void start()
    {
        best_dribbling_orientation=new SimpleVector();
        updateAiControlledPlayer();
        delay_to_start_evading=0;
        
        pwb_to_target_orientation=new SimpleVector();
        getPlayerControlObject().t_duel_proyection_data.changeOutcomeDifficultyError();
    }
    public override void action()
    {
    }
    /// <summary>
    /// Runs once per tick before evadeRivals; every field that evadeRivals and its helpers read is
    /// refreshed here.
    /// </summary>
    public virtual void updateRivalsVars()
    {
        PlayerControl rival=null;
        float                           dist;
        int                             i;
        
        // The timer counts down on every call, even while the ball is attached, so timed tactics
        // in avoidBeeingMovedAway and letRivalGoForward keep expiring.
        ai_timer-=matchControl.getDeltaTime();
        updateAiControlledPlayer();
        updateBandaAlert();
        
        // With the ball attached only need_to_evade_rivals is cleared; rivals, distances and duel
        // data keep their previous values.
        if(matchControl.ball_control.isAttached()) need_to_evade_rivals=false;
        else
        {
            
            main_rival=matchControl.getTeamControlledPlayer(1-team);
            
            // Reset so that any non-main rival that is not excluded becomes the first closest
            // candidate; closest_rival itself is not cleared, so if every non-main rival is
            // excluded it keeps its previous value.
            pwb_to_closest_rival_dist_pow2=float.MaxValue;
            
            debug_num_rivals_to_evade=0;                       
            // Walks a fixed 11 slots of the opposing team; rival_defenders_data is indexed by the
            // same slot number.
            for(i=0; i<11; i++)
            {
                rival=matchControl.getPlayerFromTeam(1-team, i);
                //needed for avoiding evading behaviour when 2 rivals try to intercept us after high balls, rivals in shoot state, etc
                if(rival.card==PlayerControl.RED_CARD || rival.state_handler.inChargeState())
                    getPlayerControlObject().rival_defenders_data[i].useful=false;
                else
                {
                    // Stores this rival's squared distance to the AI player, which the
                    // closest-rival test and the range test below both read.
                    getPlayerControlObject().rival_defenders_data[i].recordDistToPWBPow2(rival, ai_controlled_player);
                    
                    // The main rival is never taken as closest_rival, so the two refer to
                    // different players unless menacing_rival overrides this below.
                    if(rival.index!=main_rival.index && 
                        getPlayerControlObject().rival_defenders_data[i].rival_dist_to_pwb_pow2<pwb_to_closest_rival_dist_pow2)
                    {    
                        {    
                            closest_rival=rival;
                            pwb_to_closest_rival_dist_pow2=getPlayerControlObject().rival_defenders_data[i].rival_dist_to_pwb_pow2;
                        }
                    }
                    
                    // Rivals beyond 12 units (144 squared) are never evaded. Inside that range a
                    // rival counts when it is the main rival under a strategy without
                    // run_to_rival_spaces, or else when the dribbling duel projection is not
                    // positive for the AI player.
                    if(getPlayerControlObject().rival_defenders_data[i].rival_dist_to_pwb_pow2>EVADE_RIVAL_DIST_POW2)
                        getPlayerControlObject().rival_defenders_data[i].useful=false;
                    else
                    if(!getPlayerControlObject().ai_strategy.run_to_rival_spaces && rival.index==main_rival.index)
                    {
                        // The main rival is counted without a duel projection in this strategy.
                        getPlayerControlObject().rival_defenders_data[i].useful=true;
                        debug_num_rivals_to_evade++;
                    }
                    else
                    {
                        // Uses the single shared t_duel_proyection_data, so it only holds the
                        // result for the last rival projected in the loop.
                        getPlayerControlObject().t_duel_proyection_data.setPlayers(ai_controlled_player, getPlayerControlObject().rival_defenders_data[i].rival_defender, false);
                        getPlayerControlObject().t_duel_proyection_data.calcPWBProyection(DuelProyectionData.PWB_INTENTION_DRIBBLING);
                        //the rival do not have advantage
                        if(getPlayerControlObject().t_duel_proyection_data.dribbling_duel_result>0)getPlayerControlObject().rival_defenders_data[i].useful=false;
                        else
                        {
                            getPlayerControlObject().rival_defenders_data[i].useful=true;
                            debug_num_rivals_to_evade++;
                        }
                    }
                }
            }
            
            // A tackling menacing_rival replaces closest_rival unless closest_rival is itself
            // tackling in its post-contact state. It is then cleared, so it acts for one tick
            // only.
            if(menacing_rival!=null)
            {
                if(menacing_rival.state_handler.isInTackleState())
                    if(!closest_rival.state_handler.isInTackleState() ||  !closest_rival.state_handler.state_post_contacted) 
                        closest_rival=menacing_rival;
                menacing_rival=null;
            }
            
            
            
            // Taken after the loop so the main rival's distance is measured with
            // getDistToPlayerPow2_ByControl even when it was excluded above.
            pwb_to_main_rival_dist_pow2=ai_controlled_player.getDistToPlayerPow2_ByControl(main_rival);
            // During the tutorial take-ball phase evasion is always off, whatever the rival count.
            if(matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL && matchControl.tutorial_phase==MatchControl.TUTORIAL_PHASE_TAKE_BALL)
            {
                need_to_evade_rivals=false;
            }
            else
                need_to_evade_rivals=debug_num_rivals_to_evade>0;
            
            // Slot 0 always describes the main rival and slot 1 the closest rival; evadeRivals
            // passes them in that pairing.
            getPlayerControlObject().duel_proyection_data[0].setPlayers(ai_controlled_player, main_rival);
            getPlayerControlObject().duel_proyection_data[0].calcPWBProyection(tactical_intention);
            
            
            // Slot 1 is only recomputed when at least two rivals must be evaded; otherwise it
            // keeps its earlier contents.
            if(debug_num_rivals_to_evade>=2)
            {
                getPlayerControlObject().duel_proyection_data[1].setPlayers(ai_controlled_player, closest_rival);
                getPlayerControlObject().duel_proyection_data[1].calcPWBProyection(tactical_intention);
            }
            
            // Runs after the projections and the rival choice, since it reads main_rival and
            // closest_rival.
            checkGoToFinalizationInmediate();
            
            // delay_to_start_evading only counts down while the ball is loose; evadeRivals does
            // nothing until it reaches zero or below.
            if(delay_to_start_evading>0)delay_to_start_evading-=matchControl.getDeltaTime();
        }
    }
    /// <summary>
    /// Switches the team to PHASE_FINALIZATION in two cases. The first is when a defending main or
    /// closest rival is in a bad or failed-tackle state and the player is at least 6 units short of
    /// the rival offside line. The second is when the player is past that line.
    /// </summary>
    public virtual void checkGoToFinalizationInmediate()
    {
        if((main_rival.isDefender() && (main_rival.state_handler.isInBadState() || main_rival.state_handler.inTackleFailedState())) ||    
                (closest_rival.isDefender() && (closest_rival.state_handler.isInBadState() || closest_rival.state_handler.inTackleFailedState())))
        {
            // Positions are multiplied by team_sign so one comparison serves both attack
            // directions. With team_sign 1 and the line at 20, a player at 10 passes (10 <= 14)
            // but one at 16 does not.
            if(ai_controlled_player.posY()*team_sign<=matchControl.offside_line[1-team]*team_sign-6.0f)
            {
                getTeamControlObject().setAiPhase(AITeamControl.PHASE_FINALIZATION);
                return;
            }
        }
        
        
        // Reached when the first check fails. With the line at 20 (team_sign 1), a player at 21
        // triggers finalization here whatever the rival states are.
        if(ai_controlled_player.posY()*team_sign>matchControl.offside_line[1-team]*team_sign)
            getTeamControlObject().setAiPhase(AITeamControl.PHASE_FINALIZATION);
    }
    
    /// <summary>
    /// Entry point after updateRivalsVars. It returns early while the start delay is pending, when
    /// no one holds the ball, or when the player is not ready for an AI field scan.
    /// </summary>
    public virtual void evadeRivals()
    {
        if(delay_to_start_evading>0) return;
        if(matchControl.player_with_ball==-1) return;
        
        if(ai_controlled_player.isReadyForAIFieldScan())
        {
            //trying to overcome two rival in a row may be suicide
            if(pwb_to_closest_rival_dist_pow2<EVADE_SECOND_RIVAL_DIST_POW2 && 
                    pwb_to_closest_rival_dist_pow2<pwb_to_main_rival_dist_pow2 &&
                Mathf.Sqrt(pwb_to_closest_rival_dist_pow2)>=Mathf.Sqrt(pwb_to_main_rival_dist_pow2)-6.0f)
            {
                // The closest rival is handled first when it is within 11.5 units, nearer than the
                // main rival, and at most 6 units nearer than it. With the main rival at 10 and
                // the closest at 5 (5 >= 4) this branch is taken; with the closest at 3 (3 < 4) it
                // is not, and the main rival is evaded if it is within 12.
                do_evadeRivals(closest_rival, pwb_to_closest_rival_dist_pow2, getPlayerControlObject().duel_proyection_data[1],
                                main_rival, pwb_to_main_rival_dist_pow2, getPlayerControlObject().duel_proyection_data[0]);
                
                processBandaAlert(closest_rival, pwb_to_closest_rival_dist_pow2);
                
                // A zero evade vector leaves the intention as it was, so the previous direction
                // carries on.
                if(evade_intention_x!=0 || evade_intention_y!=0)
                {
                    setIntentionX(evade_intention_x);
                    setIntentionY(evade_intention_y);
                }
            }            
            else
            if(pwb_to_main_rival_dist_pow2<EVADE_RIVAL_DIST_POW2)
            {
                // The rival order is swapped, so the main rival and duel slot 0 become the primary
                // pair.
                do_evadeRivals(main_rival, pwb_to_main_rival_dist_pow2, getPlayerControlObject().duel_proyection_data[0],
                                closest_rival, pwb_to_closest_rival_dist_pow2, getPlayerControlObject().duel_proyection_data[1]);
                
                processBandaAlert(main_rival, pwb_to_main_rival_dist_pow2);
                
                if(evade_intention_x!=0 || evade_intention_y!=0)
                {
                    setIntentionX(evade_intention_x);
                    setIntentionY(evade_intention_y);
                }
            }
        }
    }
    /// <summary>
    /// Decides how to treat the primary rival. Careful dribbling uses the let-go-forward manoeuvre
    /// or a full orientation scan. Otherwise a scan runs only when the rival is within dribbling
    /// distance, ignoring that rival when the duel allows a dribble.
    /// </summary>
    public virtual void do_evadeRivals(PlayerControl  _rival1, float _pwb_to_rival1_dist_pow2, DuelProyectionData _rival1_duel_proyection_data, 
                                PlayerControl  _rival2, float _pwb_to_rival2_dist_pow2, DuelProyectionData _rival2_duel_proyection_data)
    {
        SimpleVector    rival1_future_pos=null;
        float           rival1_future_dist_pow2;
        
        //the idea is avoid being moved away from our target with the feint of the rival look at the posible scenario of the player with ball advance for cut a pass imposible
        //if the rival position is myabe near our but the inmediate position is far enough this could be a fake and we may continue
        rival1_future_pos=_rival1.getFuturePosXY(0.3f);
        // The rival's position is projected 0.3 ahead, so a feint toward the player that does not
        // really close the gap is judged by where the rival will actually be.
        rival1_future_dist_pow2=ai_controlled_player.getDistToRefPosPow2_SimpleVector(rival1_future_pos);
        
        if(getPlayerControlObject().ai_strategy.careful_dribbling)
        {
            if(needToLetRivalGoForward(_rival1, rival1_future_pos))
                letRivalGoForward(_rival1, rival1_future_pos, _rival1_duel_proyection_data);
            else
            {                
                dribble_SuperiorRival();
            }
        }
        else
        if(rivalIsAtDribblingDistance(_rival1, _pwb_to_rival1_dist_pow2, rival1_future_dist_pow2))
        {
            // A non-negative pass_duel_result forces a change of direction in dribbleRival. Either
            // inferior-rival path leaves this rival out of the availability calculation by passing
            // its index.
            if(_rival1_duel_proyection_data.canUseDribble())
            {
                if(_rival1_duel_proyection_data.pass_duel_result>=0)
                    dribble_InferiorRival_CanCutPass(_rival1.index);
                else
                    dribble_InferiorRival(_rival1.index);
            }
            else
                dribble_SuperiorRival();
            
            // Clears any timed evade tactic, so a manoeuvre started earlier does not resume after
            // a dribble decision.
            evade_tactic=AIPlayerTactic.EVADE_TACTIC_NOTHING;
        }
        
    }
    /// <summary>
    /// An index of -1 asks calcDribblingAvailability to consider every rival.
    /// </summary>
    public virtual void dribble_SuperiorRival()                         {dribbleRival(false, -1);}    
    public virtual void dribble_InferiorRival(int _rival_index)         {dribbleRival(false, _rival_index);}
    public virtual void dribble_InferiorRival_CanCutPass(int _rival_index)  {dribbleRival(true, _rival_index);}
    /// <summary>
    /// Tries the direction to the target first, then grid rotations from it in the order +r, -r,
    /// +2r, -2r, +3r, -3r, +4r. Each rotation starts again from the target orientation, so they are
    /// not cumulative. The first orientation whose availability beats the threshold is chosen; if
    /// none does, the best one recorded is used.
    /// </summary>
    public virtual void dribbleRival(bool _force_change_direction, int _ignore_rival_index)
    {
        SimpleVector    orientation=null;
        int             orientation_grid_rotation;
        float           dribbling_availability;
        SimpleVector    chose_drb_orientation=null;
        float           dribbling_speed_to_skip_rival_pow2;
                
        // The target orientation is refreshed and availability recalculated before any
        // getDribblingAvailability query in this method.
        updatePWBToTargetOrientation();
        getPlayerControlObject().calcDribblingAvailability(_ignore_rival_index, pwb_to_target_orientation);
        getPlayerControlObject().calcChargingRivalDribblingDisability();
        
        // Cloned so that rotating orientation does not change pwb_to_target_orientation, which
        // each later try resets from.
        orientation=pwb_to_target_orientation.clone();            
        best_dribbling_orientation=orientation.clone();
        
        dribbling_availability=getPlayerControlObject().getDribblingAvailability(orientation);
        
        best_dribbling_availability=dribbling_availability;
        best_dribbling_orientation.Set(orientation);
        best_dribbling_run=false;
        
        // The threshold is (DRIBBLING_SPEED * dribbling delay + margin) squared, with a margin of
        // 4 for run_to_rival_spaces and 8 otherwise. If the product were 2, that gives 36 or 100.
        if(getPlayerControlObject().ai_strategy.run_to_rival_spaces)
            dribbling_speed_to_skip_rival_pow2=Mathf.Pow(PlayerStatsControl.DRIBBLING_SPEED*ai_controlled_player.ball_dribbling_handler.getDribblingAdditionalDelay()+4, 2);
        else
            dribbling_speed_to_skip_rival_pow2=Mathf.Pow(PlayerStatsControl.DRIBBLING_SPEED*ai_controlled_player.ball_dribbling_handler.getDribblingAdditionalDelay()+8, 2);
            
        //the normal way, let us try to use the first trying orientation
        //according to the duel we may not change direction even if the availabilit of the trying drb orientation would not be low
        if(!_force_change_direction || !orientation.equals(ai_controlled_player.anglesXY.x, ai_controlled_player.anglesXY.y))
        {
            // The direct route is skipped only when a change is forced and the player already
            // faces the target. An availability of -1 is accepted outright, like a value above the
            // threshold.
            if(dribbling_availability==-1 || dribbling_availability>dribbling_speed_to_skip_rival_pow2)
            {
                setEvadeIntentionX(orientation.x);
                setEvadeIntentionY(orientation.y);
                if(getPlayerControlObject().ai_strategy.run_to_rival_spaces)    setRunPressed(true);
                return;
            }                        
        }
        
        //if the first try trying orientation do not fits, we try rotating in one direction
        //before changing the used direction, we take as "good enough the direction selected by the previous call"            
        if(orientation.x==team_sign || (orientation.x==0 && ai_controlled_player.posX()*team_sign>=0))
            orientation_grid_rotation=1;
        else
            orientation_grid_rotation=-1;
            
        // orientation_grid_rotation starts at 1 when the target orientation's x equals team_sign,
        // or when x is 0 and the player is on the team_sign side of x = 0; otherwise it is -1. It
        // is flipped when the player is wider than SMALL_GOAL_AREA_HALF_SIZE_X and not within
        // GOAL_AREA_SIZE_Y of the field end.
        if(Mathf.Abs(ai_controlled_player.posX())>=MatchControl.SMALL_GOAL_AREA_HALF_SIZE_X && ai_controlled_player.posY()*team_sign<=MatchControl.getFIELD_HALF_HEIGHT()-MatchControl.GOAL_AREA_SIZE_Y)
            orientation_grid_rotation*=-1;
            
        // Each candidate is offered to updateBestDribblingOrientation before its own test, so the
        // fallback reflects every orientation tried.
        orientation.orientation_GridRotate(orientation_grid_rotation);
        dribbling_availability=getPlayerControlObject().getDribblingAvailability(orientation);            
        updateBestDribblingOrientation(dribbling_availability, orientation, getPlayerControlObject().ai_strategy.run_to_rival_spaces, _force_change_direction);
        
        // For the two single-step rotations, careful dribbling accepts only the full
        // MAX_DRIBBLING_AVAILABILITY_DIST value rather than the threshold.
        if((!getPlayerControlObject().ai_strategy.careful_dribbling && dribbling_availability>dribbling_speed_to_skip_rival_pow2) || 
                (getPlayerControlObject().ai_strategy.careful_dribbling && dribbling_availability==AIPlayerControl.MAX_DRIBBLING_AVAILABILITY_DIST))
        {
            setEvadeIntentionX(orientation.x);
            setEvadeIntentionY(orientation.y);
            if(getPlayerControlObject().ai_strategy.run_to_rival_spaces)    setRunPressed(true);
            
            return;
        }

        //try the same down
        orientation.Set(pwb_to_target_orientation);
        // The opposite single step, rotated from the target orientation again rather than from the
        // previous try.
        orientation.orientation_GridRotate(-orientation_grid_rotation);
        dribbling_availability=getPlayerControlObject().getDribblingAvailability(orientation);            
        updateBestDribblingOrientation(dribbling_availability, orientation, getPlayerControlObject().ai_strategy.run_to_rival_spaces, _force_change_direction);
        
        if((!getPlayerControlObject().ai_strategy.careful_dribbling && dribbling_availability>dribbling_speed_to_skip_rival_pow2) || 
                (getPlayerControlObject().ai_strategy.careful_dribbling && dribbling_availability==AIPlayerControl.MAX_DRIBBLING_AVAILABILITY_DIST))
        {
            setEvadeIntentionX(orientation.x);
            setEvadeIntentionY(orientation.y);
            if(getPlayerControlObject().ai_strategy.run_to_rival_spaces)    setRunPressed(true);
            return;
        }
        
        //if the second orientation do not fits, we try rotating it in the other direction
        orientation.Set(pwb_to_target_orientation);
        // From two steps onward only the threshold applies, and an accepted direction never
        // presses run.
        orientation.orientation_GridRotate(2*orientation_grid_rotation);
        dribbling_availability=getPlayerControlObject().getDribblingAvailability(orientation);            
        updateBestDribblingOrientation(dribbling_availability, orientation, getPlayerControlObject().ai_strategy.run_to_rival_spaces, _force_change_direction);
        
        // Unlike the earlier tries, -1 is not accepted here because only the strict comparison is
        // made.
        if(dribbling_availability>dribbling_speed_to_skip_rival_pow2)
        {
            setEvadeIntentionX(orientation.x);
            setEvadeIntentionY(orientation.y);
            return;
        }
        
        
        orientation.Set(pwb_to_target_orientation);
        orientation.orientation_GridRotate(-2*orientation_grid_rotation);
        dribbling_availability=getPlayerControlObject().getDribblingAvailability(orientation);            
        // For rotations of -2 steps and beyond the run flag recorded for the fallback is false, so
        // a fallback chosen among them does not run.
        updateBestDribblingOrientation(dribbling_availability, orientation, false, _force_change_direction);
        
        if(dribbling_availability>dribbling_speed_to_skip_rival_pow2)
        {
            setEvadeIntentionX(orientation.x);
            setEvadeIntentionY(orientation.y);
            return;
        }
        
        
        orientation.Set(pwb_to_target_orientation);
        orientation.orientation_GridRotate(3*orientation_grid_rotation);
        dribbling_availability=getPlayerControlObject().getDribblingAvailability(orientation);            
        updateBestDribblingOrientation(dribbling_availability, orientation, false, _force_change_direction);
        
        if(dribbling_availability>dribbling_speed_to_skip_rival_pow2)
        {
            setEvadeIntentionX(orientation.x);
            setEvadeIntentionY(orientation.y);
            return;
        }
        
        orientation.Set(pwb_to_target_orientation);
        orientation.orientation_GridRotate(-3*orientation_grid_rotation);
        dribbling_availability=getPlayerControlObject().getDribblingAvailability(orientation);            
        updateBestDribblingOrientation(dribbling_availability, orientation, false, _force_change_direction);
        if(dribbling_availability>dribbling_speed_to_skip_rival_pow2)
        {
            setEvadeIntentionX(orientation.x);
            setEvadeIntentionY(orientation.y);
            return;
        }
        
        orientation.Set(pwb_to_target_orientation);
        orientation.orientation_GridRotate(4*orientation_grid_rotation);
        dribbling_availability=getPlayerControlObject().getDribblingAvailability(orientation);            
        updateBestDribblingOrientation(dribbling_availability, orientation, false, _force_change_direction);
        
        if(dribbling_availability>dribbling_speed_to_skip_rival_pow2)
        {
            setEvadeIntentionX(orientation.x);
            setEvadeIntentionY(orientation.y);
            return;
        }
        
        //if all fails, we use the less blocked orientation we can
        {
            // Fallback: the highest availability seen, starting from the direct orientation's
            // value, together with its recorded run flag.
            setEvadeIntentionX(best_dribbling_orientation.x);
            setEvadeIntentionY(best_dribbling_orientation.y);
            if(best_dribbling_run)setRunPressed(true);
            return;
        }
    }        
    
    /// <summary>
    /// True when the main rival is within 12 units, or its dribbling duel result is at least 0.025,
    /// or that result plus the first special dribbling skill bonus is positive. It is also true
    /// when the closest rival is within 11.5 units or its duel result in slot 1 is at least 0.025.
    /// </summary>
    public virtual bool needToUseSpecialDribblings()
    {
        return (pwb_to_main_rival_dist_pow2<EVADE_RIVAL_DIST_POW2 ||
                        getPlayerControlObject().duel_proyection_data[0].dribbling_duel_result>=0.025f ||
                        getPlayerControlObject().duel_proyection_data[0].dribbling_duel_result+ai_controlled_player.player_stats_control.special_dribbling[0].getSimpleSkillBonus(matchControl)>0 ||    
                        (pwb_to_closest_rival_dist_pow2<=EVADE_SECOND_RIVAL_DIST_POW2 ||
                            (pwb_to_closest_rival_dist_pow2>EVADE_SECOND_RIVAL_DIST_POW2 && 
                                getPlayerControlObject().duel_proyection_data[1].dribbling_duel_result>=0.025f)) ||
                            (getPlayerControlObject().duel_proyection_data[1].dribbling_duel_result>=0.025f && 
                                getPlayerControlObject().duel_proyection_data[1].dribbling_duel_result+ai_controlled_player.player_stats_control.special_dribbling[0].getSimpleSkillBonus(matchControl)>-0.025f));
    }
    
    /// <summary>
    /// Keeps the orientation with the highest availability; a value of -1 always replaces the
    /// current best. Ties keep the earlier orientation because the comparison is strict.
    /// </summary>
    public virtual void updateBestDribblingOrientation(float _test_drb_availability, SimpleVector _test_drb_orientation, bool _test_drb_run, bool _force_change_direction)
    {
        if(_test_drb_availability==-1 || _test_drb_availability>best_dribbling_availability)
            if(!_force_change_direction || !_test_drb_orientation.equals(ai_controlled_player.posX(), ai_controlled_player.posY()))
            {
                best_dribbling_availability=_test_drb_availability;
                best_dribbling_orientation.Set(_test_drb_orientation);
                best_dribbling_run=_test_drb_run;
            }
    }
        
    /// <summary>
    /// Reacts only when banda_alert is set and the chosen x intention equals it, redirecting the
    /// player away from that x direction.
    /// </summary>
    public virtual void processBandaAlert(PlayerControl _rival_to_evade, float _pwb_to_rival_dist_pow2)
    {
        SimpleVector        pwb_to_rival_orientation=null;
        SimpleVector        rival_future_pos=null;
        
        // Uses the same 0.3 projection as do_evadeRivals; getPwbToRivalOrientation_ByDist picks
        // between this and the rival's current position.
        rival_future_pos=_rival_to_evade.getFuturePosXY(0.3f);          
        
        pwb_to_rival_orientation=getPwbToRivalOrientation_ByDist(_rival_to_evade, rival_future_pos, _pwb_to_rival_dist_pow2);
        
        if(banda_alert!=0 && evade_intention_x==banda_alert)
        {
            // With a single rival, the player goes straight ahead (0, team_sign) if the rival is
            // not ahead and the distance check passes, and otherwise reverses x. With two or more
            // rivals, x is zeroed when a y intention exists, else reversed.
            if(debug_num_rivals_to_evade<2)
            {
                if(pwb_to_rival_orientation.y*team_sign<=0 && Mathf.Abs(rival_future_pos.x-ai_controlled_player.posY())<4)
                {
                    setEvadeIntentionX(0.0f);
                    setEvadeIntentionY(1.0f*team_sign);
                    // Run is pressed only while the player is more than 5 units from the field end
                    // in team_sign direction.
                    if(ai_controlled_player.posY()*team_sign<MatchControl.getFIELD_HALF_HEIGHT()-5)setRunPressed(true);
                }
                else
                    setEvadeIntentionX(-banda_alert);
            }
            else 
                if(evade_intention_y!=0)setEvadeIntentionX(0);
                else
                    setEvadeIntentionX(-banda_alert);
        }
    }    
    /// <summary>
    /// Picks a direction away from one rival. On easy difficulty or above with one rival in a bad
    /// state it goes straight to target. When the duel allows a dribble it keeps the current
    /// intention. Otherwise it chooses a side or diagonal step based on where the rival's projected
    /// position lies relative to the target direction.
    /// </summary>
    public virtual void getAwayFromRival(PlayerControl _rival_to_evade, float _pwb_to_rival_dist_pow2, 
                                            SimpleVector _rival_future_pos, float _rival_future_dist, DuelProyectionData _duel_proyection_data)
    {
        SimpleVector        pwb_to_rival_orientation=null;
        SimpleVector        target_to_rival_orientation=null;
        SimpleVector        getaway_orientation=null;
        SimpleVector        temp_vector=null;
        SimpleVector        rival_to_pwb=null;
        SimpleVector        rival_to_target=null;
        SimpleVector        selected_transform=null;
        SimpleVector        modified_pwb_to_rival_orientation=null;
        

        // Requires game_difficulty of at least DIFFICULTY_EASY and fewer than two rivals being
        // evaded.
        if(matchControl.game_difficulty>=MatchControl.DIFFICULTY_EASY && debug_num_rivals_to_evade<2)
        {
            if(_rival_to_evade.state_handler.isInBadState() || _rival_to_evade.state_handler.inTackleFailedState())
            {
                updatePWBToTargetOrientation();
                setEvadeIntentionX(pwb_to_target_orientation.x);
                setEvadeIntentionY(pwb_to_target_orientation.y);
                // 4 is a squared distance, so run is pressed when the rival is within 2 units.
                if(_pwb_to_rival_dist_pow2<4)setRunPressed(true);
                return;
            }
        }
        
        {
            // The current integer intention is copied back unchanged as the evade intention.
            if(_duel_proyection_data.canUseDribble())
            {
                setEvadeIntentionX((float)getPlayerControlObject().intentionX);
                setEvadeIntentionY((float)getPlayerControlObject().intentionY);
            }
            else
            {
                ai_controlled_player.posXYToTemp();
                
                // Despite its name, rival_to_pwb holds the grid direction from the player to the
                // rival's projected position. It is then expressed relative to the player's facing
                // in anglesXY.
                rival_to_pwb=GameUtils.getOrientationFromStartPosToEndPos(ai_controlled_player.temp_pos_xy, _rival_future_pos);
                target_to_rival_orientation=GameUtils.transformOrientationAnglesToOrientationSpace(rival_to_pwb, ai_controlled_player.anglesXY);
                
                updatePWBToTargetOrientation();
                modified_pwb_to_rival_orientation=GameUtils.temp_simple_vector;
                modified_pwb_to_rival_orientation.Set(pwb_to_target_orientation);
                modified_pwb_to_rival_orientation.transformOrientationAnglesToOrientationSpace(ai_controlled_player.anglesXY.x, ai_controlled_player.anglesXY.y);
                
                // Both directions are in the player's facing space, so equality means the rival
                // sits in the same grid direction as the target.
                if(target_to_rival_orientation.equals(modified_pwb_to_rival_orientation))
                {
                    // Raw offsets from the player to the projected rival and to the target; the
                    // diagonal cases compare their x/|y| ratios to choose the sideways step.
                    rival_to_pwb=new SimpleVector(_rival_future_pos.x-ai_controlled_player.posX(), _rival_future_pos.y-ai_controlled_player.posY());
                    rival_to_target=new SimpleVector(target_pos.x-ai_controlled_player.posX(), target_pos.y-ai_controlled_player.posY());
                    
                    //we already are in the direction become from target to Rival... that means we are going to be moved in the contrary directiom to the target
                    if(pwb_to_target_orientation.x==0)
                        selected_transform=new SimpleVector(-Mathf.Sign(rival_to_pwb.x), pwb_to_target_orientation.y);
                    else
                    if(pwb_to_target_orientation.y==0)
                        selected_transform=new SimpleVector(pwb_to_target_orientation.y, -Mathf.Sign(rival_to_pwb.y));
                    else
                    //first that mains the orientation, the secont that make the rotation as lesser as posiible
                    if(pwb_to_target_orientation.y==1)
                        if(pwb_to_target_orientation.x==1)
                            if(rival_to_target.x/Mathf.Abs(rival_to_target.y)<=rival_to_pwb.x/Mathf.Abs(rival_to_pwb.y))
                                selected_transform=new SimpleVector(1.0f, 0.0f);
                            else
                                selected_transform=new SimpleVector(0.0f, 1.0f);
                        else
                            if(rival_to_target.x/Mathf.Abs(rival_to_target.y)<=rival_to_pwb.x/Mathf.Abs(rival_to_pwb.y))
                                selected_transform=new SimpleVector(0.0f, 1.0f);
                            else
                                selected_transform=new SimpleVector(-1.0f, 0.0f);
                    else
                        if(pwb_to_target_orientation.x==1)
                            if(rival_to_target.x/Mathf.Abs(rival_to_target.y)<=rival_to_pwb.x/Mathf.Abs(rival_to_pwb.y))
                                selected_transform=new SimpleVector(1.0f, 0.0f);
                            else
                                selected_transform=new SimpleVector(0.0f, -1.0f);
                        else
                            if(rival_to_target.x/Mathf.Abs(rival_to_target.y)<=rival_to_pwb.x/Mathf.Abs(rival_to_pwb.y))
                                selected_transform=new SimpleVector(0.0f, -1.0f);
                            else
                                selected_transform=new SimpleVector(-1.0f, 0.0f);
                }
                else    
                {
                    // Expresses the rival direction in the target-orientation space, so (0, -1)
                    // means the rival is straight behind relative to the target.
                    getaway_orientation=GameUtils.transformOrientationAnglesToOrientationSpace(rival_to_pwb, pwb_to_target_orientation);
                    
                    // With the rival behind, the player keeps heading to the target. It runs only
                    // under the easy-or-above single-rival condition, with a vertical gap under 2
                    // and the player already facing the target.
                    if(getaway_orientation.equals(0.0f, -1.0f))
                    {
                        selected_transform=pwb_to_target_orientation;
                        if(matchControl.game_difficulty>=MatchControl.DIFFICULTY_EASY && debug_num_rivals_to_evade<2 && 
                            Mathf.Abs(_rival_future_pos.y-ai_controlled_player.posY())<2 && pwb_to_target_orientation.equals(ai_controlled_player.anglesXY))
                            setRunPressed(true);
                    }
                    else
                    {
                        // Forward in target space, stepped to the side opposite the rival's x
                        // component, then turned back into world space.
                        temp_vector=new SimpleVector(-Mathf.Sign(getaway_orientation.x), 1.0f);
                        selected_transform=GameUtils.transformOrientationAnglesFromOrientationSpaceToWorldSpace(temp_vector, pwb_to_target_orientation);
                    }
                }

                // Run is forced only when a running rival is about to catch the player; otherwise
                // the try_to_run setting decides.
                if(needToEvadeRunningRival(_rival_to_evade, _rival_future_pos, rival_to_pwb)) setRunPressed(true);
                else setRunPressed(try_to_run);
                
                setEvadeIntentionX(selected_transform.x);
                setEvadeIntentionY(selected_transform.y);
            
            }
        }
    }
    /// <summary>
    /// Writes the grid orientation from the player's current position to target_pos into the shared
    /// buffer.
    /// </summary>
    public virtual void updatePWBToTargetOrientation()
    {
        pwb_to_target_orientation.setOrientationFromStartPosToEndPos(ai_controlled_player.posX(), ai_controlled_player.posY(), target_pos.x, target_pos.y);
    }
    
    /// <summary>
    /// Only a running rival can trigger this, and only when it would be within 6 units (36 squared)
    /// after its 0.3 projection.
    /// </summary>
    public virtual bool needToEvadeRunningRival(PlayerControl _rival, SimpleVector _rival_future_pos, SimpleVector _pwb_to_rival_orientation)
    {
        bool needed;
        
        needed=_rival.isRunning();
        if(needed)
        {
            needed=rivalIsAboutToCatchPWB(_rival, _rival_future_pos, _pwb_to_rival_orientation, EVADE_RUNNING_RIVAL_TOO_CLOSE_DIST_POW2);
        }
        
        return needed;
    }
    /// <summary>
    /// True when the rival is moving toward the player on both axes and its projected position is
    /// within the given squared distance.
    /// </summary>
    public virtual bool rivalIsAboutToCatchPWB(PlayerControl _rival, SimpleVector _rival_future_pos, SimpleVector pwb_to_rival_orientation, float _dist_pow2)
    {
        float   temp_dist;
        
        // && binds tighter than ||, so each axis passes either when the rival's speed and the
        // orientation component are both zero, or when the speed sign matches the direction from
        // the rival to the player. Mathf.Sign returns 1 for zero.
        if((_rival.motion_handler.speed_x!=0 || _rival.motion_handler.speed_y!=0) &&
                (_rival.motion_handler.speed_x==0 && pwb_to_rival_orientation.x==0 || Mathf.Sign(_rival.motion_handler.speed_x)==Mathf.Sign(ai_controlled_player.posX()-_rival.posX())) &&
                (_rival.motion_handler.speed_y==0 && pwb_to_rival_orientation.y==0 || Mathf.Sign(_rival.motion_handler.speed_y)==Mathf.Sign(ai_controlled_player.posY()-_rival.posY())))
        {
            temp_dist=ai_controlled_player.getDistToRefPosPow2_SimpleVector(_rival_future_pos);
            if(temp_dist<_dist_pow2)return true;
        }
        
        return false;
    }
    
    /// <summary>
    /// True when a rival not in a bad state stands within 4 units on both axes while the player is
    /// already more than 8 units to one side of target_pos.x and the rival is on the target side of
    /// the player.
    /// </summary>
    public virtual bool pwbIsBeeingMovedAwayFromTargetByRival(PlayerControl _rival, SimpleVector _rival_future_pos)
    {
        if(!_rival.state_handler.isInBadState() && 
                Mathf.Abs(_rival.posY()-ai_controlled_player.posY())<=4 &&
                Mathf.Abs(_rival.posX()-ai_controlled_player.posX())<4)
        {
            // Both branches need the player more than 8 units from target_pos.x; between those
            // bounds the result is false.
            if(ai_controlled_player.posX()>target_pos.x+8)
            {
                if(ai_controlled_player.posX()>_rival.posX())
                    return true;
            }
            else
            if(ai_controlled_player.posX()<target_pos.x-8 && ai_controlled_player.posX()<_rival.posX())
                return true;
        }
        return false;
    }
    /// <summary>
    /// Checks whether rival2 sits diagonally behind (-team_sign in y) on the same x side as rival1,
    /// using grid orientations: (-1, -team_sign) when rival1 is at or left of the player, and (1,
    /// -team_sign) otherwise.
    /// </summary>
    public virtual bool secondRivalIsBlockingCounterMoveAway(PlayerControl _rival1, PlayerControl _rival2)
    {
        SimpleVector    hlp_rival2;
        
        ai_controlled_player.posXYToTemp();
        _rival2.posXYToTemp();
        
        hlp_rival2=GameUtils.getOrientationFromStartPosToEndPos(ai_controlled_player.temp_pos_xy, _rival2.temp_pos_xy);
        
        if(_rival1.posX()<=ai_controlled_player.posX())
        {
            if(hlp_rival2.equals(-1.0f, -team_sign))return true;
        }
        else
        if(hlp_rival2.equals(1.0f, -team_sign))return true;
        return false;
    }
    
    /// <summary>
    /// Both sub-tests take the grid orientation from current positions, while the distances come
    /// from the rival's projected position.
    /// </summary>
    public virtual bool rivalIsNearAndSideAttackingPWB(PlayerControl _rival, SimpleVector _rival_future_pos)
    {
        SimpleVector pwb_to_rival_orientation=null;
        
        ai_controlled_player.posXYToTemp();
        _rival.posXYToTemp();
        
        pwb_to_rival_orientation=GameUtils.getOrientationFromStartPosToEndPos(ai_controlled_player.temp_pos_xy, _rival.temp_pos_xy);
        
        if(rivalIsNearAndSidePWB(_rival, _rival_future_pos, pwb_to_rival_orientation) && 
            rivalIsSideAttackingPWB(_rival, _rival_future_pos, pwb_to_rival_orientation))return true;
        return false;
    }
    /// <summary>
    /// True only when the rival's projected x is within 6 units (1.5 x 4) and the rival is level
    /// with the player in the grid, with a y component of 0.
    /// </summary>
    public virtual bool rivalIsNearAndSidePWB(PlayerControl _rival, SimpleVector _rival_future_pos, SimpleVector _pwb_to_rival_orientation)
    {
        //no estar a una distancia minima para poner problemas salvo que te este diriendo sobre la marcha
        if(Mathf.Abs(_rival_future_pos.x-ai_controlled_player.posX())>=1.5f*EVADE_RIVAL_TOO_CLOSE_DIST) return false;
            
        //no esta obstaculizanto nuestra posición o camino salvo que esté justo de lado
        if(_pwb_to_rival_orientation.y!=0)return false;                        

        return true;
    }
    
    /// <summary>
    /// Rejects a level rival that is running alongside in the same x direction within 1.2 units, or
    /// whose x speed differs while the projected vertical gap is at most 2. It also rejects one
    /// whose vertical motion carries it away from the player's side.
    /// </summary>
    public virtual bool rivalIsSideAttackingPWB(PlayerControl _rival, SimpleVector _rival_future_pos, SimpleVector _pwb_to_rival_orientation)
    {
        SimpleVector future_pwb_pos=null;
        
        if(_pwb_to_rival_orientation.y!=0)return false;
        
        //se tiene que estar acercando
        
        
        if(ai_controlled_player.isRunning())
        {
            future_pwb_pos=ai_controlled_player.getFuturePosXY(0.3f);
            
            // Parallel case: neither player moves vertically, both x speeds give the same
            // GameUtils.floatToBinValue, and the projected x positions are within 1.2 units.
            if(ai_controlled_player.motion_handler.speed_y==0 && _rival.motion_handler.speed_y==0 && 
                GameUtils.floatToBinValue(ai_controlled_player.motion_handler.speed_x)==GameUtils.floatToBinValue(_rival.motion_handler.speed_x) &&
                Mathf.Abs(future_pwb_pos.x-_rival_future_pos.x)<=0.3f*EVADE_RIVAL_TOO_CLOSE_DIST)
                return false;
            // This check compares raw x speeds, so any difference in value counts, not only a
            // difference in direction.
            if(ai_controlled_player.motion_handler.speed_x!=_rival.motion_handler.speed_x && 
                Mathf.Abs(future_pwb_pos.y-_rival_future_pos.y)<=0.5f*EVADE_RIVAL_TOO_CLOSE_DIST)
                return false;
        }
        
        //if not it is giving change to us
        if(_rival.motion_handler.speed_y>0 && _pwb_to_rival_orientation.x==-1 ||
            _rival.motion_handler.speed_y<0 && _pwb_to_rival_orientation.x==1)
            return false;
            
        return true;
    }
    
    /// <summary>
    /// A near rival behind the player that is also moving in the team_sign direction is treated as
    /// chasing.
    /// </summary>
    public virtual bool rivalIsNearAndChasingPWB(PlayerControl _rival, SimpleVector _rival_future_pos)
    {
        SimpleVector pwb_to_rival_orientation=null;
        
        ai_controlled_player.posXYToTemp();
        _rival.posXYToTemp();
        
        pwb_to_rival_orientation=GameUtils.getOrientationFromStartPosToEndPos(ai_controlled_player.temp_pos_xy, _rival.temp_pos_xy);
        
        if(rivalIsNearAndBehindPWB(_rival, _rival_future_pos, pwb_to_rival_orientation))
        {
            // A positive product means the rival's vertical speed points the same way as the
            // attack.
            if(_rival.motion_handler.speed_y*team_sign>0)
            {
                    return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Behind means the grid y component equals -team_sign. Closeness is then judged by the
    /// player's movement.
    /// </summary>
    public virtual bool rivalIsNearAndBehindPWB(PlayerControl _rival, SimpleVector _rival_future_pos, SimpleVector _pwb_to_rival_orientation)
    {
        SimpleVector future_pwb_pos=null;
        
        if(_pwb_to_rival_orientation.y==-team_sign)
        {
            // A player that is neither running nor trying to run is compared at its current
            // position: the rival counts when within 4 units on both axes.
            if(!ai_controlled_player.isRunning() && !try_to_run)
            {
                if(Mathf.Abs(_rival_future_pos.y-ai_controlled_player.posY())<EVADE_RIVAL_TOO_CLOSE_DIST && 
                    Mathf.Abs(_rival_future_pos.x-ai_controlled_player.posX())<EVADE_RIVAL_TOO_CLOSE_DIST)
                    return true;
            }
            else
            {
                // A running player is projected 0.3 ahead, and the rival must be within 1.2 units
                // vertically and 2 units horizontally.
                future_pwb_pos=ai_controlled_player.getFuturePosXY(0.3f);
                if(Mathf.Abs(future_pwb_pos.y-_rival_future_pos.y)<0.3f*EVADE_RIVAL_TOO_CLOSE_DIST && 
                    Mathf.Abs(future_pwb_pos.x-_rival_future_pos.x)<2)
                    return true;
            }
        }
        
        return false;

    }
    /// <summary>
    /// A timed manoeuvre of 63 frames. For the first 18 frames the player backs off and moves away
    /// in x. For the next 18 it heads toward the target in x, with y chosen by the rival's
    /// position. For the last 27 it runs toward the target in x.
    /// </summary>
    public virtual void avoidBeeingMovedAway(PlayerControl _rival, SimpleVector _rival_future_pos, DuelProyectionData _rival_outcome)
    {
        SimpleVector        pwb_to_rival_orientation=null;
        
        ai_controlled_player.posXYToTemp();
        _rival.posXYToTemp();
        
        pwb_to_rival_orientation=GameUtils.getOrientationFromStartPosToEndPos(ai_controlled_player.temp_pos_xy, _rival.temp_pos_xy);

        // The timer is only set when no evade tactic is active, so repeated calls continue the
        // same manoeuvre instead of restarting it.
        if(evade_tactic==AIPlayerTactic.EVADE_TACTIC_NOTHING)
        {
            evade_tactic=AIPlayerTactic.EVADE_TACTIC_AVOID_BEEING_MOVED_AWAY;
            ai_timer=63*StateHandler.FRAME_TIME;
        }
        
        // Intentions change only in the normal state, but the expiry check below still runs in
        // other states.
        if(ai_controlled_player.state_handler.estado==StateHandler.ESTADO_NORMAL)
        {
            // The timer falls from 63 frames; above 45 frames means fewer than 18 frames have
            // passed.
            if(ai_timer>45*StateHandler.FRAME_TIME)
            {
                getAwayFromRivalX(_rival, _rival_future_pos, _rival_outcome);
                setEvadeIntentionY(-team_sign);
            }
            else
            if(ai_timer>27*StateHandler.FRAME_TIME)
            {
                if(target_pos.x>ai_controlled_player.posX())setEvadeIntentionX(1.0f);
                else setEvadeIntentionX(-1.0f);
                
                // y is team_sign when the rival is behind. It is -team_sign when the rival is at
                // most 2 units ahead, and 0 otherwise.
                if(_rival.posY()*team_sign<ai_controlled_player.posY()*team_sign)setEvadeIntentionY(team_sign);
                else
                if(_rival.posY()*team_sign<ai_controlled_player.posY()*team_sign+2)setEvadeIntentionY(-team_sign);
                else setEvadeIntentionY(0.0f);
            }
            else
            {
                if(target_pos.x>ai_controlled_player.posX())setEvadeIntentionX(1.0f);
                else setEvadeIntentionX(-1.0f);

                setRunPressed(true);
            }
        }
        // Ends the tactic once updateRivalsVars has counted the timer down, letting the next call
        // start a fresh one.
        if(ai_timer<=0)evade_tactic=AIPlayerTactic.EVADE_TACTIC_NOTHING;
        
    }    
    /// <summary>
    /// Steps sideways, then holds a slow backward walk for 0.5 seconds so a chasing rival can pass,
    /// then steps sideways again. Unlike the other evasion paths, it writes the intention directly.
    /// </summary>
    public virtual void letRivalGoForward(PlayerControl _rival, SimpleVector _rival_future_pos, DuelProyectionData _rival_outcome)
    {
        if(evade_tactic==AIPlayerTactic.EVADE_TACTIC_NOTHING)
        {
            evade_tactic=AIPlayerTactic.EVADE_TACTIC_LET_CHASING_RIVAL_GO_FORWARD;
            ai_timer=0.5f;
        }
        
        // The exact 0.5 match holds only on the call that set the timer, before updateRivalsVars
        // subtracts the next delta time, so the sideways step happens once at the start.
        if(ai_timer==0.5f)
        {
            getAwayFromRivalX(_rival, _rival_future_pos, _rival_outcome);
            setIntentionY((int)-team_sign);
            setRunPressed(false);
        }
        else
        if(ai_timer>0)
        {
            // While the timer runs the player moves straight back with x zeroed and run released.
            setIntentionX(0);
            setIntentionY((int)-team_sign);
            setRunPressed(false);
        }
        else
        {
            // After expiry the tactic is cleared and run goes back to the try_to_run setting.
            getAwayFromRivalX(_rival, _rival_future_pos, _rival_outcome);
            evade_tactic=AIPlayerTactic.EVADE_TACTIC_NOTHING;
            setRunPressed(try_to_run);
        }
    
    }

    /// <summary>
    /// Moves in x away from the rival's projected position; an equal x moves to +1.
    /// </summary>
    public virtual void getAwayFromRivalX(PlayerControl _rival, SimpleVector _rival_future_pos, DuelProyectionData _rival_outcome)
    {
        if(_rival_future_pos.x>ai_controlled_player.posX())setEvadeIntentionX(-1.0f);
        else setEvadeIntentionX(1.0f);
    }
    
    /// <summary>
    /// Only acts when the rival is ahead in team_sign terms and within 5.6 units horizontally.
    /// </summary>
    public virtual void getAwayFromRivalY(PlayerControl _rival, SimpleVector _rival_future_pos, DuelProyectionData _rival_outcome)
    {
        if(_rival.posY()*team_sign>ai_controlled_player.posY()*team_sign && Mathf.Abs(_rival_future_pos.x-ai_controlled_player.posX())<1.4f*EVADE_RIVAL_TOO_CLOSE_DIST)
        {    
            // Within 3 units vertically the player backs off unless evading forward. Further away,
            // a forward evasion drops its y intention when x is zero, the player is not trying to
            // run, or either gap is at most 3.
            if(Mathf.Abs(_rival_future_pos.y-ai_controlled_player.posY())<0.75f*EVADE_RIVAL_TOO_CLOSE_DIST)
            {
                if(!evade_forward)
                    setEvadeIntentionY(-team_sign);
            }
            else if(evade_forward && (getPlayerControlObject().intentionX==0 ||  !try_to_run || 
                Mathf.Abs(_rival_future_pos.x-ai_controlled_player.posX())<=3 || 
                Mathf.Abs(_rival_future_pos.y-ai_controlled_player.posY())<=3))
                setEvadeIntentionY(0); 
        }
    }
    
    /// <summary>
    /// Says whether to stop dribbling against a main rival that is too close. It requires the
    /// strategy flag, no pending pass delay, no usable dribble against the main rival, and give-up
    /// distance. The player must also be a central defender, be deep in its own half, or face no
    /// charge or one that began under 1.5 seconds ago.
    /// </summary>
    public virtual bool needToGiveUpOnMainRivalTooClose()
    {
        SimpleVector pwb_to_mr_orientation=null;
        
        // The deep-half test passes when posY*team_sign is within GOAL_AREA_SIZE_Y + 9.5 of the
        // player's own field end.
        if(getPlayerControlObject().ai_strategy.give_up_on_main_rival_too_close && 
                matchControl.playerAI[team].delay_to_send_pass<=0 &&
                !getPlayerControlObject().duel_proyection_data[0].canUseDribble() && hlp_mainRivalIsAtGiveUpDist() &&
                (ai_controlled_player.isCentralDefender() || 
                ai_controlled_player.posY()*team_sign<-MatchControl.getFIELD_HALF_HEIGHT()+MatchControl.GOAL_AREA_SIZE_Y+9.5f || 
                    !matchControl.twxbHasChargingPlayer() || 
                    (matchControl.twxbHasChargingPlayer() && matchControl.charging_player.state_handler.estado_time<1.5f)))
        {
            // Outside finalization, or during a charge under 1.5 seconds old, the answer is yes.
            // In finalization it is yes only when the main rival is ahead.
            if(getTeamControlObject().ai_phase!=AITeamControl.PHASE_FINALIZATION ||
                (matchControl.twxbHasChargingPlayer() && matchControl.charging_player.state_handler.estado_time<1.5f))return true;

            // Shares GameUtils.temp_simple_vector, so the value is only valid until another user
            // of that buffer overwrites it.
            pwb_to_mr_orientation=GameUtils.temp_simple_vector;
            pwb_to_mr_orientation.setOrientationFromStartPosToEndPos(ai_controlled_player.posX(), ai_controlled_player.posY(), main_rival.posX(), main_rival.posY());
            pwb_to_mr_orientation.transformOrientationAnglesToOrientationSpace(0.0f, team_sign);
            if(pwb_to_mr_orientation.y==1)return true; //main rival is ahead
        }
        
        return false;
    }
    /// <summary>
    /// A running main rival triggers give-up within 9 units (81 squared) whatever the player does.
    /// Otherwise the limit is 6 units while the player moves and 7.5 while it stands.
    /// </summary>
    public virtual bool hlp_mainRivalIsAtGiveUpDist()
    {
        if(ai_controlled_player.motion_handler.isMoving() && (main_rival.motion_handler.is_running ? 
            pwb_to_main_rival_dist_pow2<81f : 
            pwb_to_main_rival_dist_pow2<MAIN_RIVAL_TOO_CLOSE_GIVE_UP_DIST_POW2))
            return true;
        else
        if(!ai_controlled_player.motion_handler.isMoving() && (main_rival.motion_handler.is_running ? 
            pwb_to_main_rival_dist_pow2<81f : 
            pwb_to_main_rival_dist_pow2<MAIN_RIVAL_TOO_CLOSE_PWB_STAND_GIVE_UP_DIST_POW2))
            return true;
        
        return false;
    }    
    
    /// <summary>
    /// Beyond 2.2 units (4.84 squared) the rival's projected position is used; closer than that the
    /// current position is used, since a short projection could jump past the player.
    /// </summary>
    public virtual SimpleVector getPwbToRivalOrientation_ByDist(PlayerControl _rival_to_evade, SimpleVector _rival_future_pos, float _pwb_to_rival_dist_pow2)
    {
        ai_controlled_player.posXYToTemp();
        _rival_to_evade.posXYToTemp();
            
        if(_pwb_to_rival_dist_pow2>2.2f*2.2f)
            return GameUtils.getOrientationFromStartPosToEndPos(ai_controlled_player.temp_pos_xy, _rival_future_pos);
        else
            return GameUtils.getOrientationFromStartPosToEndPos(ai_controlled_player.temp_pos_xy, _rival_to_evade.temp_pos_xy);
    }
    /// <summary>
    /// Same 2.2 unit switch as the orientation variant, but it returns the raw offset vector
    /// instead of a grid direction.
    /// </summary>
    public virtual SimpleVector getPwbToRivalDir_ByDist(PlayerControl _rival_to_evade, SimpleVector _rival_future_pos, float _pwb_to_rival_dist_pow2)
    {
        if(_pwb_to_rival_dist_pow2>2.2f*2.2f)
            return new SimpleVector(_rival_future_pos.x-ai_controlled_player.posX(), _rival_future_pos.y-ai_controlled_player.posY());
        return new SimpleVector(_rival_to_evade.posX()-ai_controlled_player.posX(), _rival_to_evade.posY()-ai_controlled_player.posY());        
    }
    
    /// <summary>
    /// True only when both the main and closest rivals are within 6 units (36 squared).
    /// </summary>
    public virtual bool needToEvadeBothRivals()
    {
        if(pwb_to_main_rival_dist_pow2<36 && pwb_to_closest_rival_dist_pow2<36)return true;
        return false;
    }
    
    /// <summary>
    /// Requires no charging player, no forward evasion and exactly one rival to evade. After that,
    /// an already running let-go-forward tactic or a chasing or side-attacking rival is enough.
    /// </summary>
    public virtual bool needToLetRivalGoForward(PlayerControl _rival1, SimpleVector _rival1_future_pos)
    {
        if(!matchControl.twxbHasChargingPlayer() && !evade_forward && debug_num_rivals_to_evade==1 && 
            (evade_tactic==AIPlayerTactic.EVADE_TACTIC_LET_CHASING_RIVAL_GO_FORWARD || 
                rivalIsNearAndChasingPWB(_rival1, _rival1_future_pos) ||
                rivalIsNearAndSideAttackingPWB(_rival1, _rival1_future_pos) ))return true;
        
        return false;
    }
    
    /// <summary>
    /// A running rival counts within 5 units (25 squared) now or 4.5 units projected. A non-running
    /// rival counts within 3.5 units (12.25 squared) on either measure.
    /// </summary>
    public virtual bool rivalIsAtDribblingDistance(PlayerControl _rival_to_evade, float _rival_dist_pow2, float _rival_future_dist_pow2)
    {
        if(_rival_to_evade.motion_handler.is_running ? _rival_dist_pow2<(25) || 
                _rival_future_dist_pow2<4.5f*4.5f : 
            _rival_dist_pow2<(12.25f) || 
                _rival_future_dist_pow2<12.25f)return true;
        return false;
    }
    
    
    //SETTERS
    public virtual void setTacticalIntention(int _tactical_intention)       {tactical_intention = _tactical_intention;}    
    public virtual void setEvadeForward(bool _evade_forward)                {evade_forward=_evade_forward;}
    /// <summary>
    /// The float is truncated to int, so 0.7 becomes 0 and -1.0 stays -1; callers pass grid
    /// components of -1, 0 or 1.
    /// </summary>
    public virtual void setEvadeIntentionX(float _intention_x)              {evade_intention_x=(int)_intention_x;}
    public virtual void setEvadeIntentionY(float _intention_y)              {evade_intention_y=(int)_intention_y;}
}

/*
 * Keeps a snapshot of one player's real-time motion (position, facing angles, speed, motion mode,
 * dribbling state) so it can be restored after a tactical phase. saveRealTimeData fills the
 * snapshot from the live player, and the updateRealTimeData_FieldLocation variants overwrite it
 * with the outcome of a field-location search. recoverRealTimeData, recoverStartRealTimeData and
 * makeReadyForRealTime then write it back into player_control. doTacticalMoveByTime splits a block
 * of advance time between a persistent state and field location.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class TacticalMotionHandler
{

	// DATA 

	[Serializable]
	public class PlayerReturnToRealTimeData
	{
	  /// <summary>
	  /// The start_* values are set only in saveRealTimeData, so they keep the pose at save time
	  /// while the other fields may later be overwritten by field-location updates.
	  /// </summary>
	  public float start_pos_x;
      public float start_pos_y;
      public float start_angleX;
      public float start_angleY;

      public float pos_x;
      public float pos_y;
      public float angleX;
      public float angleY;
      public float speed_x;
      public float speed_y;
      public bool is_running;
      public int motion_mode;
      public float angular_motion_handler_move_time;
      public int dribbling_state;
      public float dribbling_state_time;
   }
   /// <summary>
   /// Created once in the constructor and reused, so each save overwrites the previous snapshot in
   /// place.
   /// </summary>
   public TacticalMotionHandler.PlayerReturnToRealTimeData return_to_real_time_data;


   /// <summary>
   /// INSTANCE VARIABLES
   /// </summary>
   private MatchControl matchControl;
   private PlayerControl player_control;


   // BUILD

   public TacticalMotionHandler(PlayerControl _player_control) 
   {
   	  return_to_real_time_data = new TacticalMotionHandler.PlayerReturnToRealTimeData();
   	  player_control = _player_control;
   	  // Cached from the player so locateAtDistFromTargetPos can read the ball position.
   	  matchControl = player_control.matchControl;
   }


   // GENERAL METHODS

   public virtual void doTacticalMoveByTime(float _advance_time)
   {

   	  float _t_adv_time; // where t = tactical

   	  _t_adv_time = 0;

   	  // In a persistent state, advance time is spent on that state first and only the remainder
   	  // goes to field location.
   	  if (player_control.state_handler.isTacticalPersistentState())  // is dribbling tactical state
   	  {
   	  		Debug.Log("TACTICAL MOVE / PERSISTENT STATE:");

   	  		_t_adv_time = player_control.state_handler.estado_time; // the end of dribbling state (promptly), when other type of state comes
   	  		Debug.Log("pass.adv.time: " + _advance_time);
   	  		Debug.Log("t.adv.time: " + _t_adv_time);
   	  		// Caps the state's share at the available time. Example: estado_time 0.3 and
   	  		// _advance_time 1.0 give 0.3 here, leaving 0.7 for field location; estado_time 2.0
   	  		// uses all 1.0 and leaves 0.
   	  		_t_adv_time = _t_adv_time <= _advance_time ? _t_adv_time : _advance_time;
   	  		Debug.Log(" => t.adv.time: " + _t_adv_time);

   	  		player_control.state_handler.setTimeIncreasing(_t_adv_time);
   	  		_advance_time -= _t_adv_time;
   	  }
      
   	  // Also stops on zero or negative input, so field location never runs with a non-positive
   	  // time.
   	  if (_advance_time <= 0) return;

   	  player_control.field_location_handler.tactical_LocateInField_ByTime(_advance_time);

   }



   // TIME DATA METHODS

   public virtual void saveRealTimeData ()
   {
   	  TacticalMotionHandler _this_this = this;

   	  return_to_real_time_data.pos_x = player_control.posX();
   	  return_to_real_time_data.pos_y = player_control.posY();
   	  // Reset first because only the turning/mini-dribbling branch sets a real state, so a stale
   	  // value from an earlier save can't survive.
   	  return_to_real_time_data.dribbling_state = 0;

   	  if (player_control.state_handler.isInTurningOrStartingMiniDribblingState())
        _this_this.savePWBOrientationForDribblingState();
      else
      {
      	  return_to_real_time_data.angleX = player_control.anglesXY.x;
   	  	  return_to_real_time_data.angleY = player_control.anglesXY.y;
      }

   	  // Copied after the angles are chosen, so start_angleX/Y hold the rotation-derived
   	  // orientation when the player was dribbling.
   	  return_to_real_time_data.start_pos_x = player_control.posX();
   	  return_to_real_time_data.start_pos_y = player_control.posY();
   	  return_to_real_time_data.start_angleX = return_to_real_time_data.angleX;
   	  return_to_real_time_data.start_angleY = return_to_real_time_data.angleY;

   	  // Move time 0 and not running are the defaults; updateRealTimeData_FieldLocation may replace
   	  // them later.
   	  return_to_real_time_data.angular_motion_handler_move_time = 0;
   	  return_to_real_time_data.is_running = false;
   	  return_to_real_time_data.motion_mode = player_control.motion_handler.current_motion_mode;
      return_to_real_time_data.speed_x = player_control.motion_handler.speed_x;
      return_to_real_time_data.speed_y = player_control.motion_handler.speed_y;
   

      if (player_control.index == 7)
      Debug.Log ("SAVE SP (" + player_control.index  + "): " + return_to_real_time_data.speed_x + ", " + return_to_real_time_data.speed_y);

   }


   private void savePWBOrientationForDribblingState()
   {

   	  // Uses the rotation handler's normalized current angle rather than anglesXY, because during
   	  // turning or starting a mini-dribble the two can differ.
   	  SimpleVector _angles_xy = GameUtils.getOrientationAnglesFromRotationAngle(
   	  										RotationHandler.helper_normalize_angle( 
   	  															player_control.rotation_handler.current_angle 
   	  															)
   	  										);

   	  return_to_real_time_data.angleX = _angles_xy.x;
   	  return_to_real_time_data.angleY = _angles_xy.y;

   	  return_to_real_time_data.dribbling_state = player_control.state_handler.estado;
   	  // Stores the current state's total time minus estado_time, taken from the state handler at
   	  // save time.
   	  return_to_real_time_data.dribbling_state_time = player_control.state_handler.getTimeForCurrentState() - 
   	  											      player_control.state_handler.estado_time;
   }


   public virtual void updateRealTimeData_PostAction(SimpleVector _pos)
   {

   }
   public virtual void updateRealTimeData_Angles(SimpleVector _angles)
   {
   	
   }
   public virtual void updateRealTimeData_FieldLocation_FoundFieldPos(SimpleVector _pos, SimpleVector _orientation)
   {
      TacticalMotionHandler _this = this;
      _this.updateRealTimeData_FieldLocation(_pos, _orientation, true); // true: found field pos
   }
   public virtual void updateRealTimeData_FieldLocation_NotInFieldPos(SimpleVector _pos, SimpleVector _orientation)
   {
      TacticalMotionHandler _this = this;
      _this.updateRealTimeData_FieldLocation(_pos, _orientation, false); // false: not found field pos
   }
   private void updateRealTimeData_FieldLocation (SimpleVector _pos, SimpleVector _orientation, bool _found_field_pos)
   {

   	  // Stays null when the field position was found, since it is only needed to build a forward
   	  // speed.
   	  SimpleVector new_sp = null;


   	  return_to_real_time_data.pos_x = _pos.x;
   	  return_to_real_time_data.pos_y = _pos.y;

   	  if (player_control.index == 10)
   	  Debug.Log ("UPDATE POS (" + player_control.index  + "): " + return_to_real_time_data.pos_x + ", " + return_to_real_time_data.pos_y );

   	  return_to_real_time_data.angleX = _orientation.x;
   	  return_to_real_time_data.angleY = _orientation.y;

   	  return_to_real_time_data.is_running = false;

   	  // Found means the player should stand at the located spot: motion mode 0 and zero speed.
   	  // That later makes makeReadyForRealTime pick the stand animation.
   	  if (_found_field_pos)
   	  {
   	  	// found field for time advance : stop at time
   	  		return_to_real_time_data.motion_mode = 0;
		  	return_to_real_time_data.angular_motion_handler_move_time = 0;

		  	return_to_real_time_data.speed_x = 0;
	      	return_to_real_time_data.speed_y = 0;
   	  }
   	  else
   	  {
   	  	// not found field for time advance : go forward
   	  		return_to_real_time_data.motion_mode = MotionHandler.MOTION_MODE_ANGULAR;
		  	// Not found means the player keeps moving forward in angular mode for the maximum move
		  	// time.
		  	return_to_real_time_data.angular_motion_handler_move_time = AngularMotionHandler.MAX_MOVE_TIME;

		  	// The angles are cast to int, which drops any fractional part before building a vector
		  	// whose magnitude is the player's current base speed.
		  	new_sp = GameUtils.SimpleVectorFromDirAnglesMagnitude(
		  												(int)_orientation.x, (int)_orientation.y,
		  												player_control.player_stats_control.getCurrentBaseSpeed()
		  												);

		  	return_to_real_time_data.speed_x = new_sp.x;
	      	return_to_real_time_data.speed_y = new_sp.y;
	      	if (player_control.index == 7)
	      	Debug.Log ("SAVE SP (" + player_control.index  + "): " + return_to_real_time_data.speed_x + ", " + return_to_real_time_data.speed_y);
   	  }

   	  

   }

   // RECOVER TIME DATA METHODS

   public virtual void recoverRealTimeData ()
   {

      // Position goes first, then angles with rotation kept in sync, then speed and motion
      // settings. dribbling_state and its time are not written back here.
      player_control.setPosXY(return_to_real_time_data.pos_x, return_to_real_time_data.pos_y);
      player_control.setAngles_SyncRotation(return_to_real_time_data.angleX, return_to_real_time_data.angleY);

      player_control.motion_handler.setSpeedXY(return_to_real_time_data.speed_x, return_to_real_time_data.speed_y);

      if (player_control.index == 10)
      Debug.Log ("RECOVER POS (" + player_control.index + "): "+ player_control.posX() + ", " + player_control.posY());
      
      player_control.motion_handler.setIsRunning(return_to_real_time_data.is_running);
      player_control.motion_handler.setMotionMode ( return_to_real_time_data.motion_mode );

      player_control.motion_handler.angular_motion_handler.setMoveTime ( return_to_real_time_data.angular_motion_handler_move_time );
      player_control.motion_handler.angular_motion_handler.setMoveTime ( return_to_real_time_data.angular_motion_handler_move_time );
   
   }

   public virtual void recoverStartRealTimeData ()
   {
   		// Returns the player to the save-time pose, but is_running comes from the current
   		// snapshot, and stop() then halts motion whatever speed the snapshot held.
   		player_control.setPosXY(return_to_real_time_data.start_pos_x, return_to_real_time_data.start_pos_y);
      	player_control.setAngles_SyncRotation(return_to_real_time_data.start_angleX, return_to_real_time_data.start_angleY);

      	Debug.Log ("RECOVER.start.RT.data(" + player_control.index + "): "+ player_control.posX() + ", " + player_control.posY());
      
     	player_control.motion_handler.setIsRunning(return_to_real_time_data.is_running);
    	player_control.motion_handler.stop();
   	}


   // MOTION METHODS

   public virtual void scaleSpeedXY_ForTacticalActions()
   {
   		// Multiplies the current speed by 0.6. For example, a speed of (5, 0) becomes (3, 0).
   		player_control.motion_handler.scaleSpeedXY ( 0.6f );
   }


   // END MOTION METHODS


   /// <summary>
   /// THESE TWO BELOW ARE PROTOTYPE METHODS
   /// </summary>
   public virtual void makeReadyForRealTime ()
   {
   	   TacticalMotionHandler _this = this;
   	   // Restores the snapshot first, so the speed checks below read the restored values.
   	   _this.recoverRealTimeData();
   	  
      // A persistent state keeps its own animation, so neither stand nor run is started.
      if (!player_control.state_handler.isTacticalPersistentState())
   		if (player_control.motion_handler.speed_x == 0 && player_control.motion_handler.speed_y == 0)
   			player_control.startStandAnimationFaceBall ();
   		else
   		{
   			Debug.Log ("speed: " + player_control.motion_handler.speed_x + ", " + player_control.motion_handler.speed_y +
   						" <- " + return_to_real_time_data.speed_x + ", " + return_to_real_time_data.speed_y);
   			player_control.startRunAnimationFaceBall ();
   		}
   			


   }

   public virtual void locateAtDistFromTargetPos (float _dist, SimpleVector _target_pos)
   {

        // The negated distance flips the player-to-target direction. With the player at (0,0), the
        // target at (10,0) and _dist 2, the offset is (-2,0).
        SimpleVector _new_pos = GameUtils.SimpleVectorFromStartPosToEndPosMagnitude(

                                      new SimpleVector (player_control.posX(), player_control.posY()), // pos_player
                                      _target_pos,
                                      -_dist // we go from player pos to target, so we need to turn that dist negative
                                ); // vector

        // The offset is added to the ball's position, not to _target_pos or the player's own
        // position.
        player_control.setPosXY(
            matchControl.ball_control.posX() + _new_pos.x,
            matchControl.ball_control.posY() + _new_pos.y
        );
   }

}

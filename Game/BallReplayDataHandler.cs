/*
 * Records the ball's motion events into fixed-size ring buffers during a match and plays them back
 * later as a replay. While the match is in recording mode, each add method writes one event into
 * position_data at the slot given by getNextAvailablePositionRecordIndex and then calls
 * notifyNewPositionRecordAdded, which either grows the count or, once the buffer is full, advances
 * the oldest index so the next write overwrites the oldest event. addStartReplayRecord separately
 * snapshots the ball's whole state into a second ring, start_position_data. saveCurrentReplay
 * unrolls the event ring oldest-first into saved_position_data and chooses a start snapshot.
 * startReplay applies the chosen snapshot and skips events that come before the replay start, and
 * showReplay then applies the remaining events as replay time passes, re-deriving speeds so the
 * ball reaches each next recorded position on time. Start creates every array and the BallControl
 * reference, so no other method works before it has run.
 */
using UnityEngine;

[System.Serializable]
public class BallReplayDataHandler : MonoBehaviour {
	/// <summary>
	/// Ring buffer of recorded events with NUM_REPLAY_RECORDS slots; slot order is only
	/// chronological when read from position_data_oldest onward.
	/// </summary>
	public BallReplayPositionData[] position_data;
	/// <summary>
	/// Number of valid events, which counts up to NUM_REPLAY_RECORDS and then stays there while
	/// position_data_oldest moves instead.
	/// </summary>
	public int position_data_total;
	/// <summary>
	/// Index of the oldest surviving event; it only moves once the buffer is full and wraps to 0 at
	/// the end.
	/// </summary>
	public int position_data_oldest;

	/// <summary>
	/// Linear copy of the ring made by saveCurrentReplay, with index 0 holding the oldest event, so
	/// playback can walk it in order without wrapping.
	/// </summary>
	public BallReplayPositionData[] saved_position_data;
	public int saved_position_data_total;

	/// <summary>
	/// Index of the next saved event that showReplay will apply; it only increases during a replay.
	/// </summary>
	public int replay_position_head_index;
	
	/// <summary>
	/// Second ring buffer holding full-state snapshots of the ball, one of which becomes the
	/// replay's starting state.
	/// </summary>
	public BallReplayPositionData[] start_position_data;
	public int start_replay_data_total;
	public int start_replay_data_oldest;

	/// <summary>
	/// The snapshot that startReplay applies, copied in by saveReplayStartRecord.
	/// </summary>
	public BallReplayPositionData saved_start_position_data;

	/// <summary>
	/// Chosen by calcBestStartReplayTimestampAndIndex; the index points into start_position_data
	/// and the timestamp is that snapshot's time, or -1 if no snapshot qualified.
	/// </summary>
	public int saved_replay_start_index;
	public float saved_replay_start_timestamp;

	private BallControl ball_control;
	virtual public void Start () {
		int i;
		
		// Every recording and playback path reads or drives the ball through this reference.
		ball_control = (BallControl)gameObject.GetComponent (typeof(BallControl));
		
		// Each slot gets its own object up front because assign later overwrites the fields in
		// place instead of replacing the objects.
		position_data = new BallReplayPositionData[ReplayDataHandler.NUM_REPLAY_RECORDS];
		saved_position_data = new BallReplayPositionData[ReplayDataHandler.NUM_REPLAY_RECORDS];
		for(i=0; i<ReplayDataHandler.NUM_REPLAY_RECORDS; ++i) {
			position_data[i] = new BallReplayPositionData();
			saved_position_data[i] = new BallReplayPositionData();
		}
		
		start_position_data = new BallReplayPositionData[ReplayDataHandler.NUM_START_REPLAY_RECORDS];
		for(i=0; i<ReplayDataHandler.NUM_START_REPLAY_RECORDS; i++) {
			start_position_data[i] = new BallReplayPositionData();
		}
		saved_start_position_data = new BallReplayPositionData();
	}
	
	//------------------------
	//info
	//------------------------
	virtual public int getNextAvailableStartReplayRecordIndex() {
		// While the ring is not full, the next free slot is the count; once full, the oldest slot
		// is reused. With 4 slots, a total of 4 and oldest 1, this returns 1.
		return (start_replay_data_total >= ReplayDataHandler.NUM_START_REPLAY_RECORDS)?start_replay_data_oldest:start_replay_data_total;
	}
	virtual public int getLastAddedStartReplayRecordIndex() {
		// The newest record sits just before the oldest one when full (wrapping 0 to the last
		// slot), otherwise at total-1, which is -1 for an empty ring.
		return (start_replay_data_total >= ReplayDataHandler.NUM_START_REPLAY_RECORDS)?((start_replay_data_oldest != 0)?(start_replay_data_oldest-1):ReplayDataHandler.NUM_START_REPLAY_RECORDS-1):start_replay_data_total-1;
	}
	/// <summary>
	/// Must be called after each write into the slot from getNextAvailableStartReplayRecordIndex,
	/// or the next write lands in the same slot.
	/// </summary>
	virtual public void notifyNewStartReplayRecordAdded() {
		if (start_replay_data_total < ReplayDataHandler.NUM_START_REPLAY_RECORDS) {
			start_replay_data_total++;
		}else {
			start_replay_data_oldest++;
			if (start_replay_data_oldest == ReplayDataHandler.NUM_START_REPLAY_RECORDS) start_replay_data_oldest = 0;
		}
	}
	/// <summary>
	/// Same ring rule as the start snapshots: with 4 slots, after 5 additions total is 4, oldest is
	/// 1 and the next write goes to slot 1.
	/// </summary>
	virtual public int getNextAvailablePositionRecordIndex() {
		return (position_data_total >= ReplayDataHandler.NUM_REPLAY_RECORDS)?position_data_oldest:position_data_total;
	}
	/// <summary>
	/// Returns -1 when no event has been recorded, so callers that index with it need at least one
	/// record.
	/// </summary>
	virtual public int getLastAddedPositionRecordIndex() {
		return (position_data_total >= ReplayDataHandler.NUM_REPLAY_RECORDS)?((position_data_oldest != 0)?(position_data_oldest-1):ReplayDataHandler.NUM_REPLAY_RECORDS-1):position_data_total-1;
	}
	/// <summary>
	/// Once full, advancing oldest discards the event that was just overwritten; for example,
	/// oldest 3 in a 4-slot ring wraps to 0.
	/// </summary>
	virtual public void notifyNewPositionRecordAdded() {
		if (position_data_total < ReplayDataHandler.NUM_REPLAY_RECORDS) {
			position_data_total++;
		}else {
			position_data_oldest ++;
			if (position_data_oldest == ReplayDataHandler.NUM_REPLAY_RECORDS) position_data_oldest = 0;
		}
	}

	//------------------------
	//add record
	//------------------------
	virtual public void addStartReplayRecord() {
		// Unlike the event recorders, this runs without checking replay_mode.
		int position_index;
		position_index = getNextAvailableStartReplayRecordIndex();
		
		// The checks run in priority order: an attached ball is recorded as attached to the player
		// holding it, even if motion state is also set, and only a free ball falls through to the
		// flight, rolling and stopped cases.
		if (ball_control.attach_mode == BallControl.ATTACH_MODE_HAND_R) {
			start_position_data[position_index].assign(BallReplayPositionData.ORDER_ATTACH_TO_HAND_R, ball_control.getMatchControl().player_with_ball,0,0,0,0,0);
		}else if (ball_control.attach_mode == BallControl.ATTACH_MODE_HAND_L) {
			start_position_data[position_index].assign(BallReplayPositionData.ORDER_ATTACH_TO_HAND_L, ball_control.getMatchControl().player_with_ball,0,0,0,0,0);
		}else if (ball_control.attach_mode == BallControl.ATTACH_MODE_CHEST) {
			start_position_data[position_index].assign(BallReplayPositionData.ORDER_ATTACH_TO_CHEST, ball_control.getMatchControl().player_with_ball,0,0,0,0,0);
		}else if (ball_control.parabolic_motion_control.isFlying()) {
			// A nonzero effect type selects the longer record that also stores the effect vector
			// and its two times.
			if (ball_control.parabolic_motion_control.trayectory_effect_type != 0) {
				start_position_data[position_index].assign(BallReplayPositionData.ORDER_START_PARABOLIC_MOTION_WITH_EFFECT, ball_control.parabolic_motion_control.speed_x, ball_control.parabolic_motion_control.speed_y, ball_control.parabolic_motion_control.speed_h0, ball_control.parabolic_motion_control.pos_x0, ball_control.parabolic_motion_control.pos_y0, ball_control.posH(), ball_control.parabolic_motion_control.time, ball_control.parabolic_motion_control.t_back_to_ground, ball_control.parabolic_motion_control.trayectory_effect_type, ball_control.parabolic_motion_control.trayectory_effect_vector.x, ball_control.parabolic_motion_control.trayectory_effect_vector.y, ball_control.parabolic_motion_control.trayectory_effect_vector.z, ball_control.parabolic_motion_control.trayectory_effect_time01, ball_control.parabolic_motion_control.trayectory_effect_time02);
			}else {
				start_position_data[position_index].assign(BallReplayPositionData.ORDER_START_PARABOLIC_MOTION, ball_control.parabolic_motion_control.speed_x, ball_control.parabolic_motion_control.speed_y, ball_control.parabolic_motion_control.speed_h0, ball_control.parabolic_motion_control.pos_x0, ball_control.parabolic_motion_control.pos_y0, ball_control.posH(), ball_control.parabolic_motion_control.time, ball_control.parabolic_motion_control.t_back_to_ground);
			}
		}else if (ball_control.parabolic_motion_control.isRolling()) {
			// Rolling is stored like a flight, but with -1 in the back-to-ground slot.
			start_position_data[position_index].assign(BallReplayPositionData.ORDER_START_ROLLING_MOTION, ball_control.parabolic_motion_control.speed_x, ball_control.parabolic_motion_control.speed_y, ball_control.parabolic_motion_control.speed_h0, ball_control.parabolic_motion_control.pos_x0, ball_control.parabolic_motion_control.pos_y0, ball_control.posH(), ball_control.parabolic_motion_control.time, -1);
		}else {
			// A stopped ball keeps only its current position, with zero speeds.
			start_position_data[position_index].assign(BallReplayPositionData.ORDER_STOP, 0,0,0, ball_control.posX(), ball_control.posY(), ball_control.posH(),0,0);
		}
		notifyNewStartReplayRecordAdded();
	}
	
	virtual public void addReplayStartParabolicMotionRecord_Malla() {
		int position_index;
		int last_record_index;
		bool found;
		
		// Events are only captured while the match is recording; outside that mode this does
		// nothing.
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;
		
		position_index = getNextAvailablePositionRecordIndex();
		
		// The search starts at the slot just before the write slot, which is the newest event,
		// wrapping to the last slot.
		last_record_index = position_index - 1;
		if (last_record_index == -1) last_record_index = ReplayDataHandler.NUM_REPLAY_RECORDS - 1;
		
		found = false;
		// Walks backwards to find the most recent plain parabolic start. In a ring that is not yet
		// full, reaching index -1 jumps to position_index, which ends the loop. In a full ring the
		// walk wraps round and ends once it comes back to the write slot.
		while (!found && last_record_index != position_index) {
			if (position_data[last_record_index].order_id == BallReplayPositionData.ORDER_START_PARABOLIC_MOTION) {
				found = true;
			}else {
				last_record_index--;
				if (last_record_index == -1) {
					if (position_data_total < ReplayDataHandler.NUM_REPLAY_RECORDS) last_record_index = position_index;
					else last_record_index = ReplayDataHandler.NUM_REPLAY_RECORDS - 1;
				}
			}
		}
		if (position_data_total == ReplayDataHandler.NUM_REPLAY_RECORDS && last_record_index == -1) last_record_index = ReplayDataHandler.NUM_REPLAY_RECORDS - 1;
		

		// If that earlier flight began more than HALF_GOAL_WIDTH from centre on x and more than
		// 2.2 beyond the field half height on y, it is overwritten in place with the current
		// flight instead of a new event being appended.
		if (last_record_index != -1 && position_data[last_record_index].order_id == BallReplayPositionData.ORDER_START_PARABOLIC_MOTION && 
		    (Mathf.Abs(position_data[last_record_index].pos_x0) > MatchControl.HALF_GOAL_WIDTH && Mathf.Abs(position_data[last_record_index].pos_y0) > (MatchControl.getFIELD_HALF_HEIGHT() + 2.2f))) {
			position_data[last_record_index].assign(BallReplayPositionData.ORDER_START_PARABOLIC_MOTION, ball_control.parabolic_motion_control.speed_x, ball_control.parabolic_motion_control.speed_y, ball_control.parabolic_motion_control.speed_h0, ball_control.parabolic_motion_control.pos_x0, ball_control.parabolic_motion_control.pos_y0, ball_control.posH(), ball_control.parabolic_motion_control.time, ball_control.parabolic_motion_control.t_back_to_ground);
		}else {
			// Otherwise the flight is appended as a new event and the ring counters advance.
			position_data[position_index].assign(BallReplayPositionData.ORDER_START_PARABOLIC_MOTION, ball_control.parabolic_motion_control.speed_x, ball_control.parabolic_motion_control.speed_y, ball_control.parabolic_motion_control.speed_h0, ball_control.parabolic_motion_control.pos_x0, ball_control.parabolic_motion_control.pos_y0, ball_control.posH(), ball_control.parabolic_motion_control.time, ball_control.parabolic_motion_control.t_back_to_ground);
			notifyNewPositionRecordAdded();
		}
	}

	virtual public void addReplayStartParabolicMotionRecord() {
		int position_index;
		int last_record_index;
		
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;

		position_index = getNextAvailablePositionRecordIndex();
		
		// The newest event is just before the write slot, wrapping to the last slot when the ring
		// is full; in an empty ring it stays -1, which forces the append path.
		last_record_index = position_index - 1;
		if (position_data_total == ReplayDataHandler.NUM_REPLAY_RECORDS && last_record_index == -1) last_record_index = ReplayDataHandler.NUM_REPLAY_RECORDS - 1;
		
		// A parabolic start whose time equals the current level time is replaced instead of
		// duplicated, so several starts issued in the same frame leave one event.
		if (last_record_index != -1 && position_data[last_record_index].time == Time.timeSinceLevelLoad && position_data[last_record_index].order_id == BallReplayPositionData.ORDER_START_PARABOLIC_MOTION) {
			position_data[last_record_index].assign(BallReplayPositionData.ORDER_START_PARABOLIC_MOTION, ball_control.parabolic_motion_control.speed_x, ball_control.parabolic_motion_control.speed_y, ball_control.parabolic_motion_control.speed_h0, ball_control.parabolic_motion_control.pos_x0, ball_control.parabolic_motion_control.pos_y0, ball_control.posH(), ball_control.parabolic_motion_control.time, ball_control.parabolic_motion_control.t_back_to_ground);
		}else {
			position_data[position_index].assign(BallReplayPositionData.ORDER_START_PARABOLIC_MOTION, ball_control.parabolic_motion_control.speed_x, ball_control.parabolic_motion_control.speed_y, ball_control.parabolic_motion_control.speed_h0, ball_control.parabolic_motion_control.pos_x0, ball_control.parabolic_motion_control.pos_y0, ball_control.posH(), ball_control.parabolic_motion_control.time, ball_control.parabolic_motion_control.t_back_to_ground);
			notifyNewPositionRecordAdded();
		}
	}
	
	/// <summary>
	/// Retimes the newest event, and every event sharing its timestamp, to the time of the latest
	/// earlier event that is not a parabolic start, plus _duration.
	/// </summary>
	virtual public void updatePreviousParabolicMotionRecordDuration(float _duration) {
		float oldTime;
		float newTime;
		
		bool found;
		int i;
		
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;
		
		found = false;
		// Starts one slot before the newest event; a negative index wraps to total-1.
		i = getLastAddedPositionRecordIndex()-1;
		if (i < 0) i = position_data_total-1;
		// Skips back over both kinds of parabolic start. The loop only ends when it finds some
		// other kind of record, so the buffer must hold one.
		while (!found) {
			if (position_data[i].order_id != BallReplayPositionData.ORDER_START_PARABOLIC_MOTION && position_data[i].order_id != BallReplayPositionData.ORDER_START_PARABOLIC_MOTION_WITH_EFFECT) found = true;
			else {
				i--;
				if (i < 0) i = position_data_total-1;
			}
		}
		
		newTime = position_data[i].time;
		oldTime = position_data[getLastAddedPositionRecordIndex()].time;
		// Example: if the anchor event is at 10.0, the newest at 10.3 and _duration is 0.5, the
		// newest becomes 10.5.
		position_data[getLastAddedPositionRecordIndex()].time = newTime + _duration;
		// Any other event stamped with the old time (10.3 in the example) is moved to 10.5 as
		// well, so events from the same moment stay together.
		for (i=0; i<position_data_total; ++i) {
			if (position_data[i].time == oldTime) position_data[i].time = newTime + _duration;
		}
	}
	virtual public void addReplayStartRollingMotionRecord() {
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;

		// Rolling uses -1 in the back-to-ground slot, matching the rolling case of the start
		// snapshot.
		position_data[getNextAvailablePositionRecordIndex()].assign(BallReplayPositionData.ORDER_START_ROLLING_MOTION, ball_control.parabolic_motion_control.speed_x, ball_control.parabolic_motion_control.speed_y, ball_control.parabolic_motion_control.speed_h0, ball_control.parabolic_motion_control.pos_x0, ball_control.parabolic_motion_control.pos_y0, ball_control.posH(), ball_control.parabolic_motion_control.time, -1);
		notifyNewPositionRecordAdded();
	}
	
	virtual public void addReplaySetRotationSpeedRecord() {
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;

		// The four components of the ball's local rotation quaternion are stored in the speed and
		// position slots; the remaining slots are zero.
		position_data[getNextAvailablePositionRecordIndex()].assign(BallReplayPositionData.ORDER_SET_ROTATION_SPEED, transform.localRotation.x, transform.localRotation.y, transform.localRotation.z, transform.localRotation.w, 0,0,0,0);
		notifyNewPositionRecordAdded();
	}

	virtual public void addReplayStartEffectRecord() {
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;

		// This does not append. It rewrites the newest event as a flight with effect, so it must
		// follow a parabolic start record, and it needs a non-empty ring because the newest index
		// is -1 when empty.
		position_data[getLastAddedPositionRecordIndex()].assign(BallReplayPositionData.ORDER_START_PARABOLIC_MOTION_WITH_EFFECT, ball_control.parabolic_motion_control.speed_x, ball_control.parabolic_motion_control.speed_y, ball_control.parabolic_motion_control.speed_h0, ball_control.parabolic_motion_control.pos_x0, ball_control.parabolic_motion_control.pos_y0, ball_control.posH(), ball_control.parabolic_motion_control.time, ball_control.parabolic_motion_control.t_back_to_ground, ball_control.parabolic_motion_control.trayectory_effect_type, ball_control.parabolic_motion_control.trayectory_effect_vector.x, ball_control.parabolic_motion_control.trayectory_effect_vector.y, ball_control.parabolic_motion_control.trayectory_effect_vector.z, ball_control.parabolic_motion_control.trayectory_effect_time01, ball_control.parabolic_motion_control.trayectory_effect_time02);
	}
	
	virtual public void addReplayStopRecord() {
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;

		position_data[getNextAvailablePositionRecordIndex()].assign(BallReplayPositionData.ORDER_STOP, 0,0,0, ball_control.posX(), ball_control.posY(), ball_control.posH(),0,0);
		notifyNewPositionRecordAdded();
	}
	
	virtual public void addReplayStopEffectRecord() {
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;

		position_data[getNextAvailablePositionRecordIndex()].assign(BallReplayPositionData.ORDER_STOP_EFFECT, 0, 0, 0, 0, 0, 0, 0, 0);
		notifyNewPositionRecordAdded();
	}
	
	virtual public void addReplayAttachToHandRRecord(PlayerControl _player_control) {
		Vector3 position_vector = new Vector3();
		
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;

		// The world y and z are swapped, so the stored vector holds x, then z, then y.
		position_vector.Set(transform.position.x, transform.position.z, transform.position.y);
		// The player is stored by default_index together with the ball's position at the moment of
		// attaching.
		position_data[getNextAvailablePositionRecordIndex()].assign(BallReplayPositionData.ORDER_ATTACH_TO_HAND_R, _player_control.default_index, position_vector.x, position_vector.y, position_vector.z);
		notifyNewPositionRecordAdded();
	}
	virtual public void addReplayAttachToHandLRecord(PlayerControl _player_control) {
		Vector3 position_vector = new Vector3();
		
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;

		position_vector.Set(transform.position.x, transform.position.z, transform.position.y);
		position_data[getNextAvailablePositionRecordIndex()].assign(BallReplayPositionData.ORDER_ATTACH_TO_HAND_L, _player_control.default_index, position_vector.x, position_vector.y, position_vector.z);
		notifyNewPositionRecordAdded();
	}
	
	virtual public void addReplayAttachToChestRecord(PlayerControl _player_control) {
		Vector3 position_vector = new Vector3();
		
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;

		position_vector.Set(transform.position.x, transform.position.z, transform.position.y);
		position_data[getNextAvailablePositionRecordIndex()].assign(BallReplayPositionData.ORDER_ATTACH_TO_CHEST, _player_control.default_index, position_vector.x, position_vector.y, position_vector.z);
		notifyNewPositionRecordAdded();
	}
	
	/// <summary>
	/// No replay_mode check here, so a detach is written whenever this is called.
	/// </summary>
	virtual public void addReplayDeattachRecord() {
		Vector3 position_vector = new Vector3();

		position_vector.Set(transform.position.x, transform.position.z, transform.position.y);
		position_data[getNextAvailablePositionRecordIndex()].assign(BallReplayPositionData.ORDER_DEATTACH, -1, position_vector.x, position_vector.y, position_vector.z);
		notifyNewPositionRecordAdded();
	}
	
	/// <summary>
	/// Both goal notifications are also recorded without checking replay_mode.
	/// </summary>
	virtual public void addReplayNotifyEffectGoalRecord() {
		position_data[getNextAvailablePositionRecordIndex()].assign(BallReplayPositionData.ORDER_NOTIFY_EFFECT_GOAL, -1, -1, -1, -1);
		notifyNewPositionRecordAdded();
	}
	virtual public void addReplayNotifyGoalRecord() {
		position_data[getNextAvailablePositionRecordIndex()].assign(BallReplayPositionData.ORDER_NOTIFY_GOAL, -1, -1, -1, -1);
		notifyNewPositionRecordAdded();
	}

	virtual public void addReplayEnableTrailRecord() {
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;
		
		position_data[getNextAvailablePositionRecordIndex()].assign(BallReplayPositionData.ORDER_ENABLE_TRAIL_EMISSION, -1, -1, -1, -1);
		notifyNewPositionRecordAdded();
	}
	
	virtual public void addReplayDisableTrailRecord() {
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;
		
		position_data[getNextAvailablePositionRecordIndex()].assign(BallReplayPositionData.ORDER_DISABLE_TRAIL_EMISSION, -1, -1, -1, -1);
		notifyNewPositionRecordAdded();
	}
	
	virtual public void addReplayEnableWindRecord() {
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;
		
		position_data[getNextAvailablePositionRecordIndex()].assign(BallReplayPositionData.ORDER_ENABLE_WIND_EMISSION, -1, -1, -1, -1);
		notifyNewPositionRecordAdded();
	}
	
	virtual public void addReplayDisableWindRecord() {
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;
		
		position_data[getNextAvailablePositionRecordIndex()].assign(BallReplayPositionData.ORDER_DISABLE_WIND_EMISSION, -1, -1, -1, -1);
		notifyNewPositionRecordAdded();
	}
	
	virtual public void addReplayEnableGlowRecord() {
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;
		
		// Captures the glow particle system's current colour, size and lifetime, so playback can
		// restore the same glow.
		position_data[getNextAvailablePositionRecordIndex()].assign(BallReplayPositionData.ORDER_ENABLE_GLOW_EMISSION, -1, ball_control.glow_particle_system.startColor.r, ball_control.glow_particle_system.startColor.g, ball_control.glow_particle_system.startColor.b, ball_control.glow_particle_system.startSize, ball_control.glow_particle_system.startLifetime);
		notifyNewPositionRecordAdded();
	}
	
	virtual public void addReplayDisableGlowRecord() {
		if (ball_control.getMatchControl().replay_mode != MatchControl.REPLAY_MODE_RECORDING) return;
		
		position_data[getNextAvailablePositionRecordIndex()].assign(BallReplayPositionData.ORDER_DISABLE_GLOW_EMISSION, -1, -1,-1,-1);
		notifyNewPositionRecordAdded();
	}

	//------------------------
	//Do
	//------------------------
	virtual public void startRecording() {
		// Resetting the counters empties both rings logically; old objects stay in the arrays and
		// are overwritten by later writes.
		start_replay_data_total = 0;
		start_replay_data_oldest = 0;
		position_data_total = 0;
		position_data_oldest = 0;
		
		// Every recording begins with a full-state snapshot, so a replay always has at least one
		// state to start from.
		addStartReplayRecord();
	}

	virtual public void saveCurrentReplay() {
		int i, j;
		
		// Copies the ring in chronological order: with 4 slots, oldest 1 and total 4, slots 1, 2,
		// 3 and 0 go to saved indices 0 to 3.
		for (i=0; i<position_data_total; i++) {
			j = position_data_oldest + i;
			saved_position_data[i].assign(position_data[j%ReplayDataHandler.NUM_REPLAY_RECORDS]);
		}
		
		saved_position_data_total = position_data_total;

		// Its return value is unused; the choice is left in saved_replay_start_index and
		// saved_replay_start_timestamp.
		calcBestStartReplayTimestampAndIndex();
	}
	/// <summary>
	/// Copies one snapshot, so later recording that overwrites start_position_data does not change
	/// the replay's start state.
	/// </summary>
	virtual public void saveReplayStartRecord(int _record_index) {
		saved_start_position_data.assign(start_position_data[_record_index]);
	}
	
	virtual public void startReplay() {
		// Playback restarts from the first saved event; the loop below then moves past those that
		// come before the start time.
		replay_position_head_index = 0;
		
		//apply start record
		saved_start_position_data.apply(ball_control);
		
		// lastPos is set to the freshly applied position, so the motion control starts from where
		// the snapshot placed the ball.
		ball_control.parabolic_motion_control.lastPos.Set(ball_control.posX(), ball_control.posY(), ball_control.posH());
		
		//start from best time
		while (replay_position_head_index < saved_position_data_total && ((saved_position_data[replay_position_head_index].time < ball_control.getMatchControl().replay_start_timestamp))) {
			// Events earlier than the match's replay_start_timestamp are skipped, not applied,
			// because the snapshot already holds the ball's state at that point.
			replay_position_head_index++;
		}
		//interpolate speed
		if (saved_start_position_data.order_id == BallReplayPositionData.ORDER_START_ROLLING_MOTION) interpolateSpeed_RollingMotion(-1);
		else if (saved_start_position_data.order_id == BallReplayPositionData.ORDER_START_PARABOLIC_MOTION) interpolateSpeed_ParabolicMotion(-1);
		
		// Visual emissions start off, and recorded enable events switch them back on as playback
		// reaches them.
		ball_control.disableGlowEmission();
		ball_control.disableWindEmission();
		ball_control.disableTrailRendering();
		
		ball_control.collided_malla = false;
	}
	
	//t: time elapsed since replay_start_timestamp
	virtual public void showReplay(float _t) {
		//hack: while playing replay some collision shouldnt be detected
		if (ball_control.ball_collider.enabled) return;
		
		// Applies every event that is due by replay_start_timestamp + _t, so a long frame can
		// apply several events in one call.
		while (replay_position_head_index < saved_position_data_total && ((ball_control.getMatchControl().replay_start_timestamp+_t >= saved_position_data[replay_position_head_index].time))) {
			saved_position_data[replay_position_head_index].apply(ball_control);
			
			// The final event has nothing after it to aim at, so its speed is left as recorded.
			if (!isLastReplayPositionRecord(replay_position_head_index)) {
				//interpolate speed
				if (saved_position_data[replay_position_head_index].order_id == BallReplayPositionData.ORDER_START_ROLLING_MOTION) interpolateSpeed_RollingMotion(replay_position_head_index);
				else if (saved_position_data[replay_position_head_index].order_id == BallReplayPositionData.ORDER_START_PARABOLIC_MOTION) interpolateSpeed_ParabolicMotion(replay_position_head_index);
			}

			replay_position_head_index++;
		}
	}
	
	//------------------------
	//Check
	//------------------------
	virtual public bool isLastReplayPositionRecord(int _record_index) {
		// Indexes the saved linear copy, not the ring.
		return _record_index == saved_position_data_total - 1;
	}
	/// <summary>
	/// Recomputes the rolling push so that the ball, from where it is now, reaches the next event
	/// that fixes its position in that event's time gap. An index of -1 means the start snapshot.
	/// </summary>
	virtual public void interpolateSpeed_RollingMotion(int _record_index0) {
		float t0;					//t0 = start time
		float x2, y2;				//x2, y2 = pos of the next stop record
		float tt;					//stop time
		
		int i;
		bool stop;
		
		//search t0 and the next stop record
		if (_record_index0 < 0) t0 = saved_start_position_data.time;
		else t0 = saved_position_data[_record_index0].time;
		
		stop = false;
		i = _record_index0 + 1;
		// The search stops at the first stop, attach, rolling or parabolic event. Because of the
		// continue, i stays on that event. With -1, the scan begins at saved index 0 and ignores
		// events timed before the snapshot.
		while (i < saved_position_data_total && !stop) {
			if (_record_index0 >= 0 || saved_position_data[i].time >= t0)
			if (saved_position_data[i].order_id == BallReplayPositionData.ORDER_STOP || saved_position_data[i].order_id == BallReplayPositionData.ORDER_ATTACH_TO_CHEST || saved_position_data[i].order_id == BallReplayPositionData.ORDER_ATTACH_TO_HAND_R || saved_position_data[i].order_id == BallReplayPositionData.ORDER_ATTACH_TO_HAND_L || saved_position_data[i].order_id == BallReplayPositionData.ORDER_START_ROLLING_MOTION || saved_position_data[i].order_id == BallReplayPositionData.ORDER_START_PARABOLIC_MOTION || saved_position_data[i].order_id== BallReplayPositionData.ORDER_START_PARABOLIC_MOTION_WITH_EFFECT) {
				stop = true;
				continue;
			}
			i++;
		}
		
		if (stop) {
			//x2, y2
			tt = saved_position_data[i].time - t0;
			// The travel time is capped just under rolling_stop_time; for example, with a stop
			// time of 2.0 a 3.0 gap becomes 1.995.
			if (tt > ball_control.parabolic_motion_control.rolling_stop_time) tt = ball_control.parabolic_motion_control.rolling_stop_time - 0.005f;
			
			// For a flight target, the aim point is where that flight was t_current into its
			// motion, which is its start position plus speed times t_current.
			if (saved_position_data[i].order_id == BallReplayPositionData.ORDER_START_PARABOLIC_MOTION || saved_position_data[i].order_id == BallReplayPositionData.ORDER_START_PARABOLIC_MOTION_WITH_EFFECT) {
				x2 = saved_position_data[i].pos_x0 + saved_position_data[i].speed_x * saved_position_data[i].t_current;
				y2 = saved_position_data[i].pos_y0 + saved_position_data[i].speed_y * saved_position_data[i].t_current;
			}else {
				x2 = saved_position_data[i].pos_x0;
				y2 = saved_position_data[i].pos_y0;
			}
			
			// If no later positioning event exists, nothing is changed and the recorded speed
			// stands.
			ball_control.playerPushFromPosToTargetTime(ball_control.posX(), ball_control.posY(), x2, y2, tt);
		}
	}
	/// <summary>
	/// Re-derives a flight so the ball, from its current position, reaches the next positioning
	/// event after exactly the recorded time gap, including the height it should have there.
	/// </summary>
	virtual public void interpolateSpeed_ParabolicMotion(int _record_index0) {
		float t0;					//t0 = start time
		float current_t0;			//lag til time of the previous record
		float x2, y2;				//x2, y2 = pos of the next stop record
		float vx, vy;				//vx, vy = interpolated speed
		float tt;					//stop time
		
		int i;
		bool stop;
		
		float vh0;
		float h0;
		
		//search t0 and the next stop record
		if (_record_index0 < 0) t0 = saved_start_position_data.time;
		else t0 = saved_position_data[_record_index0].time;
		
		stop = false;
		i = _record_index0 + 1;
		while (i < saved_position_data_total && !stop) {
			if (_record_index0 >= 0 || saved_position_data[i].time >= t0)
			if (saved_position_data[i].order_id == BallReplayPositionData.ORDER_STOP || saved_position_data[i].order_id == BallReplayPositionData.ORDER_ATTACH_TO_CHEST || saved_position_data[i].order_id == BallReplayPositionData.ORDER_ATTACH_TO_HAND_R || saved_position_data[i].order_id == BallReplayPositionData.ORDER_ATTACH_TO_HAND_L || saved_position_data[i].order_id == BallReplayPositionData.ORDER_START_ROLLING_MOTION || saved_position_data[i].order_id == BallReplayPositionData.ORDER_START_PARABOLIC_MOTION || saved_position_data[i].order_id== BallReplayPositionData.ORDER_START_PARABOLIC_MOTION_WITH_EFFECT) {
				stop = true;
				continue;
			}
			i++;
		}
		
		// All the derived values below divide by tt, the gap between the two events' times.
		if (stop) {
			//x2, y2
			tt = saved_position_data[i].time-t0;
			
			if (saved_position_data[i].order_id == BallReplayPositionData.ORDER_START_PARABOLIC_MOTION || saved_position_data[i].order_id == BallReplayPositionData.ORDER_START_PARABOLIC_MOTION_WITH_EFFECT) {
				x2 = saved_position_data[i].pos_x0 + saved_position_data[i].speed_x * saved_position_data[i].t_current;
				y2 = saved_position_data[i].pos_y0 + saved_position_data[i].speed_y * saved_position_data[i].t_current;
			}else {
				x2 = saved_position_data[i].pos_x0;
				y2 = saved_position_data[i].pos_y0;
			}
			
			//t0
			if (_record_index0 < 0) current_t0 = saved_start_position_data.t_current;
			else current_t0 = saved_position_data[_record_index0].t_current;
			
			//v
			vx = (x2 - ball_control.parabolic_motion_control.posX) / tt;
			vy = (y2 - ball_control.parabolic_motion_control.posY) / tt;
			ball_control.parabolic_motion_control.speed_x = vx;
			ball_control.parabolic_motion_control.speed_y = vy;
			
			//x0, y0, h0 (apply)
			if (current_t0 == 0) {
				if (saved_position_data[i].t_current == 0) {
					ball_control.parabolic_motion_control.startParabolicMotionFromMaxTime_GROUND(tt);
				}else if (saved_position_data[i].t_current != 0) {
					// Target height is the ball radius plus the target flight's height at its
					// t_current: speed_h0 4 and t_current 0.5 give BALL_RADIUS + 2 −
					// 0.125·GRAVITY.
					vh0 = BallControl.BALL_RADIUS + saved_position_data[i].speed_h0 * saved_position_data[i].t_current - MatchControl.GRAVITY*saved_position_data[i].t_current*saved_position_data[i].t_current*0.5f;
					ball_control.parabolic_motion_control.startParabolicMotionToHeightFromTime_GROUND(tt, vh0);
				}
			}else {
				// For a flight already in progress, the origin is projected back so that after
				// current_t0 + tt the ball is at the target. With x2 20, vx 5, current_t0 1 and tt
				// 2, pos_x0 is 5.
				ball_control.parabolic_motion_control.pos_x0 = x2 - vx*(current_t0+tt);
				ball_control.parabolic_motion_control.pos_y0 = y2 - vy*(current_t0+tt);
	
				// The starting height comes from the source event, or from the snapshot when the
				// index is -1.
				if (_record_index0 == -1) h0 = saved_start_position_data.pos_h0;
				else h0 = saved_position_data[_record_index0].pos_h0;
				if (saved_position_data[i].t_current != 0) {
					vh0 = BallControl.BALL_RADIUS + saved_position_data[i].speed_h0 * saved_position_data[i].t_current - 0.5f*MatchControl.GRAVITY*saved_position_data[i].t_current*saved_position_data[i].t_current;
					ball_control.parabolic_motion_control.startParabolicMotionToHeightFromTime(vx, vy, tt, h0, vh0, true);
				}else {
					ball_control.parabolic_motion_control.startParabolicMotionFromMaxTime(vx, vy, h0, tt);
				}
			}
		}
	}
	
	/// <summary>
	/// Like interpolateSpeed_ParabolicMotion, except that it subtracts the trajectory effect's
	/// displacement at tt from the target, so the base flight plus the effect lands on it.
	/// </summary>
	virtual public void interpolateSpeed_ParabolicMotion_WithEffect(int _record_index0) {
		float t0;					//t0 = start time
		float current_t0;			//lag til time of the previous record
		float x2, y2;				//x2, y2 = pos of the next stop record
		float vx, vy;				//vx, vy = interpolated speed
		float tt;					//stop time
		
		int i;
		bool stop;
		
		float vh0;
		
		// current_t0 stays 0, so only the ground-start branch below can run.
		current_t0 = 0;
		
		//search t0 and the next stop record
		if (_record_index0 < 0) t0 = saved_start_position_data.time;
		else t0 = saved_position_data[_record_index0].time;
		
		stop = false;
		i = _record_index0 + 1;
		while (i < saved_position_data_total && !stop) {
			if (_record_index0 >= 0 || saved_position_data[i].time >= t0)
			if (saved_position_data[i].order_id == BallReplayPositionData.ORDER_STOP || saved_position_data[i].order_id == BallReplayPositionData.ORDER_ATTACH_TO_CHEST || saved_position_data[i].order_id == BallReplayPositionData.ORDER_ATTACH_TO_HAND_R || saved_position_data[i].order_id == BallReplayPositionData.ORDER_ATTACH_TO_HAND_L || saved_position_data[i].order_id == BallReplayPositionData.ORDER_START_ROLLING_MOTION || saved_position_data[i].order_id == BallReplayPositionData.ORDER_START_PARABOLIC_MOTION || saved_position_data[i].order_id== BallReplayPositionData.ORDER_START_PARABOLIC_MOTION_WITH_EFFECT) {
				stop = true;
				continue;
			}
			i++;
		}
		
		if (stop) {
			tt = saved_position_data[i].time - t0;
			
			//x2,y2
			if (saved_position_data[i].order_id == BallReplayPositionData.ORDER_START_PARABOLIC_MOTION || saved_position_data[i].order_id == BallReplayPositionData.ORDER_START_PARABOLIC_MOTION_WITH_EFFECT) {
				x2 = saved_position_data[i].pos_x0 + saved_position_data[i].speed_x * saved_position_data[i].t_current;
				y2 = saved_position_data[i].pos_y0 + saved_position_data[i].speed_y * saved_position_data[i].t_current;
			}else {
				x2 = saved_position_data[i].pos_x0;
				y2 = saved_position_data[i].pos_y0;
			}

			// The effect's x and y translation after tt is removed before dividing, so base speed
			// plus effect covers the full distance.
			vx = (x2 - ball_control.parabolic_motion_control.getTrayectoryEffectTranslationX(tt) - ball_control.parabolic_motion_control.posX) / tt;
			vy = (y2 - ball_control.parabolic_motion_control.getTrayectoryEffectTranslationY(tt) - ball_control.parabolic_motion_control.posY) / tt;
			
			ball_control.parabolic_motion_control.speed_x = vx;
			ball_control.parabolic_motion_control.speed_y = vy;

			//h0
			if (current_t0 == 0) {
				// When the target's t_current is 0, only the speeds above are updated and no new
				// flight or effect is started.
				if (saved_position_data[i].t_current != 0) {
					//VH0
					vh0 = BallControl.BALL_RADIUS + saved_position_data[i].speed_h0 * saved_position_data[i].t_current - MatchControl.GRAVITY*saved_position_data[i].t_current*saved_position_data[i].t_current*0.5f - ball_control.parabolic_motion_control.getTrayectoryEffectTranslationH(tt);
					
					ball_control.parabolic_motion_control.startParabolicMotionToHeightFromTime_GROUND(tt, vh0);
					
					// The effect is reapplied from the source event, ending at effect_t1 +
					// effect_t2.
					if (_record_index0 >= 0) ball_control.parabolic_motion_control.setTrayectoryEffect(saved_position_data[_record_index0].effect_type, new Vector3(saved_position_data[_record_index0].effect_x, saved_position_data[_record_index0].effect_y, saved_position_data[_record_index0].effect_z), saved_position_data[_record_index0].effect_t1, saved_position_data[_record_index0].effect_t1+saved_position_data[_record_index0].effect_t2);
					else  ball_control.parabolic_motion_control.setTrayectoryEffect(saved_start_position_data.effect_type, new Vector3(saved_start_position_data.effect_x, saved_start_position_data.effect_y, saved_start_position_data.effect_z), saved_start_position_data.effect_t1, saved_start_position_data.effect_t1+saved_start_position_data.effect_t2);
				}
			}
		}
	}
	
	/// <summary>
	/// Picks which start snapshot a replay should begin from.
	/// </summary>
	virtual public float calcBestStartReplayTimestampAndIndex() {
		float position_timestamp;
		int i;
		
		// If the event ring never filled, no event was lost, so the oldest snapshot is used.
		if (position_data_total < ReplayDataHandler.NUM_REPLAY_RECORDS) {
			saved_replay_start_timestamp = start_position_data[start_replay_data_oldest].time;
			saved_replay_start_index = start_replay_data_oldest;
		}else {
			// Once events were overwritten, the replay can only begin after the oldest surviving
			// event.
			position_timestamp = position_data[position_data_oldest].time;
			saved_replay_start_timestamp = -1;
			// Chooses the earliest snapshot strictly later than that event. With the oldest event
			// at 12.0 and snapshots at 5, 14 and 20, it picks 14. If none is later, the timestamp
			// stays -1 and the index keeps its previous value.
			for(i=0; i<start_replay_data_total; i++) {
				if (start_position_data[i].time > position_timestamp) {
					if (saved_replay_start_timestamp == -1) {
						saved_replay_start_timestamp = start_position_data[i].time;
						saved_replay_start_index = i;
					}else if (start_position_data[i].time < saved_replay_start_timestamp) {
						saved_replay_start_timestamp = start_position_data[i].time;
						saved_replay_start_index = i;
					}
				}
			}
		}

		// Always returns 0; callers read the result from the two saved fields.
		return 0;
	}
}

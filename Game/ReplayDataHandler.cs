/*
 * Records a player's position, rotation and animation orders during play and plays them back as a
 * replay. Each kind of order lives in a ring of NUM_REPLAY_RECORDS slots, tracked by a total and
 * an oldest index. A smaller ring of full-state snapshots marks points where playback can begin.
 * The add methods store only while the match is in recording mode. saveCurrentReplay unrolls the
 * rings into chronological saved arrays and picks a start snapshot, then startReplay and repeated
 * showReplay calls apply the saved records as replay time advances. Start must run first, since it
 * allocates every record.
 */
using System;
using UnityEngine;

[Serializable()]
public class ReplayDataHandler : MonoBehaviour {
	/// <summary>
	/// The total counts filled slots up to the capacity. Once the ring is full, oldest is both the
	/// slot the next write overwrites and the point where chronological order begins.
	/// </summary>
	public ReplayPositionData[] position_data;
	public int position_data_total;
	public int position_data_oldest;
	
	public ReplayRotationData[] rotation_data;
	public int rotation_data_total;
	public int rotation_data_oldest;
	
	public ReplayAnimationData[] animation_data;
	public int animation_data_total;
	public int animation_data_oldest;
	
	/// <summary>
	/// Chronological copy filled by saveCurrentReplay, with index 0 the oldest; the head index is
	/// the next record showReplay will apply.
	/// </summary>
	public ReplayPositionData[] saved_position_data;
	public int saved_position_data_total;
	public int replay_position_head_index;
	
	public ReplayRotationData[] saved_rotation_data;
	public int saved_rotation_data_total;
	public int replay_rotation_head_index;
	
	public ReplayAnimationData[] saved_animation_data;
	public int saved_animation_data_total;
	public int replay_animation_head_index;
	
	/// <summary>
	/// One snapshot occupies the same index in all three arrays, because addStartReplayRecord
	/// writes them together.
	/// </summary>
	public ReplayPositionData[] start_position_data;
	public ReplayRotationData[] start_rotation_data;
	public ReplayAnimationData[] start_animation_data;
	public int start_replay_data_total;
	public int start_replay_data_oldest;
	
	/// <summary>
	/// Copied out of the start rings by saveReplayStartRecord so later recording cannot overwrite
	/// the state startReplay restores.
	/// </summary>
	public ReplayPositionData saved_start_position_data;
	public ReplayRotationData saved_start_rotation_data;
	public ReplayAnimationData saved_start_animation_data;
	public int saved_replay_start_index;
	public float saved_replay_start_timestamp;
	
	//other entities
	private PlayerControl player_control;
	
	[NonSerialized()]
	public static int NUM_REPLAY_RECORDS = 75;
	[NonSerialized()]
	public static int NUM_START_REPLAY_RECORDS = 10;

	// Use this for initialization
	public virtual void Start () {
		int i = 0;
		// Every slot is filled with an instance so the assign calls never meet a null element.
		player_control = (PlayerControl)gameObject.GetComponent(typeof(PlayerControl));
		
		position_data = new ReplayPositionData[NUM_REPLAY_RECORDS];
		rotation_data = new ReplayRotationData[NUM_REPLAY_RECORDS];
		animation_data = new ReplayAnimationData[NUM_REPLAY_RECORDS];
		saved_position_data = new ReplayPositionData[NUM_REPLAY_RECORDS];
		saved_rotation_data = new ReplayRotationData[NUM_REPLAY_RECORDS];
		saved_animation_data = new ReplayAnimationData[NUM_REPLAY_RECORDS];
		for(i=0;i<NUM_REPLAY_RECORDS;i++) {
			position_data[i] = new ReplayPositionData();
			rotation_data[i] = new ReplayRotationData();
			animation_data[i] = new ReplayAnimationData();
			saved_position_data[i] = new ReplayPositionData();
			saved_rotation_data[i] = new ReplayRotationData();
			saved_animation_data[i] = new ReplayAnimationData();
		}
		
		start_position_data = new ReplayPositionData[NUM_START_REPLAY_RECORDS];
		start_rotation_data = new ReplayRotationData[NUM_START_REPLAY_RECORDS];
		start_animation_data = new ReplayAnimationData[NUM_START_REPLAY_RECORDS];
		for(i=0;i<NUM_START_REPLAY_RECORDS;i++) {
			start_position_data[i] = new ReplayPositionData();
			start_rotation_data[i] = new ReplayRotationData();
			start_animation_data[i] = new ReplayAnimationData();
		}
		
		saved_start_position_data = new ReplayPositionData();
		saved_start_rotation_data = new ReplayRotationData();
		saved_start_animation_data = new ReplayAnimationData();
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
	
	/// <summary>
	/// While the ring has free slots, the next index is the count; once full, it is the oldest
	/// slot. The caller must call the matching notify method after writing that slot.
	/// </summary>
	public virtual int getNextAvailableStartReplayRecordIndex() {
		if(start_replay_data_total >= NUM_START_REPLAY_RECORDS)
			return start_replay_data_oldest;
		
		return start_replay_data_total;
	}
	
	/// <summary>
	/// Returns -1 when the ring is empty. When full, the newest slot sits just before oldest and
	/// wraps, so with 10 slots, oldest 0 gives 9 and oldest 4 gives 3.
	/// </summary>
	public virtual int getLastAddedStartReplayRecordIndex() {
		if(start_replay_data_total >= NUM_START_REPLAY_RECORDS) {
			if(start_replay_data_oldest != 0) return (start_replay_data_oldest - 1);
			return (NUM_START_REPLAY_RECORDS - 1);
		}
		
		return start_replay_data_total - 1;
	}
	
	/// <summary>
	/// Grows the count, or when full steps oldest past the slot just overwritten, wrapping to 0 at
	/// the capacity.
	/// </summary>
	public virtual void notifyNewStartReplayRecordAdded() {
		if(start_replay_data_total < NUM_START_REPLAY_RECORDS) start_replay_data_total++;
		else { 
			start_replay_data_oldest++;
			if(start_replay_data_oldest == NUM_START_REPLAY_RECORDS) start_replay_data_oldest = 0;
		}
	}
	
	/// <summary>
	/// The position, rotation and animation rings repeat the start ring's next, last-added and
	/// notify logic with capacity NUM_REPLAY_RECORDS.
	/// </summary>
	public virtual int getNextAvailablePositionRecordIndex() {
		if(position_data_total >= NUM_REPLAY_RECORDS)
			return position_data_oldest;
		
		return position_data_total;
	}
	
	public virtual int getLastAddedPositionRecordIndex() {
		if(position_data_total >= NUM_REPLAY_RECORDS) {
			if(position_data_oldest != 0) return (position_data_oldest - 1);
			return (NUM_REPLAY_RECORDS - 1);
		}
		
		return position_data_total - 1;
	}
	
	public virtual void notifyNewPositionRecordAdded() {
		if(position_data_total < NUM_REPLAY_RECORDS) position_data_total++;
		else { 
			position_data_oldest++;
			if(position_data_oldest == NUM_REPLAY_RECORDS) position_data_oldest = 0;
		}
	}
	
	public virtual int getNextAvailableRotationRecordIndex() {
		if(rotation_data_total >= NUM_REPLAY_RECORDS)
			return rotation_data_oldest;
		
		return rotation_data_total;
	}
	
	public virtual int getLastAddedRotationRecordIndex() {
		if(rotation_data_total >= NUM_REPLAY_RECORDS) {
			if(rotation_data_oldest != 0) return (rotation_data_oldest - 1);
			return (NUM_REPLAY_RECORDS - 1);
		}
		
		return rotation_data_total - 1;
	}
	
	public virtual void notifyNewRotationRecordAdded() {
		if(rotation_data_total < NUM_REPLAY_RECORDS) rotation_data_total++;
		else { 
			rotation_data_oldest++;
			if(rotation_data_oldest == NUM_REPLAY_RECORDS) rotation_data_oldest = 0;
		}
	}
	
	public virtual int getNextAvailableAnimationRecordIndex() {
		if(animation_data_total >= NUM_REPLAY_RECORDS)
			return animation_data_oldest;
		
		return animation_data_total;
	}
	
	public virtual int getLastAddedAnimationRecordIndex() {
		if(animation_data_total >= NUM_REPLAY_RECORDS) {
			if(animation_data_oldest != 0) return (animation_data_oldest - 1);
			return (NUM_REPLAY_RECORDS - 1);
		}

		return animation_data_total - 1;
	}
	
	public virtual void notifyNewAnimationRecordAdded() {
		if(animation_data_total < NUM_REPLAY_RECORDS) animation_data_total++;
		else { 
			animation_data_oldest++;
			if(animation_data_oldest == NUM_REPLAY_RECORDS) animation_data_oldest = 0;
		}
	}
	
	/// <summary>
	/// The snapshot holds position with speed, the rotation tween's target quaternion packed into
	/// the four angle fields with delay -1, and the current animation with its playback time.
	/// </summary>
	public virtual void addStartReplayRecord() {
		int i = 0;
		i = getNextAvailableStartReplayRecordIndex();
		
		start_position_data[i].assign(ReplayPositionData.ORDER_SET_POSITION, player_control.posX(), player_control.posY(), player_control.motion_handler.speed_x, player_control.motion_handler.speed_y, player_control.state_handler.estado);
		start_rotation_data[i].assign(ReplayRotationData.ORDER_SET_ROTATION, player_control.rotation_handler.end_rotation.x, player_control.rotation_handler.end_rotation.y, player_control.rotation_handler.end_rotation.z, player_control.rotation_handler.end_rotation.w, -1, player_control.state_handler.estado);
		start_animation_data[i].assign(ReplayAnimationData.ORDER_START_ANIMATION_NO_BLENDING_AND_SET_TIME, player_control.animation_handler.last_animation_name_id, player_control.animation_handler.getLastAnimationState().time, player_control.state_handler.estado);
		
		// The ring advances only after all three arrays hold the snapshot.
		notifyNewStartReplayRecordAdded();
	}
	
	/// <summary>
	/// Keeps at most one position record per frame: one from the same level time is overwritten in
	/// place. Otherwise a record is appended only when forced, when the ring is empty, or when a
	/// speed component moved more than 0.05 from the newest record. For example, with newest
	/// speed_x 1.00, a value of 1.04 is dropped and 1.06 is appended.
	/// </summary>
	public virtual void addReplayPositionRecord(int _order_id, PlayerControl _player_control, float _px, float _py, float _sx, float _sy, bool _force) {
		int i = 0;
		int r = 0;
		
		if(player_control.matchControl.replay_mode == MatchControl.REPLAY_MODE_RECORDING) {
			r = getLastAddedPositionRecordIndex();
			
			// Exact float equality works here because every call in one frame reads the same
			// Time.timeSinceLevelLoad.
			if(r != -1 && position_data[r].time == Time.timeSinceLevelLoad) { //already an action in this frame
				position_data[r].assign(_order_id, _px, _py, _sx, _sy, player_control.state_handler.estado);
			}
			else if(_force || r == -1 || Mathf.Abs(position_data[r].speed_x - _sx) > 0.05f || Mathf.Abs(position_data[r].speed_y - _sy) > 0.05f) {
				i = getNextAvailablePositionRecordIndex();
				position_data[i].assign(_order_id, _px, _py, _sx, _sy, player_control.state_handler.estado);
				notifyNewPositionRecordAdded();
			}
		}
	}
	
	/// <summary>
	/// Appends only when the order id or animation id differs from the newest record, so repeated
	/// requests for one clip are dropped even if their crossfade time differs.
	/// </summary>
	public virtual void addReplayAnimationRecord(int _order_id, int _animation_id, float _crossfade_time) {
		int i = 0;
		int r = 0;
		
		if(player_control.matchControl.replay_mode == MatchControl.REPLAY_MODE_RECORDING) {
			r = getLastAddedAnimationRecordIndex();
			
			if(r == -1 || animation_data[r].order_id != _order_id || animation_data[r].animation_id != _animation_id) {
				i = getNextAvailableAnimationRecordIndex();
				animation_data[i].assign(_order_id, _animation_id, _crossfade_time, player_control.state_handler.estado);
				notifyNewAnimationRecordAdded();
			}
		}
	}
	
	/// <summary>
	/// Appends only when the end angle differs from the newest record's; a repeat of the same
	/// target with different timing is dropped.
	/// </summary>
	public virtual void addReplayRotationRecord(int _order_id, float _start_angle, float _end_angle, float _start_time, float _duration, float _delay) {
		int i = 0;
		int r = 0;
		
		if(player_control.matchControl.replay_mode == MatchControl.REPLAY_MODE_RECORDING) {
			r = getLastAddedRotationRecordIndex();
			
			if(r == -1 || rotation_data[r].end_angle != _end_angle) {
				i = getNextAvailableRotationRecordIndex();
				rotation_data[i].assign(_order_id, _start_angle, _end_angle, _start_time, _duration, _delay, player_control.state_handler.estado);
				notifyNewRotationRecordAdded();
			}
		}
	}
	
	/// <summary>
	/// Empties every ring without clearing its slots, then takes a first snapshot so playback
	/// always has a state to start from.
	/// </summary>
	public virtual void startRecording() {
		start_replay_data_total = 0;
		start_replay_data_oldest = 0;
		position_data_total = 0;
		position_data_oldest = 0;
		rotation_data_total = 0;
		rotation_data_oldest = 0;
		animation_data_total = 0;
		animation_data_oldest = 0;
		
		addStartReplayRecord();
	}
	
	/// <summary>
	/// Saved entry i comes from slot (oldest + i) mod 75, so with a full ring and oldest 20, index
	/// 0 is slot 20 and index 55 is slot 0.
	/// </summary>
	public virtual void saveCurrentReplay() {
		int i = 0;
		
		for(i=0;i<position_data_total;i++)
			saved_position_data[i].assign(position_data[(position_data_oldest + i) % NUM_REPLAY_RECORDS]);
		saved_position_data_total = position_data_total;
		
		for(i=0;i<rotation_data_total;i++)
			saved_rotation_data[i].assign(rotation_data[(rotation_data_oldest + i) % NUM_REPLAY_RECORDS]);
		saved_rotation_data_total = rotation_data_total;
		
		for(i=0;i<animation_data_total;i++)
			saved_animation_data[i].assign(animation_data[(animation_data_oldest + i) % NUM_REPLAY_RECORDS]);
		saved_animation_data_total = animation_data_total;
		
		// The return value is ignored; the method's effect is setting saved_replay_start_timestamp
		// and saved_replay_start_index.
		calcBestStartReplayTimestampAndIndex();
	}
	
	/// <summary>
	/// _record_index must lie in 0 to NUM_START_REPLAY_RECORDS - 1.
	/// </summary>
	public virtual void saveReplayStartRecord(int _record_index) {
		saved_start_position_data.assign(start_position_data[_record_index]);
		saved_start_rotation_data.assign(start_rotation_data[_record_index]);
		saved_start_animation_data.assign(start_animation_data[_record_index]);
	}
	
	/// <summary>
	/// Restores the saved start state, then moves each head past records older than the match's
	/// replay_start_timestamp, so playback begins from that moment.
	/// </summary>
	public virtual void startReplay() {
		int i = 0;
		
		replay_position_head_index = 0;
		replay_rotation_head_index = 0;
		replay_animation_head_index = 0;
		
		saved_start_position_data.apply(player_control);
		saved_start_rotation_data.apply(player_control);
		saved_start_animation_data.apply(player_control);
		
		while(replay_position_head_index < saved_position_data_total && saved_position_data[replay_position_head_index].time < player_control.matchControl.replay_start_timestamp) replay_position_head_index++;
		while(replay_rotation_head_index < saved_rotation_data_total && saved_rotation_data[replay_rotation_head_index].time < player_control.matchControl.replay_start_timestamp) replay_rotation_head_index++;
		while(replay_animation_head_index < saved_animation_data_total && saved_animation_data[replay_animation_head_index].time < player_control.matchControl.replay_start_timestamp) replay_animation_head_index++;
		
		player_control.moral_fx.enableEmission = false;
	}
	
	/// <summary>
	/// _t is elapsed replay time added to replay_start_timestamp. At most one record of each kind
	/// is applied per call, so records that fall due together are spread over later calls.
	/// </summary>
	public virtual void showReplay(float _t) {
		if(replay_position_head_index < saved_position_data_total && player_control.matchControl.replay_start_timestamp + _t >= saved_position_data[replay_position_head_index].time) {
			// A record that is not the last places the player and sets the speed that reaches the
			// next record's position in the recorded gap; the last record uses its stored speed.
			if(isLastReplayPositionRecord(replay_position_head_index))
				saved_position_data[replay_position_head_index].apply(player_control);
			else { 
				setPositionAndInterpolateSpeed(replay_position_head_index, replay_position_head_index + 1);
			}
			
			replay_position_head_index++;
		}
		if(replay_rotation_head_index < saved_rotation_data_total && player_control.matchControl.replay_start_timestamp + _t >= saved_rotation_data[replay_rotation_head_index].time) {
			saved_rotation_data[replay_rotation_head_index].apply(player_control);
			replay_rotation_head_index++;
		}
		if(replay_animation_head_index < saved_animation_data_total && player_control.matchControl.replay_start_timestamp + _t >= saved_animation_data[replay_animation_head_index].time) {
			saved_animation_data[replay_animation_head_index].apply(player_control);

			replay_animation_head_index++;
		}
	}
	
	public virtual bool isLastReplayPositionRecord(int _record_index) {
		return (_record_index == (saved_position_data_total - 1));
	}
	
	/// <summary>
	/// Speed is position change over time change, so x moving from 2.0 to 3.0 over 0.5 gives sx
	/// 2.0. Records sharing a level time were merged while recording, so consecutive saved records
	/// differ in time.
	/// </summary>
	public virtual void setPositionAndInterpolateSpeed(int _record_index0, int _record_index1) {
		float dt;
		float sx;
		float sy;
		
		player_control.setPosXY(saved_position_data[_record_index0].pos_x, saved_position_data[_record_index0].pos_y);
		dt = saved_position_data[_record_index1].time - saved_position_data[_record_index0].time;
		sx = (saved_position_data[_record_index1].pos_x - saved_position_data[_record_index0].pos_x)/dt;
		sy = (saved_position_data[_record_index1].pos_y - saved_position_data[_record_index0].pos_y)/dt;
		player_control.motion_handler.startRawAngularMotion(sx, sy, -1);
	}
	
	/// <summary>
	/// Always returns 0. If no ring has reached capacity, nothing recorded since startRecording was
	/// overwritten, so the oldest snapshot is chosen.
	/// </summary>
	public virtual float calcBestStartReplayTimestampAndIndex() {
		float t;
		int i;

		if(position_data_total < NUM_REPLAY_RECORDS && rotation_data_total < NUM_REPLAY_RECORDS && animation_data_total < NUM_REPLAY_RECORDS) { //we have all the replay data from the start
			saved_replay_start_timestamp = start_position_data[start_replay_data_oldest].time;
			saved_replay_start_index = start_replay_data_oldest;
			
			if(player_control.index == 17)
				Debug.Log("Best start replay 1: " + saved_replay_start_timestamp + " , " + saved_replay_start_index);
		}
		else {
			// t is the latest of the three oldest kept times, and the earliest snapshot strictly
			// after t is chosen. For example, oldest times 4.0, 5.5 and 3.2 give t 5.5, and
			// snapshots at 5.0, 6.0 and 8.0 pick 6.0. If none is later, the timestamp stays -1 and
			// the index keeps its previous value.
			t = Mathf.Max( Mathf.Max(position_data[position_data_oldest].time, rotation_data[rotation_data_oldest].time), animation_data[animation_data_oldest].time );
			
			saved_replay_start_timestamp = -1;
			for(i=0;i<start_replay_data_total;i++) {
				if(start_position_data[i].time > t) {
					if(saved_replay_start_timestamp == -1) {
						saved_replay_start_timestamp = start_position_data[i].time;
						saved_replay_start_index = i;
					} else { 
						if(start_position_data[i].time < saved_replay_start_timestamp) {
							saved_replay_start_timestamp = start_position_data[i].time;
							saved_replay_start_index = i;
						}
					}	
				}
			}
			
			if(player_control.index == 17)
				Debug.Log("Best start replay 2: " + saved_replay_start_timestamp + " , " + saved_replay_start_index);
		}
		
		return 0;
	}
	
	public virtual void Main () {}
}

/*
 * Evaluates one candidate pass to a teammate (the receptor). calcData takes the ball's position,
 * the target and a rolling or lobbed ball model, tests the eleven rivals of the other team, sorts
 * them into blocking, far-blocking, marking and anticipator lists, and sums an interception_risk
 * score. On translation-capable instances, translatePassTarget moves the target around the
 * receptor: it asks the mode-specific getNextTestTrayectory_* step machines for candidate offsets,
 * screens each with testTrayectory, confirms it with calcAfterTranslationData, and falls back to
 * shorter, longer or lobbed targets. The ball model sits in static fields and the unmarking tables
 * on matchControl.playerAI[1], so every instance shares them and each reader must run right after
 * the call that filled them for the same target. setTranslationCapable must run before any
 * translation method, and calcData before translation or acceptance queries.
 */
using UnityEngine;
using System;

[Serializable]
public class PossibleTargetPlayerData {

	/// <summary>
	/// Shared scratch written by calcPassSpeedAndTime: test_pass_time is the modeled flight time
	/// and test_pass_speed the pass distance divided by it. Being static, every instance overwrites
	/// them, so readers such as calcTranslatedPassAnticipatorIndex must run right after the call
	/// that set them for the same target.
	/// </summary>
	[NonSerialized] public static float test_pass_speed = 0;
	[NonSerialized] public static float test_pass_time = 0;
	
	/// <summary>
	/// Ball model built by calcData, calcAfterTranslationData and globitoInterceptionTest. It holds
	/// the direction from ball to target, the initial velocity at test_pass_speed, and a
	/// deceleration vector of length ParabolicMotionControl.roll_speed_deaccel along the same
	/// direction, which is zeroed for the close-rival lob test. All instances share it, like the
	/// fields above.
	/// </summary>
	[NonSerialized] public static SimpleVector test_pass_dir = new SimpleVector();
	[NonSerialized] public static SimpleVector test_pass_speed0 = new SimpleVector();
	[NonSerialized] public static SimpleVector test_pass_speed_deaccel = new SimpleVector();
	
	/// <summary>
	/// Static holder used by moveGlobitoAwayFromMarkerIfPossible to keep the original target while
	/// other positions are tried, so that target can be restored at the end.
	/// </summary>
	[NonSerialized] public static SimpleVector test_simple_vector = new SimpleVector();
	
	/// <summary>
	/// Has no initializer, so its value is 0, which differs from every TRANSLATE_* mode below.
	/// setup stores it in translation_mode, so the first translatePassTarget call after setup
	/// always sees a mode change and resets the search.
	/// </summary>
	[NonSerialized] public static int NO_TRANSLATED;
	
	/// <summary>
	/// Modes passed to translatePassTarget. A mode picks the getNextTestTrayectory_* family, the
	/// base offset in getPassBaseTranslationDist, and the fallback used when no free trajectory is
	/// found. TRANSLATE_TO_QUICK_PASS_GLOBITO_DIST skips the search and only lengthens the pass so
	/// it can be lobbed.
	/// </summary>
	[NonSerialized] public static int TRANSLATE_AVOID_BLOCKERS = 1;
	[NonSerialized] public static int TRANSLATE_AVOID_MARKERS = 2;
	[NonSerialized] public static int TRANSLATE_USE_FW_SPACE = 3;
	[NonSerialized] public static int TRANSLATE_USE_FW_SPACE_BREAK_LINES = 4;
	[NonSerialized] public static int TRANSLATE_TO_QUICK_PASS_GLOBITO_DIST = 5;

	// Translation states
	[NonSerialized] public static short TTR_NOT_CALCULATED = 0;
	/// <summary>
	/// Outcome of testing a trajectory, kept in current_test_trayectory_result. TTR_FREE from
	/// testTrayectory only means the offset passed the size and border checks; translatePassTarget
	/// turns it into TTR_INTERCEPTABLE when calcAfterTranslationData still finds a rival reaching
	/// the pass. globitoInterceptionTest also sets TTR_FREE on entry.
	/// </summary>
	[NonSerialized] public static short TTR_INTERCEPTABLE = 1;
	[NonSerialized] public static short TTR_FREE = 2;
	
	// Possible translated targets
	[NonSerialized] public static int TTI_NO_TRANSLATED = -1;
	/// <summary>
	/// Trajectory ids chosen by the step machines and turned into an offset from the receptor by
	/// calcTrayectoryPassPos. FW and BW follow the receptor's teamSign on y, R and L the x axis,
	/// and the 30 variants move less to the side than the plain diagonals. Ids that have no case in
	/// calcTrayectoryPassPos leave the candidate on the receptor's position.
	/// </summary>
	[NonSerialized] public static int TTI_RECEPTOR_FW = 0;
	[NonSerialized] public static int TTI_RECEPTOR_BW = 1;
	[NonSerialized] public static int TTI_RECEPTOR_R = 2;
	[NonSerialized] public static int TTI_RECEPTOR_L = 3;
	[NonSerialized] public static int TTI_RECEPTOR_FWR30 = 4;
	[NonSerialized] public static int TTI_RECEPTOR_FWL30 = 5;
	[NonSerialized] public static int TTI_RECEPTOR_FWR = 6;
	[NonSerialized] public static int TTI_RECEPTOR_FWL = 7;
	[NonSerialized] public static int TTI_RECEPTOR_BWR = 8; 
	[NonSerialized] public static int TTI_RECEPTOR_BWL = 9; 
	[NonSerialized] public static int TTI_PERPENDICULAR_FW = 10;
	[NonSerialized] public static int TTI_PERPENDICULAR_BW = 11;
	[NonSerialized] public static int TTI_MARKERS_FW = 12;
	[NonSerialized] public static int TTI_MARKERS_BW = 13;
	[NonSerialized] public static int TTI_MARKERS_R = 14; 
	[NonSerialized] public static int TTI_MARKERS_L = 15;
	[NonSerialized] public static int TTI_MARKERS_FWR = 16;
	[NonSerialized] public static int TTI_MARKERS_FWL = 17; 
	[NonSerialized] public static int TTI_MARKERS_BWR = 18;
	[NonSerialized] public static int TTI_MARKERS_BWL = 19;
	[NonSerialized] public static int TTI_BLOCKERS_FW = 20;
	[NonSerialized] public static int TTI_BLOCKERS_BW = 21;
	[NonSerialized] public static int TTI_BLOCKERS_R = 22;
	[NonSerialized] public static int TTI_BLOCKERS_L = 23;
	[NonSerialized] public static int TTI_BLOCKERS_FWR = 24;
	[NonSerialized] public static int TTI_BLOCKERS_FWL = 25;
	[NonSerialized] public static int TTI_BLOCKERS_BWR = 26;
	[NonSerialized] public static int TTI_BLOCKERS_BWL = 27;
	/// <summary>
	/// Takes its position from best_pass_translated_pos, which the step machine fills through
	/// calcOverPassLineSolution right before returning this id.
	/// </summary>
	[NonSerialized] public static int TTI_OVER_PASS_LINE = 28;
	[NonSerialized] public static int TOTAL_TRANSLATED_POSIBLE_TRAYECTORIES = 29;
	/// <summary>
	/// Sentinel with value 39, above every trajectory id. A step machine returns it once it runs
	/// out of steps, and it ends the search loop in translatePassTarget.
	/// </summary>
	[NonSerialized] public static int TTI_FINAL = TOTAL_TRANSLATED_POSIBLE_TRAYECTORIES + 10;
	
	/// <summary>
	/// Values of translation_flags set by calcTranslationDataIfNeeded. No solution means blockers
	/// stand on both sides of the pass line. Over-pass-line means only a far blocker contradicts a
	/// side that no close blocker had fixed.
	/// </summary>
	[NonSerialized] public static int FLAGS_NO_SOLUTION = 1;
	[NonSerialized] public static int FLAGS_OVER_PASS_LINE_SOLUTION = 2;
	
	/// <summary>
	/// Teammate the pass is aimed at. Positions, the team sign and matchControl are all reached
	/// through it, so setup or do_setup must set it before any calculation.
	/// </summary>
	public PlayerControl receptor_player_control;
	
	/// <summary>
	/// Point the pass is aimed at. It stays the same object for the instance's whole life;
	/// setPassTargetPos and the translation code change its coordinates in place.
	/// </summary>
	public SimpleVector pass_target_pos;
	/// <summary>
	/// Whether the current target needs a lob (globito), as decided by
	/// QuickPassData.needToStartQuickPassGlobito. It switches the count getters and the acceptance
	/// checks over to the globito lists.
	/// </summary>
	public bool		is_quick_pass_globito;
	
	// Blocking plauyers data
	public int[] globito_close_blocking_players_indexes = new int[1];
	/// <summary>
	/// Lob results from globitoInterceptionTest. Each count is reset at the start of a call and
	/// only one candidate rival is checked per list, so each list gets at most one entry, which
	/// fits arrays of length 1.
	/// </summary>
	public int globito_close_blocking_players_count = 0;
	public int[] globito_blocking_players_indexes = new int[1];
	public int globito_blocking_players_count = 0;
	/// <summary>
	/// Rival picked as able to contest the receptor on a lob. moveGlobitoAwayFromMarkerIfPossible
	/// reads index 0 as the marker to move the target away from.
	/// </summary>
	public int[] globito_marking_players_indexes = new int[1];
	public int globito_marking_players_count = 0;
	
	/// <summary>
	/// Rivals that reach the ground pass (range mode at or below IN_RANGE_DEFLECT), with their ball
	/// contact point and their distance to it. The size of 11 gives one slot per rival; calcData
	/// may instead put a single charging rival into four slots.
	/// </summary>
	public int[] 	blocking_players_indexes = new int[11];
	public SimpleVector[] blocking_players_interception_point = new SimpleVector[11];
	public float[] blocking_players_dist_to_interception_point = new float[11];
	public int		blocking_players_count = 0;
	
	/// <summary>
	/// Rivals whose test ended in TEST_MODE_FAR_BLOCKING. Their contact points feed the side checks
	/// of calcTranslationDataIfNeeded.
	/// </summary>
	public int[] 	far_blocking_players_indexes = new int[11];
	public SimpleVector[] far_blocking_players_interception_point = new SimpleVector[11];
	public int		far_blocking_players_count = 0;
	
	/// <summary>
	/// Rivals that do not reach the pass but stand more than 3 from their interception point.
	/// calcTranslatedPassAnticipatorIndex checks whether one of them could still get to the ball
	/// first.
	/// </summary>
	public int[]	possible_trans_anticipator_players_indexes = new int[11];
	public int		possible_trans_anticipator_players_count = 0;
	
	// Marking players data
	public int[] 	close_marking_players_indexes = new int[11];
	/// <summary>
	/// Marker lists, split by test mode. Close and std markers add to interception_risk and
	/// total_not_far_rivals; far markers add to neither and matter through the far unmarking table,
	/// fixTranslatedPassTargetPosFromFarMarkers and the acceptance checks.
	/// </summary>
	public int		close_marking_players_count = 0;
	public int[] 	std_marking_players_indexes = new int[11];
	public int		std_marking_players_count = 0;
	public int[] 	far_marking_players_indexes = new int[11];
	public int		far_marking_players_count = 0;
	
	/// <summary>
	/// Index of the first anticipator found by calcTranslatedPassAnticipatorIndex, or -1. When it
	/// is set, getCloseBlockersFoundCount counts it as one extra close ground blocker.
	/// </summary>
	public int		translated_pass_anticipator_index = -1;
	/// <summary>
	/// Count of rivals near the pass: ground blockers, close or std markers not already counted as
	/// blockers, and lob blockers. isAcceptableNoTranslatedTarget rejects a ground target when this
	/// reaches 3 and blockers are also present.
	/// </summary>
	public int		total_not_far_rivals;
	
	/// <summary>
	/// Sum of points: 10 or 5 per ground blocker, 5 per close or std marker, 40 for a charging
	/// rival, 20 for a close lob blocker, 15, 10 or 5 from the air duel, and up to 6 more from
	/// calcWeight. calcData resets it to 0; globitoInterceptionTest only adds to it.
	/// </summary>
	public float	interception_risk;
	
	/// <summary>
	/// Set by setTacticallyDiscarded, cleared by calcData and copied by setupClone.
	/// </summary>
	public bool		tactically_discarded;
	
	/// <summary>
	/// False after construction and true after do_setup; setupClone copies the source instance's
	/// value.
	/// </summary>
	public bool		updated;
	
	/// <summary>
	/// Records the flag given to calcData; translatePassTargetToNewPos calls calcData(true).
	/// </summary>
	public bool 	checking_defender_skill;
	public bool		debug;
	
	// Translation capable data
	public bool		is_traslation_capable = false;
	/// <summary>
	/// Mode of the last translatePassTarget call, or NO_TRANSLATED after setup. A change of mode
	/// resets the trajectory search state.
	/// </summary>
	public int		translation_mode;
	/// <summary>
	/// Holds 0, FLAGS_NO_SOLUTION or FLAGS_OVER_PASS_LINE_SOLUTION as set by
	/// calcTranslationDataIfNeeded. calcOverPassLineSolutionShorterPass clears the no-solution
	/// value once it has produced a target.
	/// </summary>
	public int		translation_flags;
	/// <summary>
	/// Quantized direction of tdata_pass_translation. It chooses the step machine and decides
	/// whether blocker sides are measured on y or on x.
	/// </summary>
	public SimpleVector		tdata_pass_orientation;
	/// <summary>
	/// Vector from the ball to the current target, refreshed by updatePassTranslation. Its
	/// direction drives calcOverPassLineSolution; its length drives the short-pass and lob checks.
	/// </summary>
	public SimpleVector		tdata_pass_translation;
	/// <summary>
	/// Holds -1, 0 or 1 from getBlockingPlayerVSide/HSide: the first non-zero side found among the
	/// blockers, or 0 when none has one.
	/// </summary>
	public int				tdata_blocking_players_side;
	/// <summary>
	/// Per-axis extreme offsets from the blockers' interception points to the blockers themselves,
	/// built by updateBlockingPlayersTranslation. calcTrayectoryPassPos adds them to the base
	/// distance so the new target clears those rivals.
	/// </summary>
	public SimpleVector		tdata_blocking_players_translation;
	/// <summary>
	/// When false, the next calcTranslationDataIfNeeded call rebuilds everything. setup, do_setup,
	/// setupClone and translatePassTarget clear it.
	/// </summary>
	public bool 			has_translation_data = false;
	/// <summary>
	/// Extreme marker offsets from calcMarkingPlayersTranslation_ForMarkersPass, cached until setup
	/// clears has_marking_translation_markers_fw_pass. The found flag tells whether any marker lay
	/// on the relevant side.
	/// </summary>
	public SimpleVector		tdata_std_marking_players_translation_markers_fw_pass;
	public bool				tdata_std_marking_players_for_translation_found;
	public bool 			has_marking_translation_markers_fw_pass = false;
	/// <summary>
	/// Cached result of calcFWStdMarkersBreakingGapX: the signed x gap to the nearest forward std
	/// marker, whether all forward markers lie on one side (breakable), and whether any were found.
	/// </summary>
	public float			tdata_fw_std_markers_breaking_gap;
	public bool				tdata_fw_markers_breakable;
	public bool				tdata_fw_markers_found;
	public bool 			has_fw_std_markers_breaking_gap = false;
	/// <summary>
	/// Quantized directions from the receptor to each std and far marker, filled by
	/// calcReceptorToMarkingPlayersOrientation; setTranslationCapable reallocates both arrays.
	/// </summary>
	public SimpleVector[] 	receptor_to_std_marking_players_orientation = new SimpleVector[11];
	public SimpleVector[] 	receptor_to_far_marking_players_orientation = new SimpleVector[11];
	/// <summary>
	/// Quantized direction from the receptor to pass_translated_pos, refreshed by testTrayectory
	/// and again after each far-marker fix.
	/// </summary>
	public SimpleVector		receptor_to_translated_pass_orientation;
	/// <summary>
	/// Far markers found in the way of the tested trajectory by
	/// fixTranslatedPassTargetPosFromFarMarkers; calcAfterTranslationData retests them.
	/// </summary>
	public int[]			obstructing_far_marking_players_indexes = new int[11];
	public int				obstructing_far_marking_players_count;
	/// <summary>
	/// Step counter of the current step machine. translatePassTarget raises it before each call,
	/// and the machine raises it again for every step that yields nothing.
	/// </summary>
	public int 			num_trayectory_try;
	/// <summary>
	/// Id and position of the accepted trajectory. best_pass_translated_pos also serves as the
	/// output of calcOverPassLineSolution.
	/// </summary>
	public int				best_trayectory_id;
	public SimpleVector		best_pass_translated_pos;
	/// <summary>
	/// Trajectory being tested and its TTR_* outcome. While a step machine runs, the id still holds
	/// the previously tested trajectory, which later steps compare against so they do not repeat
	/// it.
	/// </summary>
	public int				current_test_trayectory_id;
	public int				current_test_trayectory_result;
	/// <summary>
	/// Candidate target computed by calcTrayectoryPassPos and then adjusted by testTrayectory.
	/// </summary>
	public SimpleVector		pass_translated_pos;
	/// <summary>
	/// Number of rivals calcAfterTranslationData found still reaching the pass; any non-zero value
	/// means the translated target is not free. The ground checks stop at the first hit.
	/// </summary>
	public int after_translation_blocking_players_count;
	/// <summary>
	/// Lob flag for the target as it stood when calcAfterTranslationData last ran.
	/// </summary>
	public bool is_quick_pass_globito_after_translation;
	
	
	//----------------------------------------------------------------
	
	public PossibleTargetPlayerData()
	{
		int i;
		
		// Only the vectors every instance needs are allocated here. The translation vectors stay
		// null until setTranslationCapable runs, so translation methods need that call first.
		pass_target_pos = new SimpleVector();
		tdata_pass_translation = new SimpleVector();
		
		setUpdated(false);
		
		// Both interception-point arrays have length 11, so one loop fills both. setupClone and
		// calcData later write into these objects with Set instead of replacing them.
		for(i = 0; i < blocking_players_interception_point.Length; i++)
		{
			blocking_players_interception_point[i] = new SimpleVector();
			far_blocking_players_interception_point[i] = new SimpleVector();
		}
	}
	
	/// <summary>
	/// Allocates the translation vectors once. The flag turns any later call into a no-op, so data
	/// already held in those vectors survives.
	/// </summary>
	public virtual void setTranslationCapable()
	{
		int i;
		
		if(!is_traslation_capable)
		{	// Init translation data
			tdata_pass_orientation = new SimpleVector();
			best_pass_translated_pos = new SimpleVector();
			pass_translated_pos = new SimpleVector();
			tdata_blocking_players_translation = new SimpleVector();
			tdata_std_marking_players_translation_markers_fw_pass = new SimpleVector();
			
			receptor_to_std_marking_players_orientation = new SimpleVector[11];
			receptor_to_far_marking_players_orientation = new SimpleVector[11];
			obstructing_far_marking_players_indexes = new int[11];
			for(i = 0; i < receptor_to_std_marking_players_orientation.Length; i++)
				receptor_to_std_marking_players_orientation[i] = new SimpleVector();
			for(i = 0; i < receptor_to_far_marking_players_orientation.Length; i++)
				receptor_to_far_marking_players_orientation[i] = new SimpleVector();
			
			receptor_to_translated_pass_orientation = new SimpleVector();
			
			is_traslation_capable = true;
		}
	}
	
	/// <summary>
	/// Passes the vector's coordinates on as floats, so pass_target_pos keeps its own object.
	/// </summary>
	public virtual void setup(PlayerControl _receptor_player_control, SimpleVector _pass_target_pos)
	{
		setup(_receptor_player_control, _pass_target_pos.x, _pass_target_pos.y);
	}
	
	/// <summary>
	/// do_setup assigns the receptor and the target. The reset below runs only on
	/// translation-capable instances, whose vectors exist. The trajectory ids go back to
	/// TTI_NO_TRANSLATED so an earlier search does not leak into the next one.
	/// </summary>
	public virtual void setup(PlayerControl _receptor_player_control, float _pass_target_pos_x, float _pass_target_pos_y)
	{
		do_setup(_receptor_player_control, _pass_target_pos_x, _pass_target_pos_y);
		if(is_traslation_capable)
		{
			// Reset translation data
			tdata_pass_orientation.Set(0, 0);
			tdata_pass_translation.Set(0, 0);
			best_pass_translated_pos.Set(0, 0);
			
			tdata_blocking_players_side = 0;
			has_translation_data = false;
			has_marking_translation_markers_fw_pass = false;
			
			// NO_TRANSLATED differs from every mode, so the next translatePassTarget call treats
			// its mode as new.
			translation_mode = NO_TRANSLATED;
			translation_flags = 0;
			best_trayectory_id = TTI_NO_TRANSLATED;
			current_test_trayectory_id = TTI_NO_TRANSLATED;
			current_test_trayectory_result = TTR_NOT_CALCULATED;
			num_trayectory_try = 0;
		}
	}
	
	public virtual void do_setup(PlayerControl _receptor_player_control, SimpleVector _pass_target_pos)
	{
		do_setup(_receptor_player_control, _pass_target_pos.x, _pass_target_pos.y);
	}
	
	/// <summary>
	/// Keeps the target inside the field: an |x| beyond FIELD_HALF_WIDTH - 2 is pulled back to that
	/// bound with its sign kept, so with half width W an x of -(W + 5) becomes -(W - 2). It marks
	/// the data updated and invalidates cached translation data, but leaves the rival lists as they
	/// were; calcData must follow for fresh results.
	/// </summary>
	public virtual void do_setup(PlayerControl _receptor_player_control, float _pass_target_pos_x, float _pass_target_pos_y)
	{
		receptor_player_control = _receptor_player_control;
		setPassTargetPos(_pass_target_pos_x, _pass_target_pos_y);
		if(Mathf.Abs(pass_target_pos.x) > MatchControl.getFIELD_HALF_WIDTH() - 2)
			pass_target_pos.x =  Mathf.Sign(pass_target_pos.x) * (MatchControl.getFIELD_HALF_WIDTH() - 2);
		
		setUpdated(true);
		has_translation_data = false;
	}
	
	/// <summary>
	/// Copies another instance's analysis without recomputing it. The target goes through do_setup,
	/// so the x clamp applies again; counts, risk and index lists are copied up to each count, and
	/// interception points are copied into this instance's own vectors. Translation results are
	/// then reset to not solved, so a clone carries the rival picture but not the search outcome.
	/// </summary>
	public virtual void setupClone(PossibleTargetPlayerData _other)
	{
		int i;
		
		do_setup(_other.receptor_player_control, _other.pass_target_pos);
		interception_risk = _other.interception_risk;
		tactically_discarded = _other.tactically_discarded;
		std_marking_players_count = _other.std_marking_players_count;
		far_marking_players_count = _other.far_marking_players_count;
		
		// Translation capable data
		translation_mode = _other.translation_mode;
		translation_flags = _other.translation_flags;
		blocking_players_count = _other.blocking_players_count;
		far_blocking_players_count = _other.far_blocking_players_count;
		possible_trans_anticipator_players_count = _other.possible_trans_anticipator_players_count;
		close_marking_players_count = _other.close_marking_players_count;
		std_marking_players_count = _other.std_marking_players_count;
		far_marking_players_count = _other.far_marking_players_count;
		translated_pass_anticipator_index = _other.translated_pass_anticipator_index;
		is_quick_pass_globito = _other.is_quick_pass_globito;
		after_translation_blocking_players_count = _other.after_translation_blocking_players_count;
		is_quick_pass_globito_after_translation = _other.is_quick_pass_globito_after_translation;
		
		total_not_far_rivals = _other.total_not_far_rivals;
		
		// The lob lists hold at most one entry, so copying element 0 is enough.
		globito_close_blocking_players_indexes[0] = _other.globito_close_blocking_players_indexes[0];
		globito_close_blocking_players_count = _other.globito_close_blocking_players_count;
		
		globito_blocking_players_indexes[0] = _other.globito_blocking_players_indexes[0];
		globito_blocking_players_count = _other.globito_blocking_players_count;
		
		globito_marking_players_indexes[0] = _other.globito_marking_players_indexes[0];
		globito_marking_players_count = _other.globito_marking_players_count;
		
		// Each loop is bounded by the count just copied, so entries past it in the source are
		// ignored.
		for(i = 0; i < blocking_players_count; i++)
		{
			blocking_players_indexes[i] = _other.blocking_players_indexes[i];
			blocking_players_interception_point[i].Set(_other.blocking_players_interception_point[i]);
			blocking_players_dist_to_interception_point[i] = _other.blocking_players_dist_to_interception_point[i];
		}
		
		for(i = 0; i < far_blocking_players_count; i++)
		{
			far_blocking_players_indexes[i] = _other.far_blocking_players_indexes[i];
			far_blocking_players_interception_point[i].Set(_other.far_blocking_players_interception_point[i]);
		}
		
		for(i = 0; i < possible_trans_anticipator_players_count; i++)
			possible_trans_anticipator_players_indexes[i] = _other.possible_trans_anticipator_players_indexes[i];
		
		for(i = 0; i < close_marking_players_count; i++)
			close_marking_players_indexes[i] = _other.close_marking_players_indexes[i];
		
		for(i = 0; i < std_marking_players_count; i++)
			std_marking_players_indexes[i] = _other.std_marking_players_indexes[i];
		
		for(i = 0; i < far_marking_players_count; i++)
			far_marking_players_indexes[i] = _other.far_marking_players_indexes[i];
		
		// Set translation data to not solved
		translation_flags = 0;
		// Only the flags, the test result and the after-translation count are reset;
		// best_trayectory_id and the translated positions are left as this instance had them.
		current_test_trayectory_result = TTR_NOT_CALCULATED;
		after_translation_blocking_players_count = 0;
		
		// updated is copied last because do_setup above had set it to true.
		updated = _other.updated;
		has_translation_data = false;
	}
	
	public virtual void setUpdated(bool _u)
	{
		updated = _u;
	}
	
	public virtual void setTacticallyDiscarded()
	{
		tactically_discarded = true;
	}
	
	/// <summary>
	/// Passes pass_target_pos to the receptor's assignPosXY. calcData uses the same call to take a
	/// charging rival's position as its interception point. No field clamp is applied here.
	/// </summary>
	public virtual void updatePassTargetPos()
	{
		receptor_player_control.assignPosXY(pass_target_pos);
	}
	
	/// <summary>
	/// Unlike do_setup, this sets the target without the field clamp.
	/// </summary>
	public virtual void updatePassTargetPos(SimpleVector _pass_target_pos)
	{
		setPassTargetPos(_pass_target_pos);
	}
	
	public virtual void calcData()
	{
		calcData(false);
	}
	
	/// <summary>
	/// Rebuilds every rival list and interception_risk for a pass from the ball's current position
	/// to pass_target_pos. Order matters: the lob decision and the globito test come first, then
	/// calcPassSpeedAndTime fills the static ball model that every per-rival test reads. A charging
	/// rival that blocks the path ends the method early, which skips the remaining rivals and the
	/// anticipator search.
	/// </summary>
	public virtual void calcData(bool _check_defender_skill)
	{
		PlayerControl 	test_player = null;
		MatchControl 	match_control = null;
		SimpleVector 	pass_start_pos = null;
		float 			pwb_to_target_dist; 
		float 			max_marking_dist_pow2; 
		int 			p;
		
		// Called on the receptor team's playerAI before any rival's reception_data is tested
		// below.
		receptor_player_control.matchControl.playerAI[receptor_player_control.team].
			prepareRivalPlayersInterceptionTest();
		match_control = receptor_player_control.matchControl;
		
		// Every count goes back to 0 so the arrays refill from index 0; older entries past the new
		// counts stay in memory but are not reached through the counts.
		globito_close_blocking_players_count = 0;
		globito_blocking_players_count = 0;
		globito_marking_players_count = 0;
		blocking_players_count = 0;
		far_blocking_players_count = 0;
		possible_trans_anticipator_players_count = 0;
		close_marking_players_count = 0;
		std_marking_players_count = 0;
		far_marking_players_count = 0;
		tactically_discarded = false;
		total_not_far_rivals = 0;
		translated_pass_anticipator_index = -1;
		interception_risk = 0;
		
		checking_defender_skill = _check_defender_skill;
		
		// pass_start_pos is the ball's position. Its distance to the target feeds the lob
		// decision, the marking radius and the pass time.
		pass_start_pos = match_control.ball_control.posXY();
		pwb_to_target_dist = SimpleVector.magnitude(	pass_target_pos.x - pass_start_pos.x,
														pass_target_pos.y - pass_start_pos.y);
		
		is_quick_pass_globito = QuickPassData.needToStartQuickPassGlobito(
			match_control, 
			pass_start_pos.x, 
			pass_target_pos, 
			pwb_to_target_dist);
		
		// A pass that needs a lob also gets the air tests, whose results go to the globito lists;
		// the ground scan below still runs.
		if(is_quick_pass_globito)
			globitoInterceptionTest(pass_start_pos, pwb_to_target_dist, false);
		
		// Squared marking radius handed to each field player test; it grows with pass length (see
		// calcMaxStdMarkingDistPow2).
		max_marking_dist_pow2 = calcMaxStdMarkingDistPow2(pwb_to_target_dist);
		
		// Ground timing for a non-lob pass, computed even when the target needs a lob; it
		// overwrites the lob timing set by globitoInterceptionTest.
		calcPassSpeedAndTime(pwb_to_target_dist, false);
		
		// speed0 points from ball to target with length test_pass_speed, and deaccel is the
		// rolling deceleration along the same line. Together they give the constant-deceleration
		// model used by the field tests and by calcTranslatedPassAnticipatorIndex.
		test_pass_dir.Set(	pass_target_pos.x - pass_start_pos.x, 
							pass_target_pos.y - pass_start_pos.y);
		test_pass_speed0.Set(test_pass_dir);
		test_pass_speed0.setMagnitude(test_pass_speed);
		test_pass_speed_deaccel.Set(test_pass_dir);
		test_pass_speed_deaccel.setMagnitude(ParabolicMotionControl.roll_speed_deaccel);
		// Walks the 11 players of the other team (index 1 - team).
		for(p = 0; p < 11; p++)
		{
			test_player = match_control.getPlayerFromTeam(1 - receptor_player_control.team, p);
			
			// The rival controlled on the side without the ball is skipped when DuelProyectionData
			// allows ignoring the main rival's pass duel.
			if(	test_player.index == match_control.getTeamWithoutBallControlledPlayer().index
				&& DuelProyectionData.can_ignore_main_rival_pass_duel
			)
			{ 
				continue;
			}

			// Only rivals in the normal or turning state are tested; rivals in other states are
			// added to no list.
			if(test_player.state_handler.inEstadoNormalOrTurning())
			{
				// Goalkeepers get their own test, which takes the scalar pass speed.
				if(test_player.isGK())
					test_player.reception_data.calcData_Interception_GK_Test(pass_target_pos, pass_start_pos, test_pass_speed, false);
				else if(test_player.state_handler.inChargeState())
				{
					// A charging rival counts when its pass-duel result exceeds
					// CHARGED_PWB_SKILL_PENALTY, a player holds the ball, and that holder reports
					// the path to the target blocked by this rival.
					if(
						test_player.player_stats_control.test_pass_duel_result + -PlayerStatsControl.CHARGED_PWB_SKILL_PENALTY > 0 &&
						match_control.player_with_ball != -1 &&
						match_control.getPlayerWithBallControl().passPathIsBlockedByCharginRival(test_player, pass_target_pos.x, pass_target_pos.y)
					)
					{
						// The rival fills four blocker slots with distance 0, adding 40 to the
						// risk, so count-based checks see a heavily blocked pass. The slots are
						// added only while fewer than 4 are listed, and the method returns either
						// way.
						if(blocking_players_count < 4)
						{
							// As high as possible chance of intercepting within the 
							// charge area (i.e. chance to succed to get the pass close to blocked)
							int k;
							for(k = 0; k < 4; k++)
							{
								blocking_players_indexes[blocking_players_count] = test_player.index;
								test_player.assignPosXY(blocking_players_interception_point[blocking_players_count]);
								blocking_players_dist_to_interception_point[blocking_players_count] = 0;
								blocking_players_count++;
								interception_risk += 10;
							}
						}
						
						return;
					}
				}
				else
				{
					// Other field players get the rolling-ball test with the marking radius. The
					// result lands in the rival's reception_data, which the checks below read.
					test_player.reception_data.calcData_Interception_FieldPlayer_Test(
						receptor_player_control,
						pass_target_pos, 
						pass_start_pos, 
						test_pass_speed0, 
						test_pass_speed_deaccel,
						max_marking_dist_pow2,
						false, /* Should not always ignore charge*/
						false
					);
				}
				
				// Range modes are compared by order: anything at or below IN_RANGE_DEFLECT reaches
				// the ball and becomes a blocker. It scores 10 if it is also at or below
				// IN_RANGE_CATCH, and 5 otherwise.
				if(test_player.reception_data.range_mode <= ReceptionData.IN_RANGE_DEFLECT)
				{
					blocking_players_indexes[blocking_players_count] = test_player.index;
					blocking_players_interception_point[blocking_players_count].SetFromVector3XYH(test_player.reception_data.ball_contact_point);
					blocking_players_dist_to_interception_point[blocking_players_count] = test_player.reception_data.test_player_dist_to_intercept;
					blocking_players_count++;
					if(test_player.reception_data.range_mode <= ReceptionData.IN_RANGE_CATCH)
						interception_risk += 10;
					else
						interception_risk += 5;
					total_not_far_rivals++;
				}
				else if(test_player.reception_data.range_mode == ReceptionData.TEST_MODE_FAR_BLOCKING)
				{
					// Far blockers add nothing to the risk and are not counted in
					// total_not_far_rivals.
					far_blocking_players_indexes[far_blocking_players_count] = test_player.index;
					far_blocking_players_interception_point[far_blocking_players_count].SetFromVector3XYH(test_player.reception_data.ball_contact_point);
					far_blocking_players_count++;
				}
				
				// Markers are matched on range_mode or test_alt_range_mode, so a rival already
				// listed as a blocker can also be listed as a close or std marker. It then adds
				// another 5 to the risk but is not counted twice in total_not_far_rivals.
				if(
					test_player.reception_data.range_mode == ReceptionData.TEST_MODE_CLOSE_MARKING
					|| test_player.reception_data.test_alt_range_mode == ReceptionData.TEST_MODE_CLOSE_MARKING
				)
				{
					close_marking_players_indexes[close_marking_players_count] = test_player.index;
					close_marking_players_count++;
					if(test_player.reception_data.range_mode > ReceptionData.IN_RANGE_DEFLECT)
						total_not_far_rivals++;
					interception_risk += 5;
				}
				else if(
					test_player.reception_data.range_mode == ReceptionData.TEST_MODE_STD_MARKING
					|| test_player.reception_data.test_alt_range_mode == ReceptionData.TEST_MODE_STD_MARKING
				)
				{
					std_marking_players_indexes[std_marking_players_count] = test_player.index;
					std_marking_players_count++;
					if(test_player.reception_data.range_mode > ReceptionData.IN_RANGE_DEFLECT)
						total_not_far_rivals++;
					interception_risk += 5;
				}
				else if(test_player.reception_data.range_mode == ReceptionData.TEST_MODE_FAR_MARKING)
				{
					// Far markers need the primary mode and change neither the risk nor the near
					// count.
					far_marking_players_indexes[far_marking_players_count] = test_player.index;
					far_marking_players_count++;
				}
				
				// Anticipator candidates are rivals that do not reach the pass but are more than 3
				// from their interception point.
				if(	test_player.reception_data.test_player_dist_to_intercept > 3 &&
					test_player.reception_data.range_mode > ReceptionData.IN_RANGE_DEFLECT
                )
				{
					possible_trans_anticipator_players_indexes[possible_trans_anticipator_players_count] = test_player.index;
					possible_trans_anticipator_players_count++;
				}
			}
		}
		
		// Runs last because it reads the candidate list and the static ball model filled above.
		translated_pass_anticipator_index = calcTranslatedPassAnticipatorIndex(pass_start_pos);
	}
	
	/// <summary>
	/// Returns the index of the first candidate rival that can reach the ball before the receptor
	/// reaches the target, or -1. Candidates are checked only when the receptor is more than 64
	/// from the target, or when the ball would arrive slower than the mean of BASE_SPEED and
	/// RUN_SPEED. It relies on test_pass_speed0, test_pass_speed_deaccel and test_pass_time
	/// describing this same pass.
	/// </summary>
	public virtual int calcTranslatedPassAnticipatorIndex(SimpleVector _ball_start_pos)
	{
		PlayerControl test_player;
		float 		pass_anticipator_test_dist;
		float		receptor_to_target_pass_dist;
		bool		test_anticipators = false;
		SimpleVector temp_vec = null;
		SimpleVector temp_vec3 = null;
		float 		tmp_f;
		int 		k;
		
		// Straight-line distance the receptor has to cover to the target; each rival's adjusted
		// distance is compared with it.
		receptor_to_target_pass_dist = Mathf.Sqrt(receptor_player_control.getDistToRefPosPow2_SimpleVector(pass_target_pos));
		
		if(receptor_to_target_pass_dist > 64)
		{
			test_anticipators = true;
		}
		else
		{
			temp_vec = GameUtils.temp_simple_vector;
			// Ball velocity at arrival under constant deceleration, v0 - a*t. Its squared length
			// is compared with the squared mean speed, so if BASE_SPEED and RUN_SPEED were 4 and
			// 8, an arrival speed under 6 would trigger the check.
			temp_vec.Set(	test_pass_speed0.x - test_pass_speed_deaccel.x * test_pass_time,
							test_pass_speed0.y - test_pass_speed_deaccel.y * test_pass_time);
			if(temp_vec.magnitudePow2() < Mathf.Pow(0.5f * (PlayerStatsControl.BASE_SPEED + PlayerStatsControl.RUN_SPEED), 2))
				test_anticipators = true;
		}
		
		if(test_anticipators)
		{
			SimpleVector 	anticipated_ball_pos;
			SimpleVector 	ball_to_target_pass_dir;
			
			// Reuses GameUtils.temp_simple_vector, which temp_vec no longer needs, for the
			// quantized direction from the receptor to the target.
			ball_to_target_pass_dir = GameUtils.temp_simple_vector;
			ball_to_target_pass_dir.setOrientationFromStartPosToEndPos(	receptor_player_control.posX(),
																		receptor_player_control.posY(),
																		pass_target_pos.x, pass_target_pos.y);
			
			// Ball position INTERCEPTION_CONTACT_TIME before arrival, from s0 + v0*t - a*t*t/2
			// applied per component.
			tmp_f = test_pass_time - StateHandler.INTERCEPTION_CONTACT_TIME;
			anticipated_ball_pos = GameUtils.temp_simple_vector2;
			anticipated_ball_pos.Set(	_ball_start_pos.x + test_pass_speed0.x * tmp_f - 
											0.5f * test_pass_speed_deaccel.x * tmp_f * tmp_f,
										_ball_start_pos.y + test_pass_speed0.y * tmp_f - 
											0.5f * test_pass_speed_deaccel.y * tmp_f * tmp_f);
			for(k = 0; k < possible_trans_anticipator_players_count; k++)
			{
				test_player = receptor_player_control.matchControl.players[possible_trans_anticipator_players_indexes[k]];
				pass_anticipator_test_dist = SimpleVector.magnitude(anticipated_ball_pos.x - test_player.posX(),
																	anticipated_ball_pos.y - test_player.posY());
				temp_vec3 = GameUtils.temp_simple_vector3;
				temp_vec3.setOrientationFromStartPosToEndPos(	test_player.posX(),
															test_player.posY(),
															anticipated_ball_pos.x, anticipated_ball_pos.y);
				// A rival whose quantized direction to that point matches the receptor's run
				// direction gets half the INTERCEPTION_TEST_PLAYER_MOVE_ERROR allowance; the
				// others get all of it. Another 1 comes off as margin, so with an allowance of 2,
				// a rival 6 away tests as 4 if aligned and 3 if not.
				if(temp_vec3.equals(ball_to_target_pass_dir))
					pass_anticipator_test_dist -= 0.5f * ReceptionData.INTERCEPT_TEST_PLAYER_MOVE_ERROR;
				else
					pass_anticipator_test_dist -= ReceptionData.INTERCEPT_TEST_PLAYER_MOVE_ERROR;
				pass_anticipator_test_dist -= 1; // Security margin
				// The first rival whose adjusted distance is shorter than the receptor's wins;
				// later candidates are not checked.
				if(pass_anticipator_test_dist < receptor_to_target_pass_dist)
				{
					return test_player.index;
				}
			}
		}
		
		return -1;
	}
	
	/// <summary>
	/// Checks whether a moved target can still be reached by the rivals found for the untranslated
	/// pass, counting hits in after_translation_blocking_players_count. It does not rescan every
	/// rival. It retests the listed blockers, far blockers, std markers, some close markers and the
	/// obstructing far markers, stopping at the first hit, and then falls back to the anticipator
	/// check. A lob target gets the air tests instead.
	/// </summary>
	public virtual void calcAfterTranslationData()
	{
		MatchControl 	match_control = null;
		PlayerControl 	test_player = null;
		SimpleVector 	pass_start_pos = null;
		SimpleVector	temp_vec = null;
		float 			pwb_to_target_dist; 
		int 			p;
		
		after_translation_blocking_players_count = 0;
		
		match_control = receptor_player_control.matchControl;
		
		pass_start_pos = match_control.ball_control.posXY();
		pwb_to_target_dist = SimpleVector.magnitude(	pass_target_pos.x - pass_start_pos.x,
														pass_target_pos.y - pass_start_pos.y);
		
		is_quick_pass_globito_after_translation = QuickPassData.needToStartQuickPassGlobito(
			match_control, 
			pass_start_pos.x, 
			pass_target_pos, 
			pwb_to_target_dist);
		
		if(is_quick_pass_globito_after_translation)
		{
			// The lob-distance adjustment runs unless the current mode already produced it.
			if(translation_mode != TRANSLATE_TO_QUICK_PASS_GLOBITO_DIST)
			{
				translateToQuickPassGlobitoDist();
			}
			
			// With the after-translation flag, the air tests add to
			// after_translation_blocking_players_count instead of the globito lists.
			globitoInterceptionTest(pass_start_pos, pwb_to_target_dist, true);
		}
		else
		{
			// Ground pass: the static ball model is refreshed for the moved target before any
			// rival is retested; the lob flag is false in this branch.
			calcPassSpeedAndTime(pwb_to_target_dist, is_quick_pass_globito_after_translation);
			
			test_pass_dir.Set(	pass_target_pos.x - pass_start_pos.x, 
								pass_target_pos.y - pass_start_pos.y);
			test_pass_speed0.Set(test_pass_dir);
			test_pass_speed0.setMagnitude(test_pass_speed);
			test_pass_speed_deaccel.Set(test_pass_dir);
			test_pass_speed_deaccel.setMagnitude(ParabolicMotionControl.roll_speed_deaccel);
			
			// Each loop stops as soon as one rival blocks, so once the target is known to be
			// interceptable the later lists are skipped.
			for(p = 0; p < blocking_players_count && after_translation_blocking_players_count == 0; p++)
			{
				do_calcAfterTranslationData(match_control.players[blocking_players_indexes[p]], pass_start_pos);
			}
			
			for(p = 0; p < far_blocking_players_count && after_translation_blocking_players_count == 0; p++)
			{
				do_calcAfterTranslationData(match_control.players[far_blocking_players_indexes[p]], pass_start_pos);
			}
			
			for(p = 0; p < std_marking_players_count && after_translation_blocking_players_count == 0; p++)
			{
				do_calcAfterTranslationData(match_control.players[std_marking_players_indexes[p]], pass_start_pos);
			}
			
			// Only update close marker if no std or blocker is close, i.e. if the player isn't too close
			// to the BW trajectory of the pass
			if(close_marking_players_count > 0 && after_translation_blocking_players_count == 0) 
			{
				// The ball-to-target direction is rotated into the frame of the original pass
				// orientation. Close markers are retested only when its y is 1 there and the
				// receptor is nearer the ball than the target is.
				temp_vec = GameUtils.temp_simple_vector;
				temp_vec.setOrientationFromStartPosToEndPos(pass_start_pos, pass_target_pos);
				temp_vec.transformOrientationAnglesToOrientationSpace(tdata_pass_orientation);
				if(temp_vec.y == 1)
				{
					// Compares squared distances, so no square root is taken.
					if(SimpleVector.magnitudePow2(	receptor_player_control.posX() - pass_start_pos.x,
													receptor_player_control.posY() - pass_start_pos.y) < pwb_to_target_dist * pwb_to_target_dist
					)
					{
						for(p = 0; p < close_marking_players_count && after_translation_blocking_players_count == 0; p++)
						{
							do_calcAfterTranslationData(match_control.players[close_marking_players_indexes[p]], pass_start_pos);
						}
					}
				}
			}
			
			// Far markers that the last testTrayectory flagged as obstructing are retested too.
			for(p = 0; p < obstructing_far_marking_players_count && after_translation_blocking_players_count == 0; p++)
			{
				do_calcAfterTranslationData(match_control.players[obstructing_far_marking_players_indexes[p]], pass_start_pos);
			}
			
			// With no direct hit, a rival able to anticipate the new pass still makes the target
			// count as blocked.
			if(	after_translation_blocking_players_count == 0 &&
				calcTranslatedPassAnticipatorIndex(pass_start_pos) != -1)
			{
				after_translation_blocking_players_count = 1; 
			}
		}
	}
	
	/// <summary>
	/// Retests one rival against the current pass_target_pos with the static ball model. It adds
	/// one to after_translation_blocking_players_count when the rival's range mode is at or below
	/// IN_RANGE_DEFLECT. A non-keeper outside the normal or turning state is not retested, so its
	/// reception_data from the previous test decides.
	/// </summary>
	public virtual void do_calcAfterTranslationData(PlayerControl 	_test_player, SimpleVector _ball_start_pos)
	{
		float 	pwb_to_target_dist; 
		float	max_marking_dist_pow2;
		
		pwb_to_target_dist = SimpleVector.magnitude(	pass_target_pos.x - _ball_start_pos.x,
														pass_target_pos.y - _ball_start_pos.y);
		
		// Marking radius for the current distance, computed as in calcData.
		max_marking_dist_pow2 = calcMaxStdMarkingDistPow2(pwb_to_target_dist);

		// The field test's last argument is true here, while calcData passes false.
		if(_test_player.isGK())
			_test_player.reception_data.calcData_Interception_GK_Test(pass_target_pos, _ball_start_pos, test_pass_speed, false);
		else if(_test_player.state_handler.inEstadoNormalOrTurning())
			_test_player.reception_data.calcData_Interception_FieldPlayer_Test(
				receptor_player_control,
				pass_target_pos, _ball_start_pos, test_pass_speed0, test_pass_speed_deaccel,
				max_marking_dist_pow2, false, true
			);
		
		if(_test_player.reception_data.range_mode <= ReceptionData.IN_RANGE_DEFLECT)
		{
			after_translation_blocking_players_count++;
		}
	}
	
	/// <summary>
	/// Air-pass check with two rivals chosen by interception_duel_handler: one near the ball that
	/// may cut the lob early, and one placed to contest the receptor in the air. In the normal
	/// mode, hits go to the globito lists and raise interception_risk. With
	/// _after_translation_test, hits only raise after_translation_blocking_players_count. Lob
	/// values overwrite test_pass_time and test_pass_speed.
	/// </summary>
	public virtual void globitoInterceptionTest(SimpleVector _ball_start_pos, float _pwb_to_target_dist, bool _after_translation_test)
	{
		PlayerControl 	test_player;
		MatchControl	match_control; 
		int test_player_index;
		
		globito_close_blocking_players_count = 0;
		globito_blocking_players_count = 0;
		globito_marking_players_count = 0;
		
		// The trajectory result is set to free on entry, whatever the tests below find.
		current_test_trayectory_result = TTR_FREE;
		
		match_control = receptor_player_control.matchControl;
		
		// DF Close to Ball Control when is pass target
		test_player_index = match_control.interception_duel_handler.getOptimalQuickPassGlobitoCloseInterceptorIndex(pass_target_pos, true);
		// Lob timing is computed before either rival is tested, so both tests use the lob speed.
		calcPassSpeedAndTime(_pwb_to_target_dist, true);
		if(test_player_index != -1)
		{
			test_player = match_control.players[test_player_index];
			// The close rival is tested only if its pass-duel result is not negative and it is not
			// tackling or about to tackle.
			if(	test_player.player_stats_control.test_pass_duel_result >= 0 &&
				!test_player.state_handler.isInTackleOrPreTackleState()
			)
			{
				if(_after_translation_test)
				{
					do_calcAfterTranslationData(test_player, _ball_start_pos);
				}
				else if(test_player.state_handler.inEstadoNormalOrTurning())
				{
					// Straight-line model for the close rival: velocity toward the target at lob
					// speed, zero deceleration, and a fixed squared marking radius of 81 (9
					// units).
					test_pass_dir.Set(	pass_target_pos.x - _ball_start_pos.x, pass_target_pos.y - _ball_start_pos.y);
					test_pass_speed0.Set(test_pass_dir);
					test_pass_speed0.setMagnitude(test_pass_speed);
					test_pass_speed_deaccel.Set(0, 0);
					test_player.reception_data.calcData_Interception_FieldPlayer_Test(
						receptor_player_control,
						pass_target_pos, _ball_start_pos, test_pass_speed0, test_pass_speed_deaccel,
						9 * 9, false, false
					);
				}
				
				// It counts as blocking only if it reaches the ball and its duel result is
				// strictly positive, a stricter bar than the >= 0 gate above. In after-translation
				// mode the method returns here and skips the marker test.
				if(	test_player.reception_data.range_mode <= ReceptionData.IN_RANGE_DEFLECT &&
					test_player.player_stats_control.test_pass_duel_result > 0
				)
				{
					if(_after_translation_test)
					{
						after_translation_blocking_players_count++;
						return;
					}
					else
					{
						// Index 0 is written because the count was reset to 0 on entry.
						globito_close_blocking_players_indexes[globito_close_blocking_players_count] = test_player.index;
						globito_close_blocking_players_count++;
						total_not_far_rivals++;
						interception_risk += 20;
					}
				}
			}
		}
		
		// Player that can mark receptor
		receptor_player_control.posXYToTemp();
		// receptor_player_control.temp_pos_xy is passed here right after posXYToTemp has run on
		// the receptor.
		test_player_index = match_control.interception_duel_handler.getOptimalQuickPassGlobitoRivalReceptorIndex(pass_target_pos, receptor_player_control.temp_pos_xy);
		if(test_player_index != -1)
		{
			test_player = match_control.players[test_player_index];
			
			// The marker is recorded even if it loses the air duel, so
			// moveGlobitoAwayFromMarkerIfPossible can read it.
			if(_after_translation_test == false)
			{
				globito_marking_players_indexes[0] = test_player.index;
				globito_marking_players_count++;
			}
			
			// Air reach test, which takes the scalar lob speed.
			test_player.reception_data.calcData_Interception_FieldPlayer_Globito_Test(
				pass_target_pos, _ball_start_pos, test_pass_speed
			);
			
			if(test_player.reception_data.range_mode <= ReceptionData.IN_RANGE_DEFLECT)
			{
				float rival_stat_value;
				float receptor_stat_value;
				float rival_def_stat_value;
				float receptor_att_stat_value;
				
				// The rival's air value is the better of clear skill + jump + action bonus and
				// defense skill + jump.
				rival_stat_value = test_player.player_stats_control.clearSkill() + test_player.player_stats_control.jump + 
									+ PlayerStatsControl.PVP_AIR_DUEL_ACTION_BONUS;
				rival_def_stat_value = test_player.player_stats_control.defenseSkill() + test_player.player_stats_control.jump;
				rival_stat_value = Mathf.Max(rival_stat_value, rival_def_stat_value);
				
				// player_speed_to_contact_point_magnitude is compared with BASE_SPEED squared;
				// below that, the rival earns the standing bonus.
				if(!(test_player.reception_data.player_speed_to_contact_point_magnitude >= Mathf.Pow(PlayerStatsControl.BASE_SPEED, 2)))
					rival_stat_value += PlayerStatsControl.PVP_AIR_DUEL_DF_STANDING_BONUS;
				
				// The difficulty error for the receptor's team shifts the rival's value.
				rival_stat_value += DuelProyectionData.getOutcomeDifficultyError(
					match_control, receptor_player_control.team
				);
				
				// In the finalization phase, with the target inside the rival goal area, the
				// receptor duels as a shooter and adds an air special-shot bonus at maximum
				// morale; otherwise it duels as a passer. In both cases dribbling + jump is the
				// alternative, and the better value is kept.
				if(	match_control.teamAI[receptor_player_control.team].ai_phase == AITeamControl.PHASE_FINALIZATION 
					 && match_control.pointIsInsideTeamGoalArea(pass_target_pos, 1 - receptor_player_control.team)
				)
				{
					receptor_stat_value = receptor_player_control.player_stats_control.shootSkill() + 
												receptor_player_control.player_stats_control.jump + 
												PlayerStatsControl.PVP_AIR_DUEL_ACTION_BONUS;
					
					if(	receptor_player_control.player_stats_control.isAtMaxMoral() &&
						receptor_player_control.player_stats_control.special_shoots_air.Length > 0 
					)
					{
						receptor_stat_value += receptor_player_control.player_stats_control.
													special_shoots_air[0].getSimpleSkillBonus(match_control);
					}
					
					receptor_att_stat_value = receptor_player_control.player_stats_control.dribblingSkill() + 
											receptor_player_control.player_stats_control.jump;
					receptor_stat_value = Mathf.Max(receptor_stat_value, receptor_att_stat_value);
				}
				else
				{
					receptor_stat_value = receptor_player_control.player_stats_control.passSkill() + 
											receptor_player_control.player_stats_control.jump + 
											PlayerStatsControl.PVP_AIR_DUEL_ACTION_BONUS;
					receptor_att_stat_value = receptor_player_control.player_stats_control.dribblingSkill() + 
											receptor_player_control.player_stats_control.jump;
					receptor_stat_value = Mathf.Max(receptor_stat_value, receptor_att_stat_value);
				}
					
				// A rival ahead on value is a lob blocker worth 15, or an after-translation hit.
				// Within 0.05 below the receptor it adds 10, and further below it adds 5. With a
				// receptor value of 1.00, a rival at 1.00 or 0.97 adds 10 and one at 0.90 adds 5.
				if(rival_stat_value > receptor_stat_value)
				{
					if(_after_translation_test)
					{
						after_translation_blocking_players_count++;
					}
					else
					{
						globito_blocking_players_indexes[globito_blocking_players_count] = test_player.index;
						globito_blocking_players_count++;
						total_not_far_rivals++;
						interception_risk += 15;
					}
				}
				else if(rival_stat_value > receptor_stat_value - 0.05f) 
				{
					interception_risk += 10;
				}
				else 
				{
					interception_risk += 5;
				}
			}
		}
	}

	/// <summary>
	/// Squared marking radius by pass length: 6 (36) for passes under 9, 9 (81) for passes over
	/// PassData.MAX_QUICK_PASS_LOW_DIST, and a straight-line blend in between. A pass halfway
	/// between the two bounds gets a radius of 7.5, returned as 56.25.
	/// </summary>
	public virtual float calcMaxStdMarkingDistPow2(float _pwb_to_target_dist)
	{
		float l_max_f_5 = 6;
		float s_max_f_5 = 9;
		float s_h_dist = 9;
		float s_l_dist = PassData.MAX_QUICK_PASS_LOW_DIST;
		float max_marking_dist;
		float max_marking_dist_pow2;
		
		if(_pwb_to_target_dist < s_h_dist)
			max_marking_dist_pow2 = l_max_f_5 * l_max_f_5;
		else if(_pwb_to_target_dist > s_l_dist)
			max_marking_dist_pow2 = s_max_f_5 * s_max_f_5;
		else
		{
			max_marking_dist = l_max_f_5 + (s_max_f_5 - l_max_f_5) * 
								(_pwb_to_target_dist - s_h_dist) / (s_l_dist - s_h_dist);
			max_marking_dist_pow2 = max_marking_dist * max_marking_dist;
		}
		
		return max_marking_dist_pow2;
	}
	
	/// <summary>
	/// Sets the static test_pass_time and test_pass_speed; the return value is always 0. The time
	/// starts as the distance over the QuickPassData speed for that length and pass type, grows for
	/// some lobs into the rival goal area, and is stretched until the receptor can reach the
	/// target, which lowers the computed speed.
	/// </summary>
	public virtual float calcPassSpeedAndTime(float _pwb_to_target_dist, bool _is_quick_pass_globito)
	{
		Vector2 	pass_target_to_receptor_dir;
		float 		temp_f;
		float		occupable_distance_time;
		BallControl	ball_control;
		
		ball_control = receptor_player_control.matchControl.ball_control;
		
		test_pass_time = _pwb_to_target_dist / 
			QuickPassData.getQuickpassSpeedFromPassTravelDist(	receptor_player_control.matchControl, 
																_pwb_to_target_dist, 
																_is_quick_pass_globito);
		
		// Receptor's distance to the target, and the time it needs at BASE_SPEED.
		pass_target_to_receptor_dir = new Vector2(	pass_target_pos.x - receptor_player_control.posX(),
													pass_target_pos.y - receptor_player_control.posY());
		temp_f = pass_target_to_receptor_dir.magnitude;
		occupable_distance_time = temp_f / PlayerStatsControl.BASE_SPEED;
		
		// Lobs into the rival goal area, from a ball still short of the goal-area line, get extra
		// time. The extra is 0.75 when the ball is more than 14 short of the line, and otherwise
		// 0.75 scaled by the shortfall over 14, so a ball 7 short adds 0.375.
		if(	_is_quick_pass_globito && 
			receptor_player_control.matchControl.pointIsInsideTeamGoalArea(pass_target_pos, 1 - receptor_player_control.team) && 
			ball_control.posY() * receptor_player_control.teamSign() < MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y
		)
		{
			float 	pre_area_line_dist = 14;
			float 	extra_time = 0.75f;
			
			if(ball_control.posY() * receptor_player_control.teamSign() < MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - pre_area_line_dist)
				test_pass_time += extra_time;
			else
				test_pass_time += extra_time * (MatchControl.getFIELD_HALF_HEIGHT() - 
												MatchControl.GOAL_AREA_SIZE_Y - 
												ball_control.posY() * receptor_player_control.teamSign()) / 
												pre_area_line_dist;
		}
		
		// If the receptor is more than 1 away and cannot arrive at BASE_SPEED in time, its
		// distance is shortened by INTERCEPTION_LOW_LENGTH and retimed at its maximum running
		// speed. If that time is still longer, it becomes the pass time.
		if(pass_target_to_receptor_dir.magnitude > 1 && occupable_distance_time > test_pass_time)
		{
			temp_f = pass_target_to_receptor_dir.magnitude - 
					StateHandler.INTERCEPTION_LOW_LENGTH; // Expected that rival will contol a short ball 
			occupable_distance_time = temp_f / receptor_player_control.player_stats_control.getRunningMaxSpeed();
			if(occupable_distance_time > test_pass_time)
				test_pass_time = occupable_distance_time;
		}
		
		// Speed comes from the possibly stretched time, so a longer time means a slower modeled
		// pass.
		test_pass_speed = _pwb_to_target_dist / test_pass_time;
		
		return 0;
	}
	
	/// <summary>
	/// Adds up to 6 to interception_risk from the receptor's position: 2 if it is more than 4
	/// behind its team's controlled player in the attacking direction, 2 more if it is beyond 12,
	/// and 2 for a central defender. With teamSign 1, the controlled player at y 20 and the
	/// receptor at y 10, only the first 2 applies. Call it after calcData, which resets the risk.
	/// </summary>
	public virtual void calcWeight(MatchControl _matchControl)
	{
		PlayerControl team_controlled_player;
		
		team_controlled_player = _matchControl.getTeamControlledPlayer(receptor_player_control.team);
		
		if(receptor_player_control.posY() * receptor_player_control.teamSign() < team_controlled_player.posY() * receptor_player_control.teamSign() - 4)
			interception_risk += 2;
		if(receptor_player_control.posY() * receptor_player_control.teamSign() < team_controlled_player.posY() * receptor_player_control.teamSign() - 12)
			interception_risk += 2;
		if(receptor_player_control.isCentralDefender())
			interception_risk += 2;
	}

	
	/// <summary>
	/// Sum of markers and close blockers, each taken from the lob or ground lists according to
	/// is_quick_pass_globito.
	/// </summary>
	public virtual int getTotalRivalsFoundCount()
	{
		return getTotalMarkersFoundCount() + getCloseBlockersFoundCount();
	}
	
	/// <summary>
	/// For a lob this returns the lob blocker count; otherwise it returns the close marker count.
	/// </summary>
	public virtual int getCloseOrAirMarkingPlayersCount()
	{
		return is_quick_pass_globito ? globito_blocking_players_count : close_marking_players_count;
	}
	
	/// <summary>
	/// For a lob this returns the lob blocker count; otherwise it returns the std marker count.
	/// </summary>
	public virtual int getStdOrAirMarkingPlayersCount()
	{
		return is_quick_pass_globito ? globito_blocking_players_count : std_marking_players_count;
	}
	
	public virtual int getCloseMarkingPlayersCount()
	{
		return is_quick_pass_globito ? globito_marking_players_count : close_marking_players_count;
	}
	
	/// <summary>
	/// For a lob this returns the single lob marker count; otherwise close plus std markers.
	/// </summary>
	public virtual int getTotalMarkersFoundCount()
	{
		return is_quick_pass_globito ? globito_marking_players_count : close_marking_players_count + std_marking_players_count;
	}
	
	public virtual int getCloseBlockersFoundCount()
	{
		return getCloseBlockersFoundCount(is_quick_pass_globito);
	}
	
	public virtual int getCloseBlockersFoundCount_Ground()
	{
		return getCloseBlockersFoundCount(false);
	}
	
	/// <summary>
	/// Lob: lob blockers plus close lob blockers. Ground: blockers plus one when an anticipator was
	/// found, so a lone anticipator gives 1.
	/// </summary>
	public virtual int getCloseBlockersFoundCount(bool _globito)
	{
		int total_blocking_players_count;
		
		if(_globito)
		{
			total_blocking_players_count = globito_blocking_players_count + globito_close_blocking_players_count;
		}
		else
		{
			total_blocking_players_count = blocking_players_count;
			if(translated_pass_anticipator_index != -1)
				total_blocking_players_count++;
		}
		
		return total_blocking_players_count;
	}
	
	/// <summary>
	/// Far blockers are added only for ground passes.
	/// </summary>
	public virtual int getTotalBlockersFoundCount()
	{
		int total_blocking_players_count;
		
		total_blocking_players_count = getCloseBlockersFoundCount();
		if(!is_quick_pass_globito)
			total_blocking_players_count += far_blocking_players_count;
		
		return total_blocking_players_count;
	}
	
	/// <summary>
	/// Lengthens the pass when tdata_pass_translation, which must be current, is shorter than
	/// MAX_QUICK_PASS_LOW_DIST + 4. The new target is the receptor's position moved along the
	/// ball-to-target direction by the missing length; with 25 required and 19 current, it lands 6
	/// past the receptor. If x then crosses FIELD_HALF_WIDTH - 3, it is clamped and the target is
	/// recomputed from the clamped translation.
	/// </summary>
	public virtual void translateToQuickPassGlobitoDist()
	{
		MatchControl match_control;
		float		dist_pwb_to_target;
		
		match_control = receptor_player_control.matchControl;
		
		dist_pwb_to_target = tdata_pass_translation.magnitude();
		if(dist_pwb_to_target < PassData.MAX_QUICK_PASS_LOW_DIST + 4)
		{
			calcOverPassLineSolution(PassData.MAX_QUICK_PASS_LOW_DIST + 4 - dist_pwb_to_target);
			
			if(Mathf.Abs(best_pass_translated_pos.x) > MatchControl.getFIELD_HALF_WIDTH() - 3)
			{
				best_pass_translated_pos.x = Mathf.Sign(best_pass_translated_pos.x) * (MatchControl.getFIELD_HALF_WIDTH() - 3);
				setPassTargetPos(best_pass_translated_pos.x, best_pass_translated_pos.y);
				updatePassTranslation();
				calcOverPassLineSolution(PassData.MAX_QUICK_PASS_LOW_DIST + 4 - tdata_pass_translation.magnitude());
			}
			
			setPassTargetPos(best_pass_translated_pos.x, best_pass_translated_pos.y);
		}
	}
	
	/// <summary>
	/// Static helper that edits the given vector in place, changing only x, to push it out to
	/// MAX_QUICK_PASS_LOW_DIST + 4 from the ball. The signed y and x offsets from the ball are both
	/// compared with that minimum. When both are smaller, x is set to the offset that completes the
	/// minimum given the y offset, on the side x already lay, and only if that moves it outward.
	/// </summary>
	public static void translateCenterTargetPosToQuickPassGlobitoDist(
		SimpleVector _pass_target_pos,
		MatchControl _matchControl
	)
	{
		float min_dist_to_far_ball_division;
		float pass_target_far_ball_y_dist;
		float pass_target_far_ball_x_dist;
		float pass_target_far_ball_x_dist_to_set;
		float pos_x_sign;
		
		// Mathf.Sign returns 1 for 0, so a target level with the ball in x is pushed toward +x.
		pos_x_sign = Mathf.Sign(_pass_target_pos.x - _matchControl.ball_control.posX());
		
		min_dist_to_far_ball_division = PassData.MAX_QUICK_PASS_LOW_DIST + 4;
		
		pass_target_far_ball_y_dist = _pass_target_pos.y - _matchControl.ball_control.posY();
		pass_target_far_ball_x_dist = _pass_target_pos.x - _matchControl.ball_control.posX();
		
		if(	pass_target_far_ball_y_dist < min_dist_to_far_ball_division &&
			pass_target_far_ball_x_dist < min_dist_to_far_ball_division)
		{
			// With a minimum of 25 and a y offset of 15, x must be 20 from the ball, so an x
			// offset of 5 becomes 20 and one of 22 is left alone. A y offset below minus the
			// minimum makes the root's argument negative, Mathf.Sqrt returns NaN, the comparison
			// fails and x stays.
			pass_target_far_ball_x_dist_to_set = Mathf.Sqrt(
				min_dist_to_far_ball_division * min_dist_to_far_ball_division - 
				pass_target_far_ball_y_dist * pass_target_far_ball_y_dist
			);
			
			if(pass_target_far_ball_x_dist_to_set > Mathf.Abs(pass_target_far_ball_x_dist))
			{
				_pass_target_pos.x = pass_target_far_ball_x_dist_to_set * pos_x_sign + _matchControl.ball_control.posX();
			}
		}
	}
	
	/// <summary>
	/// Searches for a target near the receptor that no known rival can reach in the given mode,
	/// leaving the result in pass_target_pos and best_pass_translated_pos. Lob-distance mode only
	/// lengthens the pass. Other modes rebuild translation data, then either take the
	/// over-pass-line target or loop over step-machine trajectories until one stays free after
	/// calcAfterTranslationData or TTI_FINAL comes back; failures fall back to shorter passes and
	/// lobs. Needs setTranslationCapable and setup first; isSuccessfullTranslation reports the
	/// outcome.
	/// </summary>
	public virtual void translatePassTarget(PlayerControl _pass_sender, int _translation_mode)
	{
		// A new mode restarts the search from the current target; repeating the same mode keeps
		// the previous trajectory ids.
		if(translation_mode != _translation_mode)
		{
			translation_mode = 	_translation_mode;
			current_test_trayectory_id = TTI_NO_TRANSLATED;
			current_test_trayectory_result = TTR_NOT_CALCULATED;
			best_pass_translated_pos.Set(pass_target_pos.x, pass_target_pos.y);
		}
		
		if(translation_mode == TRANSLATE_TO_QUICK_PASS_GLOBITO_DIST)
		{
			// The translation vector is refreshed first because translateToQuickPassGlobitoDist
			// reads it.
			updatePassTranslation();
			translateToQuickPassGlobitoDist();
			
			moveGlobitoAwayFromMarkerIfPossible();
			updateIsQuickPassGlobito();
			
			return;
		}
		
		// Search counters restart and the translation data is rebuilt on every call, which may
		// move the target back to the receptor and rerun calcData.
		num_trayectory_try = 0;
		has_translation_data = false;
		calcTranslationDataIfNeeded();
		
		// A conflicting far blocker alone: no search, the target is placed along the pass line.
		if(translation_flags == FLAGS_OVER_PASS_LINE_SOLUTION)
		{
			findOverPassLineSolution();
			calcAfterTranslationData();
		}
		else if(translation_flags != FLAGS_NO_SOLUTION)
		{	// Test trayectories
			// The first iteration always runs. After that the loop continues until a trajectory
			// stays free or the step machine returns TTI_FINAL, which testTrayectory marks
			// interceptable; each machine returns TTI_FINAL once its counter passes its last step,
			// so the loop ends.
			while(num_trayectory_try == 0 || (current_test_trayectory_id != TTI_FINAL && current_test_trayectory_result != TTR_FREE))
			{
				num_trayectory_try++;
				
				current_test_trayectory_id = getNextTestTrayectory(translation_mode);

				testTrayectory();
				// A free candidate becomes the target and is checked against the known rivals; any
				// hit marks it interceptable, so the loop asks for the next step.
				if(current_test_trayectory_result == TTR_FREE)
				{
					setCurrentTestTrayectoryAsBest();
					setPassTargetPos(best_pass_translated_pos.x, best_pass_translated_pos.y);
					
					calcAfterTranslationData();
					
					if(after_translation_blocking_players_count != 0)
						current_test_trayectory_result = TTR_INTERCEPTABLE;
				}
			}
		}
		
		// No free translation found
		if(current_test_trayectory_id == TTI_FINAL || translation_flags == FLAGS_NO_SOLUTION)
		{
			// Avoid-markers fallback: a shorter pass first. If that is still blocked and the pass
			// is long enough for a lob, it tries a lob from the receptor's position pushed out to
			// lob distance.
			if(translation_mode == TRANSLATE_AVOID_MARKERS)
			{
				calcOverPassLineSolutionShorterPass();
				setPassTargetPos(best_pass_translated_pos.x, best_pass_translated_pos.y);
				calcAfterTranslationData();
				if(after_translation_blocking_players_count == 0)
					current_test_trayectory_result = TTR_FREE;
				else if(isTranslatableToGlobito())
				{
					// Do not update best_pass_translated_pos here, as it has sense to 
					// traslate from pass start position
					setPassTargetPos(receptor_player_control.posX(), receptor_player_control.posY());
					// Switching the mode here means calcAfterTranslationData below does not call
					// translateToQuickPassGlobitoDist a second time.
					translation_mode = TRANSLATE_TO_QUICK_PASS_GLOBITO_DIST;
					translateToQuickPassGlobitoDist();
					
					calcAfterTranslationData();
					
					if(after_translation_blocking_players_count == 0)
						current_test_trayectory_result = TTR_FREE;
				}
			}
			else if(	translation_mode == TRANSLATE_AVOID_BLOCKERS ||
						translation_flags == FLAGS_NO_SOLUTION
			)
			{
				// Avoid-blockers mode, or any other mode flagged with no solution, tries the lob
				// first and the shorter pass only if the lob is not free. FW-space modes that run
				// out of steps without that flag get no fallback.
				if(isTranslatableToGlobito())
				{
					// Do not update best_pass_translated_pos here, as it has sense to 
					// traslate from pass start position
					setPassTargetPos(receptor_player_control.posX(), receptor_player_control.posY());
					translation_mode = TRANSLATE_TO_QUICK_PASS_GLOBITO_DIST;
					translateToQuickPassGlobitoDist();
					
					calcAfterTranslationData();
					
					if(after_translation_blocking_players_count == 0)
						current_test_trayectory_result = TTR_FREE;
				}
				
				if(current_test_trayectory_result != TTR_FREE)
				{
					calcOverPassLineSolutionShorterPass();
					setPassTargetPos(best_pass_translated_pos.x, best_pass_translated_pos.y);
					calcAfterTranslationData();
					if(after_translation_blocking_players_count == 0)
						current_test_trayectory_result = TTR_FREE;
				}
			}
		}
		
		// The lob flag is refreshed for wherever the target ended up.
		updateIsQuickPassGlobito();
	}
					
	public virtual void updateIsQuickPassGlobito()
	{
		SimpleVector 	ball_start_pos = null;
		float 			pwb_to_target_dist; 
		
		// Uses GameUtils.temp_simple_vector3 as scratch, so any vector a caller holds in that slot
		// is overwritten.
		ball_start_pos = GameUtils.temp_simple_vector3;
		ball_start_pos.Set(	receptor_player_control.matchControl.ball_control.posX(),
										receptor_player_control.matchControl.ball_control.posY());
		
		pwb_to_target_dist = SimpleVector.magnitude(	pass_target_pos.x - ball_start_pos.x,
														pass_target_pos.y - ball_start_pos.y);
		
		is_quick_pass_globito = QuickPassData.needToStartQuickPassGlobito(
			receptor_player_control.matchControl, 
			ball_start_pos.x, 
			pass_target_pos, 
			pwb_to_target_dist);
	}
	
	
	public virtual void moveGlobitoAwayFromMarkerIfPossible()
	{
		SimpleVector 	ball_start_pos = null;
		float 			pwb_to_target_dist; 
		
		ball_start_pos = receptor_player_control.matchControl.ball_control.posXY();
		
		pwb_to_target_dist = SimpleVector.magnitude(	pass_target_pos.x - ball_start_pos.x,
														pass_target_pos.y - ball_start_pos.y);
		
		// Convenience overload that measures the current ball-to-target distance first.
		moveGlobitoAwayFromMarkerIfPossible(ball_start_pos, pwb_to_target_dist);
	}
	
	/// <summary>
	/// Runs the air tests for the current target. If the lob is not acceptable, it tries in turn a
	/// point past the marker, offsets around the marker, and a short ground pass analysed by
	/// calcData. It returns on the first success with pass_target_pos moved, and otherwise restores
	/// a kept target. The globito lists and interception_risk keep whatever the last test wrote.
	/// </summary>
	public virtual void moveGlobitoAwayFromMarkerIfPossible(
		SimpleVector 	_ball_start_pos, 
		float 			_pwb_to_target_dist
	)
	{
		SimpleVector fixed_pass_target_pos = null;
		SimpleVector tempVec = null;
		PlayerControl marker;
		float 		max_marker_dist;
		SimpleVector marker_orientation = null;
		SimpleVector mark_to_receptor_dir = null;
		SimpleVector min_trans_dir = null;
		SimpleVector short_pass_dir = null;
		bool 		is_translatable_to_non_globito;
		
		globitoInterceptionTest(_ball_start_pos, _pwb_to_target_dist, false);
		
		if(!isAcceptableQuickPassGlobito())
		{
			// Fix pass target posisition
			tempVec = test_simple_vector;
			tempVec.Set(pass_target_pos.x, pass_target_pos.y);
			
			marker = receptor_player_control.matchControl.players[globito_marking_players_indexes[0]];
			
			// New target: on the line from the marker through the old target, as far from the
			// marker as the receptor was from the old target, plus 3. With the marker at (0,0),
			// the target at (2,0) and the receptor at (2,1), the new target is (4,0).
			test_pass_dir.Set(	
				pass_target_pos.x - marker.posX(),
				pass_target_pos.y - marker.posY()
			);
			max_marker_dist = SimpleVector.magnitude(
				pass_target_pos.x - receptor_player_control.posX(),
				pass_target_pos.y - receptor_player_control.posY()
			);
			test_pass_dir.setMagnitude(max_marker_dist + 3);
			
			pass_target_pos.Set(marker.posX(), marker.posY());
			pass_target_pos.add(test_pass_dir);
			
			// The flag stays true when the new target needs a lob directly, or needs one after
			// being pushed to lob distance; it turns false only when even the pushed target does
			// not need a lob.
			is_translatable_to_non_globito = true;
			_pwb_to_target_dist = SimpleVector.magnitude(	pass_target_pos.x - _ball_start_pos.x,
															pass_target_pos.y - _ball_start_pos.y);
			if(!QuickPassData.needToStartQuickPassGlobito(
				receptor_player_control.matchControl, 
				_ball_start_pos.x, 
				pass_target_pos, 
				_pwb_to_target_dist)
			)
			{
				translateToQuickPassGlobitoDist();
				_pwb_to_target_dist = SimpleVector.magnitude(	pass_target_pos.x - _ball_start_pos.x,
																pass_target_pos.y - _ball_start_pos.y);
				if(!QuickPassData.needToStartQuickPassGlobito(
					receptor_player_control.matchControl, _ball_start_pos.x, pass_target_pos, _pwb_to_target_dist
					)
				)
				{
					is_translatable_to_non_globito = false;
				}
			}

			if(is_translatable_to_non_globito)
				globitoInterceptionTest(_ball_start_pos, _pwb_to_target_dist, false);
			
			// If that point does not work, the search moves around the marker; those offsets are
			// tried only when the marker lies in the same quantized direction from the receptor as
			// the target.
			if(!is_translatable_to_non_globito || !isAcceptableQuickPassGlobito())
			{
				marker_orientation = GameUtils.temp_simple_vector;
				marker_orientation.setOrientationFromStartPosToEndPos(	receptor_player_control.posX(), receptor_player_control.posY(),
																		pass_target_pos.x, pass_target_pos.y);
				mark_to_receptor_dir = GameUtils.temp_simple_vector2;
				mark_to_receptor_dir.setOrientationFromStartPosToEndPos(	receptor_player_control.posX(), receptor_player_control.posY(),
																		marker.posX(), marker.posY());
				
				// PASS_TARGET_POS == RECEPTOR_POS => No se puede cambiar la posicion en funcion del receptor
				// Si no que hay que cambiarla en funcion del balon y el defensor mas cercano, haciendo 
				// un pase corto.
				if(marker_orientation.equals(mark_to_receptor_dir))
				{
					// min_trans_dir and marker_orientation share GameUtils.temp_simple_vector and
					// hold the same receptor-to-target direction.
					min_trans_dir = GameUtils.temp_simple_vector;
					min_trans_dir.setOrientationFromStartPosToEndPos(	receptor_player_control.posX(), receptor_player_control.posY(),
																		pass_target_pos.x, pass_target_pos.y);
					
					// The pushed target is kept in GameUtils.temp_simple_vector3, so the final
					// restore prefers it over the original.
					if(is_translatable_to_non_globito)
					{
						fixed_pass_target_pos = GameUtils.temp_simple_vector3;
						fixed_pass_target_pos.Set(pass_target_pos);
					}
					
					// For a purely sideways direction, the target is set level with the marker and
					// shifted along y by the same distance, forward (teamSign) first and then
					// backward. Otherwise it shifts along x, first toward the field's middle
					// (against the sign of the marker's x), then outward.
					if(min_trans_dir.x != 0 && min_trans_dir.y == 0)
					{
						pass_target_pos.y = marker.posY() + (max_marker_dist + 3) * receptor_player_control.teamSign();
						// hlp_isSuccesfullTranslation reruns the air tests; on success the method
						// returns with the target where it is.
						if(hlp_isSuccesfullTranslation(_ball_start_pos, pass_target_pos))
							return;
					
						pass_target_pos.y = marker.posY() - (max_marker_dist + 3) * receptor_player_control.teamSign();
						if(hlp_isSuccesfullTranslation(_ball_start_pos, pass_target_pos))
							return;
					}
					else
					{
					
						pass_target_pos.x = marker.posX() - (max_marker_dist + 3) * Mathf.Sign(marker.posX());
						if(hlp_isSuccesfullTranslation(_ball_start_pos, pass_target_pos))
							return;
						
						pass_target_pos.x = marker.posX() + (max_marker_dist + 3) * Mathf.Sign(marker.posX());
						if(hlp_isSuccesfullTranslation(_ball_start_pos, pass_target_pos))
							return;
					}
				}
				
				// Last try: a straight pass from the ball along the current target direction,
				// MAX_QUICK_PASS_LOW_DIST - 3 long, analysed from scratch by calcData and kept if
				// it is acceptable untranslated. short_pass_dir reuses temp_simple_vector, whose
				// earlier contents are no longer needed.
				short_pass_dir = GameUtils.temp_simple_vector;
				short_pass_dir.Set(pass_target_pos.x - _ball_start_pos.x, pass_target_pos.y - _ball_start_pos.y);
				short_pass_dir.setMagnitude(PassData.MAX_QUICK_PASS_LOW_DIST - 3);
				pass_target_pos.Set(_ball_start_pos);
				pass_target_pos.add(short_pass_dir);
				calcData();
				if(isAcceptableNoTranslatedTarget())
					return;
			}
			
			// Nothing worked: restore the pushed target if one was kept, else the original.
			if(fixed_pass_target_pos != null)
				pass_target_pos.Set(fixed_pass_target_pos);
			else
				pass_target_pos.Set(tempVec);
		}
	}
	
	/// <summary>
	/// True only when the candidate needs a lob and that lob is acceptable after a fresh air test.
	/// When the air test runs, its results stay in the globito lists and interception_risk either
	/// way.
	/// </summary>
	public virtual bool hlp_isSuccesfullTranslation(
		SimpleVector _ball_start_pos, SimpleVector _pass_target_pos
	)
	{
		float 	pwb_to_target_dist;
		
		pwb_to_target_dist = SimpleVector.magnitude(
			_pass_target_pos.x - _ball_start_pos.x, _pass_target_pos.y - _ball_start_pos.y
		);

		if(
			QuickPassData.needToStartQuickPassGlobito(
				receptor_player_control.matchControl, 
				_ball_start_pos.x, 
				_pass_target_pos, 
				pwb_to_target_dist
			)
		)
		{
			globitoInterceptionTest(
				_ball_start_pos, 
				pwb_to_target_dist,
				false
			);
			
			if(isAcceptableQuickPassGlobito()) // Globito acceptable
				return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Builds translation data once per has_translation_data cycle: analysis of a pass aimed at the
	/// receptor, the ball-to-target translation and its orientation, the side of the pass line the
	/// blockers stand on, blocker clearance offsets, and fresh unmarking tables. Blockers on
	/// opposite sides set FLAGS_NO_SOLUTION and return early, leaving the tables as they were.
	/// </summary>
	public virtual void calcTranslationDataIfNeeded()
	{
		int	current_blocking_player_side;
		int	current_far_blocking_player_side;
		PlayerControl blocking_player;
		MatchControl match_control;
		int p;
		
		match_control = receptor_player_control.matchControl;
		
		if(!has_translation_data)
		{
			// Set first, so an early return still counts as computed until the next reset.
			has_translation_data = true;
			has_fw_std_markers_breaking_gap = false;
			
			// Update pass_target_pos en fase inicial de translacion
			// No es necesario en fases consecutivas ya que estas se producirán
			// solo en caso de haber soluciones no traslacionales en la fase actual
			// Si es solucion traslacional entonces se actulizará antes de
			// recomputar.
			if(!pass_target_pos.equals(receptor_player_control.posX(), receptor_player_control.posY()))
			{
				setPassTargetPos(receptor_player_control.posX(), receptor_player_control.posY());
				calcData();
			}
			
			updatePassTranslation();
			// A pass with an x component measures blocker sides on y (in the attacking direction);
			// a purely vertical pass measures them on x.
			tdata_pass_orientation.setOrientationFromDirXY(tdata_pass_translation);
			tdata_blocking_players_side = 0;
			tdata_blocking_players_translation.Set(0, 0);
			for(p = 0; p < blocking_players_count; p++)
			{
				blocking_player = receptor_player_control.matchControl.players[blocking_players_indexes[p]];
				if(tdata_pass_orientation.x != 0)
					current_blocking_player_side = getBlockingPlayerVSide(
						blocking_player, blocking_players_interception_point[p]
					);
				else
					current_blocking_player_side = getBlockingPlayerHSide(
						blocking_player, blocking_players_interception_point[p]
					);
					
				// Two blockers on definite, opposite sides cannot both be passed on one side. The
				// first definite side becomes the reference, and a side of 0 never conflicts.
				if(	tdata_blocking_players_side != 0 &&
					current_blocking_player_side != 0 &&
					current_blocking_player_side != tdata_blocking_players_side)
				{
					translation_flags = FLAGS_NO_SOLUTION;
					return;
				}
				else if(tdata_blocking_players_side == 0)
				{
					tdata_blocking_players_side = current_blocking_player_side;
				}
				
				// Every close blocker's clearance offset is folded in, including one whose side is
				// 0.
				updateBlockingPlayersTranslation(p, current_blocking_player_side);
			}
			
			// Remembers whether close blockers fixed a side before any far blocker is seen. A far
			// blocker opposing a close-blocker side means no solution; one opposing an earlier far
			// blocker only asks for an over-pass-line target. Far blockers add no clearance
			// offsets.
			current_far_blocking_player_side = tdata_blocking_players_side;
			for(p = 0; p < far_blocking_players_count; p++)
			{
				blocking_player = receptor_player_control.matchControl.players[far_blocking_players_indexes[p]];
				if(tdata_pass_orientation.x != 0)
					current_blocking_player_side = getBlockingPlayerVSide(blocking_player, far_blocking_players_interception_point[p]);
				else
					current_blocking_player_side = getBlockingPlayerHSide(blocking_player, far_blocking_players_interception_point[p]);
					
					
				if(	tdata_blocking_players_side != 0 &&
					current_blocking_player_side != 0 &&
					current_blocking_player_side != tdata_blocking_players_side)
				{
					if(current_far_blocking_player_side != 0)
					{
						translation_flags = FLAGS_NO_SOLUTION;
						return;
					}
					else
					{
						translation_flags = FLAGS_OVER_PASS_LINE_SOLUTION;
					}
				}
				else if(tdata_blocking_players_side == 0)
				{
					tdata_blocking_players_side = current_blocking_player_side;
				}
			}
			
			// The tables are reset to all-available before the markers disable their directions.
			// They live on matchControl.playerAI[1], shared by every instance.
			resetUnmarkingAvailability();
			resetFarUnmarkingAvailability();
			calcReceptorToMarkingPlayersOrientation();
		}
	}
	
	/// <summary>
	/// Stores the quantized receptor-to-marker direction for each std and far marker and marks it
	/// unavailable in the near or far unmarking table, so the step machines' availability checks
	/// steer away from those directions. Close markers leave the tables untouched.
	/// </summary>
	public virtual void calcReceptorToMarkingPlayersOrientation()
	{
		int i;
		MatchControl match_control;
		
		match_control = receptor_player_control.matchControl;
		
		for(i = 0; i < std_marking_players_count; i++)
		{
			receptor_to_std_marking_players_orientation[i].setOrientationFromStartPosToEndPos(
				receptor_player_control.posX(), receptor_player_control.posY(),
				match_control.players[std_marking_players_indexes[i]].posX(),
				match_control.players[std_marking_players_indexes[i]].posY()
			);
			
			disableUnmarkingAvailability(receptor_to_std_marking_players_orientation[i]);
		}
		
		for(i = 0; i < far_marking_players_count; i++)
		{
			receptor_to_far_marking_players_orientation[i].setOrientationFromStartPosToEndPos(
				receptor_player_control.posX(), receptor_player_control.posY(),
				match_control.players[far_marking_players_indexes[i]].posX(),
				match_control.players[far_marking_players_indexes[i]].posY()
			);
			
			disableFarUnmarkingAvailability(receptor_to_far_marking_players_orientation[i]);
		}
	}
	
	/// <summary>
	/// Dispatches to the step machine for the mode and the pass's shape. FW-space modes split on
	/// whether the orientation has an x component, whether ground blockers exist and, for vertical
	/// passes, whether the pass goes backward. Avoid modes can reuse the FW-space choice when
	/// markers are not in the way; any other mode returns 0, which is the value of TTI_RECEPTOR_FW.
	/// </summary>
	public virtual int getNextTestTrayectory(int _translation_mode)
	{
		if(_translation_mode == TRANSLATE_USE_FW_SPACE || _translation_mode == TRANSLATE_USE_FW_SPACE_BREAK_LINES)
		{
			if(tdata_pass_orientation.x != 0)
			{
				// A diagonal or horizontal pass with ground blockers on a non-negative side uses
				// the blocker machine.
				if(getCloseBlockersFoundCount_Ground() > 0 && tdata_blocking_players_side >= 0)
					return getNextTestTrayectory_UseFWSpace_DPass_Blockers();
				else 
					return getNextTestTrayectory_UseFWSpace_DPass();
			}
			else
			{ // tdata_pass_orientation.x == 0
				if(getCloseBlockersFoundCount_Ground() > 0)
					return getNextTestTrayectory_UseFWSpace_VPass_Blockers();
				else if(tdata_pass_orientation.y != receptor_player_control.teamSign())
					return getNextTestTrayectory_UseFWSpace_VPassBW();
				else 
					return getNextTestTrayectory_UseFWSpace_VPassFW();
			}
		}
		else if(_translation_mode == TRANSLATE_AVOID_MARKERS || _translation_mode == TRANSLATE_AVOID_BLOCKERS)
		{
			bool markers_blocking_ok = false;
			
			if(tdata_pass_orientation.x != 0)
			{
				// Reusing the FW-space machines needs a pass with an x component, blockers only on
				// the negative side (-1 for avoid-blockers, <= 0 for avoid-markers), no std
				// markers, and a short pass.
				if(
					(_translation_mode == TRANSLATE_AVOID_BLOCKERS && tdata_blocking_players_side == -1) ||
					(_translation_mode == TRANSLATE_AVOID_MARKERS && tdata_blocking_players_side <= 0)
				)
				{
					if(	std_marking_players_count == 0 &&
						hlp_isShortPass_ForAvoidMarkersPass()
					)
					{
						calcMarkingPlayersTranslation_ForMarkersPass_FW_XNearSender();
						// Markers allow the reuse when none lie on the relevant side, or when
						// their x offset is above 2 with orientation x of 1 (below 2 with -1) and
						// their y offset times teamSign is under 2.
						if(!tdata_std_marking_players_for_translation_found ||
							(tdata_std_marking_players_translation_markers_fw_pass.x * -tdata_pass_orientation.x < 2 * -tdata_pass_orientation.x &&
							tdata_std_marking_players_translation_markers_fw_pass.y * receptor_player_control.teamSign() < 2))
						{
							markers_blocking_ok = true;
						}
					}
				}
			}
			
			// Otherwise, passes with an x component split on whether the translation's y sign
			// matches teamSign (Mathf.Sign gives 1 for 0), and vertical passes split on
			// orientation y.
			return markers_blocking_ok ? getNextTestTrayectory(TRANSLATE_USE_FW_SPACE) :
					tdata_pass_orientation.x != 0 ? (
						Mathf.Sign(tdata_pass_translation.y) != receptor_player_control.teamSign() ? 
						getNextTestTrayectory_AvoidMarkers_DPassBW() : getNextTestTrayectory_AvoidMarkers_DPassFW()
					)
					: (
						tdata_pass_orientation.y != receptor_player_control.teamSign() ? 
						getNextTestTrayectory_AvoidMarkers_VPassBW() : getNextTestTrayectory_AvoidMarkers_VPassFW()
					);
		}
		
		return 0;
	}
	
	public virtual bool hlp_isShortPass_ForAvoidMarkersPass()
	{
		// Short means both ball-to-target components are under 10: (9, 9) is short and (10, 0) is
		// not.
		return Mathf.Abs(tdata_pass_translation.x) < 10 && Mathf.Abs(tdata_pass_translation.y) < 10;
	}
	
	public virtual bool hlp_passIsAwayFromFieldBorderX(int _side)
	{
		// True when the target lies toward the other side of the receptor, or stays more than 9
		// inside that half width. With side 1 and half width W, a target at x W - 5 to the right
		// of the receptor fails.
		return	pass_target_pos.x * _side < receptor_player_control.posX() * _side ||
				pass_target_pos.x * _side < MatchControl.getFIELD_HALF_WIDTH() - 9;
	}
	
	public virtual bool hlp_horizontalPassIsAwayFromFieldBorderX(int _side)
	{
		// Same test with a margin of 13, used for purely sideways trajectories.
		return	pass_target_pos.x * _side < receptor_player_control.posX() * _side ||
				pass_target_pos.x * _side < MatchControl.getFIELD_HALF_WIDTH() - 13;
	}
	
	public virtual void ifNotBestTrayectoryAssignCurrent()
	{
		// An existing best is kept; only an empty best takes the current trajectory.
		if(best_trayectory_id == TTI_NO_TRANSLATED)
			setCurrentTestTrayectoryAsBest();
	}
	
	public virtual void setCurrentTestTrayectoryAsBest()
	{
		// Copies the tested trajectory's id and position into the best fields; translatePassTarget
		// then makes that position the target.
		best_trayectory_id = current_test_trayectory_id;
		best_pass_translated_pos.Set(pass_translated_pos);
	}
	
	public virtual int getBlockingPlayerVSide(
		PlayerControl _blocking_player, 
		SimpleVector _interception_point
	)
	{
		// Side of a blocker relative to its interception point in the attacking direction: 1
		// ahead, -1 behind, 0 within 0.5. With teamSign 1 and the point at y 10, a blocker at 10.3
		// gives 0, at 12 gives 1 and at 8 gives -1.
		if(_blocking_player.posY() * receptor_player_control.teamSign() <= _interception_point.y * receptor_player_control.teamSign() + 0.5f)
		{
			if(_blocking_player.posY() * receptor_player_control.teamSign() >= _interception_point.y * receptor_player_control.teamSign() - 0.5f)
				return 0;
			else
				return -1;
		}
		else
			return 1;
	}
	
	public virtual int getBlockingPlayerHSide(
		PlayerControl _blocking_player, 
		SimpleVector _interception_point
	)
	{
		// Same comparison on x without the team sign: 1 to the right, -1 to the left, 0 within
		// 0.5.
		if(_blocking_player.posX() <= _interception_point.x + 0.5f)
		{
			if(_blocking_player.posX() >= _interception_point.x - 0.5f)
				return 0;
			else
				return -1;
		}
		else
			return 1;
	}
	
	/// <summary>
	/// Looks only at std markers whose direction from the receptor has a forward y component, so it
	/// needs calcReceptorToMarkingPlayersOrientation first. The first sets the signed x gap; later
	/// ones on the same side keep the gap nearest the receptor, and one on the other side makes the
	/// line unbreakable and ends the scan. With the receptor at x 0, markers at 3 and 5 give 3;
	/// markers at 3 and -2 are unbreakable.
	/// </summary>
	public virtual void calcFWStdMarkersBreakingGapX()
	{
		PlayerControl marking_player;
		float fw_player_dir;
		int i;
		
		// Cached until calcTranslationDataIfNeeded clears has_fw_std_markers_breaking_gap.
		if(has_fw_std_markers_breaking_gap)
			return;
		
		fw_player_dir = receptor_player_control.teamSign();
		tdata_fw_std_markers_breaking_gap = 0;
		tdata_fw_markers_breakable = true;
		tdata_fw_markers_found = false;
		has_fw_std_markers_breaking_gap = true;
		
		for(i = 0; i < std_marking_players_count; i++)
		{
			if(receptor_to_std_marking_players_orientation[i].y == fw_player_dir)
			{
				marking_player = receptor_player_control.matchControl.players[std_marking_players_indexes[i]];
				
				if(!tdata_fw_markers_found)
				{
					tdata_fw_std_markers_breaking_gap = marking_player.posX() - receptor_player_control.posX();
				}
				else if(tdata_fw_std_markers_breaking_gap > 0)
				{
					if(marking_player.posX() > receptor_player_control.posX())
					{
						tdata_fw_std_markers_breaking_gap = Mathf.Min(tdata_fw_std_markers_breaking_gap, marking_player.posX() - receptor_player_control.posX());
					}
					else
					{
						tdata_fw_markers_breakable = false;
						break;
					}
				}
				else
				{
					if(marking_player.posX() < receptor_player_control.posX())
					{
						tdata_fw_std_markers_breaking_gap = Mathf.Max(tdata_fw_std_markers_breaking_gap, marking_player.posX() - receptor_player_control.posX());
					}
					else
					{
						tdata_fw_markers_breakable = false;
						break;
					}
				}
						
				tdata_fw_markers_found = true;
			}
		}
	}
	
	public virtual void calcMarkingPlayersTranslation_ForMarkersPass_FW_XNearSender()
	{
		calcMarkingPlayersTranslation_ForMarkersPass(1);
	}
	
	public virtual void calcMarkingPlayersTranslation_ForMarkersPass_FW_XFarFromSender()
	{
		calcMarkingPlayersTranslation_ForMarkersPass(-1);
	}
	
	/// <summary>
	/// Folds the extreme offsets of every std and close marker from the receptor into one vector
	/// that starts at (0, 0), then multiplies y by teamSign. The result is cached by
	/// has_marking_translation_markers_fw_pass until setup clears it.
	/// </summary>
	public virtual void calcMarkingPlayersTranslation_ForMarkersPass(float _near_sender_x)
	{
		MatchControl match_control;
		PlayerControl marking_player;
		int i;
		
		if(has_marking_translation_markers_fw_pass)
			return;
		
		match_control = receptor_player_control.matchControl;
		
		tdata_std_marking_players_translation_markers_fw_pass.Set(0, 0);
		tdata_std_marking_players_for_translation_found = false;
		has_marking_translation_markers_fw_pass = true;
		
		for(i = 0; i < std_marking_players_count; i++)
		{
			marking_player = match_control.players[std_marking_players_indexes[i]];
			updateRivalPlayerMarkingTranslation(tdata_std_marking_players_translation_markers_fw_pass, 
													marking_player, _near_sender_x);
		}
		
		for(i = 0; i < close_marking_players_count; i++)
		{
			marking_player = match_control.players[close_marking_players_indexes[i]];
			updateRivalPlayerMarkingTranslation(tdata_std_marking_players_translation_markers_fw_pass, 
													marking_player, _near_sender_x);
		}
		
		// y was gathered as a forward distance (already times teamSign), so multiplying again
		// turns it back into a field-axis value; callers multiply by teamSign to get the forward
		// distance again.
		tdata_std_marking_players_translation_markers_fw_pass.y = 
			tdata_std_marking_players_translation_markers_fw_pass.y * receptor_player_control.teamSign();
	}
	
	public virtual void updateRivalPlayerMarkingTranslation(
		SimpleVector 	_current_translation, 
		PlayerControl _rival,
		float	_near_sender_x	
	)
	{
		// When the pass moves toward +x times the given sign, only rivals left of the receptor
		// count and x keeps the most negative offset; otherwise only rivals to the right count and
		// x keeps the largest. y keeps the furthest forward offset. With the receptor at (0,0),
		// teamSign 1 and a rival at (-3, 2) in the first branch, the vector becomes (-3, 2).
		if(tdata_pass_translation.x * _near_sender_x > 0)
		{
			if(_rival.posX() < receptor_player_control.posX())
			{
				_current_translation.x = Mathf.Min(_current_translation.x, _rival.posX() - receptor_player_control.posX());
				_current_translation.y = Mathf.Max(_current_translation.y, (_rival.posY() - receptor_player_control.posY()) * 
													receptor_player_control.teamSign());
				tdata_std_marking_players_for_translation_found = true;
			}
		}
		else if(_rival.posX() > receptor_player_control.posX())
		{
			_current_translation.x = Mathf.Max(_current_translation.x, _rival.posX() - receptor_player_control.posX());
			_current_translation.y = Mathf.Max(_current_translation.y, (_rival.posY() - receptor_player_control.posY()) * 
													receptor_player_control.teamSign());
			tdata_std_marking_players_for_translation_found = true;
		}
	}
	
	/// <summary>
	/// Folds one blocker's offset from its interception point into
	/// tdata_blocking_players_translation, per axis, and always returns 0. Index 0 sets an axis
	/// outright. Later blockers keep the larger positive value, compared with the stored value's
	/// magnitude, or the smaller negative value. Offsets -2 then 3 give 3; -2 then 1 give 2; -2
	/// then -5 give -5.
	/// </summary>
	public virtual float updateBlockingPlayersTranslation(int _blocking_player_list_index, int _current_blocking_player_side)
	{
		PlayerControl blocking_player;
		float	dist_to_translate_x;
		float	dist_to_translate_y;
		
		blocking_player = receptor_player_control.matchControl.
							players[blocking_players_indexes[_blocking_player_list_index]];
		
		dist_to_translate_x = blocking_player.posX() - blocking_players_interception_point[_blocking_player_list_index].x;
		dist_to_translate_y = blocking_player.posY() - blocking_players_interception_point[_blocking_player_list_index].y;
		
		if(dist_to_translate_x > 0)
		{
			if(_blocking_player_list_index == 0)
				tdata_blocking_players_translation.x = dist_to_translate_x;
			else
				tdata_blocking_players_translation.x = Mathf.
					Max(Mathf.Abs(tdata_blocking_players_translation.x), dist_to_translate_x);
		}
		else
		{
			if(_blocking_player_list_index == 0)
				tdata_blocking_players_translation.x = dist_to_translate_x;
			else
				tdata_blocking_players_translation.x = Mathf.
					Min(tdata_blocking_players_translation.x, dist_to_translate_x);
		}
		
		if(dist_to_translate_y > 0)
		{
			if(_blocking_player_list_index == 0)
				tdata_blocking_players_translation.y = dist_to_translate_y;
			else
				tdata_blocking_players_translation.y = Mathf.
					Max(Mathf.Abs(tdata_blocking_players_translation.y), dist_to_translate_y);
		}
		else
		{
			if(_blocking_player_list_index == 0)
				tdata_blocking_players_translation.y = dist_to_translate_y;
			else
				tdata_blocking_players_translation.y = Mathf.
					Min(tdata_blocking_players_translation.y, dist_to_translate_y);
		}
		
		
		return 0;
	}
	
	/// <summary>
	/// Used when only far blockers conflict. With no close markers, and either no std markers or a
	/// pass under 6 long whose direction and reverse are both free in the near table, the target
	/// goes 4 past the receptor along the pass line; otherwise it goes short of the receptor.
	/// </summary>
	public virtual void findOverPassLineSolution()
	{
		float	target_blocker_to_pass_receptor_real_dist;
		
		target_blocker_to_pass_receptor_real_dist = tdata_pass_translation.magnitude();
		// frontball&standing marker 
		if(	close_marking_players_count == 0 && 
			(std_marking_players_count == 0 ||
				(target_blocker_to_pass_receptor_real_dist < 6 
				&& unmarkingAvailability(
					tdata_pass_translation
				) 
				&& unmarkingAvailability(
					-tdata_pass_translation.x, -tdata_pass_translation.y
				))
			)
		)
		{
			// Shorter pass -> Longer pass
			Debug.Log("LONGER PASS");
			calcOverPassLineSolution(4);
			setPassTargetPos(best_pass_translated_pos.x, best_pass_translated_pos.y);
		}
		else
		{
			calcOverPassLineSolutionShorterPass();
			setPassTargetPos(best_pass_translated_pos.x, best_pass_translated_pos.y);
		}
	}
	
	public virtual void calcOverPassLineSolutionShorterPass()
	{
		float	target_blocker_to_pass_receptor_real_dist = tdata_pass_translation.magnitude();
		
		// Places the target on the ball line before the receptor: 4 short for a pass over 12, else
		// 2.5. It then clears FLAGS_NO_SOLUTION so the fallback target counts.
		if(target_blocker_to_pass_receptor_real_dist > 12) 
			calcOverPassLineSolution(-4);
		else 
			calcOverPassLineSolution(-2.5f);
		clearNoSolutionFlag();
	}
	
	/// <summary>
	/// Writes the receptor's position, moved by the given signed distance along the ball-to-target
	/// direction, into best_pass_translated_pos. Positive goes past the receptor and negative
	/// toward the ball. With translation (0, 10), distance -4 and the receptor at (5, 20), the
	/// result is (5, 16). pass_target_pos is not touched.
	/// </summary>
	public virtual void calcOverPassLineSolution(float _dist_to_receptor)
	{
		best_pass_translated_pos.Set(tdata_pass_translation.x, tdata_pass_translation.y);
		best_pass_translated_pos.setMagnitude(_dist_to_receptor);
		best_pass_translated_pos.add(receptor_player_control.posX(), receptor_player_control.posY());
	}
	
	/// <summary>
	/// Computes the candidate for current_test_trayectory_id and judges it by shape only.
	/// TTI_FINAL, or an offset over 10 on either axis from the receptor, is interceptable; anything
	/// else is free, with x kept off the touchline. Rival checks come later, in
	/// calcAfterTranslationData.
	/// </summary>
	public virtual void testTrayectory()
	{
		float pwb_to_target_x;
		float	pwb_to_target_y;
		float	hor_safety_dist;
		
		if(current_test_trayectory_id == TTI_FINAL)
		{
			current_test_trayectory_result = TTR_INTERCEPTABLE;
		}
		else
		{
			// Calc Translated Ball Pos
			calcTrayectoryPassPos(current_test_trayectory_id);
			
			receptor_to_translated_pass_orientation.setOrientationFromStartPosToEndPos(
				receptor_player_control.posX(),receptor_player_control.posY(),
				pass_translated_pos.x,pass_translated_pos.y
			);
			
			// Far markers in the way may move the candidate and refresh its orientation before the
			// size check.
			fixTranslatedPassTargetPosFromFarMarkers();

			pwb_to_target_x = pass_translated_pos.x - receptor_player_control.posX();
			pwb_to_target_y = pass_translated_pos.y - receptor_player_control.posY();
			
			if(Mathf.Abs(pwb_to_target_x) > 10 || Mathf.Abs(pwb_to_target_y) > 10)
			{
				current_test_trayectory_result = TTR_INTERCEPTABLE;
				return;
			}
			
			current_test_trayectory_result = TTR_FREE;
			
			if(receptor_to_translated_pass_orientation.x != 0)
			{
				// Side margin: 6 for moves more than 4 sideways, else 4.5, scaled by COS45 on
				// diagonals, so a diagonal move 5 to the side keeps about 4.24 from the touchline.
				if(Mathf.Abs(pwb_to_target_x) > 4)
					hor_safety_dist = 6;
				else
					hor_safety_dist = 4.5f;
					
				if(	receptor_to_translated_pass_orientation.x != 0 &&
					receptor_to_translated_pass_orientation.y != 0
				)
				{
					hor_safety_dist *= GameUtils.COS45;
				}
				
				// Only the touchline the move heads toward is checked, and the orientation is not
				// recomputed after the clamp.
				if(pwb_to_target_x > 0)
				{
					if(pass_translated_pos.x > MatchControl.getFIELD_HALF_WIDTH() - hor_safety_dist)
						pass_translated_pos.x = MatchControl.getFIELD_HALF_WIDTH() - hor_safety_dist;
				}
				else 
				{
					if(pass_translated_pos.x < -MatchControl.getFIELD_HALF_WIDTH() + hor_safety_dist)
						pass_translated_pos.x = -MatchControl.getFIELD_HALF_WIDTH() + hor_safety_dist;
				}
			}
		}
	}
	
	/// <summary>
	/// Collects the far markers in the way of the candidate, records their indexes for
	/// calcAfterTranslationData, builds the bounding rectangle of their positions, and lets
	/// do_fixTranslatedPassTargetPosFromFarMarkers move the candidate around it.
	/// </summary>
	public virtual void fixTranslatedPassTargetPosFromFarMarkers()
	{
		Rect 		far_markers_obstructed_area = new Rect();
		PlayerControl 	far_marking_player;
		float 		pwb_to_target_dist_pow2;
		
		// Squared distance from the receptor to the candidate; each marker is compared against it.
		pwb_to_target_dist_pow2 = receptor_player_control.getSquareDistToRefPos(pass_translated_pos);
		
		obstructing_far_marking_players_count = 0;
		for(int itf = 0; itf < far_marking_players_count; itf++)
		{
			far_marking_player = receptor_player_control.matchControl.players[far_marking_players_indexes[itf]];
			
			if(farMarkerIsInReceptorToPassTargetOrientationOrNear(far_marking_player, itf, pwb_to_target_dist_pow2))
			{
				// The first obstructing marker sets a zero-size rectangle at its own position;
				// later ones grow it.
				if(obstructing_far_marking_players_count == 0)
				{
					far_markers_obstructed_area = new Rect();
					far_markers_obstructed_area.xMin = far_marking_player.posX();
					far_markers_obstructed_area.xMax = far_marking_player.posX();
					far_markers_obstructed_area.yMin = far_marking_player.posY();
					far_markers_obstructed_area.yMax = far_marking_player.posY();
				}
				else
				{
					far_markers_obstructed_area.xMin = 
						Mathf.Min(far_markers_obstructed_area.xMin, far_marking_player.posX());
					far_markers_obstructed_area.xMax = 
						Mathf.Max(far_markers_obstructed_area.xMax, far_marking_player.posX());
					far_markers_obstructed_area.yMin = 
						Mathf.Min(far_markers_obstructed_area.yMin, far_marking_player.posY());
					far_markers_obstructed_area.yMax = 
						Mathf.Max(far_markers_obstructed_area.yMax, far_marking_player.posY());
				}
				
				obstructing_far_marking_players_indexes[obstructing_far_marking_players_count] = 
					far_marking_player.index;
				obstructing_far_marking_players_count++;
			}
		}
		
		if(obstructing_far_marking_players_count > 0)
		{
			do_fixTranslatedPassTargetPosFromFarMarkers(far_markers_obstructed_area);
			receptor_to_translated_pass_orientation.setOrientationFromStartPosToEndPos(
				receptor_player_control.posX(),receptor_player_control.posY(),
				pass_translated_pos.x,pass_translated_pos.y
			);
		}
	}
	
	/// <summary>
	/// A far marker obstructs when it is no farther from the candidate than the receptor, with a
	/// slack of 2 on squared distances. It must also lie in the same quantized direction from the
	/// receptor as the candidate, or at y == 1 in the candidate direction's frame. With the
	/// receptor 5 from the candidate (25), a marker 5.1 away (26.01 - 2 = 24.01) still counts.
	/// </summary>
	public virtual bool farMarkerIsInReceptorToPassTargetOrientationOrNear(
		PlayerControl _far_marker, int _far_marker_list_index,
		float _receptor_dist_to_pass_target_pow2
	)
	{
		SimpleVector temp_vec;
		float pass_target_to_fm_dist_pow2 = 0;
		bool already_computed_pass_target_to_fm_dist;
		
		already_computed_pass_target_to_fm_dist = false;
		
		if(receptor_to_far_marking_players_orientation[
				_far_marker_list_index
			].equals(receptor_to_translated_pass_orientation)
		)
		{
			pass_target_to_fm_dist_pow2 = _far_marker.getSquareDistToRefPos(pass_translated_pos);
			already_computed_pass_target_to_fm_dist = true;
			if(pass_target_to_fm_dist_pow2 - 2 < _receptor_dist_to_pass_target_pow2)
				return true;
		}
		
		temp_vec = GameUtils.temp_simple_vector;
		temp_vec.Set(receptor_to_far_marking_players_orientation[
						_far_marker_list_index
					]);
		temp_vec.transformOrientationAnglesToOrientationSpace(
			receptor_to_translated_pass_orientation
		);
		
		if(!already_computed_pass_target_to_fm_dist)
		{
			pass_target_to_fm_dist_pow2 = _far_marker.getSquareDistToRefPos(pass_translated_pos);
			already_computed_pass_target_to_fm_dist = true;
		}
		
		return temp_vec.y == 1 && pass_target_to_fm_dist_pow2 - 2 < _receptor_dist_to_pass_target_pow2;
	}
	
	/// <summary>
	/// Moves pass_translated_pos around the far-marker rectangle. The branch depends first on
	/// whether the ball-to-candidate direction has an x component, then on where the rectangle lies
	/// relative to the candidate and the blockers' side. The move is either a partial step based on
	/// the rectangle's edge distance, a step of 4 forward when the rectangle is clearly off the
	/// path, or a sidestep of at least 2.
	/// </summary>
	public virtual void do_fixTranslatedPassTargetPosFromFarMarkers(Rect _far_markers_obstructed_area)
	{
		float translation_x, translation_y;
		float ball_to_translated_x, ball_to_translated_y;
		float translation_magnitude;
		SimpleVector	far_marker_to_translated_target_pass_orientation = GameUtils.temp_simple_vector;
		float 	translation_security_margin = 2;
		float diff_dist;
		float	pwb_dist;
		float obstruction_area_dist;
		float diff_standby_dist;
		
		translation_x = pass_translated_pos.x - receptor_player_control.posX();
		translation_y = pass_translated_pos.y - receptor_player_control.posY();
		
		ball_to_translated_x = pass_translated_pos.x - receptor_player_control.matchControl.ball_control.posX();
		ball_to_translated_y = pass_translated_pos.y - receptor_player_control.matchControl.ball_control.posY();

		far_marker_to_translated_target_pass_orientation.setOrientationFromDirXY(
			ball_to_translated_x,
			ball_to_translated_y
		);
	
		if(far_marker_to_translated_target_pass_orientation.x != 0)
		{
			if(	(
					(_far_markers_obstructed_area.yMin > pass_translated_pos.y && tdata_blocking_players_side == -1) ||
					(_far_markers_obstructed_area.yMax < pass_translated_pos.y && tdata_blocking_players_side == 1)
				) || 
				(_far_markers_obstructed_area.yMin < pass_translated_pos.y && _far_markers_obstructed_area.yMax > pass_translated_pos.y)
			)
			{
				// With a non-zero x move, x becomes pass_target_pos.x plus 30% of the distance to
				// the nearer rectangle x edge, in the move's direction, so an edge 2 away gives
				// 0.6.
				if(translation_x != 0)
				{
					translation_magnitude = Mathf.Sign(translation_x);
					obstruction_area_dist = Mathf.Min(
						Mathf.Abs(_far_markers_obstructed_area.xMin - pass_translated_pos.x), 
						Mathf.Abs(_far_markers_obstructed_area.xMax - pass_translated_pos.x)
					);
					
					pass_translated_pos.x = pass_target_pos.x + translation_magnitude * obstruction_area_dist * 0.3f;
				}
				else
				{
					// With no x move, y shifts instead, still sized from the x edge distance.
					translation_magnitude = Mathf.Sign(translation_y);
					obstruction_area_dist = Mathf.Min(
						Mathf.Abs(_far_markers_obstructed_area.xMin - pass_translated_pos.x), 
						Mathf.Abs(_far_markers_obstructed_area.xMax - pass_translated_pos.x)
					);
					
					pass_translated_pos.y = pass_target_pos.y + translation_magnitude * obstruction_area_dist * 0.3f;
				}
			}
			else if(	tdata_blocking_players_side != 1 &&
						!receptor_to_translated_pass_orientation.equals(0, receptor_player_control.teamSign()) &&
						Mathf.Abs(translation_y) < 3 && 
						((receptor_to_translated_pass_orientation.x > 0 && _far_markers_obstructed_area.xMin > pass_translated_pos.x + 6) || 
						(receptor_to_translated_pass_orientation.x < 0 &&  _far_markers_obstructed_area.xMax < pass_translated_pos.x - 6) ||
						(receptor_player_control.teamSign() == 1 && _far_markers_obstructed_area.yMax < pass_translated_pos.y - 3) ||
						(receptor_player_control.teamSign() == -1 && _far_markers_obstructed_area.yMin > pass_translated_pos.y + 3))
					)
			{
				// The rectangle is clearly off to the side or behind, the blockers are not ahead,
				// the move is not straight forward and less than 3 in y: push the candidate 4
				// forward.
				pass_translated_pos.y = pass_translated_pos.y + 4 * receptor_player_control.teamSign();
			}
			else
			{
				// Sidestep away from the rectangle in y. Its size is the Manhattan distance from
				// the receptor to the candidate minus the rectangle distance, at least 2, so 5 and
				// 4 give 1, which is raised to 2.
				if(_far_markers_obstructed_area.yMax < pass_translated_pos.y)
					pwb_dist = 1;
				else
					pwb_dist = -1;
				obstruction_area_dist = 
					Mathf.Min(
						Mathf.Abs(_far_markers_obstructed_area.xMin - pass_translated_pos.x), 
						Mathf.Abs(_far_markers_obstructed_area.xMax - pass_translated_pos.x)
					) + 
					Mathf.Abs(_far_markers_obstructed_area.yMax - pass_translated_pos.y);
				diff_dist = 
					Mathf.Abs(receptor_player_control.posX() - pass_translated_pos.x) +
					Mathf.Abs(receptor_player_control.posY() - pass_translated_pos.y);
				
				diff_standby_dist = diff_dist - obstruction_area_dist;
				if(diff_standby_dist < translation_security_margin)
					diff_standby_dist = translation_security_margin;
				
				if(translation_x == 0)
				{
					translation_magnitude = Mathf.Sign(ball_to_translated_x);
					pass_translated_pos.x = pass_translated_pos.x + translation_magnitude * diff_standby_dist;
				}
				else if(receptor_to_translated_pass_orientation.y == 0)
				{
					// Horizontal moves step on y; diagonal ones split the step by COS45 between y
					// and x, with x going against the ball-to-candidate direction.
					pass_translated_pos.y = pass_translated_pos.y + pwb_dist * diff_standby_dist;
				}
				else
				{
					// Adjust displacement using both displacement cards
					pass_translated_pos.y = pass_translated_pos.y + pwb_dist * GameUtils.COS45 * diff_standby_dist;
					pass_translated_pos.x = pass_translated_pos.x - GameUtils.COS45 * diff_standby_dist * Mathf.Sign(ball_to_translated_x);
				}
			}
		}
		else 
		{
			// Vertical ball-to-candidate direction: the same three cases with the axes swapped.
			// The forward push here also needs no close ground blockers and a forward y move.
			if(	(
					(_far_markers_obstructed_area.xMax < pass_translated_pos.x && tdata_blocking_players_side == 1) ||
					(_far_markers_obstructed_area.xMin > pass_translated_pos.x && tdata_blocking_players_side == -1) ||
					(_far_markers_obstructed_area.xMin < pass_translated_pos.x && _far_markers_obstructed_area.xMax > pass_translated_pos.x)
				)
			)
			{
				translation_magnitude = Mathf.Sign(translation_y);
				obstruction_area_dist = Mathf.
						Min(
							Mathf.Abs(_far_markers_obstructed_area.yMin - pass_translated_pos.y), 
							Mathf.Abs(_far_markers_obstructed_area.yMax - pass_translated_pos.y)
						);
						
				pass_translated_pos.y = pass_target_pos.y + translation_magnitude * obstruction_area_dist * 0.3f;
			}
			else if(	Mathf.Sign(translation_y) == receptor_player_control.teamSign() &&
						getCloseBlockersFoundCount_Ground() == 0 &&
						Mathf.Abs(translation_y) < 3 &&
						((receptor_to_translated_pass_orientation.x > 0 && _far_markers_obstructed_area.xMin > pass_translated_pos.x + 6) || 
						(receptor_to_translated_pass_orientation.x < 0 &&  _far_markers_obstructed_area.xMax < pass_translated_pos.x - 6) ||
						(receptor_player_control.teamSign() == 1 && _far_markers_obstructed_area.yMax < pass_translated_pos.y - 3) ||
						(receptor_player_control.teamSign() == -1 && _far_markers_obstructed_area.yMin > pass_translated_pos.y + 3))
					)
			{
				pass_translated_pos.y = pass_translated_pos.y + 4 * receptor_player_control.teamSign();
			}
			else
			{
				if(_far_markers_obstructed_area.xMax < pass_translated_pos.x)
					pwb_dist = 1;
				else
					pwb_dist = -1;
				obstruction_area_dist = 
					Mathf.Abs(_far_markers_obstructed_area.xMax - pass_translated_pos.x) + 
					Mathf.Min(
						Mathf.Abs(_far_markers_obstructed_area.yMin - pass_translated_pos.y), 
						Mathf.Abs(_far_markers_obstructed_area.yMax - pass_translated_pos.y)
					);
				diff_dist = 
					Mathf.Abs(receptor_player_control.posX() - pass_translated_pos.x) +
					Mathf.Abs(receptor_player_control.posY() - pass_translated_pos.y);
				
				diff_standby_dist = diff_dist - obstruction_area_dist;
				if(diff_standby_dist < translation_security_margin)
					diff_standby_dist = translation_security_margin;
				if(diff_standby_dist < translation_security_margin)
					diff_standby_dist = translation_security_margin;
					
				// Sidestep on x, away from the rectangle.
				pass_translated_pos.x = pass_translated_pos.x + pwb_dist * diff_standby_dist;
			}
		}
	}
	
	/// <summary>
	/// Turns a trajectory id into pass_translated_pos as an offset from the receptor, with forward
	/// being teamSign on y. Each offset is the mode's base distance, scaled by COS45 or SIN30/COS30
	/// on slanted ids, plus the blocker clearance (and marker clearance for MARKERS ids). Floors
	/// keep it at least 4 on straight ids, 2.82 per axis on diagonals and 2 sideways on the 30 ids.
	/// TTI_OVER_PASS_LINE copies best_pass_translated_pos.
	/// </summary>
	public virtual void calcTrayectoryPassPos(int _trayectory_id)
	{
		float teamSign;
		
		teamSign = receptor_player_control.teamSign();
		
		pass_translated_pos.Set(receptor_player_control.posX(), receptor_player_control.posY());
		
		if(_trayectory_id == TTI_MARKERS_FW)
		{
			// Mathf.Sign gives 1 for 0, so an x translation of 0 takes the first branch.
			if(Mathf.Sign(tdata_pass_translation.x) == 1)
				pass_translated_pos.add(Mathf.Min(-2, getMarkingAndBlockingTranslationX(0)),
										teamSign * Mathf.Max(4, getPassBaseTranslationDist(_trayectory_id) + 
															getMarkingAndBlockingTranslationY((int)teamSign)));
			else
				pass_translated_pos.add(Mathf.Max(2, getMarkingAndBlockingTranslationX(0)),
										teamSign * Mathf.Max(4, getPassBaseTranslationDist(_trayectory_id) + 
															getMarkingAndBlockingTranslationY((int)teamSign)));
		}
		else if(_trayectory_id == TTI_MARKERS_FWR)
		{
			pass_translated_pos.add(Mathf.Max(2.82f, getPassBaseTranslationDist(_trayectory_id) * 
												GameUtils.COS45 + getMarkingAndBlockingTranslationX(1)),
									teamSign * Mathf.Max(2.82f, getPassBaseTranslationDist(_trayectory_id) * 
												GameUtils.COS45 + getMarkingAndBlockingTranslationY((int)teamSign)));
		}
		else if(_trayectory_id == TTI_MARKERS_FWL)
		{
			pass_translated_pos.add(Mathf.Min(-2.82f, -getPassBaseTranslationDist(_trayectory_id) * 
												GameUtils.COS45 + getMarkingAndBlockingTranslationX(-1)),
									teamSign * Mathf.Max(2.82f, getPassBaseTranslationDist(_trayectory_id) * 
												GameUtils.COS45 + getMarkingAndBlockingTranslationY((int)teamSign)));
		}
		else if(_trayectory_id == TTI_RECEPTOR_FW)
		{
			// With USE_FW_SPACE (base 5) and a blocker y offset of -2, the forward move is max(4,
			// 3) = 4; with +1 it is 6. In the FW-space modes, close markers also shift it 2 on x
			// against the sign of the ball-to-target x.
			pass_translated_pos.add(0, teamSign * Mathf.Max(4, getPassBaseTranslationDist(_trayectory_id) + 
															tdata_blocking_players_translation.y));

			// Break player markings if it is possible
			if(	 translation_mode == TRANSLATE_USE_FW_SPACE || translation_mode == TRANSLATE_USE_FW_SPACE_BREAK_LINES)
				if( close_marking_players_count != 0 
				)pass_translated_pos.add(-2 * Mathf.Sign(tdata_pass_translation.x), 0);
		}
		else if(_trayectory_id == TTI_RECEPTOR_R)
		{
			pass_translated_pos.add(Mathf.Max(4, getPassBaseTranslationDist(_trayectory_id) + tdata_blocking_players_translation.x), 0);
		}
		else if(_trayectory_id == TTI_RECEPTOR_L)
		{
			pass_translated_pos.add(Mathf.Min(-4, -getPassBaseTranslationDist(_trayectory_id) + tdata_blocking_players_translation.x), 0);
		}
		else if(_trayectory_id == TTI_RECEPTOR_FWR)
		{
			pass_translated_pos.add(Mathf.Max(2.82f, getPassBaseTranslationDist(_trayectory_id)*GameUtils.COS45), 
									teamSign * Mathf.Max(2.82f, getPassBaseTranslationDist(_trayectory_id) * GameUtils.COS45 + 
															tdata_blocking_players_translation.y));
		}
		else if(_trayectory_id == TTI_RECEPTOR_FWL)
		{
			pass_translated_pos.add(Mathf.Min(-2.82f, -getPassBaseTranslationDist(_trayectory_id) * GameUtils.COS45), 
									teamSign * Mathf.Max(2.82f, getPassBaseTranslationDist(_trayectory_id) * GameUtils.COS45 + 
															tdata_blocking_players_translation.y));
		}
		else if(_trayectory_id == TTI_RECEPTOR_FWR30)
		{
			pass_translated_pos.add(Mathf.Max(2, GameUtils.SIN30 * getPassBaseTranslationDist(_trayectory_id) + 
												tdata_blocking_players_translation.x), 
									teamSign * GameUtils.COS30 * Mathf.Max(3.46f, getPassBaseTranslationDist(_trayectory_id) + 
													tdata_blocking_players_translation.y));
		}
		else if(_trayectory_id == TTI_RECEPTOR_FWL30)
		{
			pass_translated_pos.add(Mathf.Min(-2, -GameUtils.SIN30 * getPassBaseTranslationDist(_trayectory_id) + 
												tdata_blocking_players_translation.x), 
									teamSign * GameUtils.COS30 * Mathf.Max(3.46f, getPassBaseTranslationDist(_trayectory_id) + 
													tdata_blocking_players_translation.y));
		}
		else if(_trayectory_id == TTI_RECEPTOR_BWR)
		{
			// Backward ids multiply the blocker y offset by teamSign inside the floor and by
			// teamSign again outside it, with a floor of -2.82 per axis.
			pass_translated_pos.add(Mathf.Max(2.82f, getPassBaseTranslationDist(_trayectory_id) * GameUtils.COS45 + 
												tdata_blocking_players_translation.x), 
									teamSign * Mathf.Min(-2.82f, -GameUtils.COS45 * getPassBaseTranslationDist(_trayectory_id) + 
															teamSign * tdata_blocking_players_translation.y));
		}
		else if(_trayectory_id == TTI_RECEPTOR_BWL)
		{
			pass_translated_pos.add(Mathf.Min(-2.82f, -getPassBaseTranslationDist(_trayectory_id) * GameUtils.COS45 + 
												tdata_blocking_players_translation.x), 
									teamSign * Mathf.Min(-2.82f, -GameUtils.COS45 * getPassBaseTranslationDist(_trayectory_id) + 
															teamSign * tdata_blocking_players_translation.y));
		}
		else if(_trayectory_id == TTI_RECEPTOR_BW)
		{
			pass_translated_pos.add(0, teamSign * Mathf.Min(-4, -getPassBaseTranslationDist(_trayectory_id) + 
															teamSign * tdata_blocking_players_translation.y));
		}
		else if(_trayectory_id == TTI_OVER_PASS_LINE)
		{
			pass_translated_pos.Set(best_pass_translated_pos);
		}
	}
	
	public virtual float getPassBaseTranslationDist(int _trayectory_id)
	{
		// Base offset per mode: 4.5 for avoid-blockers, 5 for FW space, 6 for FW space breaking
		// lines, 3 for avoid-markers on a short pass without close markers and 5 for other
		// avoid-markers passes, and 0 for any other mode.
		return	translation_mode == TRANSLATE_AVOID_BLOCKERS ? 4.5f :
				(translation_mode == TRANSLATE_USE_FW_SPACE ? 5 :
				 (translation_mode == TRANSLATE_USE_FW_SPACE_BREAK_LINES ? 6 :
				 (translation_mode == TRANSLATE_AVOID_MARKERS ? 
				  ((close_marking_players_count == 0 && hlp_isShortPass_ForAvoidMarkersPass()) ?
				  										3 : 5) 
				  									: 0)));
	}
	
	public virtual float getMarkingAndBlockingTranslationX(int _orient_x)
	{
		// Orientation 1, or 0 with a negative ball-to-target x, takes the larger of the marker and
		// blocker x offsets; anything else takes the smaller.
		return	(_orient_x == 1 || (_orient_x == 0 && tdata_pass_translation.x < 0))?
					Mathf.Max(	tdata_std_marking_players_translation_markers_fw_pass.x, 
								tdata_blocking_players_translation.x)
				:
					Mathf.Min(	tdata_std_marking_players_translation_markers_fw_pass.x,
								tdata_blocking_players_translation.x);
	}
	
	public virtual float getMarkingAndBlockingTranslationY(int _orient_y)
	{
		// Orientation 1 takes the larger y offset and anything else the smaller;
		// calcTrayectoryPassPos passes teamSign, so a team with sign -1 gets the smaller.
		return	_orient_y == 1 ?
					Mathf.Max(tdata_std_marking_players_translation_markers_fw_pass.y, 
							tdata_blocking_players_translation.y)
					:
					Mathf.Min(tdata_std_marking_players_translation_markers_fw_pass.y, 
							tdata_blocking_players_translation.y);
	}
	
	public virtual bool fullUnmarkingAvailability(SimpleVector _orientation)
	{
		return fullUnmarkingAvailability(_orientation.x, _orientation.y);
	}
	
	public virtual bool fullUnmarkingAvailability(float _orientation_x, float _orientation_y)
	{
		// A direction counts as fully free only when both the near and the far unmarking tables
		// allow it.
		return 	unmarkingAvailability(_orientation_x, _orientation_y) &&
				farUnmarkingAvailability(_orientation_x, _orientation_y);
	}
	
	public virtual bool unmarkingAvailability(SimpleVector _orientation)
	{
		return unmarkingAvailability(_orientation.x, _orientation.y);
	}
	
	public virtual bool unmarkingAvailability(float _orientation_x, float _orientation_y)
	{
		// Looks up the direction's slot through
		// GameUtils.orientationSimpleVectorToOrientationIndex in matchControl.playerAI[1],
		// whatever the receptor's team.
		return 	receptor_player_control.matchControl.playerAI[1].unmarking_availability[
					GameUtils.orientationSimpleVectorToOrientationIndex(_orientation_x, _orientation_y)
				];
	}
	
	public virtual bool farUnmarkingAvailability(SimpleVector _orientation)
	{
		return farUnmarkingAvailability(_orientation.x, _orientation.y);
	}
	
	public virtual bool farUnmarkingAvailability(float _orientation_x, float _orientation_y)
	{
		return 	receptor_player_control.matchControl.playerAI[1].far_unmarking_availability[
					GameUtils.orientationSimpleVectorToOrientationIndex(_orientation_x, _orientation_y)
				];
	}
	
	public virtual void disableUnmarkingAvailability(SimpleVector _orientation)
	{
		disableUnmarkingAvailability(_orientation.x, _orientation.y);
	}
	
	public virtual void disableUnmarkingAvailability(float _orientation_x, float _orientation_y)
	{
		int orientationIndex;
		
		// Marks a direction that a marker occupies; it stays marked until the next reset in
		// calcTranslationDataIfNeeded.
		orientationIndex = GameUtils.orientationSimpleVectorToOrientationIndex(_orientation_x, _orientation_y);
		
		receptor_player_control.matchControl.playerAI[1].unmarking_availability[orientationIndex] = false;
	}
	
	public virtual void disableFarUnmarkingAvailability(SimpleVector _orientation)
	{
		disableFarUnmarkingAvailability(_orientation.x, _orientation.y);
	}
	
	public virtual void disableFarUnmarkingAvailability(float _orientation_x, float _orientation_y)
	{
		int orientationIndex;
		
		orientationIndex = GameUtils.orientationSimpleVectorToOrientationIndex(_orientation_x, _orientation_y);
		
		receptor_player_control.matchControl.playerAI[1].far_unmarking_availability[orientationIndex] = false;
	}
	
	public virtual void resetUnmarkingAvailability()
	{
		int i;
		
		// Sets every slot back to available; calcTranslationDataIfNeeded calls it once per
		// rebuild, before the markers disable their slots.
		for(i = 0; i < receptor_player_control.matchControl.playerAI[1].unmarking_availability.Length; i++)
			receptor_player_control.matchControl.playerAI[1].unmarking_availability[i] = true;
	}
	
	public virtual void resetFarUnmarkingAvailability()
	{
		int i;
		
		for(i = 0; i < receptor_player_control.matchControl.playerAI[1].far_unmarking_availability.Length; i++)
			receptor_player_control.matchControl.playerAI[1].far_unmarking_availability[i] = true;
	}
	
	
	private void translatePassTargetToNewPos(PlayerControl _pass_sender, float _new_pos_x, float _new_pos_y)
	{
		// Moves the target and reanalyses it from scratch with defender skill checks on. This
		// overload writes into pass_target_pos first, and do_setup then applies the field clamp
		// again.
		pass_target_pos.x = _new_pos_x;
		pass_target_pos.y = _new_pos_y;
		translatePassTargetToNewPos(_pass_sender, pass_target_pos);
	}
	
	private void translatePassTargetToNewPos(PlayerControl _pass_sender, SimpleVector _new_pass_target_pos)
	{
		do_setup(receptor_player_control, _new_pass_target_pos);
		calcData(true);
	}
	
	public virtual bool isTranslatableToGlobito()
	{
		// Non-capable instances refresh the translation here; capable ones rely on it being
		// current.
		if(!is_traslation_capable)
			updatePassTranslation();
		
		// Lob is possible when the ball-to-target length exceeds MAX_QUICK_PASS_LOW_DIST - 6,
		// compared in squared form.
		return tdata_pass_translation.magnitudePow2() > Mathf.Pow(PassData.MAX_QUICK_PASS_LOW_DIST - 6, 2);
	}
	
	public virtual void updatePassTranslation()
	{
		// Vector from the ball's current position to the target.
		tdata_pass_translation.Set(
			pass_target_pos.x - receptor_player_control.matchControl.ball_control.posX(),
			pass_target_pos.y - receptor_player_control.matchControl.ball_control.posY()
		);
	}
	
	public virtual bool isNoTranslatedBetterThan(PossibleTargetPlayerData _other)
	{
		// True when this target has no blockers at all, or the same number of close blockers as
		// the other with fewer far ones.
		return	getTotalBlockersFoundCount() == 0 ||
				(
					blocking_players_count == _other.blocking_players_count &&
					far_blocking_players_count < _other.far_blocking_players_count
				);
	}
	
	public virtual bool isAcceptableNoTranslatedTarget()
	{

		// Lob targets defer to isAcceptableQuickPassGlobito.
		if(is_quick_pass_globito)
			return isAcceptableQuickPassGlobito();

		// A ground target is rejected with 3 or more near rivals, a close blocker and more than
		// one far blocker.
		if(total_not_far_rivals >= 3 && getCloseBlockersFoundCount_Ground() > 0 && far_blocking_players_count > 1)
			return false;
		
		// Otherwise it is acceptable with no close blocker (anticipators count as one), or with
		// exactly one blocker, no anticipator and no far blockers plus at most one std marker, or
		// at most two std markers when there are also no far markers.
		return	getCloseBlockersFoundCount_Ground() == 0 ||
				(
					translated_pass_anticipator_index == -1 &&
					blocking_players_count == 1 &&
					far_blocking_players_count == 0 && std_marking_players_count <= 1
				) ||
				(
					translated_pass_anticipator_index == -1 &&
					blocking_players_count == 1 &&
					far_blocking_players_count == 0 &&
					far_marking_players_count == 0 && std_marking_players_count <= 2
				);
	}

	public virtual bool isNearFreeNoTranslatedTarget()
	{

		if(is_quick_pass_globito)
			return isAcceptableQuickPassGlobito();

		// Stricter test: no close ground blocker, at most one far blocker and one std marker, and
		// no close markers.
		return	getCloseBlockersFoundCount_Ground() == 0 && far_blocking_players_count <= 1
				&& std_marking_players_count <= 1 && close_marking_players_count == 0;
	}

	public virtual bool isFreeNoTranslatedTarget()
	{

		if(is_quick_pass_globito)
			return isAcceptableQuickPassGlobito();
		
		// Strictest test: like the near-free one but with no std markers at all.
		return	getCloseBlockersFoundCount_Ground() == 0 && far_blocking_players_count <= 1
				&& std_marking_players_count == 0 && close_marking_players_count == 0;
	}

	public virtual bool isAcceptableQuickPassGlobito()
	{
		// && binds tighter than ||, so the lob is acceptable with no lob blockers of either kind,
		// or on very easy difficulty or below while interception_risk is under 20.
		return 	globito_close_blocking_players_count == 0 && globito_blocking_players_count == 0 || 
				(receptor_player_control.matchControl.game_difficulty <= MatchControl.DIFFICULTY_VERY_EASY &&
					interception_risk < 20);
	}
	
	public virtual string blockingRivalsIndexesToString()
	{	
		int p;
		string result;
		
		// Comma-separated indexes for logging, such as "3,7"; a count of 0 gives an empty string.
		result = string.Empty;
		for(p = 0; p < blocking_players_count; p++)
		{
			if(p > 0)
				result += ",";
			result += "" + blocking_players_indexes[p];
		}
		
		return result;
	}
	
	public virtual string farblockingRivalsIndexesToString()
	{	
		int p;
		string result;
		
		result = string.Empty;
		for(p = 0; p < far_blocking_players_count; p++)
		{
			if(p > 0)
				result += ",";
			result += "" + far_blocking_players_indexes[p];
		}
		
		return result;
	}
	
	public virtual string closeMarkingRivalsIndexesToString()
	{	
		int p;
		string result;
		
		result = string.Empty;
		for(p = 0; p < close_marking_players_count; p++)
		{
			if(p > 0)
				result += ",";
			result += "" + close_marking_players_indexes[p];
		}
		
		return result;
	}
	
	public virtual string stdMarkingRivalsIndexesToString()
	{	
		int p;
		string result;
		
		result = string.Empty;
		for(p = 0; p < std_marking_players_count; p++)
		{
			if(p > 0)
				result += ",";
			result += "" + std_marking_players_indexes[p];
		}
		
		return result;
	}
	
	public virtual string farMarkingRivalsIndexesToString()
	{	
		int p;
		string result;
		
		result = string.Empty;
		for(p = 0; p < far_marking_players_count; p++)
		{
			if(p > 0)
				result += ",";
			result += "" + far_marking_players_indexes[p];
		}
		
		return result;
	}
	
	/// <summary>
	/// Step machine for avoid-markers on a forward vertical pass. Each num_trayectory_try value is
	/// a step that returns the first trajectory whose checks pass; if none passes, it raises the
	/// counter and recurses, and past step 5 it returns TTI_FINAL. Steps 2 and 4 run when blockers
	/// sit on no side or on the pass's x side and favor the opposite side; steps 3 and 5 mirror
	/// them. Steps 4 and 5 check only the near table and skip the trajectory just tested.
	/// </summary>
	public virtual int getNextTestTrayectory_AvoidMarkers_VPassFW()
	{ 	
		float 		teamSign;
		float		tmp_v;
		
		teamSign = receptor_player_control.teamSign();
		
		// Step 1 offers only a pass over the line, 6 short of the receptor, for passes at least 20
		// long with no blockers.
		if(num_trayectory_try == 1 )
		{
			if(Mathf.Abs(tdata_pass_translation.y) >= 20 &&
				blocking_players_count == 0 && far_blocking_players_count == 0)
			{
				calcOverPassLineSolution(-6);
				return TTI_OVER_PASS_LINE;
			}
		}
		else if(num_trayectory_try == 2 )
		{	
			// tmp_v is the sign of the ball-to-target x, which is 1 when x is 0.
			tmp_v = Mathf.Sign(tdata_pass_translation.x);
			if(tdata_blocking_players_side * tmp_v >= 0)
			{
				// A backward diagonal to the opposite side for longer passes that are almost
				// straight in x (under 1.5 off).
				if(
					!hlp_isShortPass_ForAvoidMarkersPass() &&
					Mathf.Abs(tdata_pass_translation.x) < 1.5f && 
					fullUnmarkingAvailability(-tmp_v, -teamSign) && 
					unmarkingAvailability(0, -teamSign)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_BWL : TTI_RECEPTOR_BWR;
				}
				
				if(
					fullUnmarkingAvailability(-tmp_v, teamSign) && 
					unmarkingAvailability(-tmp_v, 0) &&
					unmarkingAvailability(-tmp_v, -teamSign) &&
					hlp_passIsAwayFromFieldBorderX((int)-tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
				}
				
				if(
					hlp_isShortPass_ForAvoidMarkersPass() &&
					fullUnmarkingAvailability(-tmp_v, -teamSign) && 
					unmarkingAvailability(0, -teamSign)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_BWL : TTI_RECEPTOR_BWR;
				}
				
				if(blocking_players_count == 0)
				{
					if(hlp_isShortPass_ForAvoidMarkersPass())
					{
						if(close_marking_players_count == 0 && 
							fullUnmarkingAvailability(tmp_v, teamSign) && 
							unmarkingAvailability(0, teamSign)
						)
						{
							return TTI_RECEPTOR_FW;
						}
					}
					else if(far_blocking_players_count == 0 && fullUnmarkingAvailability(0, -teamSign))
					{
						calcOverPassLineSolution(-6);
						return TTI_OVER_PASS_LINE;
					}
				}
				
				if(
					fullUnmarkingAvailability(-tmp_v, 0) &&
					unmarkingAvailability(-tmp_v, -teamSign) &&
					unmarkingAvailability(0, -teamSign) && 
					hlp_horizontalPassIsAwayFromFieldBorderX((int)-tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_L : TTI_RECEPTOR_R;
				}
			}
		}
		else if(num_trayectory_try == 3 )
		{	
			tmp_v = Mathf.Sign(tdata_pass_translation.x);
			if(tdata_blocking_players_side * tmp_v <= 0)
			{
				if(
					!hlp_isShortPass_ForAvoidMarkersPass() && 
					fullUnmarkingAvailability(tmp_v, -teamSign) && 
					unmarkingAvailability(0, -teamSign) && 
					hlp_passIsAwayFromFieldBorderX((int)tmp_v)
				)
				{		
					return tmp_v > 0 ? TTI_RECEPTOR_BWR : TTI_RECEPTOR_BWL;
				}
				
				if(
					fullUnmarkingAvailability(tmp_v, teamSign) &&
					unmarkingAvailability(0, -teamSign) &&
					unmarkingAvailability(tmp_v, -teamSign) && 
					unmarkingAvailability(tmp_v, 0) &&
					hlp_passIsAwayFromFieldBorderX((int)tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
				}
				
				if(
					hlp_isShortPass_ForAvoidMarkersPass() && 
					fullUnmarkingAvailability(tmp_v, -teamSign) &&
					unmarkingAvailability(0, -teamSign) &&
					hlp_passIsAwayFromFieldBorderX((int)tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_BWR : TTI_RECEPTOR_BWL;
				}
				
				if(blocking_players_count == 0)
				{ 
					if(hlp_isShortPass_ForAvoidMarkersPass())
					{
						if(close_marking_players_count == 0 && 
							fullUnmarkingAvailability(0, teamSign) 
						)
						{
							// Short passes here go over the line, 6 past the receptor.
							calcOverPassLineSolution(6);
							return TTI_OVER_PASS_LINE;
						}
					}
					else if(far_blocking_players_count == 0 && unmarkingAvailability(0, -teamSign))
					{
						return TTI_RECEPTOR_BW;
					}
				}
				
				if(
					fullUnmarkingAvailability(tmp_v, 0) &&
					unmarkingAvailability(0, -teamSign) &&
					unmarkingAvailability(tmp_v, -teamSign) && 
					hlp_horizontalPassIsAwayFromFieldBorderX((int)tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_R : TTI_RECEPTOR_L;
				}
			}
		}
		else if(num_trayectory_try == 4 )
		{	
			tmp_v = Mathf.Sign(tdata_pass_translation.x);
			if(tdata_blocking_players_side * tmp_v >= 0)
			{
				// Same order as step 2, checking only the near table and skipping the pair just
				// tested.
				if(
					current_test_trayectory_id != TTI_RECEPTOR_BWR &&
					current_test_trayectory_id != TTI_RECEPTOR_BWL &&
					!hlp_isShortPass_ForAvoidMarkersPass() && 
					Mathf.Abs(tdata_pass_translation.x) < 1.5f && 
					unmarkingAvailability(-tmp_v, -teamSign) &&
					unmarkingAvailability(0, -teamSign)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_BWL : TTI_RECEPTOR_BWR;
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_FWR &&
					current_test_trayectory_id != TTI_RECEPTOR_FWL &&
					unmarkingAvailability(-tmp_v, teamSign) && 
					unmarkingAvailability(-tmp_v, 0) &&
					unmarkingAvailability(-tmp_v, -teamSign)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_BWR &&
					current_test_trayectory_id != TTI_RECEPTOR_BWL &&
					hlp_isShortPass_ForAvoidMarkersPass() && 
					unmarkingAvailability(-tmp_v, -teamSign) && 
					unmarkingAvailability(0, -teamSign)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_BWL : TTI_RECEPTOR_BWR;
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_FW &&
					current_test_trayectory_id != TTI_OVER_PASS_LINE &&
					blocking_players_count == 0
				)
				{
					if(hlp_isShortPass_ForAvoidMarkersPass())
					{
						if(close_marking_players_count == 0 && 
							unmarkingAvailability(tmp_v, teamSign) && 
							unmarkingAvailability(0, teamSign)
						)
						{
							return TTI_RECEPTOR_FW;
						}
					}
					else if(far_blocking_players_count == 0 && unmarkingAvailability(0, -teamSign))
					{
						calcOverPassLineSolution(-6);
						return TTI_OVER_PASS_LINE;
					}
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_R &&
					current_test_trayectory_id != TTI_RECEPTOR_L &&
					unmarkingAvailability(-tmp_v, 0) &&
					unmarkingAvailability(-tmp_v, -teamSign) &&
					unmarkingAvailability(0, -teamSign) && 
					hlp_passIsAwayFromFieldBorderX((int)-tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_L : TTI_RECEPTOR_R;
				}
			}
		}
		else if(num_trayectory_try == 5 )
		{	
			tmp_v = Mathf.Sign(tdata_pass_translation.x);
			if(tdata_blocking_players_side * tmp_v <= 0)
			{
				if(
					current_test_trayectory_id != TTI_RECEPTOR_BWR &&
					current_test_trayectory_id != TTI_RECEPTOR_BWL &&
					!hlp_isShortPass_ForAvoidMarkersPass() && 
					unmarkingAvailability(tmp_v, -teamSign) && 
					unmarkingAvailability(0, -teamSign)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_BWR : TTI_RECEPTOR_BWL;
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_FWR &&
					current_test_trayectory_id != TTI_RECEPTOR_FWL &&
					unmarkingAvailability(tmp_v, teamSign) &&
					unmarkingAvailability(0, -teamSign) &&
					unmarkingAvailability(tmp_v, -teamSign) && 
					unmarkingAvailability(tmp_v, 0)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_BWR &&
					current_test_trayectory_id != TTI_RECEPTOR_BWL &&
					hlp_isShortPass_ForAvoidMarkersPass() && 
					unmarkingAvailability(tmp_v, -teamSign) && 
					unmarkingAvailability(0, -teamSign)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_BWR : TTI_RECEPTOR_BWL;
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_BW &&
					current_test_trayectory_id != TTI_OVER_PASS_LINE &&
					blocking_players_count == 0
				)
				{
					if(hlp_isShortPass_ForAvoidMarkersPass())
					{
						if(close_marking_players_count == 0 && unmarkingAvailability(0, teamSign))
						{
							calcOverPassLineSolution(6);
							return TTI_OVER_PASS_LINE;
						}
					}
					else if(far_blocking_players_count == 0 && unmarkingAvailability(0, -teamSign))
					{
						return TTI_RECEPTOR_BW;
					}
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_R &&
					current_test_trayectory_id != TTI_RECEPTOR_L &&
					unmarkingAvailability(tmp_v, 0) &&
					unmarkingAvailability(0, -teamSign) &&
					unmarkingAvailability(tmp_v, -teamSign) && 
					hlp_passIsAwayFromFieldBorderX((int)tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_R : TTI_RECEPTOR_L;
				}
			}
		}
		else
		{
			// Out of steps: this ends the search loop.
			return TTI_FINAL;
		}
	
		// No trajectory in this step, so move on to the next one; the recursion depth is bounded
		// by the step count.
		num_trayectory_try++;
		return getNextTestTrayectory_AvoidMarkers_VPassFW();
	}
	
	/// <summary>
	/// Step machine for avoid-markers on a backward vertical pass, shaped like the forward one.
	/// Steps 2 and 4 favor the pass's own x side and steps 3 and 5 the other; steps 4 and 5 check
	/// only the near table and skip the last id. Over-the-line targets here are 6 short of the
	/// receptor in step 1, 3.5 past it for short passes, and 5 short of it for long ones.
	/// </summary>
	public virtual int getNextTestTrayectory_AvoidMarkers_VPassBW()
	{ 
		float 		teamSign;
		float		tmp_v;
		
		teamSign = receptor_player_control.teamSign();
		
		if(num_trayectory_try == 1 )
		{
			if(Mathf.Abs(tdata_pass_translation.y) >= 20 &&
				blocking_players_count == 0 && far_blocking_players_count == 0
			)
			{
				calcOverPassLineSolution(-6);
				return TTI_OVER_PASS_LINE;
			}
		}
		else if(num_trayectory_try == 2 )
		{
			tmp_v = Mathf.Sign(tdata_pass_translation.x);
			if(tdata_blocking_players_side * tmp_v >= 0)
			{
				if(
					!hlp_isShortPass_ForAvoidMarkersPass() && 
					fullUnmarkingAvailability(tmp_v, teamSign) && 
					unmarkingAvailability(0, teamSign) && 
					hlp_passIsAwayFromFieldBorderX((int)tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
				}
				
				if(
					!hlp_isShortPass_ForAvoidMarkersPass() && 
					blocking_players_count == 0 &&
					far_blocking_players_count == 0 &&
					fullUnmarkingAvailability(0, teamSign)
				)
				{
					return TTI_RECEPTOR_FW;
				}
				
				if(
					fullUnmarkingAvailability(tmp_v, 0) &&
					unmarkingAvailability(tmp_v, teamSign) &&
					hlp_horizontalPassIsAwayFromFieldBorderX((int)tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_R : TTI_RECEPTOR_L;
				}
				
				if(
					fullUnmarkingAvailability(tmp_v, -teamSign) &&
					unmarkingAvailability(tmp_v, 0) &&
					unmarkingAvailability(tmp_v, teamSign) &&
					hlp_passIsAwayFromFieldBorderX((int)tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_BWR : TTI_RECEPTOR_BWL;
				}
				
				if(
					hlp_isShortPass_ForAvoidMarkersPass() &&
					fullUnmarkingAvailability(0, -teamSign) && 
					blocking_players_count == 0 && 
					close_marking_players_count == 0 && 
					unmarkingAvailability(0, teamSign)
				)
				{
					calcOverPassLineSolution(3.5f);
					return TTI_OVER_PASS_LINE;
				}
				
				if(
					hlp_isShortPass_ForAvoidMarkersPass() &&
					fullUnmarkingAvailability(tmp_v, teamSign) && 
					unmarkingAvailability(0, teamSign) && 
					hlp_passIsAwayFromFieldBorderX((int)tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
				}
			}
		}
		else if(num_trayectory_try == 3 )
		{	
			tmp_v = Mathf.Sign(tdata_pass_translation.x);
			if(tdata_blocking_players_side * tmp_v <= 0)
			{
				if(
					!hlp_isShortPass_ForAvoidMarkersPass() && 
					fullUnmarkingAvailability(-tmp_v, teamSign) && 
					unmarkingAvailability(0, teamSign) && 
					hlp_passIsAwayFromFieldBorderX((int)-tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
				}
				
				if(
					!hlp_isShortPass_ForAvoidMarkersPass() && 
					blocking_players_count == 0 &&
					far_blocking_players_count == 0 &&
					fullUnmarkingAvailability(0, teamSign) 
				)
				{
					calcOverPassLineSolution(-5);
					return TTI_OVER_PASS_LINE;
				}
				
				if(
					fullUnmarkingAvailability(-tmp_v, 0) &&
					unmarkingAvailability(-tmp_v, teamSign) &&
					hlp_horizontalPassIsAwayFromFieldBorderX((int)-tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_L : TTI_RECEPTOR_R;
				}
				
				if(
					fullUnmarkingAvailability(-tmp_v, -teamSign) &&
					unmarkingAvailability(-tmp_v, 0) &&
					unmarkingAvailability(-tmp_v, teamSign) &&
					hlp_passIsAwayFromFieldBorderX((int)-tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_BWL : TTI_RECEPTOR_BWR;
				}
				
				if(
					hlp_isShortPass_ForAvoidMarkersPass() &&
					fullUnmarkingAvailability(0, -teamSign) && 
					blocking_players_count == 0 && 
					close_marking_players_count == 0 && 
					unmarkingAvailability(0, teamSign)
				)
				{
					return TTI_RECEPTOR_BW;
				}
				
				if(
					hlp_isShortPass_ForAvoidMarkersPass() &&
					fullUnmarkingAvailability(-tmp_v, teamSign) && 
					unmarkingAvailability(0, teamSign) && 
					hlp_passIsAwayFromFieldBorderX((int)-tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
				}
			}
		}
		else if(num_trayectory_try == 4 )
		{
			tmp_v = Mathf.Sign(tdata_pass_translation.x);
			if(tdata_blocking_players_side * tmp_v >= 0)
			{
				if(
					current_test_trayectory_id != TTI_RECEPTOR_FWR &&
					current_test_trayectory_id != TTI_RECEPTOR_FWL &&
					!hlp_isShortPass_ForAvoidMarkersPass() && 
					unmarkingAvailability(tmp_v, teamSign) && 
					unmarkingAvailability(0, teamSign)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_FW &&
					!hlp_isShortPass_ForAvoidMarkersPass() && 
					blocking_players_count == 0 &&
					far_blocking_players_count == 0 &&
					unmarkingAvailability(0, teamSign) 
				)
				{
					return TTI_RECEPTOR_FW;
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_R &&
					current_test_trayectory_id != TTI_RECEPTOR_L &&
					unmarkingAvailability(tmp_v, 0) &&
					unmarkingAvailability(tmp_v, teamSign) && 
					hlp_passIsAwayFromFieldBorderX((int)tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_R : TTI_RECEPTOR_L;
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_BWR &&
					current_test_trayectory_id != TTI_RECEPTOR_BWL &&
					unmarkingAvailability(tmp_v, -teamSign) &&
					unmarkingAvailability(tmp_v, 0) &&
					unmarkingAvailability(tmp_v, teamSign) 
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_BWR : TTI_RECEPTOR_BWL;
				}
				
				if(current_test_trayectory_id != TTI_OVER_PASS_LINE &&
					hlp_isShortPass_ForAvoidMarkersPass() && 
					unmarkingAvailability(0, -teamSign) && 
					blocking_players_count == 0 && 
					close_marking_players_count == 0 && 
					unmarkingAvailability(0, teamSign)
				)
				{
					calcOverPassLineSolution(3.5f);
					return TTI_OVER_PASS_LINE;
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_FWR &&
					current_test_trayectory_id != TTI_RECEPTOR_FWL &&
					hlp_isShortPass_ForAvoidMarkersPass() && 
					unmarkingAvailability(tmp_v, teamSign) && 
					unmarkingAvailability(0, teamSign)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
				}
			}
		}
		else if(num_trayectory_try == 5 )
		{
			tmp_v = Mathf.Sign(tdata_pass_translation.x);
			if(tdata_blocking_players_side * tmp_v <= 0)
			{
				if(
					current_test_trayectory_id != TTI_RECEPTOR_FWL &&
					current_test_trayectory_id != TTI_RECEPTOR_FWR &&
					!hlp_isShortPass_ForAvoidMarkersPass() && 
					unmarkingAvailability(-tmp_v, teamSign) && 
					unmarkingAvailability(0, teamSign)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
				}
				
				if(
					current_test_trayectory_id != TTI_OVER_PASS_LINE &&
					!hlp_isShortPass_ForAvoidMarkersPass() && 
					blocking_players_count == 0 &&
					far_blocking_players_count == 0 &&
					unmarkingAvailability(0, teamSign) 
				)
				{
					calcOverPassLineSolution(-5);
					return TTI_OVER_PASS_LINE;
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_R &&
					current_test_trayectory_id != TTI_RECEPTOR_L &&
					unmarkingAvailability(-tmp_v, 0) &&
					unmarkingAvailability(-tmp_v, teamSign) &&
					hlp_passIsAwayFromFieldBorderX((int)-tmp_v)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_L : TTI_RECEPTOR_R;
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_BWR &&
					current_test_trayectory_id != TTI_RECEPTOR_BWL &&
					unmarkingAvailability(-tmp_v, -teamSign) && 
					unmarkingAvailability(-tmp_v, 0) && 
					unmarkingAvailability(-tmp_v, teamSign)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_BWL : TTI_RECEPTOR_BWR;
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_BW &&
					hlp_isShortPass_ForAvoidMarkersPass() && 
					unmarkingAvailability(0, -teamSign) && 
					blocking_players_count == 0 && 
					close_marking_players_count == 0 && 
					unmarkingAvailability(0, teamSign)
				)
				{
					return TTI_RECEPTOR_BW;
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_FWR &&
					current_test_trayectory_id != TTI_RECEPTOR_FWL &&
					hlp_isShortPass_ForAvoidMarkersPass() && 
					unmarkingAvailability(-tmp_v, teamSign) && 
					unmarkingAvailability(0, teamSign)
				)
				{
					return tmp_v > 0 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
				}
			}
		}
		else
		{
			return TTI_FINAL;
		}
	
		num_trayectory_try++;
		return getNextTestTrayectory_AvoidMarkers_VPassBW();
	}
	
	/// <summary>
	/// Step machine for avoid-markers on a pass with an x component going forward. Odd steps run
	/// when blockers are not ahead (side &lt;= 0) and mostly offer forward or sideways moves
	/// against the orientation's x, including TTI_MARKERS_FW. Even steps run when blockers are not
	/// behind and offer backward and own-side moves. Steps 3 and 4 repeat 1 and 2 with only the
	/// near table, skipping the last id; past 4 it returns TTI_FINAL.
	/// </summary>
	public virtual int getNextTestTrayectory_AvoidMarkers_DPassFW()
	{	
		float		teamSign;
		
		teamSign = receptor_player_control.teamSign();
		
		if(num_trayectory_try == 1 )
		{
			if(tdata_blocking_players_side <= 0)
			{
				if(
					fullUnmarkingAvailability(-tdata_pass_orientation.x, teamSign) && 
					unmarkingAvailability(-tdata_pass_orientation.x, 0) && 
					hlp_passIsAwayFromFieldBorderX((int)-tdata_pass_orientation.x)
				)
				{
					return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
				}
				
				if(
					fullUnmarkingAvailability(0, teamSign) && 
					unmarkingAvailability(-tdata_pass_orientation.x, teamSign) && 
					unmarkingAvailability(-tdata_pass_orientation.x, 0)
				)
				{
					return TTI_RECEPTOR_FW;
				}
				
				if(
					!hlp_isShortPass_ForAvoidMarkersPass() &&
					fullUnmarkingAvailability(-tdata_pass_orientation.x, 0)
				)
				{
					return TTI_RECEPTOR_FW;
				}
				
				if(farUnmarkingAvailability(0, teamSign))
				{
					// Marker offsets are computed lazily here and cached, then checked as in
					// getNextTestTrayectory.
					calcMarkingPlayersTranslation_ForMarkersPass_FW_XNearSender();
					if(!tdata_std_marking_players_for_translation_found ||
						(tdata_std_marking_players_translation_markers_fw_pass.x * -tdata_pass_orientation.x < 2 * -tdata_pass_orientation.x &&
						tdata_std_marking_players_translation_markers_fw_pass.y * teamSign < 2))
					{
						return TTI_MARKERS_FW;
					}
				}
				
				if(blocking_players_count == 0)
				{ 
					if(hlp_isShortPass_ForAvoidMarkersPass())
					{
						if( close_marking_players_count == 0 && 
							fullUnmarkingAvailability(
								tdata_pass_orientation.x, tdata_pass_orientation.y
							) && 
							unmarkingAvailability(
								-tdata_pass_orientation.x, -tdata_pass_orientation.y
							) 
						)
						{
							if(Mathf.Abs(tdata_pass_translation.x) > Mathf.Abs(tdata_pass_translation.y))
							{
								if(hlp_passIsAwayFromFieldBorderX((int) tdata_pass_orientation.x))
								{
									return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
								}
							}
							else if(tdata_pass_orientation.y == 0 && 
									hlp_horizontalPassIsAwayFromFieldBorderX((int) tdata_pass_orientation.x) ||
									tdata_pass_orientation.y != 0 && hlp_passIsAwayFromFieldBorderX((int) tdata_pass_orientation.x)
							)
							{
								calcOverPassLineSolution(6);
								return TTI_OVER_PASS_LINE;
							}
						}
					}
					else if(fullUnmarkingAvailability(
								-tdata_pass_orientation.x, -tdata_pass_orientation.y) && 
								far_blocking_players_count == 0)
					{
						if(Mathf.Abs(tdata_pass_translation.y) > Mathf.Abs(tdata_pass_translation.x))
						{
							return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_BWL : TTI_RECEPTOR_BWR;
						}
						else
						{
							calcOverPassLineSolution(-6);
							return TTI_OVER_PASS_LINE;
						}
					}
				}
				
				if(
					tdata_pass_orientation.y != 0 &&
					fullUnmarkingAvailability(
						-tdata_pass_orientation.x, 0
					) &&
					hlp_horizontalPassIsAwayFromFieldBorderX((int) -tdata_pass_orientation.x)
				)
				{
					return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_L : TTI_RECEPTOR_R;
				}
			}
		}
		else if(num_trayectory_try == 2 )
		{
			if(tdata_blocking_players_side >= 0)
			{
				if(
					fullUnmarkingAvailability(tdata_pass_orientation.x, -teamSign) && 
					unmarkingAvailability(0, -teamSign) && 
					hlp_passIsAwayFromFieldBorderX((int) tdata_pass_orientation.x)
				)
				{
					return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_BWR : TTI_RECEPTOR_BWL;
				}
				
				if(blocking_players_count == 0)
				{
					if(hlp_isShortPass_ForAvoidMarkersPass())
					{
						if( close_marking_players_count == 0 &&
							fullUnmarkingAvailability(
								tdata_pass_orientation.x, tdata_pass_orientation.y
							) && 
							unmarkingAvailability(
								-tdata_pass_orientation.x, -tdata_pass_orientation.y
							) 
						)
						{
							if(Mathf.Abs(tdata_pass_translation.y) > Mathf.Abs(tdata_pass_translation.x))
							{
								if(hlp_passIsAwayFromFieldBorderX((int) tdata_pass_orientation.x))
								{
									return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
								}
							}
							else if(tdata_pass_orientation.y != 0 && 
									hlp_passIsAwayFromFieldBorderX((int) tdata_pass_orientation.x) ||
									tdata_pass_orientation.y == 0 && 
									hlp_horizontalPassIsAwayFromFieldBorderX((int) tdata_pass_orientation.x)
							)
							{
								calcOverPassLineSolution(6);
								return TTI_OVER_PASS_LINE;
							}
						}
					}
					else
					{
						if(Mathf.Abs(tdata_pass_translation.x) > Mathf.Abs(tdata_pass_translation.y))
						{
							return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_BWL : TTI_RECEPTOR_BWR;
						}
						else
						{
							calcOverPassLineSolution(-6);
							return TTI_OVER_PASS_LINE;
						}
					}
				}
				
				if(
					fullUnmarkingAvailability(
						tdata_pass_orientation.x, 0
					) &&
					hlp_horizontalPassIsAwayFromFieldBorderX((int) tdata_pass_orientation.x) &&
					tdata_pass_orientation.y != 0 &&
					unmarkingAvailability(0, -teamSign) && 
					unmarkingAvailability(tdata_pass_orientation.x, -teamSign)
				)
				{
					return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_R : TTI_RECEPTOR_L;
				}
				
				if(fullUnmarkingAvailability(0, -teamSign) && tdata_pass_orientation.y == teamSign)
				{
					return TTI_RECEPTOR_BW;
				}
			}
		}
		else if(num_trayectory_try == 3 )
		{	
			if(tdata_blocking_players_side <= 0)
			{
				if(
					current_test_trayectory_id != TTI_RECEPTOR_FWL && 
					current_test_trayectory_id != TTI_RECEPTOR_FWR &&
					unmarkingAvailability(-tdata_pass_orientation.x, teamSign) && 
					unmarkingAvailability(-tdata_pass_orientation.x, 0)
				)
				{
					return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_FW &&
					unmarkingAvailability(0, teamSign) && 
					unmarkingAvailability(-tdata_pass_orientation.x, teamSign) &&
					unmarkingAvailability(-tdata_pass_orientation.x, 0)
				)
				{
					return TTI_RECEPTOR_FW;
				}
				
				if(current_test_trayectory_id != TTI_MARKERS_FW)
				{
					calcMarkingPlayersTranslation_ForMarkersPass_FW_XNearSender();
					if(!tdata_std_marking_players_for_translation_found ||
						(tdata_std_marking_players_translation_markers_fw_pass.x * -tdata_pass_orientation.x < 2 * -tdata_pass_orientation.x &&
						tdata_std_marking_players_translation_markers_fw_pass.y * teamSign < 2))
					{
						return TTI_MARKERS_FW;
					}
				}
				
				if(blocking_players_count == 0)
				{ 
					if(hlp_isShortPass_ForAvoidMarkersPass())
					{
						if( current_test_trayectory_id != TTI_RECEPTOR_FWL && 
							current_test_trayectory_id != TTI_RECEPTOR_FWR &&
							current_test_trayectory_id != TTI_OVER_PASS_LINE &&
							close_marking_players_count == 0 && 
							unmarkingAvailability(
								tdata_pass_orientation.x, tdata_pass_orientation.y
							) && 
							unmarkingAvailability(
								-tdata_pass_orientation.x, -tdata_pass_orientation.y
							) 
						)
						{
							if(Mathf.Abs(tdata_pass_translation.x) > Mathf.Abs(tdata_pass_translation.y))
							{
								return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
							}
							else if(tdata_pass_orientation.y == 0 && 
									hlp_passIsAwayFromFieldBorderX((int) tdata_pass_orientation.x) ||
									tdata_pass_orientation.y != 0
							)
							{
								calcOverPassLineSolution(6);
								return TTI_OVER_PASS_LINE;
							}
						}
					}
					else if(current_test_trayectory_id != TTI_RECEPTOR_BWL && 
							current_test_trayectory_id != TTI_RECEPTOR_BWR &&
							current_test_trayectory_id != TTI_OVER_PASS_LINE &&
							unmarkingAvailability(
								-tdata_pass_orientation.x, -tdata_pass_orientation.y) && 
								far_blocking_players_count == 0)
					{
						if(Mathf.Abs(tdata_pass_translation.y) > Mathf.Abs(tdata_pass_translation.x))
						{
							return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_BWL : TTI_RECEPTOR_BWR;
						}
						else
						{
							calcOverPassLineSolution(-6);
							return TTI_OVER_PASS_LINE;
						}
					}
				}
				
				if(
					tdata_pass_orientation.y != 0 && 
					unmarkingAvailability(-tdata_pass_orientation.x, 0) &&
					current_test_trayectory_id != TTI_RECEPTOR_L &&
					current_test_trayectory_id != TTI_RECEPTOR_R &&
					hlp_passIsAwayFromFieldBorderX((int) -tdata_pass_orientation.x)
				)
				{
					return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_L : TTI_RECEPTOR_R;
				}
			}
		}
		else if(num_trayectory_try == 4 )
		{	
			if(tdata_blocking_players_side >= 0)
			{
				if(
					current_test_trayectory_id != TTI_RECEPTOR_BWR && 
					current_test_trayectory_id != TTI_RECEPTOR_BWL &&
					unmarkingAvailability(tdata_pass_orientation.x, -teamSign) && 
					unmarkingAvailability(0, -teamSign)
				)
				{
					return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_BWR : TTI_RECEPTOR_BWL;
				}
				
				if(blocking_players_count == 0)
				{
					if(hlp_isShortPass_ForAvoidMarkersPass())
					{
						if( current_test_trayectory_id != TTI_RECEPTOR_FWR && 
							current_test_trayectory_id != TTI_RECEPTOR_FWL &&
							current_test_trayectory_id != TTI_OVER_PASS_LINE &&
							close_marking_players_count == 0 && 
							unmarkingAvailability(
								tdata_pass_orientation.x, tdata_pass_orientation.y
							) && 
							unmarkingAvailability(
								-tdata_pass_orientation.x, -tdata_pass_orientation.y
							) 
						)
						{
							if(Mathf.Abs(tdata_pass_translation.y) > Mathf.Abs(tdata_pass_translation.x))
							{
								return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
							}
							else if(tdata_pass_orientation.y != 0 ||
									(tdata_pass_orientation.y == 0 && 
										hlp_passIsAwayFromFieldBorderX((int) tdata_pass_orientation.x))
							)
							{
								calcOverPassLineSolution(6);
								return TTI_OVER_PASS_LINE;
							}
						}
					}
					else if(current_test_trayectory_id != TTI_RECEPTOR_BWL && 
							current_test_trayectory_id != TTI_RECEPTOR_BWR &&
							current_test_trayectory_id != TTI_OVER_PASS_LINE
					)
					{
						if(Mathf.Abs(tdata_pass_translation.x) > Mathf.Abs(tdata_pass_translation.y))
						{
							return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_BWL : TTI_RECEPTOR_BWR;
						}
						else
						{
							calcOverPassLineSolution(-6);
							return TTI_OVER_PASS_LINE;
						}
					}
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_R && 
					current_test_trayectory_id != TTI_RECEPTOR_L && 
					tdata_pass_orientation.y != 0 && 
					unmarkingAvailability(tdata_pass_orientation.x, 0) && 
					unmarkingAvailability(0, -teamSign) &&
					unmarkingAvailability(tdata_pass_orientation.x, -teamSign) &&
					hlp_passIsAwayFromFieldBorderX((int) tdata_pass_orientation.x)
				)
				{
					return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_R : TTI_RECEPTOR_L;
				}
				
				if(current_test_trayectory_id != TTI_RECEPTOR_BW && 
						unmarkingAvailability(0, -teamSign) 
				)
				{
					return TTI_RECEPTOR_BW;
				}
			}
		}
		else
		{
			return TTI_FINAL;
		}
		
		num_trayectory_try++;
		return getNextTestTrayectory_AvoidMarkers_DPassFW();
	}
	
	/// <summary>
	/// Step machine for avoid-markers on a pass with an x component going backward. It uses the
	/// same odd/even split on blocker side as the forward version, tries forward moves (forward
	/// diagonals, TTI_MARKERS_FW, straight forward) first, and relaxes to the near table in steps 3
	/// and 4.
	/// </summary>
	public virtual int getNextTestTrayectory_AvoidMarkers_DPassBW()
	{	
		float		teamSign;
		
		teamSign = receptor_player_control.teamSign();
		
		if(num_trayectory_try == 1 )
		{
			if(tdata_blocking_players_side <= 0)
			{
				if(
					fullUnmarkingAvailability(tdata_pass_orientation.x, teamSign) && 
					unmarkingAvailability(0, teamSign)
				)
				{
					return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
				}
				
				if(farUnmarkingAvailability(0, teamSign))
				{
					calcMarkingPlayersTranslation_ForMarkersPass_FW_XNearSender();
					if(!tdata_std_marking_players_for_translation_found ||
						(tdata_std_marking_players_translation_markers_fw_pass.x * -tdata_pass_orientation.x < 2 * -tdata_pass_orientation.x &&
						tdata_std_marking_players_translation_markers_fw_pass.y * teamSign < 2))
					{
						return TTI_MARKERS_FW;
					}
				}
				
				if(fullUnmarkingAvailability(0, teamSign))
				{
					return TTI_RECEPTOR_FW;
				}
				
				if(	
					blocking_players_count == 0 &&
					far_blocking_players_count == 0 && 
					!hlp_isShortPass_ForAvoidMarkersPass() && 
					fullUnmarkingAvailability(-tdata_pass_orientation.x, -tdata_pass_orientation.y)
				)
				{
					if(Mathf.Abs(tdata_pass_translation.x) > Mathf.Abs(tdata_pass_translation.y))
					{
						return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
					}
					else
					{
						calcOverPassLineSolution(-6);
						return TTI_OVER_PASS_LINE;
					}
				}
				
				if(fullUnmarkingAvailability(tdata_pass_orientation.x, 0) && 
						hlp_horizontalPassIsAwayFromFieldBorderX((int) tdata_pass_orientation.x)) 
				{
					if(tdata_pass_orientation.y != 0)
					{
						if(unmarkingAvailability(0, teamSign) &&
							unmarkingAvailability(tdata_pass_orientation.x, teamSign)
						)
						{
							return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_R : TTI_RECEPTOR_L;
						}
					}
					else if(	
								hlp_isShortPass_ForAvoidMarkersPass() &&
								blocking_players_count == 0 &&
								close_marking_players_count == 0 && 
								unmarkingAvailability(-tdata_pass_orientation.x, 0)
					)
					{
						return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_R : TTI_RECEPTOR_L;
					}
				}
			}
		}
		else if(num_trayectory_try == 2 )
		{
			if(tdata_blocking_players_side >= 0)
			{
				if(
					tdata_pass_orientation.y == 0 &&
					farUnmarkingAvailability(0, teamSign)
				)
				{
					calcMarkingPlayersTranslation_ForMarkersPass_FW_XNearSender();
					if(!tdata_std_marking_players_for_translation_found ||
						(tdata_std_marking_players_translation_markers_fw_pass.x * -tdata_pass_orientation.x < 2 * -tdata_pass_orientation.x &&
						tdata_std_marking_players_translation_markers_fw_pass.y * teamSign < 2))
					{
						return TTI_MARKERS_FW;
					}
				}
				
				if(tdata_pass_orientation.y == 0 || hlp_isShortPass_ForAvoidMarkersPass())
				{
					if(fullUnmarkingAvailability(0, teamSign))
					{
						return TTI_RECEPTOR_FW;
					}
				}
				
				if( tdata_pass_orientation.y == 0 &&
					hlp_isShortPass_ForAvoidMarkersPass() &&
					fullUnmarkingAvailability(tdata_pass_orientation.x, teamSign) && 
					unmarkingAvailability(-tdata_pass_orientation.x, teamSign) &&
					unmarkingAvailability(0, teamSign)
				)
				{
					return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
				}
				
				if(	blocking_players_count == 0 && 
					far_blocking_players_count == 0 &&
					!hlp_isShortPass_ForAvoidMarkersPass() &&
					fullUnmarkingAvailability(-tdata_pass_orientation.x, -tdata_pass_orientation.y)
				)
				{
					if(Mathf.Abs(tdata_pass_translation.y) > Mathf.Abs(tdata_pass_translation.x))
					{
						return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
					}
					else
					{
						calcOverPassLineSolution(-6);
						return TTI_OVER_PASS_LINE;
					}
				}
				
				if(
					fullUnmarkingAvailability(-tdata_pass_orientation.x, 0) && 
					tdata_pass_orientation.y != 0 &&
					hlp_horizontalPassIsAwayFromFieldBorderX((int) -tdata_pass_orientation.x)
				)
				{
					return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_L : TTI_RECEPTOR_R;
				}
			}
		}
		else if(num_trayectory_try == 3 )
		{	
			if(tdata_blocking_players_side <= 0)
			{
				if(
					current_test_trayectory_id != TTI_RECEPTOR_FWR && 
					current_test_trayectory_id != TTI_RECEPTOR_FWL && 
					unmarkingAvailability(tdata_pass_orientation.x, teamSign) && 
					unmarkingAvailability(0, teamSign)
				)
				{
					return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
				}
				
				if(current_test_trayectory_id != TTI_MARKERS_FW)
				{
					calcMarkingPlayersTranslation_ForMarkersPass_FW_XNearSender();
					if(!tdata_std_marking_players_for_translation_found ||
						(tdata_std_marking_players_translation_markers_fw_pass.x * -tdata_pass_orientation.x < 2 * -tdata_pass_orientation.x &&
						tdata_std_marking_players_translation_markers_fw_pass.y * teamSign < 2))
					{
						return TTI_MARKERS_FW;
					}
				}
				
				if(current_test_trayectory_id != TTI_RECEPTOR_FW && 
						unmarkingAvailability(0, teamSign)
				)
				{
					return TTI_RECEPTOR_FW;
				}
				
				if(current_test_trayectory_id != TTI_RECEPTOR_FWL && 
						current_test_trayectory_id != TTI_RECEPTOR_FWR &&
						current_test_trayectory_id != TTI_OVER_PASS_LINE &&
						blocking_players_count == 0 &&
						far_blocking_players_count == 0 && 
						!hlp_isShortPass_ForAvoidMarkersPass() && 
						unmarkingAvailability(-tdata_pass_orientation.x, -tdata_pass_orientation.y)
				)
				{
					if(Mathf.Abs(tdata_pass_translation.x) > Mathf.Abs(tdata_pass_translation.y))
					{
						return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
					}
					else
					{
						calcOverPassLineSolution(-6);
						return TTI_OVER_PASS_LINE;
					}
				}
				
				if(current_test_trayectory_id != TTI_RECEPTOR_L && 
						current_test_trayectory_id != TTI_RECEPTOR_R && 
						unmarkingAvailability(tdata_pass_orientation.x, 0) && 
						hlp_passIsAwayFromFieldBorderX((int) tdata_pass_orientation.x)
				) 
				{
					if(tdata_pass_orientation.y != 0)
					{
						if(unmarkingAvailability(0, teamSign) &&
							unmarkingAvailability(tdata_pass_orientation.x, teamSign)
						)
						{
							return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_R : TTI_RECEPTOR_L;
						}
					}
					else if(	
								hlp_isShortPass_ForAvoidMarkersPass() &&
								blocking_players_count == 0 &&
								close_marking_players_count == 0 && 
								unmarkingAvailability(-tdata_pass_orientation.x, 0)
					)
					{
						return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_R : TTI_RECEPTOR_L;
					}
				}
			}
		}
		else if(num_trayectory_try == 4 )
		{
			if(tdata_blocking_players_side >= 0)
			{
				if(current_test_trayectory_id != TTI_MARKERS_FW && 
					tdata_pass_orientation.y == 0 &&
					unmarkingAvailability(0, teamSign)
				)
				{
					calcMarkingPlayersTranslation_ForMarkersPass_FW_XNearSender();
					if(!tdata_std_marking_players_for_translation_found ||
						(tdata_std_marking_players_translation_markers_fw_pass.x * -tdata_pass_orientation.x < 2 * -tdata_pass_orientation.x &&
						tdata_std_marking_players_translation_markers_fw_pass.y * teamSign < 2))
					{
						return TTI_MARKERS_FW;
					}
				}
				
				if(current_test_trayectory_id != TTI_RECEPTOR_FW && 
						(tdata_pass_orientation.y == 0 || hlp_isShortPass_ForAvoidMarkersPass()) 
				)
				{
					if(unmarkingAvailability(0, teamSign))
					{
						return TTI_RECEPTOR_FW;
					}
				}
				
				if(current_test_trayectory_id != TTI_RECEPTOR_FWR && 
						current_test_trayectory_id != TTI_RECEPTOR_FWL &&
						tdata_pass_orientation.y == 0 &&
						hlp_isShortPass_ForAvoidMarkersPass() &&
						unmarkingAvailability(tdata_pass_orientation.x, teamSign) && 
						unmarkingAvailability(-tdata_pass_orientation.x, teamSign) &&
						unmarkingAvailability(0, teamSign)
				)
				{
					return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
				}
				
				if(current_test_trayectory_id != TTI_RECEPTOR_FWL && 
					current_test_trayectory_id != TTI_RECEPTOR_FWR &&
					current_test_trayectory_id != TTI_OVER_PASS_LINE && 
					blocking_players_count == 0 &&
					far_blocking_players_count == 0 && 
					!hlp_isShortPass_ForAvoidMarkersPass() && 
					unmarkingAvailability(-tdata_pass_orientation.x, -tdata_pass_orientation.y)
				) 
				{
					if(Mathf.Abs(tdata_pass_translation.y) > Mathf.Abs(tdata_pass_translation.x))
					{
						return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
					}
					else
					{
						calcOverPassLineSolution(-6);
						return TTI_OVER_PASS_LINE;
					}
				}
				
				if(current_test_trayectory_id != TTI_RECEPTOR_L && 
						current_test_trayectory_id != TTI_RECEPTOR_R &&
						unmarkingAvailability(-tdata_pass_orientation.x, 0) && 
						tdata_pass_orientation.y != 0 &&
						hlp_passIsAwayFromFieldBorderX((int)-tdata_pass_orientation.x)
				)
				{
					return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_L : TTI_RECEPTOR_R;
				}
				
				if(
						current_test_trayectory_id != TTI_RECEPTOR_R && 
						current_test_trayectory_id != TTI_RECEPTOR_L && 
						tdata_pass_orientation.y == 0 && 
						hlp_isShortPass_ForAvoidMarkersPass() && 
						unmarkingAvailability(
							tdata_pass_orientation.x, 0
						) && 
						blocking_players_count == 0 && 
						close_marking_players_count == 0 && 
						unmarkingAvailability(
							-tdata_pass_orientation.x, 0
						) &&
						hlp_passIsAwayFromFieldBorderX((int) tdata_pass_orientation.x)
				)
				{
					return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_R : TTI_RECEPTOR_L;
				}
			}
		}
		else
		{
			return TTI_FINAL;
		}
		
		num_trayectory_try++;
		return getNextTestTrayectory_AvoidMarkers_DPassBW();
	}
	
	/// <summary>
	/// Step machine for vertical passes with ground blockers in the FW-space modes; it offers only
	/// forward diagonals. Steps 1 and 3 run when the blocker side is 0 or matches the pass's x
	/// sign, steps 2 and 4 when it is 0 or opposite. On backward passes a diagonal also needs
	/// straight forward free or a breakable marker line: a positive gap means the forward markers
	/// lie toward +x, so the -x diagonal goes round them.
	/// </summary>
	public virtual int getNextTestTrayectory_UseFWSpace_VPass_Blockers()
	{	
		float tmp_v;
		float	teamSign;
		
		teamSign = receptor_player_control.teamSign();
		// tmp_v is computed once for all steps; Mathf.Sign gives 1 for 0.
		tmp_v = Mathf.Sign(tdata_pass_translation.x);
		
		if(num_trayectory_try == 1 )
		{
			if(tdata_blocking_players_side * tmp_v >= 0)
			{
				if(
					fullUnmarkingAvailability(-tmp_v, teamSign) && 
					hlp_passIsAwayFromFieldBorderX((int)-tmp_v)
				)
				{
					if(tdata_pass_orientation.y == -teamSign)
					{
						calcFWStdMarkersBreakingGapX();
						if(unmarkingAvailability(0, teamSign) ||
							(tdata_fw_markers_breakable && tdata_fw_std_markers_breaking_gap * tmp_v > 0)
						)
						{
							return tmp_v == 1 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
						}
					}
					else if(	
								unmarkingAvailability(-tmp_v, 0) && 
								unmarkingAvailability(-tmp_v, -teamSign)
					)
					{
						return tmp_v == 1 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
					}
				}
				
				if(
					far_blocking_players_count == 0 && 
					fullUnmarkingAvailability(tmp_v, teamSign) && 
					hlp_passIsAwayFromFieldBorderX((int) tmp_v)
				)
				{
					if(tdata_pass_orientation.y == -teamSign)
					{
						calcFWStdMarkersBreakingGapX();
						if(unmarkingAvailability(0, teamSign) ||
							(tdata_fw_markers_breakable && tdata_fw_std_markers_breaking_gap * tmp_v < 0))
						{
							return tmp_v == 1 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
						}
					}
					else if(	unmarkingAvailability(tmp_v, 0) && 
								unmarkingAvailability(tmp_v, -teamSign)
					)
					{
						return tmp_v == 1 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
					}
				}
			}
		}
		else if(num_trayectory_try == 2 )
		{	
			if(tdata_blocking_players_side * tmp_v <= 0)
			{
				if(fullUnmarkingAvailability(tmp_v, teamSign))
				{
					if(tdata_pass_orientation.y == -teamSign)
					{
						calcFWStdMarkersBreakingGapX();
						if(unmarkingAvailability(0, teamSign) ||
							(tdata_fw_markers_breakable && tdata_fw_std_markers_breaking_gap * tmp_v < 0 )
						)
						{
							return tmp_v == 1 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
						}
					}
					else if(	unmarkingAvailability(tmp_v, 0) && 
								unmarkingAvailability(tmp_v, -teamSign) &&
								hlp_passIsAwayFromFieldBorderX((int) tmp_v)
					)
					{
						return tmp_v == 1 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
					}
				}
				
				if(
					far_blocking_players_count == 0 &&
					fullUnmarkingAvailability(-tmp_v, teamSign) && 
					hlp_passIsAwayFromFieldBorderX((int) -tmp_v)
				)
				{
					if(tdata_pass_orientation.y == -teamSign)
					{
						calcFWStdMarkersBreakingGapX();
						if(unmarkingAvailability(0, teamSign) ||
							(tdata_fw_markers_breakable && tdata_fw_std_markers_breaking_gap * tmp_v < 0))
						{
							return tmp_v == 1 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
						}
					}
					else if(	unmarkingAvailability(-tmp_v, 0) && 
								unmarkingAvailability(-tmp_v, -teamSign)
					)
					{
						return tmp_v == 1 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
					}
				}
			}
		}
		else if(num_trayectory_try == 3 )
		{
			if(tdata_blocking_players_side * tmp_v >= 0)
			{
				if(
					current_test_trayectory_id != TTI_RECEPTOR_FWR && 
					current_test_trayectory_id != TTI_RECEPTOR_FWL && 
					unmarkingAvailability(-tmp_v, teamSign)
				)
				{
					if(tdata_pass_orientation.y == -teamSign ||
						(unmarkingAvailability(-tmp_v, 0) && unmarkingAvailability(-tmp_v, -teamSign)))
					{
						return tmp_v == 1 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
					}
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_FWR && 
					current_test_trayectory_id != TTI_RECEPTOR_FWL && 
					far_blocking_players_count == 0 &&
					unmarkingAvailability(tmp_v, teamSign)
				)
				{
					if(tdata_pass_orientation.y == -teamSign ||
						(unmarkingAvailability(tmp_v, 0) && unmarkingAvailability(tmp_v, -teamSign)))
					{
						return tmp_v == 1 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
					}
				}
			}
		}
		else if(num_trayectory_try == 4 )
		{	
			if(tdata_blocking_players_side * tmp_v <= 0)
			{
				if(
					unmarkingAvailability(tmp_v, teamSign)
				)
				{
					if(tdata_pass_orientation.y == -teamSign ||
						(unmarkingAvailability(tmp_v, 0) && unmarkingAvailability(tmp_v, -teamSign)))
					{
						if(tmp_v == 1)
						{
							if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
								return TTI_RECEPTOR_FWR;
						}
						else if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
							return TTI_RECEPTOR_FWL;
					}
				}
				
				if(
					far_blocking_players_count == 0 && 
					unmarkingAvailability(-tmp_v, teamSign)
				)
				{
					if(tdata_pass_orientation.y == -teamSign ||
						(unmarkingAvailability(-tmp_v, 0) && unmarkingAvailability(-tmp_v, -teamSign)))
					{
						if(tmp_v == 1)
						{
							if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
								return TTI_RECEPTOR_FWL;
						}
						else if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
							return TTI_RECEPTOR_FWR;
					}
				}
			}
		}
		else
		{
			return TTI_FINAL;
		}
		
		num_trayectory_try++;
		return getNextTestTrayectory_UseFWSpace_VPass_Blockers();
	}
	
	/// <summary>
	/// Step machine for passes with an x component and ground blockers on a non-negative side, in
	/// the FW-space modes. Steps 1-2 serve forward-slanted passes, 3-4 horizontal ones and 5-6
	/// backward-slanted ones, each offering straight forward or a forward diagonal. The second step
	/// of each pair checks only the near table and skips the last id, and in steps 3-4 a short pass
	/// flips which diagonal comes first.
	/// </summary>
	public virtual int getNextTestTrayectory_UseFWSpace_DPass_Blockers()
	{
		float teamSign;
		float tmp_v;
		
		teamSign = receptor_player_control.teamSign();
		
		if(num_trayectory_try == 1 )
		{
			if(tdata_pass_orientation.y == teamSign)
			{
				if(fullUnmarkingAvailability(-tdata_pass_orientation.x, teamSign) && 
					unmarkingAvailability(-tdata_pass_orientation.x, 0) &&
					hlp_passIsAwayFromFieldBorderX((int)-tdata_pass_orientation.x)
				)
				{
					return tdata_pass_orientation.x == 1 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
				}
				
				if(
					fullUnmarkingAvailability(0, teamSign) && 
					(tdata_blocking_players_side == 0 || hlp_isShortPass_ForAvoidMarkersPass()) &&
					unmarkingAvailability(-tdata_pass_orientation.x, teamSign) && 
					unmarkingAvailability(-tdata_pass_orientation.x, 0)
				)
				{
					return TTI_RECEPTOR_FW;
				}
			}
		}
		else if(num_trayectory_try == 2 )
		{	
			if(tdata_pass_orientation.y == teamSign)
			{
				if(
					current_test_trayectory_id != TTI_RECEPTOR_FWR && 
					current_test_trayectory_id != TTI_RECEPTOR_FWL && 
					unmarkingAvailability(-tdata_pass_orientation.x, teamSign) && 
					unmarkingAvailability(-tdata_pass_orientation.x, 0)
				)
				{
					return tdata_pass_orientation.x == 1 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
				}
				
				if(
					current_test_trayectory_id != TTI_RECEPTOR_FW &&
					unmarkingAvailability(0, teamSign) && 
					(tdata_blocking_players_side == 0 || hlp_isShortPass_ForAvoidMarkersPass()) &&
					unmarkingAvailability(-tdata_pass_orientation.x, teamSign) && 
					unmarkingAvailability(-tdata_pass_orientation.x, 0)
				)
				{
					return TTI_RECEPTOR_FW;
				}
			}
		}
		else if(num_trayectory_try == 3 )
		{	
			if(tdata_pass_orientation.y == 0)
			{
				if(current_test_trayectory_id != TTI_RECEPTOR_FW && 
					fullUnmarkingAvailability(0, teamSign) &&
					unmarkingAvailability(-tdata_pass_orientation.x, teamSign) 
				)
				{
					return TTI_RECEPTOR_FW;
				}
				
				tmp_v = hlp_isShortPass_ForAvoidMarkersPass() ? -1 : 1;
				
				if(fullUnmarkingAvailability(-tdata_pass_orientation.x * tmp_v, teamSign) &&
					hlp_passIsAwayFromFieldBorderX((int)(-tdata_pass_orientation.x * tmp_v))
				)
				{
					if(tmp_v == 1 || (unmarkingAvailability(0, teamSign) && 
						unmarkingAvailability(tdata_pass_orientation.x * tmp_v, teamSign)))
					{
						if(tdata_pass_orientation.x * tmp_v == 1)
						{
							if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
								return TTI_RECEPTOR_FWL;
						}
						else if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
							return TTI_RECEPTOR_FWR;
					}
				}
				
				if(
					fullUnmarkingAvailability(tdata_pass_orientation.x * tmp_v, teamSign) &&
					hlp_passIsAwayFromFieldBorderX((int)(tdata_pass_orientation.x * tmp_v))
				)
				{
					if(tmp_v == -1 || (unmarkingAvailability(0, teamSign) && 
						unmarkingAvailability(-tdata_pass_orientation.x * tmp_v, teamSign)))
					{
						if(tdata_pass_orientation.x * tmp_v == 1)
						{
							if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
								return TTI_RECEPTOR_FWR;
						}
						else if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
							return TTI_RECEPTOR_FWL;
					}
				}
			}
		}
		else if(num_trayectory_try == 4 )
		{	
			if(tdata_pass_orientation.y == 0)
			{
				if(current_test_trayectory_id != TTI_RECEPTOR_FW && 
					unmarkingAvailability(0, teamSign) && 
					unmarkingAvailability(-tdata_pass_orientation.x, teamSign)
				)
				{
					return TTI_RECEPTOR_FW;
				}
				
				tmp_v = hlp_isShortPass_ForAvoidMarkersPass() ? -1 : 1;
				
				if( 
					current_test_trayectory_id != TTI_RECEPTOR_FWR && 
					current_test_trayectory_id != TTI_RECEPTOR_FWL && 
					unmarkingAvailability(-tdata_pass_orientation.x * tmp_v, teamSign)
				)
				{
					if(tmp_v == 1 || (unmarkingAvailability(0, teamSign) && 
						unmarkingAvailability(tdata_pass_orientation.x * tmp_v, teamSign)))
					{
						return tdata_pass_orientation.x * tmp_v == 1 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
					}
				}
				
				if( 	
					current_test_trayectory_id != TTI_RECEPTOR_FWR && 
					current_test_trayectory_id != TTI_RECEPTOR_FWL && 
					unmarkingAvailability(tdata_pass_orientation.x * tmp_v, teamSign)
				)
				{
					if(tmp_v == -1 || (unmarkingAvailability(0, teamSign) && 
						unmarkingAvailability(-tdata_pass_orientation.x * tmp_v, teamSign)))
					{
						return tdata_pass_orientation.x * tmp_v == 1 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
					}
				}
			}
		}
		else if(num_trayectory_try == 5)
		{
			if(tdata_pass_orientation.y == -teamSign)
			{
				if(current_test_trayectory_id != TTI_RECEPTOR_FW && 
					fullUnmarkingAvailability(0, teamSign) &&
					unmarkingAvailability(-tdata_pass_orientation.x, 0) 
				)
				{
					return TTI_RECEPTOR_FW;
				}
				
				if(current_test_trayectory_id != TTI_RECEPTOR_FWL && 
						current_test_trayectory_id != TTI_RECEPTOR_FWR && 
						fullUnmarkingAvailability(tdata_pass_orientation.x, teamSign) && 
						hlp_passIsAwayFromFieldBorderX((int)tdata_pass_orientation.x)
				)
				{
					if(tdata_blocking_players_side == 0 || hlp_isShortPass_ForAvoidMarkersPass())
					{
						if(	unmarkingAvailability(0, teamSign)
						)
						{
							return tdata_pass_orientation.x == 1 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
						}
					}
				}
			}
		}
		else if(num_trayectory_try == 6)
		{	
			if(tdata_pass_orientation.y == -teamSign)
			{
				if(current_test_trayectory_id != TTI_RECEPTOR_FW && 
					unmarkingAvailability(0, teamSign) &&
					unmarkingAvailability(-tdata_pass_orientation.x, 0) 
				)
				{
					return TTI_RECEPTOR_FW;
				}
				
				if(current_test_trayectory_id != TTI_RECEPTOR_FWL && 
						current_test_trayectory_id != TTI_RECEPTOR_FWR && 
						unmarkingAvailability(tdata_pass_orientation.x, teamSign)
				)
				{
					if(tdata_blocking_players_side == 0 || hlp_isShortPass_ForAvoidMarkersPass())
					{
						if(	unmarkingAvailability(0, teamSign)
						)
						{
							return tdata_pass_orientation.x == 1 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
						}
					}
				}
			}
		}
		else
		{
			return TTI_FINAL;
		}
		
		num_trayectory_try++;
		return getNextTestTrayectory_UseFWSpace_DPass_Blockers();
	}
	
	/// <summary>
	/// Step machine for forward vertical passes without ground blockers in the FW-space modes. Step
	/// 1 picks a forward diagonal away from listed blockers, step 2 goes straight forward when both
	/// forward and backward slots are free and there are no close markers, and steps 3-4 try
	/// forward diagonals, opposite side first, gated by the marker breaking gap. Step 4 checks only
	/// the near table and skips the last id.
	/// </summary>
	public virtual int getNextTestTrayectory_UseFWSpace_VPassFW()
	{
		float		tmp_v;
		int		dir_sign;
		
		if(num_trayectory_try == 1 )
		{
			if(blocking_players_count > 0)
			{
				if(Mathf.Sign(tdata_pass_translation.x) > 0)
				{
					// With a positive x and blockers on a side >= 0 it goes forward-left,
					// otherwise forward-right; negative x is mirrored.
					if(tdata_blocking_players_side >= 0)
						return TTI_RECEPTOR_FWL;
					else
						return TTI_RECEPTOR_FWR;
				}
				else
				{
					if(tdata_blocking_players_side <= 0)
						return TTI_RECEPTOR_FWR;
					else
						return TTI_RECEPTOR_FWL;
				}
			}
		}
		else if(num_trayectory_try == 2 )
		{
			dir_sign = receptor_player_control.teamSign();
			if( 
				fullUnmarkingAvailability(0, dir_sign) && 
				close_marking_players_count == 0 && 
				unmarkingAvailability(0, -dir_sign)
			)
			{
				return TTI_RECEPTOR_FW;
			}
		}
		else if(num_trayectory_try == 3 )
		{	
			tmp_v = Mathf.Sign(tdata_pass_translation.x);
			dir_sign = receptor_player_control.teamSign();
			if(
				fullUnmarkingAvailability(-tmp_v, dir_sign)
			)
			{
				calcFWStdMarkersBreakingGapX();
				if(tdata_fw_markers_breakable &&
					(unmarkingAvailability(0, dir_sign) || 
					!tdata_fw_markers_found || 
					tdata_fw_std_markers_breaking_gap * tmp_v > 0 )
				)
				{
					if(unmarkingAvailability(-tmp_v, 0) && unmarkingAvailability(-tmp_v, -dir_sign) &&
						hlp_passIsAwayFromFieldBorderX((int)-tmp_v)
					)
					{
						return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
					}
				}
			}
			
			if(
				fullUnmarkingAvailability(tmp_v, dir_sign)
			)
			{
				calcFWStdMarkersBreakingGapX();
				if(tdata_fw_markers_breakable &&
					(unmarkingAvailability(0, dir_sign) || 
					!tdata_fw_markers_found || 
					tdata_fw_std_markers_breaking_gap * tmp_v < 0 )
				)
				{
					if(unmarkingAvailability(tmp_v, 0) && unmarkingAvailability(tmp_v, -dir_sign) &&
						hlp_passIsAwayFromFieldBorderX((int)tmp_v)
					)
					{
						return tdata_pass_translation.x > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
					}
				} 
			}
		}
		else if(num_trayectory_try == 4 )
		{	
			tmp_v = Mathf.Sign(tdata_pass_translation.x);
			dir_sign = receptor_player_control.teamSign();
			if(
				unmarkingAvailability(-tmp_v, dir_sign)
			)
			{
				calcFWStdMarkersBreakingGapX();
				if(tdata_fw_markers_breakable &&
					(unmarkingAvailability(0, dir_sign) || 
					!tdata_fw_markers_found || 
					tdata_fw_std_markers_breaking_gap * tmp_v > 0 )
				)
				{
					if(unmarkingAvailability(-tmp_v, 0) && unmarkingAvailability(-tmp_v, -dir_sign))
					{
						if(tdata_pass_translation.x > 0)
						{
							if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
								return TTI_RECEPTOR_FWL;
						}
						else if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
							return TTI_RECEPTOR_FWR;
					}
				}
			}
			
			if(
				unmarkingAvailability(tmp_v, dir_sign)
			)
			{
				calcFWStdMarkersBreakingGapX();
				if(tdata_fw_markers_breakable &&
					(unmarkingAvailability(0, dir_sign) || 
					!tdata_fw_markers_found || 
					tdata_fw_std_markers_breaking_gap * tmp_v < 0 )
				)
				{
					if(unmarkingAvailability(tmp_v, 0) && unmarkingAvailability(tmp_v, -dir_sign))
					{
						if(tdata_pass_translation.x > 0)
						{
							if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
								return TTI_RECEPTOR_FWR;
						}
						else if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
							return TTI_RECEPTOR_FWL;
					}
				} 
			}
		}
		else
		{
			return TTI_FINAL;
		}
		
		num_trayectory_try++;
		return getNextTestTrayectory_UseFWSpace_VPassFW();
	}
	
	/// <summary>
	/// Step machine for backward vertical passes without ground blockers in the FW-space modes.
	/// Step 1 works as in the forward version. Step 2 returns TTI_MARKERS_FW when the markers' y
	/// times teamSign is below -4, or TTI_RECEPTOR_FW when no marker lies on the relevant side.
	/// Steps 3-4 try forward diagonals, with a short pass flipping the preferred side.
	/// </summary>
	public virtual int getNextTestTrayectory_UseFWSpace_VPassBW()
	{	
		float		tmp_v;
		float		short_pass_factor;
		int 	dir_sign;
		
		if(num_trayectory_try == 1)
		{
			if(blocking_players_count > 0)
			{
				if(Mathf.Sign(tdata_pass_translation.x) > 0)
				{
					if(tdata_blocking_players_side >= 0)
						return TTI_RECEPTOR_FWL;
					else
						return TTI_RECEPTOR_FWR;
				}
				else
				{
					if(tdata_blocking_players_side <= 0)
						return TTI_RECEPTOR_FWR;
					else
						return TTI_RECEPTOR_FWL;
				}
			}
		}
		else if(num_trayectory_try == 2 )
		{
			if(
				farUnmarkingAvailability(0, receptor_player_control.teamSign()) && 
				far_blocking_players_count == 0
			)
			{
				calcMarkingPlayersTranslation_ForMarkersPass_FW_XNearSender();
				if(tdata_std_marking_players_for_translation_found)	
				{
					if(tdata_std_marking_players_translation_markers_fw_pass.y * receptor_player_control.teamSign() < -4)
					{
						return TTI_MARKERS_FW;
					}
				}
				else
				{					
					return TTI_RECEPTOR_FW;
				}
			}
		}
		else if(num_trayectory_try == 3 )
		{	
			tmp_v = Mathf.Sign(tdata_pass_translation.x);
			dir_sign = receptor_player_control.teamSign();
			if(hlp_isShortPass_ForAvoidMarkersPass())
				short_pass_factor = -1;
			else
				short_pass_factor = 1;
			
			if(
				fullUnmarkingAvailability(-tmp_v * short_pass_factor, dir_sign) && 
				hlp_passIsAwayFromFieldBorderX((int)(-tmp_v * short_pass_factor)) 
			)
			{
				return tdata_pass_translation.x * short_pass_factor > 0 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
			}
			
			if(
				fullUnmarkingAvailability(tmp_v * short_pass_factor, dir_sign) && 
				hlp_passIsAwayFromFieldBorderX((int)(tmp_v * short_pass_factor)) 
			)
			{
				return tdata_pass_translation.x * short_pass_factor > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
			}
		}
		else if(num_trayectory_try == 4 )
		{	
			tmp_v = Mathf.Sign(tdata_pass_translation.x);
			dir_sign = receptor_player_control.teamSign();
			if(hlp_isShortPass_ForAvoidMarkersPass())
				short_pass_factor = -1;
			else
				short_pass_factor = 1;
			if(unmarkingAvailability(-tmp_v * short_pass_factor, dir_sign))
			{
				if(tdata_pass_translation.x * short_pass_factor > 0)
				{
					if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
						return TTI_RECEPTOR_FWL;
				}
				else if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
					return TTI_RECEPTOR_FWR;
			}
			
			if(unmarkingAvailability(tmp_v * short_pass_factor, dir_sign))
			{
				if(tdata_pass_translation.x * short_pass_factor > 0)
				{
					if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
						return TTI_RECEPTOR_FWR;
				}
				else if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
					return TTI_RECEPTOR_FWL;
			}
		}
		else
		{
			return TTI_FINAL;
		}
		
		num_trayectory_try++;
		return getNextTestTrayectory_UseFWSpace_VPassBW();
	}
	
	/// <summary>
	/// Step machine for passes with an x component in the FW-space modes, nine steps long. Step 1
	/// picks a forward diagonal against the pass's x sign when blockers are listed on a side &gt;=
	/// 0, step 2 goes straight forward when the forward marker line is breakable, and step 3
	/// returns TTI_MARKERS_FW. Steps 4-5 serve backward passes, and 6-7 and 8-9 the opposite-side
	/// and own-side diagonals for forward or horizontal passes. The second step of each pair
	/// relaxes its checks and skips the last id.
	/// </summary>
	public virtual int getNextTestTrayectory_UseFWSpace_DPass()
	{
		float		tmp_f;
		float		tmp_v;
		int		dir_sign;
		
		if(num_trayectory_try == 1 )
		{
			dir_sign = receptor_player_control.teamSign();
			if(blocking_players_count > 0 && tdata_blocking_players_side >= 0 && 
				farUnmarkingAvailability(0, dir_sign)
			)
			{
				if(Mathf.Sign(tdata_pass_translation.x) > 0)
					return TTI_RECEPTOR_FWL;
				else
					return TTI_RECEPTOR_FWR;
			}
		}
		else if(num_trayectory_try == 2 )
		{
			dir_sign = receptor_player_control.teamSign();
			if(farUnmarkingAvailability(0, dir_sign))
			{
				// Straight forward is tried unless close markers sit in a mostly forward pass.
				if( close_marking_players_count == 0 || 
					tdata_pass_orientation.y != dir_sign ||
					Mathf.Abs(tdata_pass_translation.y) <= Mathf.Abs(tdata_pass_translation.x)
				)
				{
					calcFWStdMarkersBreakingGapX();
					
					if(tdata_fw_markers_breakable && 
						(unmarkingAvailability(0, dir_sign) || 
						tdata_fw_std_markers_breaking_gap * tdata_pass_orientation.x > 0)
					)
					{
						if(tdata_pass_orientation.y == -dir_sign)
						{
							return TTI_RECEPTOR_FW;
						}
						else if(tdata_pass_orientation.y == 0)
						{
							if(unmarkingAvailability(-Mathf.Sign(tdata_pass_translation.x), dir_sign))
							{
								return TTI_RECEPTOR_FW;
							}
						}
						else if(tdata_pass_orientation.y == dir_sign)
						{
							tmp_f = -Mathf.Sign(tdata_pass_translation.x);
							if( unmarkingAvailability(tmp_f, dir_sign) && 
									unmarkingAvailability(tmp_f, 0)
							)
							{
								return TTI_RECEPTOR_FW;
							}
						}
					}
				}
			}
		}
		else if(num_trayectory_try == 3 )
		{	
			dir_sign = receptor_player_control.teamSign();
			if(farUnmarkingAvailability(0, dir_sign))
			{
				calcMarkingPlayersTranslation_ForMarkersPass_FW_XNearSender();
				if(tdata_std_marking_players_for_translation_found && tdata_std_marking_players_translation_markers_fw_pass.y * receptor_player_control.teamSign() < -4)
				{
					return TTI_MARKERS_FW;
				}
			}
		}
		else if(num_trayectory_try == 4 )
		{	
			if(tdata_pass_orientation.y == -receptor_player_control.teamSign())
			{
				tmp_v = hlp_isShortPass_ForAvoidMarkersPass() ? -1 : 1;
				if(unmarkingAvailability(-tdata_pass_orientation.x * tmp_v, 0) && 
					unmarkingAvailability(-tdata_pass_orientation.x * tmp_v, receptor_player_control.teamSign()) &&
					hlp_passIsAwayFromFieldBorderX((int) (- tdata_pass_orientation.x * tmp_v))
				)
				{
					return tdata_pass_orientation.x * tmp_v > 0 ? TTI_RECEPTOR_FWL : TTI_RECEPTOR_FWR;
				}
				
				if( unmarkingAvailability(tdata_pass_orientation.x * tmp_v, 0) && 
						unmarkingAvailability(tdata_pass_orientation.x * tmp_v, receptor_player_control.teamSign()) &&
						hlp_passIsAwayFromFieldBorderX(
								(int) 
								(tdata_pass_orientation.x * tmp_v)
						)
				)
				{
					return tdata_pass_orientation.x * tmp_v > 0 ? TTI_RECEPTOR_FWR : TTI_RECEPTOR_FWL;
				}
			}
		}
		else if(num_trayectory_try == 5 )
		{	
			if(tdata_pass_orientation.y == -receptor_player_control.teamSign())
			{
				tmp_v = hlp_isShortPass_ForAvoidMarkersPass() ? -1 : 1;
				if(unmarkingAvailability(-tdata_pass_orientation.x * tmp_v, 0) && 
					unmarkingAvailability(-tdata_pass_orientation.x * tmp_v, receptor_player_control.teamSign())
				)
				{
					if(tdata_pass_orientation.x * tmp_v > 0)
					{
						if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
							return TTI_RECEPTOR_FWL;
					}
					else
					{
						if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
							return TTI_RECEPTOR_FWR;
					}
				}
				
				if( unmarkingAvailability(tdata_pass_orientation.x * tmp_v, 0) && 
						unmarkingAvailability(tdata_pass_orientation.x * tmp_v, receptor_player_control.teamSign())
				)
				{
					if(tdata_pass_orientation.x * tmp_v > 0)
					{
						if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
							return TTI_RECEPTOR_FWR;
					}
					else
					{
						if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
							return TTI_RECEPTOR_FWL;
					}
				}
			}
		}
		else if(num_trayectory_try == 6)
		{	
			if(tdata_pass_orientation.y == receptor_player_control.teamSign())
			{
				if(
					fullUnmarkingAvailability(-tdata_pass_orientation.x, receptor_player_control.teamSign()) && 
					unmarkingAvailability(-tdata_pass_orientation.x, 0)
				)
				{
					if(tdata_pass_orientation.x > 0)
					{
						if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
							return TTI_RECEPTOR_FWL;
					}
					else if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
						return TTI_RECEPTOR_FWR;
				}
			}
			else if(tdata_pass_orientation.y == 0 && 
				fullUnmarkingAvailability(-tdata_pass_orientation.x, receptor_player_control.teamSign())
			)
			{
				if(tdata_pass_orientation.x > 0)
				{
					if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
						return TTI_RECEPTOR_FWL;
				}
				else if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
					return TTI_RECEPTOR_FWR;
			}
		}
		else if(num_trayectory_try == 7)
		{	
			if(tdata_pass_orientation.y == receptor_player_control.teamSign())
			{
				if(unmarkingAvailability(
					-tdata_pass_orientation.x, receptor_player_control.teamSign()
				) && 
					unmarkingAvailability(-tdata_pass_orientation.x, 0)
				)
				{
					if(tdata_pass_orientation.x > 0)
					{
						if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
							return TTI_RECEPTOR_FWL;
					}
					else if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
						return TTI_RECEPTOR_FWR;
				}
			}
			else if(tdata_pass_orientation.y == 0 && 
				unmarkingAvailability(-tdata_pass_orientation.x, receptor_player_control.teamSign())
			)
			{
				if(tdata_pass_orientation.x > 0)
				{
					if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
						return TTI_RECEPTOR_FWL;
				}
				else if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
					return TTI_RECEPTOR_FWR;
			}
		}
		else if(num_trayectory_try == 8)
		{	
			if(tdata_pass_orientation.y == receptor_player_control.teamSign())
			{
				if(
					fullUnmarkingAvailability(tdata_pass_orientation.x, receptor_player_control.teamSign()) && 
					unmarkingAvailability(tdata_pass_orientation.x, 0)
				)
				{
					if(tdata_pass_orientation.x > 0)
					{
						if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
							return TTI_RECEPTOR_FWR;
					}
					else if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
						return TTI_RECEPTOR_FWL;
				}
			}
			else if(tdata_pass_orientation.y == 0 && 
				fullUnmarkingAvailability(tdata_pass_orientation.x, receptor_player_control.teamSign())
			)
			{
				if(tdata_pass_orientation.x > 0)
				{
					if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
						return TTI_RECEPTOR_FWR;
				}
				else if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
					return TTI_RECEPTOR_FWL;
			}
		}
		else if(num_trayectory_try == 9)
		{	
			if(tdata_pass_orientation.y == receptor_player_control.teamSign())
			{
				if(unmarkingAvailability(tdata_pass_orientation.x, receptor_player_control.teamSign()) && 
					unmarkingAvailability(tdata_pass_orientation.x, 0)
				)
				{
					if(tdata_pass_orientation.x > 0)
					{
						if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
							return TTI_RECEPTOR_FWR;
					}
					else if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
						return TTI_RECEPTOR_FWL;
				}
			}
			else if(tdata_pass_orientation.y == 0 && 
					unmarkingAvailability(
						tdata_pass_orientation.x, receptor_player_control.teamSign()
					)
			)
			{
				if(tdata_pass_orientation.x > 0)
				{
					if(current_test_trayectory_id != TTI_RECEPTOR_FWR)
						return TTI_RECEPTOR_FWR;
				}
				else if(current_test_trayectory_id != TTI_RECEPTOR_FWL)
					return TTI_RECEPTOR_FWL;
			}
		}
		else
		{
			return TTI_FINAL;
		}
		
		num_trayectory_try++;
		return getNextTestTrayectory_UseFWSpace_DPass();
	}
	
	public virtual bool isSuccessfullTranslation()
	{
		// True when the search did not end with no solution, the last result is not interceptable,
		// and no rival reached the final target.
		return	translation_flags != FLAGS_NO_SOLUTION &&
				current_test_trayectory_result != TTR_INTERCEPTABLE &&
				after_translation_blocking_players_count == 0;
	}
	
	public virtual void clearNoSolutionFlag()
	{
		// Only the no-solution value is cleared; the over-pass-line flag stays.
		if(translation_flags == FLAGS_NO_SOLUTION)
			translation_flags = 0;
	}
	
	public virtual void setPassTargetPos(SimpleVector _pos)
	{
		setPassTargetPos(_pos.x, _pos.y);
	}
	
	public virtual void setPassTargetPos(float _pos_x, float _pos_y)
	{
		// Changes the existing vector in place, without the field clamp that do_setup applies.
		pass_target_pos.Set(_pos_x, _pos_y);
	}
}

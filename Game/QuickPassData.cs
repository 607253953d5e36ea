/*
 * Holds the result of choosing a quick pass: the receiving player, the target point and the
 * receptor's translation, which is the offset from the receptor to that target. The constructors
 * either derive the offset from the receptor's current position or accept one ready-made. The
 * limit methods later clamp the offset or the sender-to-target distance, and they rebuild target
 * and offset together so the two stay matched. Static helpers choose the pass speed, and decide
 * from match state and distances whether a pass must start as a globito.
 */
using System;


[Serializable]
public class QuickPassData {
	[NonSerialized] static public float PLAYER_TO_TARGET_MAX_ALLOWED_DIST 		=10;
	/// <summary>
	/// Evaluated once when the type initializes, so a distance of 10 gives 100; reassigning the
	/// distance later leaves this squared value unchanged.
	/// </summary>
	[NonSerialized] static public float PLAYER_TO_TARGET_MAX_ALLOWED_DIST_POW2 	=PLAYER_TO_TARGET_MAX_ALLOWED_DIST * PLAYER_TO_TARGET_MAX_ALLOWED_DIST;
	
	/// <summary>
	/// Each speed is read from Const once at type initialization, and these are the only values
	/// getQuickpassSpeedFromPassTravelDist can return.
	/// </summary>
	[NonSerialized] static public float KICKOFF_SPEED			= Const.KICKOFF_SPEED;
	[NonSerialized] static public float DEFAULT_SPEED			= Const.DEFAULT_SPEED;
	[NonSerialized] static public float DEFAULT_GLOBITO_SPEED	= Const.DEFAULT_GLOBITO_SPEED;
	[NonSerialized] static public float HI_LONG_SPEED			= Const.HI_LONG_SPEED;
	[NonSerialized] static public float HI_MID_SPEED			= Const.HI_MID_SPEED;
	[NonSerialized] static public float HI_SHORT_SPEED			= Const.HI_SHORT_SPEED;
	[NonSerialized] static public float DEFLECT_SPEED			= Const.DEFLECT_SPEED;

	public PlayerControl receptor_control;		// those 3 are the final things
	public SimpleVector target_pos;
	/// <summary>
	/// Offset from the receptor's position to target_pos; (0,0) means the receptor needs no move,
	/// as isTranslatedPass reports.
	/// </summary>
	public SimpleVector receptor_trans_vector; 
	public float quick_pass_time;

	public QuickPassData(PlayerControl _receptor, SimpleVector _pos){
		receptor_control = _receptor;
		target_pos = _pos;
		// The receptor must be non-null, and its position is read here, so the offset no longer
		// matches if the receptor moves before the pass is used.
		receptor_trans_vector = new SimpleVector(target_pos.x - receptor_control.posX(), target_pos.y - receptor_control.posY());
	}
	//receptor_translation
	public QuickPassData(PlayerControl _receptor, SimpleVector _pos, SimpleVector _translation){
		receptor_control = _receptor;
		target_pos = _pos;
		// The given translation is stored as passed, with no check that it equals the target minus
		// the receptor position.
		receptor_trans_vector = _translation;
	}
	public virtual float getTranslationMagnitudePow2(){
		// Squared length avoids a square root so callers can compare it against squared limits,
		// e.g. an offset of (3,4) gives 25.
		return receptor_trans_vector.x * receptor_trans_vector.x + receptor_trans_vector.y * receptor_trans_vector.y;
	}
	public virtual bool isTranslatedPass(){
		// Exact comparison with zero, so any tiny nonzero offset counts as a translated pass.
		return ! receptor_trans_vector.equals((float)0, (float)0);
	}
	public virtual void limitQuickPassTargetAndSpeed(PlayerControl _quick_pass_receptor){
		float QUICKPASSTRANS_COMP_MAGN = PassData.TRANS_TO_TARGET_MAX_ALLOWED_DIST;
		float MAX_QUICKPASS_DIST = PassData.MAX_QUICKPASS_DIST;
		float max_comp_dist_pow2 = QUICKPASSTRANS_COMP_MAGN * QUICKPASSTRANS_COMP_MAGN;
		float quick_pass_target_player_dist_pow2 = MAX_QUICKPASS_DIST * MAX_QUICKPASS_DIST;

		// Compared squared against MAX_QUICKPASS_DIST squared: with a limit of 10, an offset of
		// (6,8) (100) is kept, while (9,9) (162) is passed to setMagnitude with the limit.
		float receptor_trans_vect_magintude_pow2 = getTranslationMagnitudePow2();
		if(receptor_trans_vect_magintude_pow2 <= quick_pass_target_player_dist_pow2); 
		else receptor_trans_vector.setMagnitude(MAX_QUICKPASS_DIST);
		// The target is rebuilt from the position of the given receptor, not receptor_control,
		// plus the possibly shortened offset; no speed is changed here.
		target_pos = new SimpleVector(_quick_pass_receptor.posX() + receptor_trans_vector.x, 
						_quick_pass_receptor.posY() + receptor_trans_vector.y);
	}
	public virtual void setQuickPassTime(float _time){
		this.quick_pass_time = _time;
	}
	/// <summary>
	/// Kickoff and goal-kick cobro values come first and give KICKOFF_SPEED; if a player holds the
	/// ball (player_with_ball not -1), only the globito flag matters. Otherwise distance picks a
	/// band using strict comparisons, so a distance equal to HI_DIVBALL_QUICK_PASS_DIST_SHORT still
	/// gets HI_SHORT_SPEED, and one just above HI_DIVBALL_QUICK_PASS_DIST_MID gets HI_LONG_SPEED.
	/// </summary>
	public static float getQuickpassSpeedFromPassTravelDist(MatchControl _matchControl, float _travel_dist, bool _is_quick_pass_globito){
		return !( _matchControl.cobro == MatchControl.COBRO_SAQUE_INICIAL ||
								_matchControl.cobro == MatchControl.COBRO_SAQUE_GOAL) ? 
				 (_matchControl.player_with_ball != -1 ? (_is_quick_pass_globito ? DEFAULT_GLOBITO_SPEED : DEFAULT_SPEED ) :
												(_travel_dist > PassData.HI_DIVBALL_QUICK_PASS_DIST_SHORT ? (
												 (_travel_dist > PassData.HI_DIVBALL_QUICK_PASS_DIST_MID ? HI_LONG_SPEED : HI_MID_SPEED)
												 ): HI_SHORT_SPEED ) ) : KICKOFF_SPEED;
	}	
	public virtual void limitQuickPassSenderToTargetDist(SimpleVector _sender_pos, float _dist){

		// The offset from the sender toward the old target is computed before target_pos is
		// overwritten, because the call reads the old target.
		SimpleVector normalized_vect = GameUtils.SimpleVectorFromStartPosToEndPosMagnitude(_sender_pos, target_pos, _dist );

		target_pos = _sender_pos.clone();
		target_pos.add(normalized_vect);
		// The offset is recomputed from receptor_control's current position so that target and
		// translation stay consistent.
		receptor_trans_vector = new SimpleVector(target_pos.x - receptor_control.posX(), target_pos.y - receptor_control.posY());
	}
	
	/// <summary>
	/// True when any one clause holds: travel beyond MAX_QUICK_PASS_LOW_DIST; a sideways x shift
	/// over a quarter of the field width (with a width of 40, more than 10); a target inside the
	/// goal area of the team without the ball, outside the two SAQUE_DE_PRIMERO cobros; or travel
	/// within 5 of that limit aimed inside that goal area with |x| under 5, which applies whatever
	/// the cobro.
	/// </summary>
	public static bool needToStartQuickPassGlobito(MatchControl _matchControl, float _pass_start_pos_x, 
							SimpleVector _pass_target_pos, float _pass_travel_dist ){
		return _pass_travel_dist > PassData.MAX_QUICK_PASS_LOW_DIST ||
			(  UnityEngine.Mathf.Abs( _pass_start_pos_x - _pass_target_pos.x ) > 0.25f * MatchControl.getFIELD_WIDTH() )
			|| ( _matchControl.cobro != MatchControl.COBRO_SAQUE_DE_PRIMERO_INICIAL && _matchControl.cobro != MatchControl.COBRO_SAQUE_DE_PRIMERO_GOAL
										&& _matchControl.pointIsInsideTeamGoalArea(_pass_target_pos, _matchControl.getTeamWithoutBall()) )
			|| ( _pass_travel_dist > PassData.MAX_QUICK_PASS_LOW_DIST - 5 && UnityEngine.Mathf.Abs(_pass_target_pos.x) < 5 
				&& _matchControl.pointIsInsideTeamGoalArea(_pass_target_pos, _matchControl.getTeamWithoutBall()) );
	}
}

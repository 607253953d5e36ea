using UnityEngine;

// the tactic object executes during the update counter of the ai manager
// it takes the decisions for the team participants (each tactic is a team player decision to a certain moment)

// the ai team control/strategy normally doesn't execute tactics but assign them or cancel them

[System.Serializable]
public class AITactic_Object
{
	/*
	 * STATIC
	 */
	
	
	static public int AI_TACTIC_WAIT=0;
	static public int AI_TACTIC_ADVANCE_UNTIL_TIMER=1;
	static public int AI_TACTIC_ADVANCE_TO_NEXT_ZONE=2;
	static public int AI_TACTIC_ADVANCE_TO_TARGET_ZONE=3;
	/// <summary>
	/// Ids jump to 50 and 60, so they cannot index an array sized by tactic count.
	/// </summary>
	static public int AI_TACTIC_TRANSPORT_OFFENSIVE_PASS=50;
	static public int AI_TACTIC_TRANSPORT_DEFFENSIVE_PASS=51;
	static public int AI_TACTIC_RETURN_PARED=60;	// calm down on the defensive zone
	
	/// <summary>
	/// Modifier values are distinct powers of two and combine with OR, e.g. IF_ENEMY_DUEL|RUN gives
	/// 16+32768=32784.
	/// </summary>
	static public int AI_TACTIC_MODIFIER_IF_ON_TARGET_POS_STOP=1;
	static public int AI_TACTIC_MODIFIER_IF_ON_TARGET_POS_PASS=2;
	
	static public int AI_TACTIC_MODIFIER_IF_ENEMY_DUEL=16;	// finish the current tactic action
	static public int AI_TACTIC_MODIFIER_IF_ENEMY_EVADE=32;	// transform this tactic into another tactic
	static public int AI_TACTIC_MODIFIER_IF_ENEMY_THINK=64;	// similar to evade
	static public int AI_TACTIC_MODIFIER_IF_ENEMY_PARED=128;	// goto/start AI_TACTIC_RETURN_PARED
	static public int AI_TACTIC_MODIFIER_IF_ENEMY_PASS=256;
	static public int AI_TACTIC_MODIFIER_IF_ENEMY_OFFENSIVE_PASS=512;	// communication between all the team members
	static public int AI_TACTIC_MODIFIER_IF_ENEMY_DEFENSIVE_PASS=1024;	// communication between all the team members
	
	static public int AI_TACTIC_MODIFIER_PASS_TO_VOID=2048;	// no target on an offensive pass
	static public int AI_TACTIC_MODIFIER_DONT_ADVANCE=16384;	// tells the ai to not advance the zone on transport
	static public int AI_TACTIC_MODIFIER_RUN=32768;	
	
	/*
	 * DATA
	 */
	
	// identification
	public int id;
	/// <summary>
	/// Holds an OR of AI_TACTIC_MODIFIER_ flags; test one with a bitwise AND.
	/// </summary>
	public int tactic_modifier;
	public int target_zone;
	
	public float timer;	// if tactic has a timer
	
	public float strategy_side;
	public float strategy_aggresion;
	
	private PlayerControl pass_target_player;
	public int pass_target_player_index;
	public SimpleVector pass_target_pos;
	public int pass_target_height;
	
	public bool flag_tactic_owner_on_target;	// becames true if the player assigned to this tactic is on target pos
	public bool flag_tactic_owner_found_enemy;	// if the pwb team holds the ball when the tactic is executed
	public bool flag_tactic_time_ended;	// has the time of this tactic ended?
	
	// other references
	public MatchControl matchControl;
	
	/*
	 * CONSTRUCTOR
	 */
	
	public AITactic_Object(MatchControl _matchControl, int _id)
	{
		matchControl=_matchControl;
		id=_id;
		
		
		// These virtual calls run before a subclass constructor body, so overrides see subclass
		// fields still at their defaults.
		findBestPassTarget();
		checkOportunity();
	}
	
	/* 
	 * MAIN FUNCTIONS
	 */
	
	
	public virtual void findBestPassTarget()
	{
		if(id==AI_TACTIC_TRANSPORT_OFFENSIVE_PASS)
		{
		}
	}
	
	public virtual void checkOportunity()
	{
		
	}
	
	/*
	 * CONSTANT TACTICS
	 */
	
	static public AITactic_Object getOffensivePass(MatchControl _matchControl)
	{
		AITactic_Object t_tactic=null;
		
		// constructor gets the constant as parameter
		t_tactic=new AITactic_Object(_matchControl,AI_TACTIC_TRANSPORT_OFFENSIVE_PASS);
		
		return t_tactic;
	}
}

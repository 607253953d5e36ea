using UnityEngine;

// strategies used on middle zone
// these strategies will be a parameter for tactic keys
// the same tactic key could have different effects according to the specific strategy used

[System.Serializable]
public class AIStrategy_Transport
{
	/*
	 * STATIC
	 */
	
	static public int AI_TRANSPORT_WAIT=0;
	
	static public int AI_TRANSPORT_PASSING_SLOW=1;
	static public int AI_TRANSPORT_PASSING=2;
	static public int AI_TRANSPORT_PASSING_QUICK=3;
	static public int AI_TRANSPORT_DIRECT_ATTACK=4;
	static public int AI_TRANSPORT_LONG_PASS=5;
	static public int AI_TRANSPORT_LONG_PASS_CROSSING=6;
	static public int AI_TRANSPORT_PASSING_QUICK_WINGS=7;
	static public int AI_TRANSPORT_DIRECT_ATTACK_WINGS=8;
	/// <summary>
	/// Ids run from 0 to 8, so this count can size an array indexed directly by strategy id.
	/// </summary>
	static public int NUM_AI_TRANSPORT_STRATEGIES=9;
	
	static public int SIDE_ANY=0;
	static public int SIDE_SAME=1;
	static public int SIDE_CENTER=2;
	static public int SIDE_WINGS=3;
	static public int SIDE_RIGHT=4;
	static public int SIDE_LEFT=5;
	static public int SIDE_CHANGE=6;
	/// <summary>
	/// Ids run from 0 to 6, so this count can size an array indexed by side.
	/// </summary>
	static public int NUM_SIDES=7;
	
	/*
	 * DATA
	 */
	
	
	public float[] aggresion;	// how likely the players are to attack move through defenders in the middle zone (0.0 conservatory - 1.0 aggressive - 0.5 both)
	public float[] teamwork; // how likely the players are of go through the middle zone playing trought the back lane
	public int[] side; // preferred side to corss players to the next zone
	public float hierarchy;	// overrules the ai agent fase evaluation
	public float[] pass_height_preference;	// it generated passed lying more on ground or on the air (don't awitch on ai wind/h)
	public float[] pass_height_precision;	// (on/off ai option) ground/high precision decrease the ground/or high passes error
	
	
	/// <summary>
	/// Every per-zone array gets the same length, so one zone index reads all of them; hierarchy
	/// stays a single value for all zones.
	/// </summary>
	public AIStrategy_Transport()
	{
		aggresion=new float[AITeamControl.NUM_AI_ZONES];
		teamwork=new float[AITeamControl.NUM_AI_ZONES];
		side=new int[AITeamControl.NUM_AI_ZONES];
		pass_height_preference=new float[AITeamControl.NUM_AI_ZONES];
		pass_height_precision=new float[AITeamControl.NUM_AI_ZONES];
	}
}

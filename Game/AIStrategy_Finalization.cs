/*
 * Defines integer codes for the AI finalization strategies and maps center-height variants onto
 * PowerData height constants; the constructor accepts match, id, team, variant, fase and hierarchy
 * but keeps none of them.
 */
using UnityEngine;

[System.Serializable]
public class AIStrategy_Finalization
{
	/*
	 * STATIC
	 */

	// available finalization strategies
	static public int AI_FINALIZATION_FW_VS_GK=100;
	static public int AI_FINALIZATION_INSIDE_SHOOT=101;
	static public int AI_FINALIZATION_OUTSIDE_SHOOT=102;
	static public int AI_FINALIZATION_MORTAL_PASS=103;
	static public int AI_FINALIZATION_DIAGONAL_CENTER=104;
	static public int AI_FINALIZATION_HORIZONTAL_CENTER=105;

	/// <summary>
	/// Counts the six codes, 100 through 105.
	/// </summary>
	static public int NUM_AI_FINALIZATION_STRATEGIES=6;
	
	/// <summary>
	/// Variants reuse PowerData height values, so they compare directly with PowerData heights.
	/// </summary>
	static public int AI_FINALIZATION_VARIANT_CENTER_HEIGHT_ANY=PowerData.HEIGHT_ANY;
	static public int AI_FINALIZATION_VARIANT_CENTER_HEIGHT_GROUND=PowerData.HEIGHT_GROUND;
	static public int AI_FINALIZATION_VARIANT_CENTER_HEIGHT_MED=PowerData.HEIGHT_MED;
	static public int AI_FINALIZATION_VARIANT_CENTER_HEIGHT_AIR=PowerData.HEIGHT_AIR;
	
	
	public AIStrategy_Finalization(MatchControl _matchControl,int _id,int _team,int _variant,int _fase,float _hierarchy)
	{
	}
}

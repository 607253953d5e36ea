/*
 * Shared gameplay speeds and distances, read by other classes through static fields.
 */
using UnityEngine;

[System.Serializable]
public class Const {

     /// <summary>
     /// These are static but not readonly or const, so a change at runtime affects every reader.
     /// </summary>
     static public float DRIBBLING_SPEED		= 3;
     static public float BASE_SPEED 		= 3.3f;
     static public float DRIBBLING_RUN_SPEED	= 4.5f;
     static public float RUN_SPEED  		= 4.8f;
     
     static public float ATAJADA_SPEED		= 4.5f;
     static public float DEFLECT_SPEED		= 9.857f;
     
     static public float DEFAULT_SPEED		= 20;
     static public float DEFAULT_GLOBITO_SPEED		= 15;
     static public float KICKOFF_SPEED              = 4;
	 
	 static public float HI_LONG_SPEED				=	20;
	 static public float HI_SHORT_SPEED				=	15;
	 static public float HI_MID_SPEED				=	10;
	 
	 
     static public float DIST_TO_AUTO_QUITE		= 1.2f;
     static public float DIST_TO_TACKLE		= 2.5f;
	 static public int  ADDITIONAL_PARAM		= 37;
	 
}

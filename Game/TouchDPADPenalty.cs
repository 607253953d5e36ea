using UnityEngine;

// Direction pad to choose the shot of a penalty (MatchControl.showDpadPenalty_IfNeeded)
// Un boton por lado que puede elegir el equipo del usuario (el tirador o su portero): con 2 opciones izquierda y
// derecha, con 3 tambien el centro, con 4 izquierda, derecha, arriba y abajo (como PenaltyDuelHandler.selectSide_Random).
[System.Serializable]
public class TouchDPADPenalty : MonoBehaviour
{
	/// <summary>
	/// Indexed by the PenaltyDuelHandler.SIDE_ value, so the order must follow those constants.
	/// </summary>
	public static string[] side_names = new string[] { "CENTRO", "IZQUIERDA", "DERECHA", "ARRIBA", "ABAJO" };
	
	public int[] side_list;
	public Rect[] button_rect;
	
	protected MatchControl matchControl;
	
	public virtual void configure( MatchControl _matchControl )
	{
		matchControl = _matchControl;
	}
	
	public virtual void start( int _num_penalty_options )
	{
		float scale = matchControl.gameControl.getScreenScale();
		float width = 280 * scale;
		float height = 90 * scale;
		
		// Two or fewer options, zero included, give left and right; four or more give four
		// buttons.
		if( _num_penalty_options <= 2 ) side_list = new int[] { PenaltyDuelHandler.SIDE_LEFT, PenaltyDuelHandler.SIDE_RIGHT };
		else if( _num_penalty_options == 3 ) side_list = new int[] { PenaltyDuelHandler.SIDE_LEFT, PenaltyDuelHandler.SIDE_CENTER, PenaltyDuelHandler.SIDE_RIGHT };
		else side_list = new int[] { PenaltyDuelHandler.SIDE_LEFT, PenaltyDuelHandler.SIDE_UP, PenaltyDuelHandler.SIDE_DOWN, PenaltyDuelHandler.SIDE_RIGHT };
		
		button_rect = new Rect[side_list.Length];
		// The row is centred on the screen: with 3 buttons the offsets are -1.5, -0.5 and 0.5
		// widths from the center. Its top sits 1.5 heights above the bottom edge.
		for( int i = 0; i < side_list.Length; i++ )
			button_rect[i] = new Rect( 0.5f * Screen.width + ( i - 0.5f * side_list.Length ) * width, Screen.height - 1.5f * height, width, height );
	}
	
	/// <summary>
	/// configure and start must run before the first OnGUI, because side_list and button_rect are
	/// null until start.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.depth = MatchControl.GUI_DEPTH_JOYSTICK;
		for( int i = 0; i < side_list.Length; i++ )
			if( GUI.Button( button_rect[i], side_names[side_list[i]] ) )
				matchControl.penalty_duel_handler.selectSide( matchControl.user_controlled_team, side_list[i] );
	}
}

using UnityEngine;

// Menu to choose the shooter of a cobro (MatchControl.select_cobro_shooter_menu_prefab)
// El equipo del usuario elige quien cobra el tiro libre, el corner o el penal: un boton por jugador de campo que
// sigue en el partido. Al elegir, el cobro sigue (MatchControl.configCobroPlayers) con ese tirador.
[System.Serializable]
public class IngameSelectShooter : MonoBehaviour 
{
	public static string TITLE = "ELIGE QUIEN COBRA";
	
	public Rect title_rect;
	public Rect[] button_rect;
	public PlayerControl[] shooter_list;
	
	protected MatchControl matchControl;
	
	public virtual void Start()
	{
		float scale;
		float width;
		float height;
		int count = 0;
		int i;
		
		// Expects MatchControl on the main camera.
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		scale = matchControl.gameControl.getScreenScale();
		width = 360 * scale;
		height = 70 * scale;
		
		// Team indexes 1 to 10 are tried, so at most 10 buttons. Players with a red card are
		// skipped and the list is trimmed, e.g. one red card gives 9 buttons.
		shooter_list = new PlayerControl[10];
		for( i = 1; i < 11; i++ )
			if( matchControl.getPlayerFromTeam( matchControl.cobro_team, i ).card != PlayerControl.RED_CARD )
				shooter_list[count++] = matchControl.getPlayerFromTeam( matchControl.cobro_team, i );
		System.Array.Resize( ref shooter_list, count );
		
		// The title spans two button widths centred on the screen. Buttons go two per row: column
		// i % 2, row i / 2, so button 3 is right column, second row.
		title_rect = new Rect( 0.5f * Screen.width - width, 0.1f * Screen.height, 2 * width, height );
		button_rect = new Rect[count];
		for( i = 0; i < count; i++ )
			button_rect[i] = new Rect( 0.5f * Screen.width - width + ( i % 2 ) * width, title_rect.yMax + ( i / 2 ) * height, width, height );
	}
	
	public virtual void OnGUI()
	{
		GUI.depth = MatchControl.GUI_DEPTH_TOP;
		GUI.Label( title_rect, TITLE, matchControl.ingame_emphasis_style );
		for( int i = 0; i < shooter_list.Length; i++ )
			if( GUI.Button( button_rect[i], shooter_list[i].player_stats_control.player_name ) )
				selectShooter( shooter_list[i] );
	}
	
	public virtual void selectShooter( PlayerControl _shooter )
	{
		// Stores the choice for the team taking the cobro and ends the selecting state before the
		// menu destroys itself.
		matchControl.selected_shooter[matchControl.cobro_team] = _shooter;
		matchControl.selecting_cobro_shooter_state = MatchControl.SELECTING_COBRO_SHOOTER_STATE_NO;
		matchControl.select_cobro_shooter_control = null;
		Destroy( gameObject );
	}
}

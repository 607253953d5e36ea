using UnityEngine;

// Name of the controlled player, drawn over him on the field (MatchControl.field_player_names, one by team)
[System.Serializable]
public class FieldPlayerName
{
	/// <summary>
	/// Recomputed on every render call; it is not an input.
	/// </summary>
	public Vector2 base_position;		// screen position of the name, GUI coordinates

	private MatchControl matchControl;

	public FieldPlayerName( MatchControl _matchControl )
	{
		matchControl = _matchControl;
	}

	public static float NAME_HEIGHT = 2.2f;		// altura sobre el campo a la que va el nombre
	public static int FONT_SIZE = 24;

	private PlayerControl player_control;
	private bool visible;
	private GUIStyle gui_style;
	private Rect render_rect;

	/// <summary>
	/// Must be called before render, which uses gui_style without a null check. Example: scale 1.5
	/// asks for a font of size 36.
	/// </summary>
	public virtual void configureScaling( float _screen_scale )
	{
		gui_style = new GUIStyle();
		gui_style.font = matchControl.getFontForMobile( (int)(FONT_SIZE * _screen_scale) );
		gui_style.normal.textColor = Color.white;
		gui_style.alignment = TextAnchor.MiddleCenter;
		gui_style.clipping = TextClipping.Overflow;
	}

	public virtual void setPlayer( PlayerControl _player_control )
	{
		player_control = _player_control;
	}

	public virtual void clearPlayer()
	{
		player_control = null;
	}

	public virtual void setVisible( bool _visible )
	{
		visible = _visible;
	}

	// sobre el jugador: su posicion en el campo (x, y) y la altura (h) pasadas a la pantalla
	public virtual void render()
	{
		Vector3 screen_pos;
		Vector2 size;
		if ( !visible || player_control == null ) return;
		// Field x maps to world x, field y maps to world z, and NAME_HEIGHT is the world height.
		screen_pos = Camera.main.WorldToScreenPoint( new Vector3( player_control.posX(), NAME_HEIGHT, player_control.posY() ) );
		// WorldToScreenPoint counts y from the bottom, while GUI counts from the top, hence the
		// flip.
		base_position = new Vector2( screen_pos.x, Screen.height - screen_pos.y );
		size = gui_style.CalcSize( new GUIContent( player_control.player_stats_control.player_name ) );
		// Centres the label on the projected point.
		render_rect = new Rect( base_position.x - 0.5f * size.x, base_position.y - 0.5f * size.y, size.x, size.y );
		GUI.Label( render_rect, player_control.player_stats_control.player_name, gui_style );
	}
}

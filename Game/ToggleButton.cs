using UnityEngine;

// Boton de dos estados (OnGUI): cada clic cambia state; su menu lee state.
// pos_x, pos_y, button_width, button_height, half_button_*: valores sin escalar; pos_x/pos_y es el centro del boton,
// relativo al centro de la pantalla (o a su esquina superior izquierda con ANCHOR_SCREEN_COORDINATES).
// button_rect: el boton en pixels de pantalla (se recalcula al dibujar: su menu puede moverlo).
// No avisa a GameControl: el menu que lo tiene mira state en su Update.
[System.Serializable]
public class ToggleButton : MonoBehaviour
{
	/// <summary>
	/// Any other anchor value measures pos_x/pos_y from the screen center.
	/// </summary>
	[System.NonSerialized] public static int ANCHOR_SCREEN_COORDINATES = 1;
	
	public bool state;
	public float pos_x, pos_y;
	public int button_width, button_height;
	public bool render_self = true;	// false: lo dibuja su menu llamando a renderGui()
	public bool is_visible = true;
	public Texture button_texture_on;	// state en true
	public Texture button_texture_off;	// state en false
	
	[HideInInspector]
	public int anchor;				// 0: centro de la pantalla
	[HideInInspector]
	public bool locked;				// un boton bloqueado no cambia de estado
	[HideInInspector]
	public float half_button_width, half_button_height;
	[HideInInspector]
	public Rect button_rect;
	
	protected GameControl gameControl;
	
	public virtual void Awake()
	{
		gameControl = (GameControl)Camera.main.GetComponent(typeof(GameControl));
		// The half sizes are set only in Awake; changing button_width or button_height later needs
		// these updated too.
		half_button_width = 0.5f * button_width;
		half_button_height = 0.5f * button_height;
	}
	
	public virtual void OnGUI()
	{
		if( render_self ) renderGui();
	}
	
	public virtual void setAnchor( int _anchor )
	{
		anchor = _anchor;
	}
	
	public virtual void setLocked( bool _locked )
	{
		locked = _locked;
	}
	
	public virtual void buildDrawRects()
	{
		float scale = gameControl.getScreenScale();
		float origin_x = 0, origin_y = 0;
		if( anchor != ANCHOR_SCREEN_COORDINATES )
		{
			origin_x = 0.5f * Screen.width;
			origin_y = 0.5f * Screen.height;
		}
		// Example: scale 2, an 800x600 screen, center anchor, pos (100, 0) and size 50x40 give x =
		// 400 + 75*2 = 550, y = 300 - 20*2 = 260 and a size of 100x80.
		button_rect = new Rect( origin_x + (pos_x - half_button_width) * scale, origin_y + (pos_y - half_button_height) * scale, button_width * scale, button_height * scale );
	}
	
	// dibuja el boton (si is_visible) y cambia state al pulsarlo (si no esta locked)
	public virtual void renderGui()
	{
		Texture _texture;
		
		if( !is_visible ) return;
		buildDrawRects();
		
		if( state ) _texture = button_texture_on;
		else _texture = button_texture_off;
		if( _texture != null ) GUI.DrawTexture( button_rect, _texture );
		
		if( GUI.Button( button_rect, string.Empty, GUIStyle.none ) )
		{
			// A locked button still takes the click; it only keeps its state.
			if( !locked ) state = !state;
		}
	}
}

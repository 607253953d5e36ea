using UnityEngine;

// Boton de los menus (OnGUI). Al pulsarlo avisa a GameControl.notifyButtonClick( button ), que mira button_id.
// pos_x, pos_y, button_width, button_height: valores sin escalar; pos_x/pos_y es el centro del boton,
// relativo al centro de la pantalla (o a su esquina superior izquierda con ANCHOR_SCREEN_COORDINATES).
// scaled_pos_x/scaled_pos_y: el centro en pixels de pantalla; button_scaled_*, half_button_*: tamaños en pixels.
// draw_rect: el boton; draw_msg_rect: el mensaje extra (button_extra_msg); draw_extra_texture_rect: la textura extra.
// Los rects se calculan una vez (has_draw_rect); el menu que los mueve a mano pone has_draw_rect en true.
// Con render_self en false el boton no se dibuja solo: lo dibuja (y le pasa los clics) su menu con renderGui().
[System.Serializable]
public class MainMenuButton : MonoBehaviour
{
	// mismo valor que ToggleButton.ANCHOR_SCREEN_COORDINATES (StrategyMenu pasa ese a setAnchor)
	[System.NonSerialized] public static int ANCHOR_SCREEN_COORDINATES = 1;
	
	public int button_id;
	public string button_msg;
	public string button_extra_msg;
	public int button_flag;			// dato libre del boton (p.ej. el indice de skill o el poder equipado)
	
	public float pos_x, pos_y;
	public int button_width, button_height;
	public Texture button_texture;
	public Texture button_extra_texture;
	public bool render_self = true;	// false: lo dibuja su menu llamando a renderGui()
	
	[HideInInspector]
	public int anchor;				// 0: centro de la pantalla
	[HideInInspector]
	public bool is_active = true;	// un boton inactivo no responde a los clics
	
	[HideInInspector]
	public int button_scaled_width, button_scaled_height;
	[HideInInspector]
	public int half_button_width, half_button_height;
	[HideInInspector]
	public float scaled_pos_x, scaled_pos_y;
	
	[HideInInspector]
	public Rect draw_rect;
	[HideInInspector]
	public Rect draw_msg_rect;
	[HideInInspector]
	public Rect draw_extra_texture_rect;
	[HideInInspector]
	public bool has_draw_rect;
	
	[HideInInspector]
	public MatchControl matchControl;
	[HideInInspector]
	public GameControl game_control;
	
	public virtual void Awake()
	{
		// Both controllers come from the main camera, which must carry them. calcSize reads
		// game_control, so it has to run after these lookups.
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		game_control = (GameControl)Camera.main.GetComponent(typeof(GameControl));
		calcSize();
	}
	
	public virtual void OnGUI()
	{
		if( render_self ) renderGui();
	}
	
	// tamaños y centro en pixels a partir de los valores sin escalar (los rects se recalculan al dibujar)
	public virtual void calcSize()
	{
		// Clearing the flag makes the next renderGui rebuild the rects with the new sizes.
		has_draw_rect = false;
		float scale = game_control.getScreenScale();
		button_scaled_width = (int)(button_width * scale);
		button_scaled_height = (int)(button_height * scale);
		// Halves are truncated to ints. A scaled width of 101 gives 50, so start to end spans 100
		// pixels.
		half_button_width = (int)(0.5f * button_scaled_width);
		half_button_height = (int)(0.5f * button_scaled_height);
		if( anchor == ANCHOR_SCREEN_COORDINATES )
		{
			scaled_pos_x = pos_x * scale;
			scaled_pos_y = pos_y * scale;
		}
		else
		{
			// With the default anchor, a 1280-wide screen, pos_x -100 and scale 1, the center
			// lands at x 540.
			scaled_pos_x = 0.5f * Screen.width + pos_x * scale;
			scaled_pos_y = 0.5f * Screen.height + pos_y * scale;
		}
	}
	
	public virtual void setAnchor( int _anchor )
	{
		anchor = _anchor;
	}
	
	public virtual void setActive( bool _active )
	{
		is_active = _active;
	}
	
	public virtual void setButtonTexture( Texture _texture )
	{
		button_texture = _texture;
	}
	
	public virtual float getRenderStartPosX()
	{
		return scaled_pos_x - half_button_width;
	}
	
	public virtual float getRenderEndPosX()
	{
		return scaled_pos_x + half_button_width;
	}
	
	public virtual float getRenderStartPosY()
	{
		return scaled_pos_y - half_button_height;
	}
	
	public virtual float getRenderCenterPosY()
	{
		return scaled_pos_y;
	}
	
	public virtual float getUnscaledRenderStartPosY()
	{
		// Unscaled layout units, so the result does not depend on the screen size.
		return pos_y - 0.5f * button_height;
	}
	
	public virtual float getUnscaledRenderEndPosY()
	{
		return pos_y + 0.5f * button_height;
	}
	
	public virtual void buildAllDrawRects()
	{
		buildDrawRect();
		buildDrawMsgRect();
		buildDrawExtraTextureRect();
	}
	
	public virtual void buildDrawRect()
	{
		draw_rect = new Rect( getRenderStartPosX(), getRenderStartPosY(), button_scaled_width, button_scaled_height );
	}
	
	// el mensaje extra va centrado en el cuarto inferior del boton
	public virtual void buildDrawMsgRect()
	{
		// Zero height: the label is centered on the line three quarters of the way down the
		// button.
		draw_msg_rect = new Rect( getRenderStartPosX(), getRenderStartPosY() + 0.75f*button_scaled_height, button_scaled_width, 0 );
	}
	
	// la textura extra (candado, trofeo, icono) cubre el boton
	public virtual void buildDrawExtraTextureRect()
	{
		draw_extra_texture_rect = new Rect( draw_rect.x, draw_rect.y, draw_rect.width, draw_rect.height );
	}
	
	// dibuja el boton y atiende el clic
	public virtual void renderGui()
	{
		if( !has_draw_rect )
		{
			buildAllDrawRects();
			has_draw_rect = true;
		}
		
		if( button_texture != null ) GUI.DrawTexture( draw_rect, button_texture );
		drawButtonMessage();
		drawAdditionalData();
		
		// An invisible button over draw_rect takes the click. An inactive button still takes the
		// click but does not notify GameControl.
		if( GUI.Button( draw_rect, string.Empty, GUIStyle.none ) )
		{
			if( is_active ) game_control.notifyButtonClick( this );
		}
	}
	
	public virtual void drawButtonMessage()
	{
		if( !string.IsNullOrEmpty( button_msg ) ) GUI.Label( draw_rect, button_msg, matchControl.default_white_center_style );
	}
	
	public virtual void drawAdditionalData()
	{
		drawExtraMessage();
		drawExtraTexture();
	}
	
	public virtual void drawExtraMessage()
	{
		if( !string.IsNullOrEmpty( button_extra_msg ) ) GUI.Label( draw_msg_rect, button_extra_msg, matchControl.default_white_center_style );
	}
	
	public virtual void drawExtraTexture()
	{
		if( button_extra_texture != null ) GUI.DrawTexture( draw_extra_texture_rect, button_extra_texture );
	}
}

using UnityEngine;

// Lista deslizable horizontal de MainMenuButton (OnGUI). fillButtonList() agrega los botones con addButton(),
// luego se pasan de temp_button_list a button_list. El usuario la arrastra o usa las flechas.
// ButtonVSlide es la version vertical.
// Los botones van en coordenadas de la lista (ANCHOR_SCREEN_COORDINATES: pos_x/pos_y sin escalar dentro del
// contenido) y los dibuja la lista (render_self en false), como dentro de un GUI.BeginScrollView: view_size es
// la ventana en pantalla, view_inner_size el contenido y view_scroll el desplazamiento. Solo se dibujan los
// botones que caen en la ventana. Se ven NUM_VISIBLE_BUTTONS botones (0: todos); si hay mas, se arrastra la lista
// o las flechas la mueven un boton, y al soltarla se acomoda en el paso (view_x_steps) mas cercano.
[System.Serializable]
public class ButtonHSlide : MonoBehaviour
{
	// Configuration values
	public int NUM_VISIBLE_BUTTONS;
	
	// "Private" variables
	[HideInInspector]
	public MainMenuButton[] button_list;
	[HideInInspector]
	public UnityScript.Lang.Array temp_button_list;
	
	[HideInInspector]
	public Rect view_size;
	[HideInInspector]
	public Rect view_inner_size;
	[HideInInspector]
	public Vector2 view_scroll;
	[HideInInspector]
	public float first_button_additional_margin;
	
	[HideInInspector]
	public Rect arrow_rect_a, arrow_rect_b;
	[HideInInspector]
	public GUIStyle temp_gui_style;
	
	[HideInInspector]
	public bool slide_active = true;
	[HideInInspector]
	public bool user_is_scrolling;
	[HideInInspector]
	public bool animating;
	[HideInInspector]
	public float view_scrolling_start_pos, mouse_scrolling_start_pos;
	
	// Horizontal
	[HideInInspector]
	public float interbutton_space_width;
	[HideInInspector]
	public float[] view_x_steps = new float[0];
	[HideInInspector]
	public float animation_target_x_pos, animation_x_translation;
	[HideInInspector]
	public bool[] buttons_active_before_scroll;	// el estado de los botones que el arrastre desactivo (null: ninguno)
	
	protected MatchControl matchControl;
	protected GameControl gameControl;
	
	public virtual void Awake()
	{
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		gameControl = (GameControl)Camera.main.GetComponent(typeof(GameControl));
	}
	
	public virtual void Start()
	{
		int i;
		
		temp_button_list = new UnityScript.Lang.Array();
		fillButtonList();
		
		button_list = new MainMenuButton[temp_button_list.length];
		for( i=0; i<button_list.Length; i++ )
		{
			button_list[i] = (MainMenuButton)temp_button_list[i];
			// render_self is cleared so that only this list's OnGUI calls renderGui on the button.
			button_list[i].render_self = false;
			button_list[i].setAnchor( MainMenuButton.ANCHOR_SCREEN_COORDINATES );
			// Sizes must be known before setViewDimensions reads button_width and button_height.
			button_list[i].calcSize();
		}
		
		// Order matters: setViewDimensions sets interbutton_space_width and view_size, which
		// calcScrollSteps and buildArrowRects read.
		setViewDimensions();
		calcScrollSteps();
		buildArrowRects();
		temp_gui_style = new GUIStyle();
		
		// Step 0 is always 0, so the list starts at its first button.
		if( view_x_steps.Length > 0 ) view_scroll.x = view_x_steps[0];
	}
	
	public virtual void OnGUI()
	{
		float scale = gameControl.getScreenScale();
		float offset_x, offset_y;
		MainMenuButton button;
		
		// El usuario arrastra la lista
		if( ClicHandler.mouseButtonJustDown() ) startUserScroll();
		else if( user_is_scrolling )
		{
			// Once the mouse is released, the next call snaps the list to the nearest step.
			if( ClicHandler.mouseButtonDown() ) doUserScroll();
			else finishUserScroll();
		}
		else handleUserNotScrolling();
		
		// Los botones: del contenido (view_inner_size, view_scroll) a la ventana (view_size)
		offset_x = view_size.x - view_inner_size.x - view_scroll.x;
		// Content is mapped to the screen with offset = window x - content x - scroll. Example:
		// view_size.x 100, content x 50 and scroll 30 give 20, so a button at pos_x 100 with scale
		// 1 lands at 120.
		offset_y = view_size.y - view_inner_size.y - view_scroll.y;
		for( int i=0; i<button_list.Length; i++ )
		{
			button = button_list[i];
			button.scaled_pos_x = button.pos_x * scale + offset_x;
			button.scaled_pos_y = button.pos_y * scale + offset_y;
			button.buildAllDrawRects();
			// Set every frame because the list, not the button, places it.
			button.has_draw_rect = true;
			// A button that only partly overlaps the window is drawn whole; nothing here clips it.
			if( button.draw_rect.Overlaps( view_size ) ) button.renderGui();
		}
		
		// Arrows appear only when some buttons lie outside the window.
		if( button_list.Length > getNumVisibleButtons() ) drawArrowRects();
	}
	
	public virtual void fillButtonList()
	{
	}
	
	// agrega el boton del hijo _child_index
	public virtual void addButton( int _child_index )
	{
		// The child must carry a MainMenuButton.
		addButton( (MainMenuButton)transform.GetChild(_child_index).GetComponent(typeof(MainMenuButton)) );
	}
	
	public virtual void addButton( MainMenuButton _button_to_add )
	{
		_button_to_add.setAnchor( MainMenuButton.ANCHOR_SCREEN_COORDINATES );
		_button_to_add.render_self = false;
		temp_button_list.Add( _button_to_add );
	}
	
	public virtual void setButtonsActive( bool _active )
	{
		for( int i=0; i<button_list.Length; i++ ) button_list[i].setActive(_active);
	}
	
	// botones que se ven a la vez: NUM_VISIBLE_BUTTONS, o todos si es 0 o hay menos
	public virtual int getNumVisibleButtons()
	{
		// Example: with 5 buttons, NUM_VISIBLE_BUTTONS 3 gives 3, while 0 or 7 gives 5.
		if( NUM_VISIBLE_BUTTONS <= 0 || NUM_VISIBLE_BUTTONS > button_list.Length ) return button_list.Length;
		return NUM_VISIBLE_BUTTONS;
	}
	
	public virtual void setViewDimensions()
	{
		float scale, min_x, max_x, min_y, max_y;
		
		// With no buttons the view keeps its default rect and no spacing is computed; getViewWidth
		// reads button_list[0] and would fail.
		if( button_list.Length == 0 ) return;
		
		scale = gameControl.getScreenScale();
		min_x = (button_list[0].pos_x - 0.5f*button_list[0].button_width) * scale;
		max_x = (button_list[0].pos_x + 0.5f*button_list[0].button_width) * scale;
		min_y = (button_list[0].pos_y - 0.5f*button_list[0].button_height) * scale;
		max_y = (button_list[0].pos_y + 0.5f*button_list[0].button_height) * scale;
		for( int i=1; i<button_list.Length; i++ )
		{
			min_x = Mathf.Min( min_x, (button_list[i].pos_x - 0.5f*button_list[i].button_width) * scale );
			max_x = Mathf.Max( max_x, (button_list[i].pos_x + 0.5f*button_list[i].button_width) * scale );
			min_y = Mathf.Min( min_y, (button_list[i].pos_y - 0.5f*button_list[i].button_height) * scale );
			max_y = Mathf.Max( max_y, (button_list[i].pos_y + 0.5f*button_list[i].button_height) * scale );
		}
		
		// Espacio entre botones
		if( button_list.Length > 1 )
			interbutton_space_width = ( (max_x - min_x) - button_list.Length * button_list[0].button_width * scale ) / (button_list.Length - 1);
		else
			interbutton_space_width = 0;
		
		// The spacing above assumes a single row of buttons as wide as the first one: 3 buttons
		// 100 wide spanning 400 give (400 - 300) / 2 = 50.
		first_button_additional_margin = 0;
		view_inner_size = new Rect( min_x, min_y, max_x - min_x, max_y - min_y );
		// getViewWidth reads interbutton_space_width, so it must be set before this line.
		view_size = new Rect( getViewPosX(), getViewPosY(), getViewWidth(), getViewHeight() );
	}
	
	// la lista va centrada en la pantalla
	public virtual float getViewPosX()
	{
		return 0.5f*Screen.width - 0.5f*getViewWidth();
	}
	
	public virtual float getViewPosY()
	{
		return 0.5f*Screen.height - 0.5f*getViewHeight();
	}
	
	public virtual float getViewWidth()
	{
		int visible = getNumVisibleButtons();
		// Example: 3 visible, width 100, scale 1 and spacing 50 give 400.
		return visible * button_list[0].button_width * gameControl.getScreenScale() + (visible - 1) * interbutton_space_width;
	}
	
	// la fila de botones entera (una fila: el alto de un boton)
	public virtual float getViewHeight()
	{
		// The window is exactly as tall as the content.
		return view_inner_size.height;
	}
	
	// un paso por boton, hasta que el ultimo queda a la derecha de la ventana
	public virtual void calcScrollSteps()
	{
		if( button_list.Length == 0 ) return;
		
		// One step for each position of the first visible button: 5 buttons with 3 visible give 3
		// steps at 0, 150 and 300 for width 100 plus spacing 50. With all buttons visible there is
		// the single step 0.
		view_x_steps = new float[ button_list.Length - getNumVisibleButtons() + 1 ];
		for( int i=0; i<view_x_steps.Length; i++ )
			view_x_steps[i] = i * ( button_list[0].button_width * gameControl.getScreenScale() + interbutton_space_width );
	}
	
	public virtual void buildArrowRects()
	{
		float scale = gameControl.getScreenScale();
		// The arrows are 64 x 128 scaled pixels, centred on the window height and 30 scaled pixels
		// outside each side (94 - 64).
		arrow_rect_a = new Rect( view_size.x - 94*scale, view_size.y + 0.5f*view_size.height - 64*scale, 64*scale, 128*scale );
		arrow_rect_b = new Rect( view_size.x + view_size.width + 30*scale, arrow_rect_a.y, 64*scale, 128*scale );
	}
	
	public virtual void drawArrowRects()
	{
		temp_gui_style.normal.background = (Texture2D)matchControl.img_slide_arrow_L;
		if( GUI.Button( arrow_rect_a, string.Empty, temp_gui_style ) ) moveScrollStep(-1);
		
		temp_gui_style.normal.background = (Texture2D)matchControl.img_slide_arrow_R;
		if( GUI.Button( arrow_rect_b, string.Empty, temp_gui_style ) ) moveScrollStep(1);
	}
	
	public virtual void moveScrollStep( int _side )
	{
		int target_step_index = getCloserStepIndex() + _side;
		
		// A step past either end is ignored, so an arrow at the end of the list does nothing.
		if( target_step_index >= 0 && target_step_index < view_x_steps.Length )
		{
			animation_target_x_pos = view_x_steps[target_step_index];
			// The translation is stored as scroll minus target; handleUserNotScrolling halves it
			// every frame.
			animation_x_translation = -(animation_target_x_pos - view_scroll.x);
			animating = true;
			user_is_scrolling = false;
		}
	}
	
	// Arrastra solo si hay botones fuera de la ventana y el toque cae en ella
	public virtual void startUserScroll()
	{
		Vector3 mouse_pos = ClicHandler.getMousePosition();
		// The mouse y counts from the bottom of the screen; GUI rects count from the top.
		float gui_y = Screen.height - mouse_pos.y;
		
		// A press does nothing when every button is visible or when it falls outside the window.
		if( button_list.Length > getNumVisibleButtons() && mouse_pos.x > view_size.x && mouse_pos.x < view_size.xMax && gui_y > view_size.y && gui_y < view_size.yMax )
		{
			view_scrolling_start_pos = view_scroll.x;
			mouse_scrolling_start_pos = mouse_pos.x;
			user_is_scrolling = true;
		}
	}
	
	public virtual void doUserScroll()
	{
		if( user_is_scrolling )
		{
			// Dragging right lowers the scroll, so the buttons follow the finger.
			view_scroll.x = view_scrolling_start_pos + ( mouse_scrolling_start_pos - ClicHandler.getMousePosition().x );
			
			// Si se movio bastante, el toque no es un clic en un boton
			if( Mathf.Abs( ClicHandler.getMousePosition().x - mouse_scrolling_start_pos ) > 50*gameControl.getScreenScale() && buttons_active_before_scroll == null )
			{
				// The button states are saved only once per drag, the first time the pointer gets
				// more than 50 scaled pixels from where it started.
				buttons_active_before_scroll = new bool[button_list.Length];
				for( int i=0; i<button_list.Length; i++ ) buttons_active_before_scroll[i] = button_list[i].is_active;
				setButtonsActive(false);
			}
		}
	}
	
	public virtual void finishUserScroll()
	{
		int target_step_index = getCloserStepIndex();
		
		// A drag needs more buttons than are visible, so there are at least two steps here.
		animation_target_x_pos = view_x_steps[target_step_index];
		animation_x_translation = -(animation_target_x_pos - view_scroll.x);
		animating = true;
		
		user_is_scrolling = false;
	}
	
	public virtual void handleUserNotScrolling()
	{
		// Los botones que desactivo el arrastre vuelven como estaban (un boton bloqueado sigue inactivo)
		if( buttons_active_before_scroll != null )
		{
			// A button is re-enabled only if it was active before the drag and slide_active is
			// still set.
			for( int i=0; i<button_list.Length; i++ ) button_list[i].setActive( buttons_active_before_scroll[i] && slide_active );
			buttons_active_before_scroll = null;
		}
		
		// La lista vuelve al paso elegido
		if( animating )
		{
			// The gap halves every frame: 150 goes to 75, then 37.5, and drops under 1 on the
			// eighth frame, when the scroll snaps onto the step. This counts frames, not time.
			view_scroll.x = animation_target_x_pos + animation_x_translation;
			animation_x_translation *= 0.5f;
			
			if( Mathf.Abs( animation_x_translation ) < 1 )
			{
				view_scroll.x = animation_target_x_pos;
				animating = false;
			}
		}
	}
	
	/// <summary>
	/// Walks the steps in order and stops at the first one that is farther than the previous, which
	/// relies on view_x_steps increasing.
	/// </summary>
	public virtual int getCloserStepIndex()
	{
		int index_of_closer_step = 0;
		float closer_step = getScrollDistToStep(0);
		float next_step;
		
		for( int i=1; i<view_x_steps.Length; i++ )
		{
			next_step = getScrollDistToStep(i);
			if( next_step < closer_step )
			{
				index_of_closer_step = i;
				closer_step = next_step;
			}
			else break;
		}
		return index_of_closer_step;
	}
	
	public virtual float getScrollDistToStep( int _step_index )
	{
		return Mathf.Abs( view_scroll.x - view_x_steps[_step_index] );
	}
	
	// Los siguientes los redefinen las listas que los usan (BuyPowersMenuHandler, MenuSelectTournamentButtonSlide)
	public virtual MainMenuButton getDefaultPowerButton()
	{
		return null;
	}
	
	public virtual bool playerBoughtPower( int _power_id )
	{
		return false;
	}
	
	public virtual void configTournamentButton( MainMenuButton _button, Competicion _competition, int _id )
	{
	}
}

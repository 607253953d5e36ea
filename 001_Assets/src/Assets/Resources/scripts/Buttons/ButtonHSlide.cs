using UnityEngine;

// Lista deslizable horizontal de MainMenuButton (OnGUI). fillButtonList() agrega los botones con addButton(),
// luego se pasan de temp_button_list a button_list. El usuario la arrastra o usa las flechas.
// ButtonVSlide es la version vertical.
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
	
	protected MatchControl matchControl;
	protected GameControl gameControl;
	
	public virtual void Awake()
	{
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		gameControl = (GameControl)Camera.main.GetComponent(typeof(GameControl));
	}
	
	public virtual void Start()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void OnGUI()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void fillButtonList()
	{
		throw new System.NotImplementedException();
	}
	
	// agrega el boton del hijo _child_index
	public virtual void addButton( int _child_index )
	{
		addButton( (MainMenuButton)transform.GetChild(_child_index).GetComponent(typeof(MainMenuButton)) );
	}
	
	public virtual void addButton( MainMenuButton _button_to_add )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void setButtonsActive( bool _active )
	{
		for( int i=0; i<button_list.Length; i++ ) button_list[i].setActive(_active);
	}
	
	public virtual void setViewDimensions()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual float getViewPosX()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual float getViewPosY()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual float getViewWidth()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual float getViewHeight()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void calcScrollSteps()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void buildArrowRects()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void drawArrowRects()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void moveScrollStep( int _side )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void startUserScroll()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void doUserScroll()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void finishUserScroll()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void handleUserNotScrolling()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual int getCloserStepIndex()
	{
		throw new System.NotImplementedException();
	}
	
	public virtual float getScrollDistToStep( int _step_index )
	{
		throw new System.NotImplementedException();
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

/*
 * Turns a player's directional input into two eased axis values plus flags for a held direction
 * and a newly pressed one. updateInputData reads element 0 of the on-screen TouchJoystick and
 * snaps each axis to -1, 0 or 1. It then hands both axes to decayInput, which eases released axes
 * and clears partial ones. Configure must run first, since these paths use gameControl and
 * matchControl. The joystick and button caches are static, so all instances share them.
 */
using UnityEngine;

[System.Serializable]
public class UserInput : MonoBehaviour
{
	
	//------------ FIELDS ------------
	
	//This is an id to know who is whinning
	public GameControl gameControl;
	public MatchControl matchControl;
	public int inputId;
	
	public static int INPUT_KEYBOARD = 0;
	public static int INPUT_JOY1 = 1;
	public static int INPUT_JOY2 = 2;
	public static int INPUT_JOY3 = 3;
	public static int INPUT_JOY4 = 4;
	
	
	private static float INPUT_DECAY_TIME = 0.4f;
	/// <summary>
	/// Easing rate per second: 1/0.4 = 2.5, so a full axis runs down in 0.4 seconds.
	/// </summary>
	private static float input_decay_ammount = 1/INPUT_DECAY_TIME;
	
	public static int DIR_UP = 1;
	public static int DIR_DOWN = 2;
	public static int DIR_LEFT = 3;
	public static int DIR_RIGHT = 4;
	
	public static int DIR_UP_LEFT = 5;
	public static int DIR_UP_RIGHT = 6;
	public static int DIR_DOWN_LEFT = 7;
	public static int DIR_DOWN_RIGHT = 8;
	
	/// <summary>
	/// Axis and button names indexed by inputId; each array holds four entries, for ids 0 to 3.
	/// </summary>
	private static string[] HORIZONTAL = new string[] { "Horizontal", "Horizontal", "Horizontal", "Horizontal" };
	private static string[] VERTICAL = new string[] { "Vertical", "Vertical", "Vertical", "Vertical" };
	
	private static string[] LOW = new string[] { "Fire1", "Fire1", "Fire1", "Fire1" };
	private static string[] HI = new string[] { "Fire2", "Fire2", "Fire2", "Fire2" };
	private static string[] SHOOT = new string[] { "Fire3", "Fire3", "Fire3", "Fire3" };
	
	//Todo esto es para el joystick onscreen
	private static TouchJoystick touch_joystick_script;
	private static TouchJoystickElementInfo button1_script;
	private static TouchJoystickElementInfo button2_script;
	private static TouchJoystickElementInfo button3_script;
	
	private int last_dir_pressed;
	private float last_dir_press_time;
	
	public float axisX,axisY;
	public bool new_direction_pressed;
	public bool direction_pressed;
	
	//------------ METHODS ------------
	
	public virtual void Start(){}
	public virtual void Configure(){
		gameControl = (GameControl)Camera.main.GetComponent(typeof(GameControl));
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		Debug.Log("STARTIN USER INPUT");
	}
	
	public virtual TouchJoystick getTouchJoystickScript()
	{
		if(touch_joystick_script==null){
			if(gameControl==null) Debug.Log("gameControl NULL");
			if(gameControl.hasOnscreenJoystick())
				touch_joystick_script = (TouchJoystick)gameControl.getOnscreenJoystick().GetComponent(typeof(TouchJoystick));
		}
		return touch_joystick_script;
	}
	
	/// <summary>
	/// Element 1 of the joystick is this button, while element 0 is the stick. The lookup is cached
	/// after it first succeeds and stays null without an on-screen joystick.
	/// </summary>
	public virtual TouchJoystickElementInfo getButton1Script()
	{
		if(button1_script==null && gameControl.hasOnscreenJoystick())
			button1_script = ((TouchJoystick)gameControl.getOnscreenJoystick().GetComponent(typeof(TouchJoystick))).joystick_element[1];
		return button1_script;
	}
	
	public virtual bool button1Pressed()
	{
		return getButton1Script().state == TouchJoystickElementInfo.STATE_PRESSED;
	}
	
	public virtual bool button1JustPressed(){
		return getButton1Script().just_pressed;
	}
	
	public virtual void updateInputData()
	{
		getInputDataTouchScreen();
	}
	
	protected virtual void getInputDataDefault(){
		var horizontalJoystick = 0.0f;
		var verticalJoystick = 0.0f;
		
		horizontalJoystick = Input.GetAxisRaw(axisHorizontalString());
		verticalJoystick = Input.GetAxisRaw(axisVerticalString());
		
		// Unlike the touch path, these readings reach decayInput without snapping.
		direction_pressed = (horizontalJoystick!=0 || verticalJoystick!=0);
		
		decayInput(horizontalJoystick,verticalJoystick);
	}
	
	//EN ESTE METODO SOLO OBTENEMOS EL ESTADO BRUTO DEL INPUT
	protected virtual void getInputDataTouchScreen(){
		
		var horizontalJoystick = 0.0f;
		var verticalJoystick = 0.0f;
		
		// Feeding zero input releases any held axis through decayInput.
		if(!gameControl.hasOnscreenJoystick()) 
		{ 
			decayInput(0,0);
			return;
		}
		
		horizontalJoystick = getTouchJoystickScript().joystick_element[0].getDirInputFromUserX();
		verticalJoystick = getTouchJoystickScript().joystick_element[0].getDirInputFromUserY();
		
		// Any non-zero reading becomes full strength, so 0.3 gives 1 and -0.2 gives -1, matching
		// decayInput's ±1 tests.
		if(horizontalJoystick < 0) horizontalJoystick = -1;
		else if(horizontalJoystick > 0) horizontalJoystick = 1;
		
		if(verticalJoystick < 0) verticalJoystick = -1;
		else if(verticalJoystick > 0) verticalJoystick = 1;
		
		direction_pressed = (horizontalJoystick!=0 || verticalJoystick!=0);
		
		decayInput(horizontalJoystick,verticalJoystick);
	}
	
	//EN ESTE METODO SOLO NOS ENCARGAMOS DE HACER UN DECAY SUAVE DEL INPUT
	//PARA QUE EL PERSONAJE SE PUEDA DESLIZAR AL DETENERSE
	protected virtual void decayInput(float new_axisX,float new_axisY){
	
		// A press is new when an incoming axis is ±1 and differs from the stored value, as with 0
		// to 1 or 1 to -1. Holding the same value on later frames gives false.
		if((new_axisX == 1 || new_axisX == -1) && new_axisX != axisX)
			new_direction_pressed = true;
		else if((new_axisY == 1 || new_axisY == -1) && new_axisY != axisY)
			new_direction_pressed = true;
		else new_direction_pressed = false;

	
		// A released axis moves toward zero by 2.5 per second of time_real delta and is clamped at
		// 0, so 1 with a 0.1 second delta gives 0.75. In every other case the axis takes the new
		// value at once.
		if(axisX != 0 && new_axisX == 0)
		{
			if(axisX > 0){
				axisX -= input_decay_ammount*matchControl.time_real.getDeltaTime();
				if(axisX < 0) axisX = 0;
			}
			else if(axisX < 0){
				axisX += input_decay_ammount*matchControl.time_real.getDeltaTime();
				if(axisX > 0) axisX = 0;
			}
		}else axisX = new_axisX;
		
		if(axisY != 0 && new_axisY == 0)
		{
			if(axisY > 0){
				axisY -= input_decay_ammount*matchControl.time_real.getDeltaTime();
				if(axisY < 0) axisY = 0;
			}
			else if(axisY < 0){
				axisY += input_decay_ammount*matchControl.time_real.getDeltaTime();
				if(axisY > 0) axisY = 0;
			}
		}else axisY = new_axisY;
		
		
		
		
		// On a new press, an axis not at ±1 is zeroed, so a stored X of 0.75 with a new Y of 1
		// leaves X at 0. The check after this zeroes both axes whenever neither is at ±1, so a
		// decaying value lasts only while the other axis is held.
		if(new_direction_pressed){
			if(axisY == 1 || axisY == -1){
				if(axisX != 1 && axisX != -1) axisX = 0;
			}
			if(axisX == 1 || axisX == -1){
				if(axisY != 1 && axisY != -1) axisY = 0;
			}
		}
		
		//ESTE ES IMPORTANTE, CASO ESPECIAL, LA DIFERENCIA CON EL ANTERIOR ES LA POSICION DE LA O ABAJO EN LA OR
		if(axisX != 1 && axisX != -1 && axisY != 1 && axisY != -1)
		{ axisX = 0;axisY=0; }
	}
	
	/// <summary>
	/// Reduces a value to its sign, -1, 0 or 1, for getHTrust and getVTrust; the raw getters return
	/// the eased values.
	/// </summary>
	protected virtual float helper_get_trust(float _input){
		
		if(_input < 0) return -1;
		else if(_input > 0) return 1;
		
		return 0;
	}
	
	public virtual float getHTrust(){ return helper_get_trust(axisX);}
	public virtual float getVTrust(){ return helper_get_trust(axisY);}
	public virtual float getRawHTrust(){ return axisX;}
	public virtual float getRaeVTrust(){ return axisY;}
	
	public virtual string axisHorizontalString()
	{
		return HORIZONTAL[inputId];
	}
	
	public virtual string axisVerticalString()
	{
		return VERTICAL[inputId];
	}
	
	public virtual string buttonLowString()
	{
		return LOW[inputId];
	}
	
	public virtual string buttonHiString()
	{
		return HI[inputId];
	}
	
	public virtual string buttonShootString()
	{
		return SHOOT[inputId];
	}
	
	public virtual bool newDirectionPressed()
	{
		return new_direction_pressed;
	}
	
	public virtual void Main(){}
}

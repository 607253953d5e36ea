/*
 * Shows a full-screen overlay with the last error or exception logged. Awake fetches MatchControl
 * from the main camera for its GUI style, and Start registers HandleException as Unity's log
 * callback. Error and Exception entries store the condition and stack trace, build msg prefixed
 * with extra_msg and set visible; other log types are ignored. OnGUI then draws the background
 * texture and the message.
 */
using UnityEngine;

[System.Serializable]
public class ExceptionHandler : MonoBehaviour {

	public string 	condition;
	public string 	stack;
	public string 	msg;
	public bool 	visible;
	
	public Texture 	backg_texture;
	
	static public string extra_msg = string.Empty;
	
	private	MatchControl matchControl;
	
	protected Rect 	draw_rect;


public	virtual void Awake() {
	matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl)) as MatchControl;
}

// Use this for initialization
public	virtual void Start () {
	visible = false;
	draw_rect = new Rect(0,0, Screen.width, Screen.height);
	
	Application.RegisterLogCallback(HandleException);
}

public	virtual void HandleException(string _condition, string _stackTrace, LogType type) {
	HandleException_Gen(_condition, _stackTrace, type, false);
}

public	virtual void HandleException_Threaded(string _condition, string _stackTrace, LogType type) {
	HandleException_Gen(_condition, _stackTrace, type, true);
}

public	virtual void HandleException_Gen(string _condition, string _stackTrace, LogType type, bool _threaded) {
	if (type == LogType.Exception || type == LogType.Error) {
		condition = _condition;
		stack = _stackTrace;
		
		if(_threaded){
			// The threaded variant adds a "(Thread) " marker; otherwise it behaves the same.
			msg =extra_msg + "(Thread) " + condition + "\n" +  stack;
		}
		else    msg = extra_msg + condition + "\n" + stack;
		
		visible = true;
	}
}

public	virtual void OnGUI() {
	if (visible) {
		GUI.DrawTexture(draw_rect, backg_texture);
		GUI.Label(draw_rect, msg, matchControl.default_white_left_style_wrap);
	}
}
}

/*
 * On Awake, caches the SimpleMsgBoxHandler on the same GameObject and sizes debug_rect to the
 * screen; Start then sets that handler's message to the connection-error text.
 */
using System;
using UnityEngine;

[Serializable]
public class NetworkErrorMessage : MonoBehaviour
{
	public SimpleMsgBoxHandler msgbox_handler;
	float time;
	public Rect debug_rect;
			
	public virtual void  Awake (){	
		this.msgbox_handler = (SimpleMsgBoxHandler)GetComponent(typeof(SimpleMsgBoxHandler));
		this.debug_rect = new Rect (0, 0, Screen.width, Screen.height);
	}
	
	public virtual void  Start (){
		this.msgbox_handler.menu_msg = LanguageHandler.ErrorDeConexion;
	}
	
	public virtual void  Main (){
	}
}

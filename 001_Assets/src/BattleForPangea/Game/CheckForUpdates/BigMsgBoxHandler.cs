using UnityEngine;

///////////////////////////////////////////////
/* CLASS BigMsgBoxHandler 
 * 
 * Description:
 * 
 * Big message box: a title, an image and the text menu_msg in label_rect.
 * Used for the new version notice (CheckForUpdatesHandler).
 * 
 */
///////////////////////////////////////////////
[System.Serializable]
public class BigMsgBoxHandler : SimpleMsgBoxHandler {
	public string title;
	public Texture2D texture;
	public Rect texture_rect;
	
	public virtual void setTexture(Texture2D _texture, Rect _texture_rect){
		texture = _texture;
		texture_rect = _texture_rect;
	}
	
	public virtual void setTitle(string _title){
		title = _title;
	}
	
} //end BigMsgBoxHandler

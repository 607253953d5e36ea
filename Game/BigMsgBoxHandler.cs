using UnityEngine;

///////////////////////////////////////////////
/* CLASS BigMsgBoxHandler 
 * 
 * Description:
 * 
 * Big message box: a title, an image and the text menu_msg in label_rect.
 * Used for the new version notice (CheckForUpdatesHandler).
 * The box covers most of the screen; the title goes between its top and the image.
 * Whoever creates the box sets label_rect (CheckForUpdatesHandler puts the text under the image),
 * so Start keeps it. Start may run twice (CheckForUpdatesHandler calls it, then Unity does).
 * Its buttons are MainMenuButton children that render themselves.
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
	
	// @Override: pixels, not scaled from the prefab
	public override void setDimensions(){
		// Example: on a 1920 x 1080 screen the box is 1728 x 972 pixels.
		img_width = 0.9f * Screen.width;
		img_height = 0.9f * Screen.height;
	}
	
	// @Override: keep the label_rect given by the creator
	public override void buildLabelRect(){
		// Only a rect whose width and height are both zero counts as unset; any other rect set by
		// the creator survives the second Start.
		if(label_rect.width == 0 && label_rect.height == 0)
			base.buildLabelRect();
	}
	
	// @Override
	public override void renderGui(){
		Rect title_rect;
		float title_bottom;
		
		// The base is drawn first, so the image and the title are drawn over the background.
		base.renderGui();
		if(texture != null) GUI.DrawTexture(texture_rect, texture);
		if(!string.IsNullOrEmpty(title)){
			// without image (download failed) the title goes over the text
			title_bottom = texture_rect.height > 0 ? texture_rect.y : label_rect.y;
			title_rect = new Rect(background_rect.x, background_rect.y, background_rect.width, title_bottom - background_rect.y);
			GUI.Label(title_rect, title, matchControl.ingame_emphasis_style);
		}
	}
	
	// @Override: the text is measured by its creator with the left aligned style
	public override void renderMessage(){
		GUI.Label(label_rect, menu_msg, matchControl.default_white_left_style);
	}
	
} //end BigMsgBoxHandler

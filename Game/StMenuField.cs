/*
 * Sizes and places a background image so that it takes up 82.5% of the screen height, keeping its
 * default 137 by 210 aspect ratio. It is centred vertically, and horizontally either at the screen
 * centre or at 30% of the width, depending on alignment_x. Configure must run before the first
 * renderGui, which caches the rectangle.
 */
using UnityEngine;

[System.Serializable]
public class StMenuField : MonoBehaviour {	
	public Texture background;
	public float pos_x,pos_y;
	public float center_x,center_y;
	private float yscale;
	public float img_width,img_height;
	public int alignment_x;
	/// <summary>
	/// Reference size of the background; only the ratio between the two values and the height used
	/// for the scale factor matter.
	/// </summary>
	[System.NonSerialized] public static float default_background_width = 137,default_background_height = 210;
	/// <summary>
	/// Any alignment_x other than ALIGNMENT_X_CENTER, not only ALIGNMENT_X_LEFT, puts the centre at
	/// 30% of the screen width.
	/// </summary>
	[System.NonSerialized] public static int ALIGNMENT_X_LEFT = 1,ALIGNMENT_X_CENTER = 0;
	public Rect draw_rect;
	public bool has_draw_rect;
	// Use this for initialization

	public virtual void Start () {
	}		

    public virtual void Configure() {
    	// Example: Screen.height 800 gives yscale 660 / 210 ≈ 3.14, so the image is about 431 by
    	// 660.
    	yscale = (0.825f*Screen.height) / default_background_height;		
		img_width = 1.0f * default_background_width * yscale;
		img_height = 1.0f * default_background_height * yscale;
		if(alignment_x==ALIGNMENT_X_CENTER) center_x = 0.5f*Screen.width;
		else center_x = 0.3f*Screen.width;
		center_y = 0.5f*Screen.height;		
		// pos_x and pos_y are the top-left corner that puts the image's centre at (center_x,
		// center_y).
		pos_x = center_x - 0.5f*img_width;
		pos_y = center_y - 0.5f*img_height;
    }
	    
	public virtual void renderGui() {								
		// The rectangle is built once, so results of a later Configure, such as after a resolution
		// change, are not drawn.
		if(!has_draw_rect) {
			draw_rect = new Rect(pos_x,pos_y,img_width,img_height);
			has_draw_rect = true;
		}
		GUI.DrawTexture(draw_rect,background);								
   	}
 		
   	public virtual float getYScale() {
   		return(yscale);
   	}
	
	public virtual float getImgWidth() {
   		return(img_width);
   	}
   	
   	public virtual float getImgHeight() {
   		return(img_height);
   	}
	
	public virtual void Main () {

	}
}

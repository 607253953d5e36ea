/*
 * Draws a square versus logo every GUI frame at a rect fixed once in Awake.
 */
using UnityEngine;

//Used to indicate friendly matches between local players via simple VS logo
[System.Serializable]
public class FriendlyVersusLogo : MonoBehaviour{
	
	public Texture versus_logo;
	public Rect versus_draw_rect;
	public float VERSUS_LOGO_WIDTH;
	
	public virtual void Awake (){
		

		GameControl gameControl = Camera.main.GetComponent<GameControl>() as GameControl;
		
		// The side is VERSUS_LOGO_WIDTH scaled, centred horizontally. The top is mid-screen minus
		// 50 scaled px minus a quarter side, e.g. side 200 on a 600 px screen gives y = 200.
		versus_draw_rect = new Rect( 0.5f * Screen.width - 0.5f * VERSUS_LOGO_WIDTH * gameControl.getScreenScale(), 
									 0.5f * Screen.height - 50 * gameControl.getScreenScale() - 0.25f * VERSUS_LOGO_WIDTH * gameControl.getScreenScale(),
									 VERSUS_LOGO_WIDTH * gameControl.getScreenScale(), 
									 VERSUS_LOGO_WIDTH * gameControl.getScreenScale() );
	}//...Awake
	
	public virtual void OnGUI(){
		GUI.DrawTexture( versus_draw_rect, versus_logo, ScaleMode.StretchToFill );
	}//...OnGUI
	
}//...class FriendlyVersusLogo

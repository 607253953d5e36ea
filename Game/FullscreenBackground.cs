using UnityEngine;

// Fondo a pantalla completa de un menu (OnGUI). Con render_self en false lo dibuja su menu llamando a renderGui().
// Solo cuando se dibuja solo pone su GUI.depth (gui_depth, por defecto detras de los menus).
[System.Serializable]
public class FullscreenBackground : MonoBehaviour {
	
	public bool render_self = true;
	public Texture background;
	public int gui_depth = MatchControl.GUI_DEPTH_BACKGROUND;
	
	[HideInInspector]
	public Rect draw_rect;
	
	public virtual void Awake() {
		// The rect is fixed at Awake, so later changes to the screen size are not followed.
		draw_rect = new Rect( 0, 0, Screen.width, Screen.height );
	}
	
	public virtual void OnGUI() {
		// With render_self false nothing is drawn here. The owner calls renderGui under its own
		// GUI.depth.
		if ( render_self ) {
			GUI.depth = gui_depth;
			renderGui();
		}
	}
	
	public virtual void renderGui() {
		// A null texture draws nothing.
		if ( background != null ) GUI.DrawTexture( draw_rect, background );
	}
	
	// solo la camara del avatar (GuiAvatarCameraControl) se ubica en la escena
	public virtual void locateAt_CarreraAvatarDone() {
		return;
	}
}

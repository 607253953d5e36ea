using UnityEngine;

// Fondo a pantalla completa de un menu (OnGUI). Con render_self en false lo dibuja su menu llamando a renderGui().
[System.Serializable]
public class FullscreenBackground : MonoBehaviour {
	
	public bool render_self = true;
	
	public virtual void Awake() {
		throw new System.NotImplementedException();
	}
	
	public virtual void OnGUI() {
		if ( render_self ) renderGui();
	}
	
	public virtual void renderGui() {
		throw new System.NotImplementedException();
	}
	
	// solo la camara del avatar (GuiAvatarCameraControl) se ubica en la escena
	public virtual void locateAt_CarreraAvatarDone() {
		return;
	}
}

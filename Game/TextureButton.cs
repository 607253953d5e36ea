using UnityEngine;

// Boton de una textura en pantalla durante el partido (GameControl.ingame_options_button: el boton de pausa).
// Va en el mismo objeto que un MainMenuButton (render_self en false) que da su lugar, su tamaño, su textura
// y su button_id (BUTTON_ID_INGAME_OPTIONS): el clic llega a GameControl.notifyButtonClick con ese boton.
// render_rect es el boton en pixels de pantalla (ClicHandler no toma como jugada un toque sobre el).
[System.Serializable]
public class TextureButton : MonoBehaviour {
	public Rect render_rect;
	public bool visible = true;
	
	protected MainMenuButton button;
	protected GameControl gameControl;
	
	public virtual void Awake() {
		gameControl = (GameControl)Camera.main.GetComponent(typeof(GameControl));
		button = (MainMenuButton)GetComponent(typeof(MainMenuButton));
		// MainMenuButton must not draw itself: this component draws the texture and takes the
		// click, and MainMenuButton only supplies the data.
		button.render_self = false;
	}
	
	public virtual void Start() {
		// calcSize runs before buildDrawRect, which uses the size. render_rect is read only here,
		// so later changes to the MainMenuButton do not move it.
		button.calcSize();
		button.buildDrawRect();
		render_rect = button.draw_rect;
	}
	
	public virtual void OnGUI() {
		if( !visible ) return;
		if( button.button_texture != null ) GUI.DrawTexture( render_rect, button.button_texture );
		if( GUI.Button( render_rect, string.Empty, GUIStyle.none ) ) gameControl.notifyButtonClick( button );
	}
}

using UnityEngine;

// Titulo de un menu, dibujado en rect. MenuSubHeader lo pone debajo.
// header_msg lo pone el prefab; rect es una franja de todo el ancho arriba de la pantalla, con fondo background.
[System.Serializable]
public class MenuHeader : MonoBehaviour {

	public string header_msg;
	public Texture background;
	public int gui_depth;

	public Rect rect;

	protected MatchControl matchControl;

	public virtual void Start() {
		Vector2 _text_size;

		// Needs a MatchControl on the main camera; OnGUI uses it for the label style.
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		_text_size = matchControl.ingame_emphasis_style.CalcSize(new GUIContent(header_msg));
		// Starts 40 scaled units from the top and spans the whole screen width; its height is 1.5
		// text lines of ingame_emphasis_style.
		rect = new Rect(0, 40 * matchControl.gameControl.getScreenScale(), Screen.width, 1.5f * _text_size.y);
	}

	public virtual void OnGUI() {
		GUI.depth = gui_depth;
		if(background != null) GUI.DrawTexture(rect, background);
		GUI.Label(rect, header_msg, matchControl.ingame_emphasis_style);
	}
}

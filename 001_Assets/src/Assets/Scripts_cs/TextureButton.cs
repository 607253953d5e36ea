using UnityEngine;

// Boton de una textura en pantalla durante el partido (GameControl.ingame_options_button: el boton de pausa).
[System.Serializable]
public class TextureButton : MonoBehaviour {
	public Rect render_rect;
	public bool visible;
}

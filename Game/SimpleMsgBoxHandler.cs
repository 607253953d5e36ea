using UnityEngine;

// Caja de mensaje (OnGUI): un fondo de img_width x img_height en background_rect y el texto menu_msg en label_rect.
// NarrowMsgBoxHandler y las cajas de desafios la extienden.
// En el prefab img_width/img_height van sin escalar (setDimensions los pasa a pixels); la caja va centrada
// en la pantalla. Sus botones son hijos MainMenuButton que se dibujan solos.
[System.Serializable]
public class SimpleMsgBoxHandler : MonoBehaviour {

	public string menu_msg;
	public float img_width, img_height;
	public Texture background;
	public bool render_self = true;	// false: la dibuja quien la tiene llamando a renderGui() (TutorialRenderer)
	public int gui_depth;

	public Rect background_rect;
	public Rect label_rect;

	protected MatchControl matchControl;

	public virtual void Awake(){
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
	}

	public virtual void Start(){
		// setDimensions must run before the rect is built so the box is centred on its scaled
		// size. It scales in place, so a second call would scale again.
		setDimensions();
		// E.g. an 800x600 screen and a 400x200 box give a rect at x 200, y 200.
		background_rect = new Rect(0.5f * Screen.width - 0.5f * img_width, 0.5f * Screen.height - 0.5f * img_height, img_width, img_height);
		buildLabelRect();
	}

	// img_width e img_height en pixels
	public virtual void setDimensions(){
		img_width *= matchControl.gameControl.getScreenScale();
		img_height *= matchControl.gameControl.getScreenScale();
	}

	// el mensaje va centrado en la caja, con un margen a los lados para el texto largo
	public virtual void buildLabelRect(){
		// Zero height: the text row sits at the box's vertical middle, 90% wide, with 5% in from
		// each side.
		label_rect = new Rect(background_rect.x + 0.05f * background_rect.width, background_rect.y + 0.5f * background_rect.height, 0.9f * background_rect.width, 0);
	}

	public virtual void OnGUI(){
		if(render_self) renderGui();
	}

	public virtual void renderGui(){
		// Set before drawing; GUI.depth orders this box against the other OnGUI scripts.
		GUI.depth = gui_depth;
		if(background != null) GUI.DrawTexture(background_rect, background);
		renderMessage();
	}

	public virtual void renderMessage(){
		GUI.Label(label_rect, menu_msg, matchControl.default_white_center_style);
	}

	// solo las cajas de desafios (DesafioInfoMsgBoxHandler) muestran un desafio bloqueado
	public virtual void setLockedChallenge(ChallengeData _challenge){
	}
}

/*
 * Shows a "checking for updates" label while a coroutine downloads the latest version number. When
 * that number matches the current version it opens the main menu. When the download or the integer
 * parse fails it shows a network error box. Otherwise it downloads the update text and image and
 * opens a large message box with them. Start launches the coroutine, OnGUI draws the label until
 * the coroutine sets the destroy flag, and the next Update then destroys this object.
 */
using System.Collections; 
using UnityEngine;
using Boo.Lang.Runtime;

///////////////////////////////////////////////
/* CLASS CheckForUpdatesHandler 
 * 
 * Description:
 * 
 * Checks for a new game version and shows the update notice.
 * 
 */
///////////////////////////////////////////////
[System.Serializable]
public class CheckForUpdatesHandler : MainMenuHandler {
	protected GameControl gameControl;
	private Rect msg_rect = new Rect(); //The rect used to place the checking for updates message in screen coordinates
	/// <summary>
	/// Set only when check finishes; it stops OnGUI from drawing and makes the next Update destroy
	/// the game object.
	/// </summary>
	private bool destroy = false;
	public string new_version_text;
	public Texture2D new_version_img;
	/// <summary>
	/// Screen-space rects for the update text and image; check computes them and hands them to the
	/// message box.
	/// </summary>
	public Rect new_version_text_rect;
	public Rect new_version_img_rect;
	public Rect debug_rect;
	///////////////////////////////////////////////
	/* awake
	 * 
	 * Description: Unity start method, called before the Start function and after all objects are initialized,
	 * can be used to set references between objects.
	 * 
	 */
	///////////////////////////////////////////////
	public override void Awake(){
		gameControl = (GameControl)Camera.main.GetComponent(typeof(GameControl));
		debug_rect = new Rect(0, 0, Screen.width, Screen.height);
	}
	///////////////////////////////////////////////
	/* start
	 * 
	 * Description: Unity start method, called before the first frame update.
	 * 
	 */
	///////////////////////////////////////////////
	public override void Start(){
		do_start();
		
		// Zero-size rect anchored at 50% of the width and 60% of the height, so on an 800x600
		// screen the label is placed at (400, 360).
		this.msg_rect = new Rect(0.5f * Screen.width, 0.6f * Screen.height, 0, 0);
		this.StartCoroutine(check());
	}
	///////////////////////////////////////////////
	/* OnGUI
	 * 
	 * Description: Unity OnGUI function, called on every frame.
	 * 
	 */
	///////////////////////////////////////////////
	public override void OnGUI(){
		if(destroy)
			return;
		try{
			
			base.OnGUI();
			// Any exception thrown while drawing is caught and ignored, so a failure here only
			// skips that frame's label.
			GUI.Label(msg_rect, LanguageHandler.RevisandoActualizaciones, matchControl.ingame_emphasis_style);
		}catch(System.Exception){
		}
	}
	///////////////////////////////////////////////
	/* Update
	 * 
	 * Description: Unity Update function, called on every frame.
	 * 
	 */
	///////////////////////////////////////////////
	public override void Update(){
		if(this.destroy){
			UnityEngine.Object.Destroy(this.gameObject);
			// Cleared right after the Destroy call so Destroy is requested only once.
			this.destroy = false;
		}
	}
	public override IEnumerator check(){
		WWW www = null;
		int new_game_version = 0;
		Vector2 text_size = new Vector2();
		float image_size_x, image_size_y;
		BigMsgBoxHandler msgbox_handler = null;
		float text_space_y = 0;
		
		bool parse_error = false, www_error = false;
		
		www = new WWW(GameControl.GAME_UPGRADE_VERSION_URL);
		yield return www;
		
		parse_error = false;
		www_error = www.error != null;
		if(!www_error){
			try{
				// The response body must parse as a plain integer; anything else sets parse_error
				// and leads to the network error box.
				new_game_version = System.Int32.Parse(www.text);
			}catch(System.Exception){
				parse_error = true;
			}
		}
		
		if(!www_error && !parse_error){
			// Any mismatch counts as an update, including a server number lower than the current
			// one.
			if(new_game_version != GameControl.CURRENT_GAME_VERSION){
				// Height of one line of the test string, used below as the gap between the bottom
				// of the image and the top of the text.
				text_space_y = this.matchControl.default_white_left_style.CalcSize(new GUIContent(LanguageHandler.BuyPowers_Params_TestString)).y;
				www = new WWW(GameControl.GAME_UPGRADE_INFO_URL);
				yield return www;
				
				if(www.error == null){
					new_version_text = www.text;
					text_size = this.matchControl.default_white_left_style.CalcSize(new GUIContent(new_version_text));
				}else{
					// On failure the text is empty and its size is zero, so the text rect
					// collapses to a point at the screen center.
					new_version_text = System.String.Empty;
					Vector2 aux = new Vector2();
					text_size = aux;
				}
				this.new_version_text_rect = new Rect(0.5f * Screen.width - 0.5f * text_size.x, 0.5f * Screen.height , text_size.x, text_size.y);
				
				www = new WWW(GameControl.GAME_UPGRADE_IMG_URL);
				yield return www;
				
				if(www.error == null){
					new_version_img = www.texture;
					image_size_y = 0.25f * Screen.height;
					// Keeps the aspect ratio at a quarter of the screen height: a 400x200 image on
					// a 600-high screen becomes 300x150, and its top is placed at 300 - 150 -
					// text_space_y.
					image_size_x = this.new_version_img.width * (image_size_y / this.new_version_img.height);
					Debug.Log("Img.y: " + (0.5f * Screen.height) + " - " + image_size_y + " - " + text_size.y + " => " + (0.5f * Screen.height - image_size_y - text_size.y));
					this.new_version_img_rect = new Rect(0.5f * Screen.width - 0.5f * image_size_x, 0.5f * Screen.height - image_size_y - text_space_y, image_size_x, image_size_y);
				}else{
					new_version_img = new Texture2D(0, 0);
				}
				
				// menu_msg and label_rect are assigned before Start is called directly, and the
				// texture and title are applied only after it.
				msgbox_handler = (BigMsgBoxHandler)UnityEngine.Object.Instantiate(this.matchControl.gameControl.prefab_aviso_actualizacion_msgbox).GetComponent(typeof(BigMsgBoxHandler));
				msgbox_handler.menu_msg = new_version_text;
				msgbox_handler.label_rect = new_version_text_rect;
				
				msgbox_handler.Start();
				
				msgbox_handler.setTexture(new_version_img, new_version_img_rect);
				msgbox_handler.setTitle(LanguageHandler.HayUnaNuevaActualizacion);
			}else{
				this.matchControl.gameControl.createMainMenu();
			}
		}else{
			this.gameControl.createNetworkErrorMsgBox();
		}
		this.destroy = true;
	}
	
} //end CheckForUpdatesHandler

/*
 * Lays out and draws a small panel holding two buttons, positioned next to a player info widget
 * and a menu button that are found among the parent's children. Configure must run first: it
 * caches MatchControl, scales the panel size by the screen scale, clamps the panel's position so
 * it stays on screen, and takes the two buttons from the first two child transforms. renderGui
 * then caches the panel rectangle once, draws the background, and sets both buttons' size and
 * position again before drawing them.
 */
using UnityEngine;

[System.Serializable]
public class ConfirmTrainPanel : MonoBehaviour {
	/// <summary>
	/// Taken in Configure from child 0 and child 1 of this transform, so that child order must be
	/// kept.
	/// </summary>
	public MainMenuButton confirm_train_button,cancel_train_button;
	/// <summary>
	/// width and height start as unscaled sizes; Configure multiplies them by the screen scale in
	/// place, so calling it twice scales them twice.
	/// </summary>
	public float pos_x,pos_y,width,height;	
	public Texture background;
	public bool activated;
	/// <summary>
	/// Built from pos_x, pos_y, width and height on the first renderGui only; later changes to
	/// these fields do not move the background.
	/// </summary>
	public Rect draw_rect;
	public bool has_draw_rect;
	/// <summary>
	/// Set in Configure; renderGui uses it without a check, so renderGui before Configure fails.
	/// </summary>
	private MatchControl matchControl;


	// Use this for initialization
	public virtual void Start () {
	}	
	// Update is called once per frame
	public virtual void Update () {
		
	}
	
	public virtual void Configure() {
		StMenuPlayerInfo _player_info;
		MainMenuButton _menu_ball;
		
		// Looks up MatchControl on the main camera for access to the screen scale through
		// gameControl.
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		_player_info = (StMenuPlayerInfo)transform.parent.gameObject.GetComponentInChildren(typeof(StMenuPlayerInfo)) as StMenuPlayerInfo;
		_menu_ball = (MainMenuButton)transform.parent.gameObject.GetComponentInChildren(typeof(MainMenuButton)) as MainMenuButton;		
		width *= matchControl.gameControl.getScreenScale();
		height *= matchControl.gameControl.getScreenScale();
		// Mathf.Min keeps the panel clear of the screen's right edge with a 250-unit margin.
		// Example at scale 1: Screen.width 1280, width 400, player info x 900 gives min(930, 630)
		// = 630.
		pos_x = Mathf.Min(_player_info.pos_x + 30*matchControl.gameControl.getScreenScale(),Screen.width - width - 250*matchControl.gameControl.getScreenScale());
		// Same clamp vertically: 30 units below the menu button's render start, but no lower than
		// 150 units above the screen's bottom edge.
		pos_y = Mathf.Min(_menu_ball.getRenderStartPosY() + 30*matchControl.gameControl.getScreenScale(),Screen.height - height - 150*matchControl.gameControl.getScreenScale());
		confirm_train_button = (MainMenuButton)transform.GetChild(0).GetComponent(typeof(MainMenuButton));
		cancel_train_button = (MainMenuButton)transform.GetChild(1).GetComponent(typeof(MainMenuButton));
	}
	
	public virtual void renderGui() {
		if(!has_draw_rect) {
			draw_rect = new Rect(pos_x,pos_y,width,height);
			has_draw_rect = true;
		}
		GUI.DrawTexture(draw_rect,background);
		
		// Two square buttons share the panel width after 60 scaled units are taken for a left
		// margin, a gap and a right margin of 20 each. Example: width 400 at scale 1 gives buttons
		// 170 wide.
		confirm_train_button.button_scaled_width = (int)(0.5f*(width-60*matchControl.gameControl.getScreenScale()));
		confirm_train_button.button_scaled_height = confirm_train_button.button_scaled_width;
		confirm_train_button.half_button_width = (int)(0.5f*confirm_train_button.button_scaled_width);
		// The buttons are square, so the half height is also taken from the width.
		confirm_train_button.half_button_height = (int)(0.5f*confirm_train_button.button_scaled_width);
		// Centre of the first button: 20 units of margin plus half its width from the panel's left
		// edge (pos_x + 105 in the 400-wide example).
		confirm_train_button.scaled_pos_x = pos_x + 0.5f*confirm_train_button.button_scaled_width + 20*matchControl.gameControl.getScreenScale();
		confirm_train_button.scaled_pos_y = pos_y + 0.5f*confirm_train_button.button_scaled_height + 20*matchControl.gameControl.getScreenScale();
		cancel_train_button.button_scaled_width = confirm_train_button.button_scaled_width;
		cancel_train_button.button_scaled_height = confirm_train_button.button_scaled_height;
		cancel_train_button.half_button_width = (int)(0.5f*cancel_train_button.button_scaled_width);
		cancel_train_button.half_button_height = (int)(0.5f*cancel_train_button.button_scaled_width);
		// Centre of the second button: past the first button and the 20-unit gap, 40 units plus
		// 1.5 widths in total (pos_x + 295 in the example, which leaves 20 units on the right).
		cancel_train_button.scaled_pos_x = pos_x + 1.5f*cancel_train_button.button_scaled_width + 40*matchControl.gameControl.getScreenScale();
		cancel_train_button.scaled_pos_y = pos_y + 0.5f*cancel_train_button.button_scaled_height + 20*matchControl.gameControl.getScreenScale();
		confirm_train_button.renderGui();
		cancel_train_button.renderGui();
		
	}
	
	public virtual void Main () {
		
	}
}

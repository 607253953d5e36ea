using UnityEngine;

// Lista de poderes de un jugador en el menu de estrategia (GameControl.prefab_strategy_player_power_list), modo
// DOTACION: hijo 0 cerrar (BUTTON_ID_ESTRATEGIA_PLAYER_POWER_LIST_CLOSE), hijos 1-4 un boton por poder
// (BUTTON_ID_ESTRATEGIA_PLAYER_POWER_LIST_SHOW_DETAILS, button_flag: el slot del poder en PlayerStatsControl.getPowerInSlot),
// hijo 5 cerrar los detalles (BUTTON_ID_ESTRATEGIA_PLAYER_POWER_DETAILS_CLOSE). Con un poder elegido (selected_power)
// muestra sus detalles (nombre, descripcion y tipo) en lugar de la lista. Los botones los dibuja este handler.
[System.Serializable]
public class StrategyPlayerPowerListHandler : MonoBehaviour {
	public Texture background;
	public int gui_depth = MatchControl.GUI_DEPTH_TOP;
	public float img_width = 900, img_height = 760;	// sin escalar

	public PlayerControl player;
	public PowerData selected_power;	// null: la lista
	public int powers_count;

	public MainMenuButton button_close;
	public MainMenuButton[] power_buttons;
	public MainMenuButton button_details_close;

	public Rect background_rect;
	public Rect title_rect;
	public Rect desc_rect;
	public Rect type_rect;

	private MatchControl matchControl;
	private GameControl gameControl;

	public virtual void Awake() {
		int i;
		float scale;
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		gameControl = matchControl.gameControl;
		button_close = (MainMenuButton)transform.GetChild(0).GetComponent(typeof(MainMenuButton));
		power_buttons = new MainMenuButton[4];
		// Awake needs at least six children in the fixed order: child 0 closes, children 1-4 are
		// the power buttons, child 5 closes the details.
		for (i = 0; i < power_buttons.Length; i++) power_buttons[i] = (MainMenuButton)transform.GetChild(1 + i).GetComponent(typeof(MainMenuButton));
		button_details_close = (MainMenuButton)transform.GetChild(5).GetComponent(typeof(MainMenuButton));

		scale = gameControl.getScreenScale();
		// The background is centred on screen at its scaled size. For example, at scale 1 on a
		// 1920x1080 screen it becomes (510, 160, 900, 760).
		background_rect = new Rect(0.5f * Screen.width - 0.5f * img_width * scale, 0.5f * Screen.height - 0.5f * img_height * scale, img_width * scale, img_height * scale);
		title_rect = new Rect(background_rect.x, background_rect.y + 60 * scale, background_rect.width, 0);
		// The description is inset 40 scaled pixels on each side and starts at 40% of the
		// background height. The type label sits at 60%.
		desc_rect = new Rect(background_rect.x + 40 * scale, background_rect.y + 0.4f * background_rect.height, background_rect.width - 80 * scale, 0);
		type_rect = new Rect(background_rect.x, background_rect.y + 0.6f * background_rect.height, background_rect.width, 0);
	}

	// los poderes del jugador en sus botones; los botones sobrantes no se dibujan
	public virtual void setPlayer(PlayerControl _player) {
		int i;
		player = _player;
		selected_power = null;
		// At most four powers are listed, and slots past the buttons are dropped. A player with 6
		// powers shows slots 0-3.
		powers_count = Mathf.Min(player.player_stats_control.getPowersCount(), power_buttons.Length);
		for (i = 0; i < powers_count; i++) {
			// button_flag carries the slot index that the show-details button hands back to
			// showPowerDetails.
			power_buttons[i].button_flag = i;
			power_buttons[i].button_msg = player.player_stats_control.getPowerInSlot(i).name;
		}
	}

	public virtual void showPowerDetails(int _slot) {
		selected_power = player.player_stats_control.getPowerInSlot(_slot);
	}

	public virtual void hidePowerDetails() {
		selected_power = null;
	}

	public virtual void OnGUI() {
		int i;
		GUI.depth = gui_depth;
		GUI.DrawTexture(background_rect, background);
		// The details replace the list. The early return keeps the list buttons and the list close
		// button from being drawn.
		if (selected_power != null) {
			GUI.Label(title_rect, selected_power.name, matchControl.ingame_emphasis_style);
			GUI.Label(desc_rect, selected_power.description, matchControl.default_white_center_style_wrap);
			// selected_power.type is used directly as an index into LanguageHandler.power_types.
			GUI.Label(type_rect, "TIPO: " + LanguageHandler.power_types[selected_power.type], matchControl.default_white_center_style);
			button_details_close.renderGui();
			return;
		}
		GUI.Label(title_rect, player.player_stats_control.tshirt_number + " " + player.player_stats_control.player_name, matchControl.ingame_emphasis_style);
		// With no powers, a message takes the place of the buttons and only the close button is
		// active.
		if (powers_count == 0) GUI.Label(desc_rect, "Sin habilidades especiales", matchControl.default_white_center_style);
		for (i = 0; i < powers_count; i++) power_buttons[i].renderGui();
		button_close.renderGui();
	}
}

using UnityEngine;

// Base de los menus de estrategia: el campo (field_background), el dibujo del equipo (StTeam),
// las dos fichas de jugador (player_info1/2, instanciadas de GameControl.prefab_strategy_player_info) y la ayuda.
// Los metodos son stubs: los redefine cada menu (StrategyMenu).
[System.Serializable]
public class StrategyStubMenu : MonoBehaviour {
	/// <summary>
	/// The mode constants are static ints rather than const. Each menu compares mode against them.
	/// </summary>
	[System.NonSerialized] public static int STRATEGY_MODE_FORMATION = 0;
	[System.NonSerialized] public static int STRATEGY_MODE_CAMBIOS = 1;
	[System.NonSerialized] public static int STRATEGY_MODE_DOTACION = 2;

	/// <summary>
	/// The fields are shared by every strategy menu. The base class only declares them.
	/// </summary>
	public int team;	// 0: equipo del usuario
	public int mode;	// uno de los STRATEGY_MODE_*

	public StMenuField field_background;
	public GameObject player_info1_object;
	public GameObject player_info2_object;
	public StMenuPlayerInfo player_info1;
	public StMenuPlayerInfo player_info2;

	// ayuda
	public bool show_help;
	public Texture help_darken_background;
	public Rect help_darken_background_render_rect;
	public Texture[] help_cambios_img;
	public Texture help_formation_img;
	public Rect[] help_msg_draw_rect;
	public Rect[] help_arrow_draw_rect;
	public Rect help_button_continue_render_rect;
	public float help_button_continue_flash_timer;

	/// <summary>
	/// Every method here is an empty virtual hook. A menu that does not override one gets no
	/// behaviour from it.
	/// </summary>
	public virtual void Awake() {
	}

	public virtual void Start() {
	}

	public virtual void Update() {
	}

	public virtual void OnGUI() {
	}

	public virtual void setEnabled(bool _e) {
	}

	public virtual void setMode(int _mode) {
	}

	public virtual void disableAllButtons_Except(ToggleButton _button) {
	}

	public virtual void showHelp() {
	}

	public virtual void hideHelp() {
	}

	public virtual void cycleTeamFormation() {
	}

	public virtual void cycleFWStyle() {
	}

	public virtual void cycleMFStyle() {
	}

	public virtual void cycleDFStyle() {
	}

	public virtual void resetTeamFormation() {
	}

	public virtual void updateGenStyleButtonMsg() {
	}

	/// <summary>
	/// The base answers false for every style, so nothing counts as available until a menu
	/// overrides these checks.
	/// </summary>
	public virtual bool isAvailableFWStyle(int _general_formation, int _fw_style) {
		return false;
	}

	public virtual bool isAvailableMFStyle(int _general_formation, int _mf_style) {
		return false;
	}

	public virtual bool isAvailableDFStyle(int _general_formation, int _fw_style) {
		return false;
	}
}

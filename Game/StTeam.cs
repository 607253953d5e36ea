using UnityEngine;

// Dibujo del equipo en el campo del menu de estrategia (hijo del menu, StrategyStubMenu): una camiseta por jugador,
// en el campo segun la formacion (la linea y el lado de cada puesto) y en el banco, en una columna a la izquierda del
// campo. Los indices de jugador son los de MatchControl.players: 0-10 y 11-21 el campo, 22-26 y 27-31 el banco; cada
// puesto lo ocupa el jugador cuyo default_index es ese indice.
// Tocar una camiseta elige al jugador (su ficha es player_info1); en modo CAMBIOS, arrastrar una camiseta sobre otra
// cambia a los dos jugadores de puesto (MatchControl.callSubstitution; mientras se arrastra, player_info2 muestra al
// jugador de debajo); en modo DOTACION tocarla abre ademas la lista de poderes del jugador. Solo el equipo del
// usuario (team 0) hace cambios.
[System.Serializable]
public class StTeam : MonoBehaviour {
	public float img_width;		// camiseta, en pixels (Configure)
	public float img_height;
	public int mode;	// el StrategyStubMenu.STRATEGY_MODE_* del menu
	public int max_selected_players_count;
	public bool[] player_selection;	// por indice de jugador (MatchControl.players)
	public bool is_enabled = true;
	public int team;

	// camiseta respecto al ancho del campo dibujado
	public float TSHIRT_FIELD_WIDTH_FACTOR = 0.13f;
	// el campo dibujado: el arco propio abajo; lineas desde el ultimo hombre (0) hasta la delantera (40)
	[System.NonSerialized] public static float LINE_MAX_DIST = 40;

	// toque y arrastre
	public int touched_player = -1;	// -1: ninguno
	public bool is_dragging;
	public int drag_target_player = -1;
	public Vector2 touch_start_pos;
	public Vector2 drag_pos;

	private StrategyStubMenu menu;
	private MatchControl matchControl;
	private GameControl gameControl;
	private StMenuField field;
	private Rect draw_rect;
	private Rect icon_rect;

	public virtual void Configure() {
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		gameControl = (GameControl)Camera.main.GetComponent(typeof(GameControl));
		// The menu must be this object's parent; the field and the team are read from it.
		menu = (StrategyStubMenu)transform.parent.GetComponent(typeof(StrategyStubMenu));
		field = menu.field_background;
		team = menu.team;
		img_width = TSHIRT_FIELD_WIDTH_FACTOR * field.img_width;
		// Square shirts at 0.13 of the drawn field width, e.g. a 600 px field gives 78 px shirts.
		img_height = img_width;
		// 32 slots, one per MatchControl.players index, covering both teams.
		player_selection = new bool[32];
		// Clamped to 1 so selectPlayer keeps at least the new pick.
		if (max_selected_players_count < 1) max_selected_players_count = 1;
	}

	//-----------------------------------------------------
	// toques: en Update (OnGUI corre varias veces por frame en Unity)
	//-----------------------------------------------------
	public virtual void Update() {
		Vector2 pos;
		int player;

		if (menu == null) return;
		// Disabled, or with help shown: any touch in progress is dropped, so a later release does
		// nothing.
		if (!is_enabled || menu.show_help) {
			cancelTouch();
			return;
		}
		// Mouse Y counts from the bottom and GUI Y from the top; the shirt positions use GUI
		// coordinates.
		pos = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);

		if (Input.GetMouseButtonDown(0)) {
			// A press on no shirt gives -1, and the branches below then ignore the touch until the
			// next press.
			touched_player = getTShirtAt(pos, -1);
			touch_start_pos = pos;
			drag_pos = pos;
			is_dragging = false;
			drag_target_player = -1;
		}
		else if (touched_player != -1 && Input.GetMouseButton(0)) {
			drag_pos = pos;
			// A drag starts only after moving half a shirt width, so a small wobble still counts
			// as a tap. E.g. 78 px shirts need 39 px.
			if (!is_dragging && canSwap() && (pos - touch_start_pos).magnitude > 0.5f * img_width) {
				is_dragging = true;
				// Dragging replaces any earlier selection with the dragged player.
				clearSelection();
				selectPlayer(touched_player);
			}
			if (is_dragging) {
				// The dragged shirt itself is excluded; otherwise it would always be found under
				// the pointer.
				player = getTShirtAt(pos, touched_player);
				// player_info2 is only updated when the target changes; -1 clears it.
				if (player != drag_target_player) {
					drag_target_player = player;
					menu.player_info2.setPlayerTeamPosIndex(drag_target_player);
				}
			}
		}
		else if (touched_player != -1 && !Input.GetMouseButton(0)) {
			if (is_dragging) {
				// Dropped on no shirt: no swap, and the selection is still cleared.
				if (drag_target_player != -1) swapPlayers(touched_player, drag_target_player);
				clearSelection();
			}
			else if (getTShirtAt(pos, -1) == touched_player) tapPlayer(touched_player);
			cancelTouch();
		}
	}

	public virtual void cancelTouch() {
		touched_player = -1;
		is_dragging = false;
		drag_target_player = -1;
	}

	public virtual bool canSwap() {
		return mode == StrategyStubMenu.STRATEGY_MODE_CAMBIOS && team == 0;
	}

	// en modo FORMATION las camisetas solo se ven (a la derecha del campo estan los botones de estilo)
	public virtual void tapPlayer(int _player_index) {
		if (mode == StrategyStubMenu.STRATEGY_MODE_FORMATION) return;
		// In CAMBIOS, tapping a chosen shirt again deselects it. In other modes it selects it
		// again.
		if (player_selection[_player_index] && mode == StrategyStubMenu.STRATEGY_MODE_CAMBIOS) {
			clearSelection();
			return;
		}
		selectPlayer(_player_index);
		if (mode == StrategyStubMenu.STRATEGY_MODE_DOTACION) gameControl.createStrategyPlayerPowerList(getPlayerInPosition(_player_index));
	}

	// los dos puestos, en indices locales del equipo (0-10 campo, 11-15 banco). Antes del partido el cambio se hace en
	// el acto sin mover a nadie (MatchControl.executeSubstitution): el que queda en el banco va adonde createTeam deja
	// el banco
	public virtual void swapPlayers(int _player1_index, int _player2_index) {
		PlayerControl player1, player2;
		player1 = getPlayerInPosition(_player1_index);
		player2 = getPlayerInPosition(_player2_index);
		// E.g. for team 1, post 12 is local 1 and bench 27 is local 11.
		matchControl.callSubstitution(team, getLocalIndex(_player1_index), getLocalIndex(_player2_index));
		if (player1.index >= 22) player1.transform.position = new Vector3(100, 0, 0);
		if (player2.index >= 22) player2.transform.position = new Vector3(100, 0, 0);
	}

	public virtual int getLocalIndex(int _player_index) {
		// Bench 22-26 (team 0) and 27-31 (team 1) map to 11-15; field 0-10 and 11-21 map to 0-10.
		if (_player_index >= 22) return 11 + _player_index - 22 - 5 * team;
		return _player_index - 11 * team;
	}

	// el jugador que ocupa el puesto (su default_index)
	public virtual PlayerControl getPlayerInPosition(int _player_index) {
		return matchControl.getPlayerControl_DefaultIndex(_player_index);
	}

	// la camiseta que contiene el punto (coordenadas de GUI), salvo _except; -1: ninguna
	public virtual int getTShirtAt(Vector2 _pos, int _except) {
		int i, p;
		for (i = 0; i < 16; i++) {
			// i 0-10 walks the team's field posts and 11-15 its bench; for team 1, i=11 gives 27.
			p = i < 11 ? 11 * team + i : 22 + 5 * team + i - 11;
			if (p == _except) continue;
			// Hit test on the shirt's own square. Where shirts overlap, the first match in
			// field-then-bench order wins.
			if (Mathf.Abs(_pos.x - getTShirtPosX(p)) <= 0.5f * img_width && Mathf.Abs(_pos.y - getTShirtPosY(p)) <= 0.5f * img_height) return p;
		}
		return -1;
	}

	//-----------------------------------------------------
	// eleccion
	//-----------------------------------------------------
	public virtual void setEnabled(bool _e) {
		is_enabled = _e;
	}

	public virtual void clearSelection() {
		int i;
		for (i = 0; i < player_selection.Length; i++) player_selection[i] = false;
		if (menu.player_info1 != null) menu.player_info1.setPlayerTeamPosIndex(-1);
		if (menu.player_info2 != null) menu.player_info2.setPlayerTeamPosIndex(-1);
	}

	// con max_selected_players_count jugadores elegidos, el nuevo reemplaza a los demas
	public virtual void selectPlayer(int _player_index) {
		int i, count;
		count = 0;
		for (i = 0; i < player_selection.Length; i++) if (player_selection[i]) count++;
		// E.g. with max 1 any new pick clears the old one; with max 2 a third pick clears both and
		// keeps only itself.
		if (count >= max_selected_players_count) {
			for (i = 0; i < player_selection.Length; i++) player_selection[i] = false;
		}
		player_selection[_player_index] = true;
		menu.player_info1.setPlayerTeamPosIndex(_player_index);
	}

	//-----------------------------------------------------
	// posiciones: centro de cada camiseta en pixels
	//-----------------------------------------------------
	public virtual bool isBenchPosition(int _player_index) {
		return _player_index >= 22;
	}

	public virtual float getTShirtPosX(int _player_index) {
		PlayerControl player;
		int linea_global;
		float x;

		// All bench shirts share one column, 0.65 shirt widths left of the field's left edge.
		if (isBenchPosition(_player_index)) return field.pos_x - 0.65f * img_width;
		player = getPlayerInPosition(_player_index);
		// A post with no line (-1) goes to the horizontal centre of the field.
		if (player.default_linea == -1) return field.pos_x + 0.5f * field.img_width;
		// The line tables hold 7 entries per team; team 1's start at 7.
		linea_global = 7 * team + player.default_linea;
		// Side 0 sits one spacing in from -0.475 of the field width, and each further side one
		// more spacing. All of it is scaled by the line's expansion.
		x = (-0.5f * 0.95f * MatchControl.getFIELD_WIDTH() + (player.default_lado + 1) * matchControl.base_dist_between_players[linea_global]) * matchControl.lineaY_base_expansion[linea_global];
		// Field units to pixels: 0 is the drawn centre, and ±0.5 of the field width lands 5% in
		// from each edge.
		return field.pos_x + field.img_width * (0.5f + 0.9f * x / MatchControl.getFIELD_WIDTH());
	}

	public virtual float getTShirtPosY(int _player_index) {
		PlayerControl player;
		float dist;

		// Bench slot 2 is level with the field centre, and slots are 1.3 shirt heights apart. E.g.
		// slot 0 is 2.6 heights above it.
		if (isBenchPosition(_player_index)) return field.center_y + (_player_index - 22 - 5 * team - 2) * 1.3f * img_height;
		player = getPlayerInPosition(_player_index);
		// No line: 90% of the way down the field.
		if (player.default_linea == -1) return field.pos_y + 0.9f * field.img_height;
		dist = Mathf.Abs(matchControl.dist_lineaY[7 * team + player.default_linea]);
		// Distance 0 lands 78% down and 40 lands 13% down; e.g. 20 lands 45.5% down.
		return field.pos_y + field.img_height * (0.78f - 0.65f * dist / LINE_MAX_DIST);
	}

	public virtual float getDefaultTShirtFromInFieldPlayer_RenderPosX(int _player_index) {
		return getTShirtPosX(_player_index);
	}

	public virtual float getDefaultTShirtFromInFieldPlayer_RenderPosY(int _player_index) {
		return getTShirtPosY(_player_index);
	}

	public virtual float getDefaultTShirtFromInFieldPlayer_RenderStartPosX(int _player_index) {
		return getTShirtPosX(_player_index) - 0.5f * img_width;
	}

	public virtual float getDefaultTShirtFromInFieldPlayer_RenderStartPosY(int _player_index) {
		return getTShirtPosY(_player_index) - 0.5f * img_height;
	}

	//-----------------------------------------------------
	// dibujo
	//-----------------------------------------------------
	public virtual void renderGui() {
		int i, p;

		for (i = 0; i < 16; i++) {
			p = i < 11 ? 11 * team + i : 22 + 5 * team + i - 11;
			// While dragging, the origin post shows an empty shirt. The dragged shirt is drawn
			// last, on top, at the pointer.
			if (is_dragging && p == touched_player) {
				draw_rect = new Rect(getTShirtPosX(p) - 0.5f * img_width, getTShirtPosY(p) - 0.5f * img_height, img_width, img_height);
				GUI.DrawTexture(draw_rect, matchControl.tshirt_empty_img);
			}
			else drawTShirt(p, getTShirtPosX(p), getTShirtPosY(p), player_selection[p] || p == drag_target_player);
		}
		if (is_dragging) drawTShirt(touched_player, drag_pos.x, drag_pos.y, true);
	}

	// la camiseta del jugador del puesto sin marcar como elegida (la ayuda la dibuja sobre el fondo oscuro)
	public virtual void drawDefaultTShirtFromInFieldPlayer(int _player_index) {
		drawTShirt(_player_index, getTShirtPosX(_player_index), getTShirtPosY(_player_index), false);
	}

	public virtual void drawDefaultTShirtFromInBenchPlayer(int _bench_index) {
		// Bench slot 0-4 of this team, e.g. team 1 slot 0 is 27.
		drawDefaultTShirtFromInFieldPlayer(22 + 5 * team + _bench_index);
	}

	// la camiseta con el numero; el guante en los puestos de arquero, las tarjetas y las marcas de cambio pendiente
	public virtual void drawTShirt(int _player_index, float _center_x, float _center_y, bool _selected) {
		PlayerControl player;

		player = getPlayerInPosition(_player_index);
		draw_rect = new Rect(_center_x - 0.5f * img_width, _center_y - 0.5f * img_height, img_width, img_height);
		// The halo is 20% larger and drawn first so the shirt sits over it.
		if (_selected) GUI.DrawTexture(new Rect(draw_rect.x - 0.1f * img_width, draw_rect.y - 0.1f * img_height, 1.2f * img_width, 1.2f * img_height), matchControl.selected_player_button_texture);
		GUI.DrawTexture(draw_rect, matchControl.img_camiseta_icon[team]);
		GUI.Label(draw_rect, player.player_stats_control.tshirt_number.ToString(), matchControl.default_white_center_style);

		// Icons are 40% squares: bottom-right for the glove, moved bottom-left for cards, then
		// top-left for substitution marks.
		icon_rect = new Rect(draw_rect.x + 0.6f * img_width, draw_rect.y + 0.6f * img_height, 0.4f * img_width, 0.4f * img_height);
		// Glove on field post 0 and bench slot 4 of each team: 0 and 26 for team 0, 11 and 31 for
		// team 1.
		if (_player_index == 11 * team || _player_index == 26 + 5 * team) GUI.DrawTexture(icon_rect, matchControl.img_gk_glove);
		icon_rect.x = draw_rect.x;
		if (player.card == PlayerControl.RED_CARD) GUI.DrawTexture(icon_rect, matchControl.img_red_card_icon);
		else if (player.card == PlayerControl.YELLOW_CARD) GUI.DrawTexture(icon_rect, matchControl.img_yellow_card_icon);
		icon_rect.y = draw_rect.y;
		if (player.substitution_mark == PlayerControl.SUBSTITUTION_MARK_IN) GUI.DrawTexture(icon_rect, matchControl.img_substitution_in_icon);
		else if (player.substitution_mark == PlayerControl.SUBSTITUTION_MARK_OUT) GUI.DrawTexture(icon_rect, matchControl.img_substitution_out_icon);
	}
}

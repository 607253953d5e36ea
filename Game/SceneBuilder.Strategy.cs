using UnityEngine;

// SceneBuilder: los prefabs de la estrategia: el menu de estrategia (StrategyMenu, equipo del usuario), el del equipo
// rival (el mismo menu con el equipo 1), la ficha de un jugador (StMenuPlayerInfo) y la lista de poderes de un jugador
// (StrategyPlayerPowerListHandler); las camisetas de los equipos (Teams.img_camiseta_icon, una por color principal)
// y los iconos que StTeam dibuja sobre ellas.
// Posiciones y tamaños en la resolucion de referencia, relativos al centro de la pantalla (MainMenuButton); los
// botones de modo (ToggleButton) y de estilo los ubica StrategyMenu junto al campo.
public partial class SceneBuilder
{
	public static void configStrategy(GameControl _gc)
	{
		GameObject p;
		MatchControl mc = (MatchControl)_gc.GetComponent(typeof(MatchControl));
		Teams teams = (Teams)_gc.GetComponent(typeof(Teams));

		// Fills every slot of the array Teams already holds; the array length is set there, not
		// here.
		for (int i = 0; i < teams.img_camiseta_icon.Length; i++) teams.img_camiseta_icon[i] = blankTexture("camiseta_" + i, 4, 4);
		mc.tshirt_empty_img = blankTexture("camiseta_vacia", 4, 4);
		mc.selected_player_button_texture = blankTexture("jugador_elegido", 4, 4);
		mc.img_gk_glove = blankTexture("guante_arquero", 4, 4);
		mc.img_yellow_card_icon = blankTexture("tarjeta_amarilla", 4, 4);
		mc.img_red_card_icon = blankTexture("tarjeta_roja", 4, 4);
		mc.img_substitution_in_icon = blankTexture("cambio_entra", 4, 4);
		mc.img_substitution_out_icon = blankTexture("cambio_sale", 4, 4);

		_gc.prefab_strategy_menu = strategyMenuPrefab("prefab_strategy_menu", 0, 33, "TERMINAR");
		// Team 1 opens the same menu on the rival, which exits through id 49 instead of 33.
		_gc.prefab_rival_team_menu = strategyMenuPrefab("prefab_rival_team_menu", 1, 49, "SALIR");

		// la ficha: tamaños sin escalar (StMenuPlayerInfo.Configure)
		p = newPrefab("prefab_strategy_player_info");
		StMenuPlayerInfo info = (StMenuPlayerInfo)p.AddComponent(typeof(StMenuPlayerInfo));
		info.background = blankTexture("ficha_jugador", 4, 4);
		info.shadow = blankTexture("ficha_jugador_sombra", 4, 4);
		_gc.prefab_strategy_player_info = p;

		// hijos: 0 cerrar, 1-4 los poderes, 5 cerrar los detalles de un poder (los dibuja la lista)
		p = newPrefab("prefab_strategy_player_power_list");
		((StrategyPlayerPowerListHandler)p.AddComponent(typeof(StrategyPlayerPowerListHandler))).background = blankTexture("lista_poderes", 4, 4);
		newButton(p, GameControl.BUTTON_ID_ESTRATEGIA_PLAYER_POWER_LIST_CLOSE, "CERRAR", 0, 290, 400, 90).render_self = false;
		// All four power buttons share one id, at y = -180, -70, 40 and 150: a 110 step, leaving
		// 20 between the 90-tall buttons.
		for (int i = 0; i < 4; i++) newButton(p, GameControl.BUTTON_ID_ESTRATEGIA_PLAYER_POWER_LIST_SHOW_DETAILS, string.Empty, 0, -180 + 110 * i, 700, 90).render_self = false;
		// Sits in the same place as CERRAR (0, 290).
		newButton(p, GameControl.BUTTON_ID_ESTRATEGIA_PLAYER_POWER_DETAILS_CLOSE, "VOLVER", 0, 290, 400, 90).render_self = false;
		_gc.prefab_strategy_player_power_list = p;
	}

	// hijos que lee StrategyMenu: 1 ayuda (39), 2 FORMACION, 3 CAMBIOS, 5 salir (33 TERMINAR; 49 en el del rival), 6 los
	// estilos (0 defensa 36, 1 delantera 34, 2 medio campo 35, 3 formacion 37, 4 reiniciar 38), 9 DOTACION; el fondo,
	// el campo y el equipo los busca por tipo (0, 4, 7)
	public static GameObject strategyMenuPrefab(string _name, int _team, int _exit_button_id, string _exit_msg)
	{
		GameObject p = newPrefab(_name);
		GameObject styles;
		StrategyMenu menu = (StrategyMenu)p.AddComponent(typeof(StrategyMenu));
		menu.team = _team;
		menu.gui_depth = MatchControl.GUI_DEPTH_UPPER;
		menu.substitutions_msg_background = blankTexture("sustituciones_fondo", 4, 4);
		menu.help_darken_background = blankTexture("ayuda_fondo_oscuro", 4, 4);
		menu.help_cambios_img = new Texture[4];
		for (int i = 0; i < menu.help_cambios_img.Length; i++) menu.help_cambios_img[i] = blankTexture("ayuda_flecha_" + i, 4, 4);
		menu.help_formation_img = blankTexture("ayuda_formacion", 4, 4);
		menu.help_arrows_texture = blankTexture("ayuda_flechas", 4, 4);

		// Created first so the background is child 0. Each creation below takes the next child
		// index, and StrategyMenu reads those indexes.
		FullscreenBackground background = (FullscreenBackground)newObject("fondo", p).AddComponent(typeof(FullscreenBackground));
		background.background = blankTexture("estrategia_fondo", 4, 4);
		background.render_self = false;
		newButton(p, 39, "AYUDA", 820, -470, 200, 70).render_self = false;
		// Position 0, 0 is only a start: StrategyMenu places the mode toggles.
		newToggle(p, "FORMACION", 0, 0, 300, 90);
		newToggle(p, "CAMBIOS", 0, 0, 300, 90);
		StMenuField field = (StMenuField)newObject("campo", p).AddComponent(typeof(StMenuField));
		field.background = blankTexture("estrategia_campo", 4, 4);
		field.alignment_x = StMenuField.ALIGNMENT_X_CENTER;
		addBackButton(newButton(p, _exit_button_id, _exit_msg, 0, 440, 300, 90)).render_self = false;
		styles = newObject("estilos", p);
		// Inside "estilos" the order fixes the style indexes 0–4. Reordering these lines changes
		// which index maps to which style.
		newButton(styles, 36, "DEFENSA", 0, 0, 300, 90).render_self = false;
		newButton(styles, 34, "DELANTERA", 0, 0, 300, 90).render_self = false;
		newButton(styles, 35, "MEDIO CAMPO", 0, 0, 300, 90).render_self = false;
		newButton(styles, 37, string.Empty, 0, 0, 300, 90).render_self = false;
		newButton(styles, 38, string.Empty, 0, 0, 300, 90).render_self = false;
		newObject("equipo", p).AddComponent(typeof(StTeam));
		// This empty child keeps DOTACION at index 9. Removing it shifts DOTACION to 8.
		newObject("sin_uso", p);
		newToggle(p, "DOTACION", 0, 0, 300, 90);
		return p;
	}
}

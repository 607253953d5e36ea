using UnityEngine;

// SceneBuilder: los prefabs de la pausa en el partido: el menu de pausa (el boton de opciones, 10, lo abre) y las
// confirmaciones de reiniciar y de salir del partido.
public partial class SceneBuilder
{
	public static void configPause(GameControl _gc)
	{
		GameObject p;

		// menu de pausa: hijos 0-5 en la lista (InGamePauseButtonSlide): JUGAR 20, ESTRATEGIA 21, AYUDA 22, OPCIONES 23,
		// REINICIAR 24, SALIR 25
		p = newPrefab("prefab_ingame_options_menu");
		// The six buttons are children 0-5 in creation order, 300 apart from x 0 to 1500 (280
		// wide, 20 gap).
		p.AddComponent(typeof(MatchMenu));
		p.AddComponent(typeof(InGamePauseButtonSlide));
		newButton(p, 20, "JUGAR", 0, 0, 280, 110);
		newButton(p, 21, "ESTRATEGIA", 300, 0, 280, 110);
		newButton(p, 22, "AYUDA", 600, 0, 280, 110);
		newButton(p, 23, "OPCIONES", 900, 0, 280, 110);
		newButton(p, 24, "REINICIAR", 1200, 0, 280, 110);
		newButton(p, 25, "SALIR", 1500, 0, 280, 110);
		_gc.prefab_ingame_options_menu = p;

		// reiniciar el partido: ACEPTAR 58, CANCELAR 57
		p = msgBoxPrefab("prefab_restart_match_confirm_msgbox", typeof(SimpleMsgBoxHandler), "¿Deseas reiniciar el partido?");
		// Here the confirming button is on the left, and CANCELAR, the back button, is on the
		// right.
		newButton(p, 58, "ACEPTAR", -260, 230, 440, 100);
		addBackButton(newButton(p, 57, "CANCELAR", 260, 230, 440, 100));
		_gc.prefab_restart_match_confirm_msgbox = p;

		// salir del partido: ACEPTAR 56, CANCELAR 55
		p = msgBoxPrefab("prefab_exit_match_confirm_msgbox", typeof(SimpleMsgBoxHandler), "¿Deseas salir del partido y volver al Menú Principal?");
		newButton(p, 56, "ACEPTAR", -260, 230, 440, 100);
		addBackButton(newButton(p, 55, "CANCELAR", 260, 230, 440, 100));
		_gc.prefab_exit_match_confirm_msgbox = p;
	}
}

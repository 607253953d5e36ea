using UnityEngine;

// SceneBuilder: el tutorial. El TutorialRenderer (burbujas, marcas, manos y los botones de fase) lleva la caja
// "¿Terminar tutorial?" (NarrowMsgBoxHandler) que dibuja el mismo con sus botones: hijo 0 CANCELAR (7), hijo 1 SALIR (6);
// el hijo 2 es la X de salir (9), en el lugar del boton de opciones (el renderer la pone ahi en cada frame).
public partial class SceneBuilder
{
	static partial void configTutorial(GameControl _gc)
	{
		GameObject p;
		TutorialRenderer tutorial_renderer;

		p = msgBoxPrefab("prefab_tutorial_renderer", typeof(NarrowMsgBoxHandler), LanguageHandler.TerminateTutorialMsg);
		((SimpleMsgBoxHandler)p.GetComponent(typeof(SimpleMsgBoxHandler))).render_self = false;
		tutorial_renderer = (TutorialRenderer)p.AddComponent(typeof(TutorialRenderer));
		tutorial_renderer.dpad_mark = blankTexture("tutorial_dpad_mark", 4, 4);
		tutorial_renderer.dpad_run_mark = blankTexture("tutorial_dpad_run_mark", 4, 4);
		tutorial_renderer.dpad_run_markL = blankTexture("tutorial_dpad_run_markL", 4, 4);
		tutorial_renderer.oval_mark = blankTexture("tutorial_oval_mark", 4, 4);
		tutorial_renderer.hand_thumb = blankTexture("tutorial_hand_thumb", 4, 4);
		tutorial_renderer.hand_index = blankTexture("tutorial_hand_index", 4, 4);
		tutorial_renderer.button_texture = blankTexture("tutorial_button", 4, 4);
		tutorial_renderer.button_texture_small_prev = blankTexture("tutorial_phase_prev", 4, 4);
		tutorial_renderer.button_texture_small_next = blankTexture("tutorial_phase_next", 4, 4);
		tutorial_renderer.button_texture_next = blankTexture("tutorial_bubble_next", 4, 4);
		// Creation order fixes the child indexes: CANCELAR must be made first (0), SALIR second
		// (1) and the X third (2). The first two sit mirrored at x = ±260.
		newButton(p, 7, "CANCELAR", 260, 100, 440, 100).render_self = false;
		newButton(p, 6, "SALIR", -260, 100, 440, 100).render_self = false;
		// The X keeps drawing itself. Its position here is only a start, since the renderer moves
		// it every frame.
		newButton(p, 9, "X", 880, -470, 100, 100);
		((MatchControl)_gc.GetComponent(typeof(MatchControl))).prefab_tutorial_renderer = p;
	}
}

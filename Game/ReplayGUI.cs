using UnityEngine;

// Replay controls (prefab_replay_gui, MatchControl.showReplayGUI)
// Aparecen al primer toque en la repeticion (MatchControl.processReplayActions); la repeticion vuelve a empezar al
// terminar hasta que el usuario sale. Sus botones (hijos, MainMenuButton) llegan por GameControl.notifyButtonClick:
// salir 180, rebobinar 181, pausa 182 y camara 183.
[System.Serializable]
public class ReplayGUI : MonoBehaviour 
{
	// las camaras de la repeticion, en el orden en que las recorre el boton de camara
	[System.NonSerialized]
	public static int[] REPLAY_CAM_FOCUS_MODES = { CameraControl.FOCUS_MODE_REPLAY_FORWARD, CameraControl.FOCUS_MODE_REPLAY_BACKWARD, CameraControl.FOCUS_MODE_REPLAY_FREE };
	
	public MatchControl matchControl;
	public bool paused;
	
	public virtual void Awake()
	{
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
	}
	
	// salir: el partido sigue como al terminar la repeticion sola
	public virtual void exit()
	{
		matchControl.replayModeToGameMode();
	}
	
	// rebobinar: la repeticion desde su comienzo (en pausa sigue en pausa)
	public virtual void rewind()
	{
		matchControl.startShowingReplay();
		if (paused) Time.timeScale = 0;
	}
	
	// pausa: el tiempo de la repeticion se detiene o sigue a su escala
	public virtual void playPause()
	{
		paused = !paused;
		// Resuming goes back to REPLAY_TIMESCALE, not 1, so the replay keeps its own speed.
		Time.timeScale = paused ? 0 : MatchControl.REPLAY_TIMESCALE;
	}
	
	public virtual void cycleCam()
	{
		// IndexOf gives -1 when the camera is in a mode outside this list, so (i + 1) % 3 starts
		// at the first replay camera. After the last camera it wraps to the first.
		int i = System.Array.IndexOf(REPLAY_CAM_FOCUS_MODES, matchControl.cameraControl.focus_mode);
		matchControl.cameraControl.setFocusMode(REPLAY_CAM_FOCUS_MODES[(i + 1) % REPLAY_CAM_FOCUS_MODES.Length]);
	}
}

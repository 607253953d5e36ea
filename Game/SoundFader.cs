using UnityEngine;
using System;

// A looped sound of SoundControl (ambience, emotion, goal) that fades in / out
// SoundControl le da su AudioSource y lo mueve en cada frame (action)
[System.Serializable]
public class SoundFader {

	public AudioSource audio_source;
	public float max_volume = 1;
	public int state;		// STATE_*

	[NonSerialized]  public static int STATE_STOPPED = 0;
	[NonSerialized]  public static int STATE_FADING_IN = 1;
	[NonSerialized]  public static int STATE_PLAYING = 2;
	[NonSerialized]  public static int STATE_FADING_OUT = 3;

	// tiempo de subida / bajada del volumen: 1 segundo
	[NonSerialized]  public static float FADE_TIME = 1f;

	// empieza el sonido en bucle subiendo el volumen; si ya suena sigue, y si estaba bajando vuelve a subir
	public virtual void play (AudioClip _clip) {
		// Already rising or at full volume: no restart, so repeated calls do not start the clip
		// over.
		if (state == STATE_PLAYING || state == STATE_FADING_IN) return;
		// From FADING_OUT the clip keeps playing and climbs back from its current volume.
		if (state == STATE_STOPPED) {
			audio_source.clip = _clip;
			audio_source.loop = true;
			audio_source.volume = 0;
			audio_source.Play();
		}
		state = STATE_FADING_IN;
	}

	public virtual void stop () {
		audio_source.Stop();
		state = STATE_STOPPED;
	}

	public virtual void fadeOut () {
		if (state == STATE_FADING_IN || state == STATE_PLAYING) state = STATE_FADING_OUT;
	}

	public virtual void action (float _dt) {
		if (state == STATE_FADING_IN) {
			// The step is max_volume*dt/FADE_TIME. With max_volume 1 and dt 0.02 it adds 0.02 per
			// frame and reaches full after 50 frames (1 s).
			audio_source.volume = Mathf.Min(max_volume, audio_source.volume + max_volume*_dt/FADE_TIME);
			if (audio_source.volume >= max_volume) state = STATE_PLAYING;
		} else if (state == STATE_FADING_OUT) {
			audio_source.volume = Mathf.Max(0, audio_source.volume - max_volume*_dt/FADE_TIME);
			// Reaching zero stops the source and returns to STOPPED, so the next play() starts the
			// clip from the beginning.
			if (audio_source.volume <= 0) stop();
		}
	}
}

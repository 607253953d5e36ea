/*
 * Awake builds every AudioSource and loads every clip, so it has to run before any play or start
 * call, since those fields stay null until then. The one-shot methods all go through play, which
 * swaps the clip on the group's source and restarts it. The three crowd loops go through their
 * SoundFader instead, and Update advances those fades each frame. Update also reapplies the mute
 * flag to all nine sources.
 */
using UnityEngine;
using System;

// SONIDO: efectos, publico (crowd), silbato y musica. Esta en la camara principal (matchControl.globalSoundControl)
// Cada grupo de sonidos suena en su AudioSource, que guarda lo ultimo que toco: un sonido nuevo del grupo sustituye al anterior.
// Los sonidos estan en Resources/Sounds. Sin sonido (sound_enabled = false) no empieza ninguno y los que sonaban se callan.
[System.Serializable]
public class SoundControl : MonoBehaviour {

	/// <summary>
	/// play and the start methods check this before they begin anything. Update copies it into mute
	/// on every source each frame, so switching it off silences sounds that are already playing
	/// without stopping them. Switching it back on lets them be heard again from wherever they have
	/// reached.
	/// </summary>
	public bool sound_enabled = true;	// opciones: SONIDO (pref GameControl.PLAYER_PREF_SOUND_ENABLED)

	public AudioSource music_menu;
	public AudioSource music_carrera;
	public AudioSource crowd_source;		// gol corto, casi gol, abucheo, aplausos
	public AudioSource whistle_source;
	/// <summary>
	/// A tackle slide and a ball hit share this source, so whichever comes later cuts off the one
	/// still sounding.
	/// </summary>
	public AudioSource ball_source;			// golpes al balon y barridas
	public AudioSource power_source;		// poderes

	// loops of the crowd, faded in / out
	public SoundFader ambience_fader = new SoundFader();
	public SoundFader emotion_fader = new SoundFader();
	public SoundFader goal_fader = new SoundFader();

	public AudioClip music_menu_clip;
	public AudioClip music_carrera_clip;
	public AudioClip ambience_clip;
	public AudioClip emotion_clip;
	public AudioClip goal_clip;
	public AudioClip goal_short_clip;
	public AudioClip crowd_almost_goal_clip;
	public AudioClip crowd_buu_clip;
	public AudioClip applause_low_clip;
	public AudioClip applause_hi_clip;
	public AudioClip whistle_short_clip;
	public AudioClip whistle_foul_clip;
	public AudioClip whistle_end_clip;
	public AudioClip ball_hit_clip;
	public AudioClip ball_hit_catch_clip;
	public AudioClip ball_hit_deflect_clip;
	public AudioClip tackle_slide_clip;
	public AudioClip power_activated_clip;
	public AudioClip power_shoot_clip;

	[NonSerialized]  public static string SOUNDS_PATH = "Sounds/";

	/// <summary>
	/// Only the two music sources and the three fader sources loop. The crowd, whistle, ball and
	/// power sources play a clip once.
	/// </summary>
	public virtual void Awake () {
		music_menu = newSource(true);
		music_carrera = newSource(true);
		crowd_source = newSource(false);
		whistle_source = newSource(false);
		ball_source = newSource(false);
		power_source = newSource(false);
		ambience_fader.audio_source = newSource(true);
		emotion_fader.audio_source = newSource(true);
		goal_fader.audio_source = newSource(true);

		music_menu_clip = loadClip("MusicMenu");
		music_carrera_clip = loadClip("MusicCarrera");
		ambience_clip = loadClip("Ambience");
		emotion_clip = loadClip("Emotion");
		goal_clip = loadClip("Goal");
		goal_short_clip = loadClip("GoalShort");
		crowd_almost_goal_clip = loadClip("CrowdAlmostGoal");
		crowd_buu_clip = loadClip("CrowdBuu");
		applause_low_clip = loadClip("ApplauseLow");
		applause_hi_clip = loadClip("ApplauseHi");
		whistle_short_clip = loadClip("WhistleShort");
		whistle_foul_clip = loadClip("WhistleFoul");
		whistle_end_clip = loadClip("WhistleEnd");
		ball_hit_clip = loadClip("BallHit");
		ball_hit_catch_clip = loadClip("BallHitCatch");
		ball_hit_deflect_clip = loadClip("BallHitDeflect");
		tackle_slide_clip = loadClip("TackleSlide");
		power_activated_clip = loadClip("PowerActivated");
		power_shoot_clip = loadClip("PowerShoot");
	}

	/// <summary>
	/// Every source sits on this same GameObject. Turning playOnAwake off keeps each one silent
	/// until play or a fader starts it.
	/// </summary>
	private AudioSource newSource (bool _loop) {
		AudioSource source = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		source.playOnAwake = false;
		source.loop = _loop;
		return source;
	}

	/// <summary>
	/// If a name has no clip under Resources/Sounds, Resources.Load returns null and that clip
	/// field stays null.
	/// </summary>
	private AudioClip loadClip (string _name) {
		return (AudioClip)Resources.Load(SOUNDS_PATH + _name, typeof(AudioClip));
	}

	/// <summary>
	/// With max_volume 1 and FADE_TIME 1, each frame at 60 fps moves a fading volume by about
	/// 0.0167, so a full fade takes about 60 frames.
	/// </summary>
	public virtual void Update () {
		ambience_fader.action(Time.deltaTime);
		emotion_fader.action(Time.deltaTime);
		goal_fader.action(Time.deltaTime);

		music_menu.mute = !sound_enabled;
		music_carrera.mute = !sound_enabled;
		crowd_source.mute = !sound_enabled;
		whistle_source.mute = !sound_enabled;
		ball_source.mute = !sound_enabled;
		power_source.mute = !sound_enabled;
		ambience_fader.audio_source.mute = !sound_enabled;
		emotion_fader.audio_source.mute = !sound_enabled;
		goal_fader.audio_source.mute = !sound_enabled;
	}

	// toca el sonido en su AudioSource, sustituyendo al que sonaba
	private void play (AudioSource _source, AudioClip _clip) {
		// When sound is off the clip is not even assigned, so the source keeps its previous clip.
		if (!sound_enabled) return;
		_source.clip = _clip;
		_source.Play();
	}

	/* MUSIC */
	public virtual void playMusicMenu () {
		music_carrera.Stop();
		// The isPlaying check keeps repeated calls from restarting the menu music from its
		// beginning. The carrera track is stopped first so the two never overlap.
		if (!music_menu.isPlaying) play(music_menu, music_menu_clip);
	}

	public virtual void playMusicCarrera () {
		music_menu.Stop();
		if (!music_carrera.isPlaying) play(music_carrera, music_carrera_clip);
	}

	public virtual void stopCurrentMusic () {
		music_menu.Stop();
		music_carrera.Stop();
	}

	/* CROWD */
	public virtual void startAmbience () {
		// This check is needed because the fader starts its source directly and does not go
		// through play. SoundFader.play ignores calls while it is fading in or already playing, so
		// calling this every frame does not restart the loop.
		if (sound_enabled) ambience_fader.play(ambience_clip);
	}

	public virtual void startEmotion () {
		if (sound_enabled) emotion_fader.play(emotion_clip);
	}

	public virtual void startGoal () {
		if (sound_enabled) goal_fader.play(goal_clip);
	}

	public virtual void playGoalShort () {
		play(crowd_source, goal_short_clip);
	}

	public virtual void playCrowdAlmostGoal () {
		play(crowd_source, crowd_almost_goal_clip);
	}

	public virtual void playCrowdBuu () {
		play(crowd_source, crowd_buu_clip);
	}

	public virtual void playApplause_Low () {
		play(crowd_source, applause_low_clip);
	}

	public virtual void playApplause_Hi () {
		play(crowd_source, applause_hi_clip);
	}

	/* WHISTLE */
	public virtual void playWhistleShort () {
		play(whistle_source, whistle_short_clip);
	}

	public virtual void playWhistleFoul () {
		play(whistle_source, whistle_foul_clip);
	}

	public virtual void playWhistleEnd () {
		play(whistle_source, whistle_end_clip);
	}

	/* BALL AND PLAYERS */
	public virtual void playBallHit () {
		play(ball_source, ball_hit_clip);
	}

	public virtual void playBallHit_Catch () {
		play(ball_source, ball_hit_catch_clip);
	}

	public virtual void playBallHit_Deflect () {
		play(ball_source, ball_hit_deflect_clip);
	}

	public virtual void playTackleSlide () {
		play(ball_source, tackle_slide_clip);
	}

	/* POWERS */
	public virtual void playPowerActivatedFX () {
		play(power_source, power_activated_clip);
	}

	public virtual void playPowerShootFX () {
		play(power_source, power_shoot_clip);
	}
}

using UnityEngine;
using System;

// SONIDO: efectos, publico (crowd), silbato y musica. Esta en la camara principal (matchControl.globalSoundControl)
[System.Serializable]
public class SoundControl : MonoBehaviour {

	public bool sound_enabled = true;	// opciones: SONIDO (pref GameControl.PLAYER_PREF_SOUND_ENABLED)

	public AudioSource music_menu;

	// loops of the crowd, faded in / out
	public SoundFader ambience_fader = new SoundFader();
	public SoundFader emotion_fader = new SoundFader();
	public SoundFader goal_fader = new SoundFader();

	/* MUSIC */
	public virtual void playMusicMenu () {
		throw new System.NotImplementedException();
	}

	public virtual void playMusicCarrera () {
		throw new System.NotImplementedException();
	}

	public virtual void stopCurrentMusic () {
		throw new System.NotImplementedException();
	}

	/* CROWD */
	public virtual void startAmbience () {
		throw new System.NotImplementedException();
	}

	public virtual void startEmotion () {
		throw new System.NotImplementedException();
	}

	public virtual void startGoal () {
		throw new System.NotImplementedException();
	}

	public virtual void playGoalShort () {
		throw new System.NotImplementedException();
	}

	public virtual void playCrowdAlmostGoal () {
		throw new System.NotImplementedException();
	}

	public virtual void playCrowdBuu () {
		throw new System.NotImplementedException();
	}

	public virtual void playApplause_Low () {
		throw new System.NotImplementedException();
	}

	public virtual void playApplause_Hi () {
		throw new System.NotImplementedException();
	}

	/* WHISTLE */
	public virtual void playWhistleShort () {
		throw new System.NotImplementedException();
	}

	public virtual void playWhistleFoul () {
		throw new System.NotImplementedException();
	}

	public virtual void playWhistleEnd () {
		throw new System.NotImplementedException();
	}

	/* BALL AND PLAYERS */
	public virtual void playBallHit () {
		throw new System.NotImplementedException();
	}

	public virtual void playBallHit_Catch () {
		throw new System.NotImplementedException();
	}

	public virtual void playBallHit_Deflect () {
		throw new System.NotImplementedException();
	}

	public virtual void playTackleSlide () {
		throw new System.NotImplementedException();
	}

	/* POWERS */
	public virtual void playPowerActivatedFX () {
		throw new System.NotImplementedException();
	}

	public virtual void playPowerShootFX () {
		throw new System.NotImplementedException();
	}
}

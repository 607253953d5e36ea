using UnityEngine;
using System;

// A looped sound of SoundControl (ambience, emotion, goal) that fades in / out
[System.Serializable]
public class SoundFader {

	public virtual void stop () {
		throw new System.NotImplementedException();
	}

	public virtual void fadeOut () {
		throw new System.NotImplementedException();
	}
}

/*
 * Ages a particle effect by match delta time, stops emission once max_lifetime is passed, and
 * destroys the object when its particles have died, or sooner when a set piece is pending but not
 * yet prepared outside replay mode.
 */
using UnityEngine;

[System.Serializable]
public class AutoDropFxHandler : MonoBehaviour {
	public	float max_lifetime;
	public	float current_lifetime;

	public ParticleSystem particle_system;

	protected MatchControl matchControl; 		//	Match control

	public virtual void Awake () {
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		particle_system = (ParticleSystem)GetComponent(typeof(ParticleSystem));
	}

	public virtual void Start () {}

	public virtual void setMaxLifeTime(float _life) {
		max_lifetime = _life;
	}

	// Update is called once per frame
	public virtual void Update () {
		current_lifetime += matchControl.getDeltaTime();
		if(current_lifetime > max_lifetime)
			particle_system.Stop();
		// Stopping first lets live particles fade before the object goes.
		if(!particle_system.IsAlive())
			Destroy(this.gameObject);
		// Rajada de emergencia
		if(matchControl.cobro != 0 && matchControl.estado_cobro != MatchControl.ESTADO_COBRO_PREPARADO && matchControl.replay_mode != MatchControl.REPLAY_MODE_ON)
			Destroy(this.gameObject);
	}
}

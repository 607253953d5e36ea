/*
 * Drives a crowd held in one particle system. Once the first particles appear, their lifetimes are
 * lengthened by random amounts, one time only. A start, locate, end sequence lets a caller place
 * each particle in turn at given coordinates, and the end step writes them all back.
 */
using UnityEngine; 

[System.Serializable]
public class CrowdCharactersEmmiter : MonoBehaviour {
	public int crowd_size = 0;
	public bool crowd_generated = false;
	private int crowd_character_type;
	private int crowd_character_state;
	private ParticleSystem.Particle[] sort_particle_list = null;
	private int sort_particle_index;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// crowd_generated makes the randomization run only once, on the first frame that has
		// particles.
		if(!crowd_generated && this.particleSystem.particleCount > 0){
			crowd_generated = true;
			this.randomizeCrowdFrames();
		}
	}
	public virtual void fillCrowd(){
		particleSystem.Emit(crowd_size);
	}
	public virtual void randomizeCrowdFrames(){
		ParticleSystem.Particle p;
		ParticleSystem.Particle[] crowd;
		
		crowd_size = particleSystem.particleCount;
		crowd = new ParticleSystem.Particle[crowd_size];
		particleSystem.GetParticles(crowd);
		
		for (int i = 0; i < crowd.Length; i++){
			p = crowd[i];
			// Adds a random 0 to 0.5 to each particle's lifetime so the particles do not stay in
			// step.
			p.lifetime = p.lifetime + 0.5f * Random.value;
			crowd[i] = p;
		}
		
		particleSystem.SetParticles (crowd, crowd_size);
	}
	
	public virtual void setCrowdCharacterType(int _type){
		this.crowd_character_type = _type;
	}
	
	public virtual void setCrowdCharacterState(int _state){
		this.crowd_character_state = _state;
	}
	///////////////////////////////////
	// Sorting methods
	///////////////////////////////////
	public virtual void startSortingProcess(){
		// Snapshot of the current particles; this must run before locateNextSortingParticle, which
		// reads this array.
		sort_particle_list = new ParticleSystem.Particle[particleSystem.particleCount];
		particleSystem.GetParticles(sort_particle_list);
		sort_particle_index = 0;
	}
	
	public virtual bool locateNextSortingParticle(float _pos_x, float _pos_y, float _pos_h){
		// Returns false once every particle in the snapshot has been placed, so callers loop until
		// it returns false.
		if(sort_particle_index >= sort_particle_list.Length)
			return false;
		Vector3 position = sort_particle_list[sort_particle_index].position;
		// _pos_y goes to the world z axis and _pos_h to the height axis y.
		position.x = _pos_x;
		position.z = _pos_y;
		position.y = _pos_h;
		sort_particle_list[sort_particle_index].position = position;
		sort_particle_index++;
		return true;
	}
	
	public virtual void endSortingProcess(){
		// Writes the positions back; particles the caller never reached keep their snapshot
		// positions.
		particleSystem.SetParticles(sort_particle_list, sort_particle_list.Length);
	}
	
	///////////////////////////////////
	// Utility, activation methods
	///////////////////////////////////
	public virtual void setActivated(bool _activated){
		particleSystem.active = _activated;
	}

	public virtual void Main () {
      
   }
}

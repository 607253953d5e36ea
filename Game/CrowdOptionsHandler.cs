/*
 * Switches all CrowdControl components under this object on or off together and remembers the last
 * requested state.
 */
using UnityEngine; 

[System.Serializable]
public class CrowdOptionsHandler : MonoBehaviour {
	private CrowdControl[] crowd_control_list;
	
	private bool activated = true;
	
	// Use this for initialization
	public virtual void Start () {
		// Collected once at Start, so setActivated must run after Start, and children added later
		// are not included.
		this.crowd_control_list = this.GetComponentsInChildren<CrowdControl>();
	}
	
	///////////////////////////////////
	// Utility, activation methods
	///////////////////////////////////
	public virtual void activate(){
		this.setActivated(true);
	}
	
	public virtual void deactivate(){
		this.setActivated(false);
	}
	
	public virtual void setActivated(bool _activated){
		this.activated = _activated;
		int i;
		i = 0;
		while(i < crowd_control_list.Length){
			crowd_control_list[i].setActivated(_activated);
			i++;
		}
	}
	
	public virtual bool isActivated(){
		return this.activated;
	}

	public virtual void Main () {
      
   }
}

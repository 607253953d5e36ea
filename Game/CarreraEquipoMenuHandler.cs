using UnityEngine;

[System.Serializable]
public class CarreraEquipoMenuHandler : MonoBehaviour {
	
	// Flag para mostrar las texturas del menu de carrera
	public bool is_enabled = true;
	
	// Use this for initialization
	public virtual void  Start (){
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
	}

	/// <summary>
	/// Only stores the flag; this class never reads it itself.
	/// </summary>
	public virtual void  setEnabled (   bool _e  ){
		is_enabled = _e;
	}
}

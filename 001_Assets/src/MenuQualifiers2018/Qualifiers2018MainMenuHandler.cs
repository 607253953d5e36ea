using UnityEngine;

// Menu principal del Qualifiers2018 (prefab_qualifiers2018_main_menu)
[System.Serializable]
public class Qualifiers2018MainMenuHandler : MonoBehaviour{

	public bool is_enabled = true;
	
	public virtual void setEnabled( bool _e ){
		is_enabled = _e;
	}//...setEnabled

}

using UnityEngine;
using System.Collections;

// Contenedor de info del Qualifiers2018 antes del menu principal (prefab_qualifiers2018_info_container), como CarreraInfoContainer:
// con el icono de carga, deja pasar un cuadro y abre el menu principal
[System.Serializable]
public class Qualifiers2018InfoContainer : MonoBehaviour{

	protected MatchControl matchControl;

	public virtual void Awake(){
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
	}

	public virtual void Start(){
		matchControl.gameControl.createLoadingIcon();
		StartCoroutine(openMainMenu());
	}

	public virtual IEnumerator openMainMenu(){
		// Waiting one frame lets the loading icon show before the main menu is built; the
		// container then removes itself.
		yield return null;
		matchControl.gameControl.destroyLoadingIcon();
		matchControl.gameControl.createQualifiers2018MainMenu();
		Destroy(gameObject);
	}

}

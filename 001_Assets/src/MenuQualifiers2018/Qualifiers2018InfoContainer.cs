using UnityEngine;

// Contenedor de info del Qualifiers2018 antes del menu principal (prefab_qualifiers2018_info_container), como CarreraInfoContainer
[System.Serializable]
public class Qualifiers2018InfoContainer : MonoBehaviour{

}

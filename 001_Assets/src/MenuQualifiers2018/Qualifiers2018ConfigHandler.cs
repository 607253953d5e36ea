using UnityEngine;

// Configuracion de un nuevo Qualifiers2018 (prefab_qualifiers2018_config)
[System.Serializable]
public class Qualifiers2018ConfigHandler : MonoBehaviour{

}

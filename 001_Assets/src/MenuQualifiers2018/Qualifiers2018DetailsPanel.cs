using UnityEngine;

// Panel de detalles: tabla de posiciones y calendario (GameControl.createQualifiers2018DetailsMenuHandler)
[System.Serializable]
public class Qualifiers2018DetailsPanel : MonoBehaviour{

}

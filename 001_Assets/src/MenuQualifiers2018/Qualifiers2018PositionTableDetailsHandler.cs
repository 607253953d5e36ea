using UnityEngine;

// Tabla de posiciones completa de la fase (GameControl.createQualifiers2018TablaPosicionesDetails)
[System.Serializable]
public class Qualifiers2018PositionTableDetailsHandler : MonoBehaviour{

}

using UnityEngine;

// Tabla de posiciones del menu principal del Qualifiers2018 (PositionTableData.POSITION_TABLE_QUALIFIERS2018)
[System.Serializable]
public class Qualifiers2018TablaPosiciones : Latam2015TablaPosiciones{

}

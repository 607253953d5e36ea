using UnityEngine;

// Calendario de la fase: una fila por fecha, con un Qualifiers2018SelectDateButton por fecha (GameControl.createQualifiers2018CalendarDetails)
[System.Serializable]
public class Qualifiers2018CalendarDetailsHandler : MonoBehaviour{

}

using UnityEngine;

// Ventana de progreso de competiciones y campaigns (GameControl.carrera_progress).
[System.Serializable]
public class ProgressWindow : MonoBehaviour
{
}

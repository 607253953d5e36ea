using UnityEngine;

// Menu to choose the shooter of a cobro (MatchControl.select_cobro_shooter_menu_prefab)
[System.Serializable]
public class IngameSelectShooter : MonoBehaviour 
{
}

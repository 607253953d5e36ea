using UnityEngine;

// Menu para cambiar de competicion en modo competiciones: muestra los torneos de la temporada visible_season
// (MenuSelectTournamentButtonSlide).
[System.Serializable]
public class SelectTournamentMenuHandler : MonoBehaviour {

	public int visible_season;
}

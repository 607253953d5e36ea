/*
 * Static season data: per-season reward and unlock tables, the tournament list for each season,
 * and the default special points awarded for winning a competition.
 */
using UnityEngine;

[System.Serializable]
public class Season 
{
	public int id;
	public string nombre;
	
	[System.NonSerialized]
	public static int[] num_competition_victories_needed = { 2, 3, 3, 4, 4, 4, 4 };
	[System.NonSerialized]
	public static int[] xp_award = { 80, 159, 238, 318, 397, 476, 555, 634, 713, 792, 871, 951, 1030, 1109, 1188, 1267, 1346, 1425, 1504, 1583, 1663, 1742, 1821, 1900, 1979, 2058, 2137, 2216, 2295, 2375, 2454, 2533, 2612, 2691, 2770, 2849, 2928, 3007 };
	[System.NonSerialized]
	public static int[] season_challenge_xp_award = { 25, 51, 76, 102, 127, 153, 178, 204, 229, 255, 280, 306, 331, 357, 382, 408, 433, 459, 484, 510 };
	[System.NonSerialized]
	public static int[] team_offer_level = { 2, 4, 7, 12, 14, 17 };
	[System.NonSerialized]
	public static int[] team_offer_season_level = { 4, 7, 10, 14, 17, 21 };
	[System.NonSerialized]
	public static int AVAILABLE_SEASON_COUNT = 6;

	public static Competicion[] getTournamentList( int _season_id )
	{
		// Asks each tournament builder for its full data.
		return getTournamentList( _season_id, true );
	}
	
	public static Competicion[] getTournamentList( int _season_id, bool _full_data )
	{
		// Only seasons 0, 1 and 2 have tournaments; any other id yields an empty array.
		switch( _season_id )
		{
			case 0:
				return new Competicion[] { Competicion.getTournament0101( _full_data ), Competicion.getTournament0102( _full_data ), Competicion.getTournament0103( _full_data ) };
			case 1:
				return new Competicion[] { Competicion.getTournament0201( _full_data ), Competicion.getTournament0202( _full_data ), Competicion.getTournament0203( _full_data ), Competicion.getTournament0204( _full_data ), Competicion.getTournament0205( _full_data ) };
			case 2:
				return new Competicion[] { Competicion.getTournament0301( _full_data ), Competicion.getTournament0302( _full_data ), Competicion.getTournament0303( _full_data ), Competicion.getTournament0304( _full_data ), Competicion.getTournament0305( _full_data ) };
		}
		return new Competicion[0];
	}
	
	public static float getDefaultCompetitionWinSpecialPointsAwardForSeason( int _season_id )
	{
		float season = _season_id;
		// Three plus floor(0.2s + (0.057s)^4): season 0 gives 3, season 5 gives 3 + floor(1.0066)
		// = 4, and season 10 gives 3 + floor(2.1056) = 5.
		return 3 + Mathf.Floor( 0.2f * season + Mathf.Pow( 0.057f * season, 4 ) );
	}
}

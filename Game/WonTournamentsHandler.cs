/*
 * Keeps the ids of won tournaments in an int array without duplicates and derives the next serial
 * id for a tournament from them.
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;

[System.Serializable]
public class WonTournamentsHandler
{
	public int[] won_tournament_list;
	
	public WonTournamentsHandler()
	{
		won_tournament_list = new int[0];
	}
	
	public WonTournamentsHandler( int[] _list )
	{
		won_tournament_list = _list;
	}
	
	public virtual void addWonTournamentList( int _won_tournament_id )
	{
		if( !isTournamentIdInWonList( _won_tournament_id ) )
		{
			// The array is copied into a UnityScript Array to append, then converted back to
			// int[].
			Array list = new Array( (IEnumerable)won_tournament_list );
	    	list.Add( _won_tournament_id );
    		won_tournament_list = list.ToBuiltin( typeof( int ) ) as int[];
		}
	}
	
	public virtual bool isTournamentIdInWonList( int _won_tournament_id )
	{
		for( int i = 0; i < won_tournament_list.Length; i++ )
			if( won_tournament_list[i] == _won_tournament_id)
				return true;
				
		return false;
	}
	
	public virtual int getTournamentIdAddSerial( int _tournament_id )
	{
		// Ids that are not multiples of 100 come back unchanged. For 300 with matching won ids 301
		// and 302 the result is 303; with none it is 301.
		if( _tournament_id / 100 * 100 != _tournament_id )
			return _tournament_id;
		
	    int ret_val = _tournament_id;
	    for( int i = 0; i < won_tournament_list.Length; i++ )
	    	if( Competicion.compareTournamentId( won_tournament_list[i], _tournament_id )  &&
	    			won_tournament_list[i] > ret_val )
	    		ret_val = won_tournament_list[i];
	    		
	    return ret_val + 1;
	}
	
	public override string ToString()
	{
		string ret_val = string.Empty;
		// The format is the count, then each id, all colon-separated, so {101, 205} gives
		// "2:101:205:".
		ret_val=won_tournament_list.Length + ":";
		for( int i = 0; i < won_tournament_list.Length; i++ )
			ret_val += won_tournament_list[i] + ":";
		
		return ret_val;
	}
}

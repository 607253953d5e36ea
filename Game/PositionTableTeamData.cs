/*
 * One team's row in a standings table: PositionTableData raises the counters for each result, the
 * getters derive the other columns, and isFirstThan decides the order.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class PositionTableTeamData
{
	public int team_id;
	public int team_original_pos;
	public string team_short_name;
		
	public int pj;
	public int pg;
	public int pe;
	
	public int gf;
	public int gc;
	
	public PositionTableTeamData( int _team_id, int _team_original_pos )
	{
		team_id = _team_id;
		team_original_pos = _team_original_pos;
		team_short_name = Teams.team_short_names[ _team_id ];
	}
	
	public virtual int getPJ()	{	return pj;	}
	public virtual int getPG()	{	return pg;	}
	public virtual int getPE()	{	return pe;	}
	/// <summary>
	/// Matches counted in pj but in neither pg nor pe.
	/// </summary>
	public virtual int getPP()	{	return (pj - pg - pe);	}
	
	public virtual int getGF()	{	return gf;	}
	public virtual int getGC()	{	return gc;	}
	public virtual int getGA()	{	return (gf - gc);	}

	/// <summary>
	/// Three points for each pg and one for each pe, so 4 and 2 give 14.
	/// </summary>
	public virtual int getPt()	{	return (3 * pg + 1 * pe);	}
	
	public virtual bool isFirstThan( PositionTableTeamData _other )
	{
		// Ranks by points, then gf - gc, then gf, then fewer gc, then short name by
		// string.CompareTo; identical rows return false both ways.
		if( getPt() > _other.getPt() )
			return true;
		else if( getPt() == _other.getPt() )
		{
			if( getGA() > _other.getGA() )
				return true;
			else if( getGA() == _other.getGA() )
			{
				if( getGF() > _other.getGF() )
					return true;
				else if( getGF() == _other.getGF() )
				{
					if( getGC() < _other.getGC() )
						return true;
					else if( getGC() == _other.getGC() )
					{
						if( team_short_name.CompareTo( _other.team_short_name ) < 0 )
							return true;
					}
				}
			}
		}
		return false;
	}
}

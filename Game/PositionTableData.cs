/*
 * Builds a group standings table. The constructor picks the Latam2015 or Qualifiers2018 data from
 * the main camera's MatchControl and tallies each result from dates already played into one
 * PositionTableTeamData per team; sort then orders the rows best first. getTeamPosition reads a
 * team's row index, which is its standing only after sort. A mode other than the two constants
 * leaves team_data null.
 */
using UnityEngine;

[System.Serializable]
public class PositionTableData
{
	[System.NonSerialized]
	public static int POSITION_TABLE_LATAM2015;
	[System.NonSerialized]
	public static int POSITION_TABLE_QUALIFIERS2018 = 1;
	
	public PositionTableTeamData[] team_data;
	
	public PositionTableData( int _mode )
	{
		if( _mode == POSITION_TABLE_QUALIFIERS2018 )
			loadQualifiers2018PositionTableData();
		else if( _mode == POSITION_TABLE_LATAM2015 )
			loadLatam2015PositionTableData();
	}
	
	// El grupo del usuario en el Latam2015 (Latam2015Data.group_rival_teams, por indice de grupo) con las fechas jugadas
	public virtual void loadLatam2015PositionTableData()
	{
		MatchControl matchControl = Camera.main.GetComponent<MatchControl>();
		
		loadFromRivalsList( matchControl.latam2015.group_rival_teams, matchControl.latam2015.group_scores, matchControl.latam2015.current_group_match );
	}
	
	// _scores: por fecha, un resultado por equipo (sus goles en x); se cuentan las fechas antes de _current_match
	public virtual void loadFromRivalsList( int[] _teams, SimpleVector[] _scores, int _current_match )
	{
		int date_index;
		SimpleVector score;
		int i;
		
		team_data = new PositionTableTeamData[ _teams.Length ];
		for( i = 0; i < team_data.Length; i++ )
			team_data[i] = new PositionTableTeamData( _teams[i], i );
		
		for( date_index = 0; date_index < _current_match; date_index++ )
			for( i = 0; i < _teams.Length; i++ )
			{
				// Scores are stored date by date with one entry per team, so with 4 teams the
				// entry for team 1 on date 2 is 2*4+1 = 9. A null entry adds nothing for that
				// team.
				score = _scores[ date_index * _teams.Length + i ];
				if( score != null )
				{
					addTeamMatchData( i, (int)score.x, (int)score.y );
					team_data[i].pj++;
				}
			}
	}
	
	public virtual void loadQualifiers2018PositionTableData()
	{
		MatchControl matchControl = Camera.main.GetComponent<MatchControl>();
		
		int date_index;
		int match_index;
		int team_id;
		SimpleVector score;
		int i;
		
		team_data = new PositionTableTeamData[ matchControl.qualifiers2018.group_rival_teams.Length ];
		for( i = 0; i < team_data.Length; i++ )
			team_data[i] = new PositionTableTeamData( matchControl.qualifiers2018.group_rival_teams[i], i );
		
		if( matchControl.qualifiers2018.current_group_match > 0 )
		{
			for( i = 0; i < matchControl.qualifiers2018.group_rival_teams.Length; i++ )
			{
				team_id = matchControl.qualifiers2018.group_rival_teams[i];
					
				team_data[i].pj = 0;
				for( date_index = 0; date_index < matchControl.qualifiers2018.current_group_match; date_index++ )
				{
					match_index = matchControl.qualifiers2018.getTeamMatchIndexOnDate( team_id, date_index );
					// A match_index of -1 is skipped, so that date adds nothing for the team.
					if( match_index != -1 )
					{
						score = matchControl.qualifiers2018.group_scores[ date_index * matchControl.qualifiers2018.num_group_matches_on_date + match_index ];
						// Scores hold goals in x for the fixture's x team, so the pair is swapped
						// when this team is the y side.
						if( matchControl.qualifiers2018.group_calendar[ date_index ].partidos_por_fecha[match_index].x == team_id )
							addTeamMatchData( i, (int)score.x, (int)score.y );
						else
							addTeamMatchData( i, (int)score.y, (int)score.x );
						team_data[i].pj++;
					}
				}
			}
		}
	}
	
	public virtual void addTeamMatchData( int _team_index, int _team_score, int _rival_score )
	{
		// Losses are not counted here; PositionTableTeamData derives them from the played count.
		if( _team_score > _rival_score )
			team_data[_team_index].pg++;
		else if( _team_score == _rival_score )
			team_data[_team_index].pe++;
			
		team_data[_team_index].gf += _team_score;
		team_data[_team_index].gc += _rival_score;
	}
	
	public virtual void sort()
	{
		MatchControl matchControl = Camera.main.GetComponent<MatchControl>();
		
		PositionTableTeamData tmp_data;
		
		// Exchange sort: each later row that isFirstThan the row at i is swapped into i, so after
		// pass i that slot holds the best remaining row.
		for( int i = 0; i < team_data.Length - 1; i++ )
			for( int j = i + 1; j < team_data.Length; j++ )
				if( team_data[j].isFirstThan( team_data[i] ) )
				{
					tmp_data = team_data[i];
					team_data[i] = team_data[j];
					team_data[j] = tmp_data;
				}
	}
	
	public virtual int getTeamPosition( int _team_id )
	{
		for( int i = 0; i < team_data.Length; i++ )
			if( team_data[i].team_id == _team_id )
				return i;
				
		return -1;
	}
}

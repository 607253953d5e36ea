using UnityEngine;

// Team names, flags and score at the top of the screen during the match (GameControl.ingame_team_flags)
[System.Serializable]
public class IngameTeamFlags
{
	public bool visible;
	
	public float pos_y;
	public Vector2 team_name_size;		// size of a team name label (the clock uses its height)

	public virtual void setVisible( bool _visible )
	{
		throw new System.NotImplementedException();
	}

	public virtual void setTextScore( int _team, int _score )
	{
		throw new System.NotImplementedException();
	}

	public virtual void renderGui()
	{
		throw new System.NotImplementedException();
	}
}

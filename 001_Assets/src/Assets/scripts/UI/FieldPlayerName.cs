using UnityEngine;

// Name of the controlled player, drawn over him on the field (MatchControl.field_player_names, one by team)
[System.Serializable]
public class FieldPlayerName
{
	public Vector2 base_position;		// screen position of the name, GUI coordinates

	private MatchControl matchControl;

	public FieldPlayerName( MatchControl _matchControl )
	{
		matchControl = _matchControl;
	}

	public virtual void configureScaling( float _screen_scale )
	{
		throw new System.NotImplementedException();
	}

	public virtual void setPlayer( PlayerControl _player_control )
	{
		throw new System.NotImplementedException();
	}

	public virtual void clearPlayer()
	{
		throw new System.NotImplementedException();
	}

	public virtual void setVisible( bool _visible )
	{
		throw new System.NotImplementedException();
	}

	public virtual void render()
	{
		throw new System.NotImplementedException();
	}
}

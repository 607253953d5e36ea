using UnityEngine;

// MatchControl: los dos equipos del partido, como createSimpleTeam arma el equipo 0.
public partial class MatchControl : MonoBehaviour
{
	// los jugadores de gameControl.team_id[0] y [1] (sus uniformes ya elegidos: GameControl.selectUniforms), en su
	// formacion y con sus habilidades, y sus sustituciones (las del menu de estrategia antes del partido no cuentan);
	// luego startLoadingResources carga sus texturas
	public virtual void createTeams ()
	{
		int team;

		for (team = 0; team < 2; team++)
		{
			createTeam (team);
			loadTeamFormation (team);
			configTeamFormation (team, FormationData.CONFIG_MODE_DEFAULT);
			configPlayersTeamPositions (team);
			substitution_queue_count [team] = 0;
			// substitution_data is shared by both teams, so each team starts with half of its
			// entries: 6 entries give 3 substitutions per team
			substitutions_left [team] = substitution_data.Length / 2;
		}
		fillAllPlayersStats ();
	}
}

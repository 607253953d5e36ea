using UnityEngine;

// Menu de entrenamiento del equipo (Qualifiers2018, GameControl.prefab_qualifiers2018_team_training_menu):
// el equipo (StTeam) y la ficha del jugador elegido (player_info1).
[System.Serializable]
public class TeamTrainingMenuHandler : StrategyStubMenu
{
	public bool is_enabled = true;
	public int selected_player_team_index;
	public MainMenuButton button_exit;

	public override void OnGUI()
	{
		throw new System.NotImplementedException();
	}

	public override void showHelp()
	{
		throw new System.NotImplementedException();
	}

	// el mensaje de puntos de entrenamiento
	public virtual void updateSkillPointsMsgRect()
	{
		throw new System.NotImplementedException();
	}
}

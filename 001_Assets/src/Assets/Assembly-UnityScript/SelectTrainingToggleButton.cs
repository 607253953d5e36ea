using UnityEngine;

// Opcion de entrenamiento de ConfirmTrainingMsgBoxHandler (hijo 0, y sus copias): muestra el coste (button_msg)
// y al pulsarla queda elegida como el entrenamiento de su confirm_training_msgbox.
[System.Serializable]
public class SelectTrainingToggleButton : ToggleButton
{
	public string button_msg;
	public float button_bright_margin;
	public bool is_affordable;		// el equipo tiene puntos para pagarlo
	
	[HideInInspector]
	public ConfirmTrainingMsgBoxHandler confirm_training_msgbox;
	[HideInInspector]
	public StatsTrainingData stats_training_data;
	
	public virtual void setStatsTrainingData( StatsTrainingData _stats_training_data )
	{
		stats_training_data = _stats_training_data;
	}
	
	// elige este entrenamiento en confirm_training_msgbox
	public virtual void onClick()
	{
		throw new System.NotImplementedException();
	}
}

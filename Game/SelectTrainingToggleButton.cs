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
	
	// el nombre del entrenamiento y su coste; pulsarla la elige (una elegida no se apaga al pulsarla)
	public override void renderGui()
	{
		// Read before base.renderGui(), which may flip state on a press; a change between the two
		// means this frame's press.
		bool was_selected = state;
		MatchControl matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
		base.renderGui();
		if( !is_visible ) return;
		GUI.Label( button_rect, stats_training_data.name + button_msg, is_affordable ? matchControl.default_white_center_style : matchControl.default_black_center_style );
		// Fires on either change. onClick sets this button's state back to true, so pressing an
		// option that is already chosen leaves it chosen.
		if( state != was_selected ) onClick();
	}
	
	// elige este entrenamiento en confirm_training_msgbox
	public virtual void onClick()
	{
		int i;
		// Exactly one option stays on: every other button in the box is turned off.
		for( i = 0; i < confirm_training_msgbox.training_buttons.Length; i++ )
			confirm_training_msgbox.training_buttons[i].state = (confirm_training_msgbox.training_buttons[i] == this);
		confirm_training_msgbox.selected_training_id = stats_training_data.id;
		gameControl.qualifiers2018_team_training_menu.player_info1.setShowPlayerFutureTraining( stats_training_data );
	}
}

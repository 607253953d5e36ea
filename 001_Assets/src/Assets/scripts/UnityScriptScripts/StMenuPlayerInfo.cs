using UnityEngine;

// Ficha de un jugador en el menu de estrategia (prefab_strategy_player_info): sus estadisticas,
// y con setShowPlayerFutureTraining() como quedarian tras un entrenamiento.
[System.Serializable]
public class StMenuPlayerInfo : MonoBehaviour {
	public float CARD_WIDTH;
	public float CARD_SHADOW_WIDTH;
	public float MARGIN;
	public Vector2 FONT_SIZE;

	public int team;
	public int index;
	public int mytag;
	public float pos_x;
	public Rect background_draw_rect;

	[HideInInspector]
	public int player_team_pos_index = -1;	// -1: ningun jugador
	[HideInInspector]
	public StatsTrainingData show_player_future_training;	// null: sin entrenamiento

	public virtual void Configure() {
		throw new System.NotImplementedException();
	}

	public virtual void setPosX(float _pos_x) {
		pos_x = _pos_x;
	}

	public virtual void calcPosY() {
		throw new System.NotImplementedException();
	}

	public virtual void setPlayerTeamPosIndex(int _index) {
		player_team_pos_index = _index;
	}

	public virtual void setShowPlayerFutureTraining(StatsTrainingData _training) {
		show_player_future_training = _training;
	}

	public virtual void renderGui() {
		throw new System.NotImplementedException();
	}
}

using UnityEngine;

// Dibujo del equipo en el campo del menu de estrategia: una camiseta por jugador (en el campo y en el banco).
// Se eligen jugadores tocandolos (player_selection, hasta max_selected_players_count).
[System.Serializable]
public class StTeam : MonoBehaviour {
	public float img_width;
	public int mode;	// el StrategyStubMenu.STRATEGY_MODE_* del menu
	public int max_selected_players_count;
	public bool[] player_selection;
	public bool is_enabled = true;

	public virtual void Configure() {
		throw new System.NotImplementedException();
	}

	public virtual void renderGui() {
		throw new System.NotImplementedException();
	}

	public virtual void setEnabled(bool _e) {
		is_enabled = _e;
	}

	public virtual void clearSelection() {
		throw new System.NotImplementedException();
	}

	public virtual void selectPlayer(int _player_index) {
		throw new System.NotImplementedException();
	}

	public virtual void drawDefaultTShirtFromInFieldPlayer(int _player_index) {
		throw new System.NotImplementedException();
	}

	public virtual void drawDefaultTShirtFromInBenchPlayer(int _bench_index) {
		throw new System.NotImplementedException();
	}

	public virtual float getDefaultTShirtFromInFieldPlayer_RenderPosX(int _player_index) {
		throw new System.NotImplementedException();
	}

	public virtual float getDefaultTShirtFromInFieldPlayer_RenderPosY(int _player_index) {
		throw new System.NotImplementedException();
	}

	public virtual float getDefaultTShirtFromInFieldPlayer_RenderStartPosX(int _player_index) {
		throw new System.NotImplementedException();
	}

	public virtual float getDefaultTShirtFromInFieldPlayer_RenderStartPosY(int _player_index) {
		throw new System.NotImplementedException();
	}
}

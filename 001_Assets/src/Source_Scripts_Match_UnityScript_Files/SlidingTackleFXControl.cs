using UnityEngine;

// Particulas de la barrida (sliding tackle): MatchControl la instancia de prefab_tackle_particles
[System.Serializable]
public class SlidingTackleFXControl : MonoBehaviour
{
    public virtual void action()
    {
        throw new System.NotImplementedException();
    }

    public virtual void enableEmission(PlayerControl _player_control)
    {
        throw new System.NotImplementedException();
    }

    public virtual void disableEmission()
    {
        throw new System.NotImplementedException();
    }
}

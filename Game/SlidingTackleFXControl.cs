using UnityEngine;

// Particulas de la barrida (sliding tackle): MatchControl la instancia de prefab_tackle_particles
// MatchControl.handleTackleParticles la enciende mientras el defensa con barrida especial (moral al maximo) entra o va a entrar,
// y la mueve cada frame (action): las particulas salen de los pies del jugador, del color de su poder
[System.Serializable]
public class SlidingTackleFXControl : MonoBehaviour
{
    public ParticleSystem particle_system;

    private PlayerControl player_control;

    public virtual void Awake()
    {
        particle_system = (ParticleSystem)GetComponentInChildren(typeof(ParticleSystem));
        // Silent until enableEmission gives it a player.
        particle_system.enableEmission = false;
    }

    public virtual void action()
    {
        // Null after disableEmission; the effect then stays where it last was.
        if (player_control != null)
            transform.position = new Vector3(player_control.posX(), 0, player_control.posY());
    }

    public virtual void enableEmission(PlayerControl _player_control)
    {
        player_control = _player_control;
        // Needs at least one special tackle; the colour comes from the first one.
        particle_system.startColor = _player_control.player_stats_control.special_tackles[0].getStyleColor();
        particle_system.enableEmission = true;
    }

    public virtual void disableEmission()
    {
        player_control = null;
        particle_system.enableEmission = false;
    }
}

using System;

[Serializable]
public class RivalDefenderData
{
	public PlayerControl rival_defender;						// defender
	
	public float rival_dist_to_pwb_pow2;			// defender distance from the pwb player ball
	
	public bool useful;	// while being edited, determines if the defender will stay in the defender list or not
	
	public RivalDefenderData()
	{
	}
	
	/// <summary>
	/// Both fields are overwritten, so a reused instance takes the new defender while useful keeps
	/// its old value.
	/// </summary>
	public virtual void recordDistToPWBPow2(PlayerControl _rival_defender,PlayerControl _pwb_control)
	{
		rival_defender=_rival_defender;
		rival_dist_to_pwb_pow2=_rival_defender.getDistToPlayerPow2_ByControl(_pwb_control);
	}
}

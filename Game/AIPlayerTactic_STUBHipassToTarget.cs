/// <summary>
/// Starts a high pass toward a point with no receiver as soon as the tactic starts. Subclasses
/// supply the point by overriding getTargetPos, whose base version returns null.
/// </summary>
[System.Serializable]
public class AIPlayerTactic_STUBHipassToTarget : AIPlayerTactic
{
	public AIPlayerTactic_STUBHipassToTarget(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{
	}
	
	public override void start()
	{
		SimpleVector target_pos = null;
		
		target_pos = getTargetPos();
		
		matchControl.startHiPassData(team, null, target_pos);
	}
	
	public virtual SimpleVector getTargetPos()
	{
		return null;
	}
}

/// <summary>
/// Aims a goal-kick high pass at (±16, 8) mirrored by team_sign, with the x side picked by
/// GameUtils.RandomPlusOrMinus.
/// </summary>
[System.Serializable]
public class AIPlayerTactic_TWBCobroSaqueDeMetaHipassLong : AIPlayerTactic_STUBHipassToTarget
{
	public AIPlayerTactic_TWBCobroSaqueDeMetaHipassLong(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{
	}
	
	public override SimpleVector getTargetPos()
	{
		return new SimpleVector(-16*GameUtils.RandomPlusOrMinus()*team_sign, 8*team_sign);
	}
}

/*
 * Set-piece strategies with no tick logic of their own; whatever they do is chosen in start.
 */
using UnityEngine;


// COBROS
[System.Serializable]
public class AIPlayerStrategy_TWBCobroSaqueDeMetaHipassLong: AIPlayerStrategy
{
	public AIPlayerStrategy_TWBCobroSaqueDeMetaHipassLong (MatchControl _matchControl, int _team, int _id) : base (_matchControl, _team, _id)
	{
	}

	public override void start ()
	{
	}
}


// COBROS
[System.Serializable]
public class AIPlayerStrategy_TWBCobroSaqueDeMetaQuickpassLong: AIPlayerStrategy
{
	public AIPlayerStrategy_TWBCobroSaqueDeMetaQuickpassLong (MatchControl _matchControl, int _team, int _id) : base (_matchControl, _team, _id)
	{
	}

	public override void start ()
	{
		// The tactic is set once here, and nothing in this class issues it again.
		setPlayerTactic (AIPlayerTactic.TWB_COBRO_SAQUE_DE_META_QUICKPASS_LONG);
	}
}


// COBROS
[System.Serializable]
public class AIPlayerStrategy_TWBCobroTiroLibreShoot: AIPlayerStrategy
{
	public AIPlayerStrategy_TWBCobroTiroLibreShoot (MatchControl _matchControl, int _team, int _id) : base (_matchControl, _team, _id)
	{
	}

	/// <summary>
	/// Reuses the PWB shoot-to-best-target tactic instead of a TWB_COBRO tactic like the goal-kick
	/// strategy above.
	/// </summary>
	public override void start ()
	{
		setPlayerTactic (AIPlayerTactic.PWB_SHOOT_TO_BEST_TARGET);
	}
}

/// <summary>
/// On start, puts the team into the TUTORIAL_PWB_GO tactic; action is not overridden here.
/// </summary>
[System.Serializable]
public class AITeamStrategy_TutorialPWBGo : AITeamStrategy {
	public AITeamStrategy_TutorialPWBGo(MatchControl _matchControl, int _team, int _id): base(_matchControl, _team, _id) { }
	public override void start() => setTeamTactic (AITeamTactic.TUTORIAL_PWB_GO);
}

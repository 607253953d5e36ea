/// <summary>
/// Pairs a team strategy id with a chance value, both stored as given.
/// </summary>
[System.Serializable]
public class AITeamStrategyChanceData
{
    public int strategy_id;
    public float chance;

    public AITeamStrategyChanceData(int _id, float _chance)
    {
        strategy_id = _id;
        chance = _chance;
    }
}

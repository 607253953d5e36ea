/*
 * Picks the receiver for a long goal-kick quick pass. It scans a line of the team's players,
 * scores each as an aerial duelist and returns one of the two best at random.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerTactic_TWBCobroSaqueDeMetaQuickpassLong : AIPlayerTactic_STUBQuickpassToPlayer
{
	public AIPlayerTactic_TWBCobroSaqueDeMetaQuickpassLong(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{
	}
	
	public override PlayerControl getReceptorControl()
	{
		int initial_player_index;
		int num_lined_players;
		
		PlayerControl target_player = null;
		
		PlayerControl player = null;
		float attack_power;
		PlayerControl[] best_aerial_duelists = new PlayerControl[2];
		float[] best_aerial_duelists_attack_power = new float[2];
		
		if(matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(team, 4)] > 1)
		{
			initial_player_index = matchControl.first_line_player[matchControl.getLineaGlobalIndex(team, 4)];
			num_lined_players = matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(team, 4)];
		}
		else
		{
			initial_player_index = matchControl.first_line_player[matchControl.getLineaGlobalIndex(team, 3)];
			num_lined_players = matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(team, 4)] + matchControl.num_jugadores_linea[matchControl.getLineaGlobalIndex(team, 3)];
		}
		
		for(int i=0; i<num_lined_players; i++)
		{
			player = matchControl.players[initial_player_index + i];
			
			// The score is the larger of pass skill plus the air-duel bonus and dribbling skill.
			attack_power = Mathf.Max((player.player_stats_control.passSkill() + PlayerStatsControl.PVP_AIR_DUEL_ACTION_BONUS), player.player_stats_control.dribblingSkill());
			
			// Keeps the top two. For example, scores 5, 7 and 6 give [5,0], then [7,5], then
			// [7,6]. Scores of zero or less never enter, so a slot can stay null.
			if(attack_power > best_aerial_duelists_attack_power[0])
			{
				best_aerial_duelists[1] = best_aerial_duelists[0];
				best_aerial_duelists_attack_power[1] = best_aerial_duelists_attack_power[0];
				
				best_aerial_duelists_attack_power[0] = attack_power;
				best_aerial_duelists[0] = player;
			}
			else if(attack_power > best_aerial_duelists_attack_power[1])
			{
				best_aerial_duelists_attack_power[1] = attack_power;
				best_aerial_duelists[1] = player;
			}
		}
		
		// Even odds between the two slots; a null second slot yields a null receiver, and action
		// then retries.
		if(UnityEngine.Random.value >= 0.5f)
			target_player = best_aerial_duelists[0];
		else
			target_player = best_aerial_duelists[1];
		
		return target_player;
	}
}

/*
 * Starts a cross once. start takes the team's line at global index 6 and picks its last player
 * when the AI player's signed X is negative, otherwise its first player. It then starts a high
 * pass to that player's X, at penalty-spot distance in from the +team_sign end.
 */
using System;

[Serializable]
public class AIPlayerTactic_FINCrosscenterAndShoot : AIPlayerTactic_STUBQuickpassToPlayer {

	public AIPlayerTactic_FINCrosscenterAndShoot( MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id) {
	
	}

	public override void start() {
		
		int target_player_index;
		PlayerControl target_player = null;
		
		int dest_line_index;
		float dest_field_pos_y;
		
		SimpleVector ball_dest = null;
		
		updateAiControlledPlayer();
		
		dest_field_pos_y = MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.PENALTY_POINT_DIST_TO_GOAL;
		
		dest_line_index = matchControl.getLineaGlobalIndex(team, 6);
		target_player_index = matchControl.first_line_player[dest_line_index];
		
		if (ai_controlled_player.posX() * team_sign < 0) {
		
			target_player_index += matchControl.num_jugadores_linea[dest_line_index] - 1;

		}
			
		target_player = matchControl.getPlayer(target_player_index);
		
		ball_dest = new SimpleVector(target_player.posX(), dest_field_pos_y * team_sign);
		matchControl.startHiPassData(team, target_player, ball_dest);
	}
	
	/// <summary>
	/// Left empty so no per-frame behaviour runs after the pass is started.
	/// </summary>
	public override void action() {
		
	}
	
}

/*
 * Picks a pass point for the finisher. It collects rivals inside a 20 × 8 box centred on the pass
 * target, sorts them by X, lists the gaps between them, and aims at the midpoint of the widest gap
 * at the target's Y. With an aggressive strategy the point moves 5 units further in team_sign Y.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class AIPlayerTactic_PWBFindLOSForPassToFinisher : AIPlayerTactic_PWBFindLOSForPassToTeammate {

	public AIPlayerTactic_PWBFindLOSForPassToFinisher( MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id) {
	
	}

	public override SimpleVector getDefaultTransportPassTargetPos() {

		SimpleVector test_pos = null;
		Rect ret;
		PlayerControl passtarget;
		float space_midpoint;
		float area_width;
		float area_height;

		passtarget = getPassTargetPlayer();

		area_width = 20;
		area_height = 8;
	
		ret = new Rect(passtarget.posX() - 0.5f * area_width, passtarget.posY() - 0.5f * area_height, area_width, area_height);
		
		matchControl.clearExceptList();
				
		// 11 × (1 - team) gives 11 for team 0 and 0 for team 1, so that rival index is left out of
		// the search.
		matchControl.except_list[0] = 11 * (1 - team);
		
		// Results go into buffers held on the player-control object, and each step below reads
		// what the previous step wrote there.
		getPlayerControlObject().found_players_count = GameUtils.getPlayersInsideRect_Controls(matchControl, 1-team, ret, false, matchControl.except_list, getPlayerControlObject().found_players_list);
				
		SpaceBetweenPlayersData.sortPlayerListFromMinXToMaxX(getPlayerControlObject().found_players_list, getPlayerControlObject().found_players_count);
	
		// Gaps are computed relative to the pass target, with 0.75 × GOAL_AREA_HALF_SIZE_X passed
		// as a parameter.
		getPlayerControlObject().spaces_between_rivals_count = SpaceBetweenPlayersData.getSpaceBetweenRivalPlayersList(getPlayerControlObject().spaces_between_rivals_list, passtarget, 0.75f * MatchControl.GOAL_AREA_HALF_SIZE_X, getPlayerControlObject().found_players_list, getPlayerControlObject().found_players_count);
		getPlayerControlObject().best_space_between_rivals = SpaceBetweenPlayersData.getWiderSpaceBetweenRivals(passtarget, getPlayerControlObject().spaces_between_rivals_list, getPlayerControlObject().spaces_between_rivals_count);
		
		space_midpoint = getPlayerControlObject().best_space_between_rivals.getSpaceMidpoint();
		
		test_pos = new SimpleVector(space_midpoint, passtarget.posY());

		test_pos.add(getPassRelativeTranslation());
		
		return test_pos;

	}
	
	/// <summary>
	/// A zero vector unless the strategy is aggressive, in which case the offset is 5 units in
	/// team_sign Y.
	/// </summary>
	public virtual SimpleVector getPassRelativeTranslation() {

		if (!getPlayerControlObject().ai_strategy.is_aggressive_strat) {

			return new SimpleVector();
		
		}
		
		return new SimpleVector(0f, 5 * team_sign);
	
	}
	
}

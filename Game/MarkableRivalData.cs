/*
 * Keeps a rival player with a squared distance from that rival to a given player. The distance is
 * measured to the player's base field position, or to the player's current field position when the
 * rival is near that player's own end. Static helpers compute squared distances and plain axis
 * gaps to those positions.
 */
using UnityEngine;

[System.Serializable]
public class MarkableRivalData {
	
	public PlayerControl rival_player;
	public float dist_pow2;

	public virtual void  calcDistToPlayerBaseFieldPos_Pow2 ( PlayerControl _player_control  )  {
		dist_pow2 = getDist_FromRivalPlayerToMarkerBaseFieldPos_Pow2(this.rival_player, _player_control);
	}
	
	/// <summary>
	/// The rival's Y is first multiplied by the player's team sign. The rival then counts as near
	/// when it lies within the goal area depth plus one unit of that end; otherwise
	/// getDistToPlayerPow2_ByControl supplies the value.
	/// </summary>
	public virtual void  calcDistToPlayerFieldPos_Pow2 ( PlayerControl _player_control  )  {
		//BOSS CORRECTION:
		if(this.rival_player.posY() * _player_control.teamSign() <= ( -(MatchControl.getFIELD_HALF_HEIGHT()) + MatchControl.GOAL_AREA_SIZE_Y + 1 ) ) {
			//BOSS GET REAL DIST
			this.dist_pow2 = getDist_FromRivalPlayerToMarkerFieldPos_Pow2(this.rival_player, _player_control);
		}
		else {
			this.dist_pow2 = this.rival_player.getDistToPlayerPow2_ByControl(_player_control);
		}
	}
	
//	BOSS GET DISTANCE FROM RIVAL TO MARKER POSITION; RANGE: 0.0f - infinity
	public static float getDist_FromRivalPlayerToMarkerBaseFieldPos_Pow2 ( PlayerControl _rival_player, PlayerControl _marker_player  )  {
		SimpleVector base_field_pos_xy = null;
		float dist_x;
		float dist_y;
		base_field_pos_xy = _marker_player.getFieldBasePosXY();
		dist_x = _rival_player.posX() - base_field_pos_xy.x;
		dist_y = _rival_player.posY() - base_field_pos_xy.y;
		// No square root is taken: a gap of (3, 4) gives 25.
		return (dist_x * dist_x) + (dist_y * dist_y);
	}
	
	public static float getDist_FromRivalPlayerToMarkerFieldPos_Pow2 ( PlayerControl _rival_player, PlayerControl _marker_player  )  {
		SimpleVector field_pos_xy = null;
		float dist_x;
		float dist_y;
		field_pos_xy = _marker_player.getFieldPosXY();
		dist_x = _rival_player.posX() - field_pos_xy.x;
		dist_y = _rival_player.posY() - field_pos_xy.y;
		return (dist_x * dist_x) + (dist_y * dist_y);
	}
	
	/// <summary>
	/// Returns the absolute, unsquared Y gap: rival Y 12 and base Y 5 give 7. The X helper below
	/// does the same on X.
	/// </summary>
	public static float getDistY_FromRivalPlayerToMarkerBaseFieldPos_Pow2 ( PlayerControl _rival_player, PlayerControl _marker_player  )  {
		float base_field_pos_y;
		base_field_pos_y = _marker_player.getField_basePosY();
		return Mathf.Abs(_rival_player.posY() - base_field_pos_y);
	}
	
	public static float getDistX_FromRivalPlayerToMarkerBaseFieldPos_Pow2 ( PlayerControl _rival_player, PlayerControl _marker_player  )  {
		float base_field_pos_x;
		base_field_pos_x = _marker_player.getField_basePosX();
		return Mathf.Abs(_rival_player.posX() - base_field_pos_x);
	}
}

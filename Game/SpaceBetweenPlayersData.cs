using System;
using UnityEngine;

/// <summary>
/// Describes one horizontal stretch of the field, given as x from start to end, for
/// data_owner_player. Each bound comes either from a plain x value or from the position of a
/// player.
/// </summary>
[System.Serializable]
public class SpaceBetweenPlayersData {
	/// <summary>
	/// Each player claims half of this fraction of the gap to each neighbour in its line. With
	/// neighbours at x 0 and 10, they claim up to 4 and from 6, so 4..6 is left to neither.
	/// </summary>
	[System.NonSerialized]
	public static float PLAYER_OWN_LINE_SPACE_USAGE = 0.8f; // [0 - 1] Que porcentaje del espacio disponible usar

	// Public Fields
	/// <summary>The space_x_start.</summary>
	public float space_x_start;
	/// <summary>The space_x_end.</summary>
	public float space_x_end;
	/// <summary>The space_width.</summary>
	public float space_width;
	/// <summary>The player_on_x_start.</summary>
	public PlayerControl player_on_x_start;
	/// <summary>The player_on_x_end.</summary>
	public PlayerControl player_on_x_end;
	/// <summary>The data_owner_player.</summary>
	public PlayerControl data_owner_player;
	/// <summary>The data_owner_ai_mode.</summary>
	public int data_owner_ai_mode;
	/// <summary>The calculation_mode.</summary>
	public int calculation_mode;

	// Constructors
	/// <summary>Initializes a new instance of the SpaceBetweenPlayersData class.</summary>
	/// <param name="_data_owner_player">The _data_owner_player.</param>
	/// <param name="_space_x_start">The _space_x_start.</param>
	/// <param name="_space_x_end">The _space_x_end.</param>
	public SpaceBetweenPlayersData(
		PlayerControl _data_owner_player, float _space_x_start, float _space_x_end
	) {build(
		_data_owner_player, _space_x_start, _space_x_end, true
	);}
	/// <summary>Initializes a new instance of the SpaceBetweenPlayersData class.</summary>
	/// <param name="_data_owner_player">The _data_owner_player.</param>
	/// <param name="_player_on_x_start">The _player_on_x_start.</param>
	/// <param name="_player_on_x_end">The _player_on_x_end.</param>
	public SpaceBetweenPlayersData(
		PlayerControl _data_owner_player, PlayerControl _player_on_x_start, PlayerControl _player_on_x_end
	) {build(
		_data_owner_player, _player_on_x_start, _player_on_x_end, true
	);}
	/// <summary>Initializes a new instance of the SpaceBetweenPlayersData class.</summary>
	/// <param name="_data_owner_player">The _data_owner_player.</param>
	/// <param name="_space_x_start">The _space_x_start.</param>
	/// <param name="_player_on_x_end">The _player_on_x_end.</param>
	public SpaceBetweenPlayersData(
		PlayerControl _data_owner_player, float _space_x_start, PlayerControl _player_on_x_end
	) {build(
		_data_owner_player, _space_x_start, _player_on_x_end, true
	);}
	/// <summary>Initializes a new instance of the SpaceBetweenPlayersData class.</summary>
	/// <param name="_data_owner_player">The _data_owner_player.</param>
	/// <param name="_player_on_x_start">The _player_on_x_start.</param>
	/// <param name="_space_x_end">The _space_x_end.</param>
	public SpaceBetweenPlayersData(
		PlayerControl _data_owner_player, PlayerControl _player_on_x_start, float _space_x_end
	) {build(
		_data_owner_player, _player_on_x_start, _space_x_end, true
	);}

	/// <summary>Initializes a new instance of the SpaceBetweenPlayersData class.</summary>
	/// <param name="_data_owner_player">The _data_owner_player.</param>
	/// <param name="_space_x_start">The _space_x_start.</param>
	/// <param name="_space_x_end">The _space_x_end.</param>
	/// <param name="_calc_space_limits">The _calc_space_limits.</param>
	public SpaceBetweenPlayersData(
		PlayerControl _data_owner_player, float _space_x_start, float _space_x_end, bool _calc_space_limits
	) {build(
		_data_owner_player, _space_x_start, _space_x_end, _calc_space_limits
	);}
	/// <summary>Initializes a new instance of the SpaceBetweenPlayersData class.</summary>
	/// <param name="_data_owner_player">The _data_owner_player.</param>
	/// <param name="_player_on_x_start">The _player_on_x_start.</param>
	/// <param name="_player_on_x_end">The _player_on_x_end.</param>
	/// <param name="_calc_space_limits">The _calc_space_limits.</param>
	public SpaceBetweenPlayersData(
		PlayerControl _data_owner_player, PlayerControl _player_on_x_start, PlayerControl _player_on_x_end, bool _calc_space_limits
	) {build(
		_data_owner_player, _player_on_x_start, _player_on_x_end, _calc_space_limits
	);}
	/// <summary>Initializes a new instance of the SpaceBetweenPlayersData class.</summary>
	/// <param name="_data_owner_player">The _data_owner_player.</param>
	/// <param name="_space_x_start">The _space_x_start.</param>
	/// <param name="_player_on_x_end">The _player_on_x_end.</param>
	/// <param name="_calc_space_limits">The _calc_space_limits.</param>
	public SpaceBetweenPlayersData(
		PlayerControl _data_owner_player, float _space_x_start, PlayerControl _player_on_x_end, bool _calc_space_limits
	) {build(
		_data_owner_player, _space_x_start, _player_on_x_end, _calc_space_limits
	);}
	/// <summary>Initializes a new instance of the SpaceBetweenPlayersData class.</summary>
	/// <param name="_data_owner_player">The _data_owner_player.</param>
	/// <param name="_player_on_x_start">The _player_on_x_start.</param>
	/// <param name="_space_x_end">The _space_x_end.</param>
	/// <param name="_calc_space_limits">The _calc_space_limits.</param>
	public SpaceBetweenPlayersData(
		PlayerControl _data_owner_player, PlayerControl _player_on_x_start, float _space_x_end, bool _calc_space_limits
	) {build(
		_data_owner_player, _player_on_x_start, _space_x_end, _calc_space_limits
	);}

	// Public Functions
	/// <summary>Builds the _data_owner_player.</summary>
	/// <param name="_data_owner_player">The _data_owner_player.</param>
	/// <param name="_space_x_start">The _space_x_start.</param>
	/// <param name="_space_x_end">The _space_x_end.</param>
	/// <param name="_calc_space_limits">The _calc_space_limits.</param>
	public virtual void build(
		PlayerControl _data_owner_player, float _space_x_start, float _space_x_end, bool _calc_space_limits
	) {
		// The owner must be assigned first, because getSpaceRefPosFromPlayer and calcSpaceLimits
		// read its team, line and match. A null owner throws here.
		data_owner_player = _data_owner_player;
		data_owner_ai_mode = data_owner_player.marking_data.twb_unmarking_ai_mode;

		space_x_start = _space_x_start;
		space_x_end = _space_x_end;

		// The limits are applied before the width is computed, so space_width reflects the clamped
		// range.
		if (_calc_space_limits) calcSpaceLimits();
		calcWidth();
	}
	/// <summary>Builds the _data_owner_player.</summary>
	/// <param name="_data_owner_player">The _data_owner_player.</param>
	/// <param name="_player_on_x_start">The _player_on_x_start.</param>
	/// <param name="_player_on_x_end">The _player_on_x_end.</param>
	/// <param name="_calc_space_limits">The _calc_space_limits.</param>
	public virtual void build(
		PlayerControl _data_owner_player, PlayerControl _player_on_x_start, PlayerControl _player_on_x_end, bool _calc_space_limits
	) {
		data_owner_player = _data_owner_player;
		data_owner_ai_mode = data_owner_player.marking_data.twb_unmarking_ai_mode;

		player_on_x_start = _player_on_x_start;
		// This needs data_owner_player already set, since the reference position depends on
		// whether this player is on the owner's team.
		space_x_start = getSpaceRefPosFromPlayer(player_on_x_start);

		player_on_x_end = _player_on_x_end;
		space_x_end = getSpaceRefPosFromPlayer(player_on_x_end);

		if (_calc_space_limits) calcSpaceLimits();
		calcWidth();
	}
	/// <summary>Builds the _data_owner_player.</summary>
	/// <param name="_data_owner_player">The _data_owner_player.</param>
	/// <param name="_space_x_start">The _space_x_start.</param>
	/// <param name="_player_on_x_end">The _player_on_x_end.</param>
	/// <param name="_calc_space_limits">The _calc_space_limits.</param>
	public virtual void build(
		PlayerControl _data_owner_player, float _space_x_start, PlayerControl _player_on_x_end, bool _calc_space_limits
	) {
		data_owner_player = _data_owner_player;
		data_owner_ai_mode = data_owner_player.marking_data.twb_unmarking_ai_mode;

		space_x_start = _space_x_start;

		player_on_x_end = _player_on_x_end;
		space_x_end = getSpaceRefPosFromPlayer(player_on_x_end);

		if (_calc_space_limits) calcSpaceLimits();
		calcWidth();
	}
	/// <summary>Builds the _data_owner_player.</summary>
	/// <param name="_data_owner_player">The _data_owner_player.</param>
	/// <param name="_player_on_x_start">The _player_on_x_start.</param>
	/// <param name="_space_x_end">The _space_x_end.</param>
	/// <param name="_calc_space_limits">The _calc_space_limits.</param>
	public virtual void build(
		PlayerControl _data_owner_player, PlayerControl _player_on_x_start, float _space_x_end, bool _calc_space_limits
	) {
		data_owner_player = _data_owner_player;
		data_owner_ai_mode = data_owner_player.marking_data.twb_unmarking_ai_mode;

		player_on_x_start = _player_on_x_start;
		space_x_start = getSpaceRefPosFromPlayer(player_on_x_start);

		space_x_end = _space_x_end;

		if (_calc_space_limits) calcSpaceLimits();
		calcWidth();
	}

	/// <summary>Gets the space_ref_pos_from_player.</summary>
	/// <param name="_ref_player">The _ref_player.</param>
	public virtual float getSpaceRefPosFromPlayer(PlayerControl _ref_player) {
		// A rival is measured at its current x. A teammate is measured at its marking field
		// position plus translation.
		return _ref_player.team != data_owner_player.team
			? _ref_player.posX()
			: _ref_player.marking_data.getFieldPos_PlusTranslation().x;
	}

	/// <summary>Calculates the space_limits.</summary>
	public virtual float calcSpaceLimits() {
		// Every clamp below only narrows the range: the start only moves up and the end only moves
		// down. A bound that already lies inside a clamp is kept.
		PlayerControl player_with_ball = null;
		MatchControl matchControl = null;
		matchControl = data_owner_player.matchControl;

		// Lateral Trap Hinder - X Limits
		if (matchControl.num_jugadores_linea[data_owner_player.linea_global] != 1) {
			// This runs only when the owner's line has more than one player. It keeps the space
			// inside the owner's own zone of that line.
			space_x_start = Mathf.Max(getPlayerLineZoneXStart(data_owner_player), space_x_start);
			space_x_end = Mathf.Min(getPlayerLineZoneXEnd(data_owner_player), space_x_end);
		}

		// Win Ball Hinder - half field zone hinder
		if (matchControl.player_with_ball != -1) {
			// A player_with_ball of -1 means nobody holds the ball, and then this clamp is
			// skipped.
			player_with_ball = matchControl.getPlayerWithBallControl();
			// A carrier on a higher line than the owner gets a window of ±0.5 of the field half
			// width around the carrier; otherwise ±0.7. With a half width of 20 that is ±10
			// against ±14.
			if (player_with_ball.linea > data_owner_player.linea) {
				space_x_start = Mathf.Max(player_with_ball.posX() - 0.5f * MatchControl.getFIELD_HALF_WIDTH(), space_x_start);
				space_x_end = Mathf.Min(player_with_ball.posX() + 0.5f * MatchControl.getFIELD_HALF_WIDTH(), space_x_end);
			}
			else {
				space_x_start = Mathf.Max(player_with_ball.posX() - 0.7f * MatchControl.getFIELD_HALF_WIDTH(), space_x_start);
				space_x_end = Mathf.Min(player_with_ball.posX() + 0.7f * MatchControl.getFIELD_HALF_WIDTH(), space_x_end);
			}
		}

		// Porteros Hinder
		if (data_owner_player.isCentralForward()
			&& data_owner_player.getField_basePosY() * data_owner_player.teamSign()
			> -MatchControl.MARKING_HI_PRESSURE_START_LINE
		) {
			// This window is centred on x 0 and reaches 5 beyond the goal area half size on each
			// side. It applies only to a central forward whose base Y, signed by team, lies past
			// -MARKING_HI_PRESSURE_START_LINE.
			space_x_start = Mathf.Max(-MatchControl.GOAL_AREA_HALF_SIZE_X - 5, space_x_start);
			space_x_end = Mathf.Min(MatchControl.GOAL_AREA_HALF_SIZE_X + 5, space_x_end);
		}

		// The result is always 0. The effect of this method is only the change to space_x_start
		// and space_x_end.
		return 0;
	}
	/// <summary>Calculates the width.</summary>
	public virtual void calcWidth() {
		space_width = space_x_end - space_x_start;
		// Clamping can push the start past the end. The width then becomes 0, but the bounds are
		// not swapped.
		if (space_width < 0) space_width = 0;
	}
	/// <summary>Gets the player_line_zone_x_start.</summary>
	/// <param name="_player_control">The _player_control.</param>
	public static float getPlayerLineZoneXStart(PlayerControl _player_control) {
		PlayerControl before_player = null;
		float space_x_start;
		// Team 0 counts lado from the negative x edge and team 1 counts it from the positive edge,
		// so each team's outermost player at this end reaches the field edge.
		if (
			(_player_control.team == 0 && _player_control.lado == 0) ||
			(_player_control.team == 1 && _player_control.lado == _player_control.matchControl.num_jugadores_linea[_player_control.linea_global] - 1)
		) {
			space_x_start = -MatchControl.getFIELD_HALF_WIDTH();
		}
		else {
			// The neighbour is taken at index minus teamSign(), so adjacent indices must hold
			// adjacent players of the same line.
			before_player = _player_control.matchControl.getPlayer(_player_control.index - _player_control.teamSign());
			// With a base x of 10 and a neighbour at 0, this gives 10 - 0.5*0.8*10 = 6.
			space_x_start = _player_control.getField_basePosX() - 0.5f * PLAYER_OWN_LINE_SPACE_USAGE * (
				_player_control.getField_basePosX() - before_player.getField_basePosX()
			);	
		}
		return space_x_start;
	}
	/// <summary>Gets the player_line_zone_x_end.</summary>
	/// <param name="_player_control">The _player_control.</param>
	public static float getPlayerLineZoneXEnd(PlayerControl _player_control) {
		PlayerControl after_player = null;
		float space_x_end;
		if (
			(_player_control.team == 0 && _player_control.lado == _player_control.matchControl.num_jugadores_linea[_player_control.linea_global] - 1) ||
			(_player_control.team == 1 && _player_control.lado == 0)
		) {
			space_x_end = MatchControl.getFIELD_HALF_WIDTH();
		}
		else {
			// This mirrors the start side: the neighbour is at index plus teamSign(). A base x of
			// 0 and a neighbour at 10 give an end of 4.
			after_player = _player_control.matchControl.getPlayer(_player_control.index + _player_control.teamSign());
			space_x_end = _player_control.getField_basePosX() + 0.5f * PLAYER_OWN_LINE_SPACE_USAGE * (
				after_player.getField_basePosX() - _player_control.getField_basePosX()
			);	
		}
		return space_x_end;
	}
	/// <summary>Equalss the _other.</summary>
	/// <param name="_other">The _other.</param>
	public virtual bool equals(SpaceBetweenPlayersData _other) {
		// This compares only the two bounds, with exact float equality. Owner, players, width and
		// modes are ignored.
		bool equal = space_x_start == _other.space_x_start;
		if (equal) equal = space_x_end == _other.space_x_end;
		return equal;
	}
	/// <summary>Gets the space_midpoint.</summary>
	public virtual float getSpaceMidpoint() {
		return 0.5f * (space_x_start + space_x_end);
	}
	/// <summary>Gets the random_inner_point.</summary>
	/// <param name="_space_percent">The _space_percent.</param>
	public virtual float getRandomInnerPoint(float _space_percent) {
		float space_midpoint;
		float space_new_start;
		float space_new_end;
		space_midpoint = getSpaceMidpoint();
		// A _space_percent of 1 spans the whole space and 0 returns the midpoint. For start -4 and
		// end 6 with 0.5, the point is drawn from -1.5 to 3.5.
		space_new_start = space_midpoint - 0.5f * _space_percent * space_width;
		space_new_end = space_midpoint + 0.5f * _space_percent * space_width;
		return UnityEngine.Random.Range(space_new_start, space_new_end);
	}

	/// <summary>Sorts the _player_list_from_min_x_to_max_x.</summary>
	/// <param name="_player_list">The _player_list.</param>
	/// <param name="_players_count">The _players_count.</param>
	public static void sortPlayerListFromMinXToMaxX(
		PlayerControl[] _player_list, int _players_count
	) {
		PlayerControl auxControl = null;
		int player_1_index;
		int player_2_index;
		// This sorts in place by current posX, touching only the first _players_count entries.
		// Equal x values may change order, and a count of 0 or 1 leaves the array unchanged.
		for (player_1_index = 0; player_1_index < _players_count - 1; player_1_index++) {
			for (player_2_index = player_1_index + 1; player_2_index < _players_count; player_2_index++) {
				if (_player_list[player_2_index].posX() < _player_list[player_1_index].posX()) {
					auxControl = _player_list[player_1_index];
					_player_list[player_1_index] = _player_list[player_2_index];
					_player_list[player_2_index] = auxControl;
				}
			}
		}
	}
	/// <summary>Gets the wider_space_between_rivals.</summary>
	/// <param name="_pass_receptor">The _pass_receptor.</param>
	/// <param name="spaces_between_rivals">The spaces_between_rivals.</param>
	/// <param name="space_between_rivals_count">The space_between_rivals_count.</param>
	public static SpaceBetweenPlayersData getWiderSpaceBetweenRivals(
		PlayerControl _pass_receptor, 
		SpaceBetweenPlayersData[] spaces_between_rivals, int space_between_rivals_count
	) {
		SpaceBetweenPlayersData space = null;
		int index_selected = -1;
		int index;
		// Ties keep the earliest space. The count must be at least 1, otherwise index_selected
		// stays -1 and the final lookup throws.
		for (index = 0; index < space_between_rivals_count; index++) {
			space = spaces_between_rivals[index];
			if (
				index_selected == -1 || space.space_width > spaces_between_rivals[index_selected].space_width
			) index_selected = index;
		}
		return spaces_between_rivals[index_selected];
	}
	/// <summary>Gets the space_between_rival_players_list.</summary>
	/// <param name="space_between_players">The space_between_players.</param>
	/// <param name="_pass_receptor">The _pass_receptor.</param>
	/// <param name="_spaces_x_limit">The _spaces_x_limit.</param>
	/// <param name="aligned_players_list">The aligned_players_list.</param>
	/// <param name="aligned_players_count">The aligned_players_count.</param>
	public static int getSpaceBetweenRivalPlayersList(
		SpaceBetweenPlayersData[] space_between_players,
		PlayerControl _pass_receptor, float _spaces_x_limit,
		PlayerControl[] aligned_players_list, int aligned_players_count
	) {
		MatchControl matchControl = null;
		int rib_index;
		matchControl = _pass_receptor.matchControl;
		// With no aligned players there is a single space across the full field width, and line
		// and ball limits are not applied.
		if (aligned_players_count == 0) {
			space_between_players[0] = new SpaceBetweenPlayersData(
				_pass_receptor, -MatchControl.getFIELD_HALF_WIDTH(), MatchControl.getFIELD_HALF_WIDTH(), false
			);
		} else {
			// Spaces run between consecutive list entries, so the list should be ordered by x
			// ascending. An unordered pair gives an end below its start, and that width clamps to
			// 0.
			space_between_players[0] = new SpaceBetweenPlayersData(
				_pass_receptor, -0.75f * MatchControl.GOAL_AREA_HALF_SIZE_X,
				getSpaceRefPos(matchControl, aligned_players_list[0].posX(), _spaces_x_limit),
				false
			);
			for (rib_index = 1; rib_index < aligned_players_count; rib_index++) {
				space_between_players[rib_index] = new SpaceBetweenPlayersData(
					_pass_receptor,
					getSpaceRefPos(matchControl, aligned_players_list[rib_index - 1].posX(), _spaces_x_limit),
					getSpaceRefPos(matchControl, aligned_players_list[rib_index].posX(), _spaces_x_limit),
					false
				);
			}
			// The last space runs from the last player to 0.75 of the goal area half size on the
			// positive side, mirroring the first.
			space_between_players[aligned_players_count] = new SpaceBetweenPlayersData(
				_pass_receptor,
				getSpaceRefPos(matchControl, aligned_players_list[aligned_players_count - 1].posX(), _spaces_x_limit),
				0.75f * MatchControl.GOAL_AREA_HALF_SIZE_X,
				false
			);
		}
		// The array must hold at least aligned_players_count + 1 slots. The count returned is that
		// number, and it is 1 when no players are aligned.
		return aligned_players_count + 1;

	}
	/// <summary>Gets the space_ref_pos.</summary>
	/// <param name="matchControl">The matchControl.</param>
	/// <param name="_pos_x">The _pos_x.</param>
	/// <param name="_space_x_limit">The _space_x_limit.</param>
	public static float getSpaceRefPos(
		MatchControl matchControl, float _pos_x, float _space_x_limit
	) {
		// This clamps the distance from x 0 to _space_x_limit while keeping the sign. With a limit
		// of 8, 12 becomes 8, -12 becomes -8 and 3 stays 3.
		return (
			_pos_x >= 0
			? Mathf.Min(_pos_x, _space_x_limit)
			: Mathf.Max(_pos_x, -_space_x_limit)
		);
	}
}

/*
 * Supplies fixed data for one team through static factory methods: a logo, a list of kits, an AI
 * strategy, an older resource-name kit list, and per-player stats for squad indices 0 to 15. Each
 * getter returns a newly built top-level object, and the class holds no state except
 * DEFAULT_TEAM_LEVEL. The three player-stat entry points all end in the two-argument
 * getPlayerStats. That method sets cosmetic defaults, lets Teams.calcPlayerStats fill the player
 * at an offset from the team level, applies per-player overrides and special powers, and finishes
 * with Teams.calcPlayerStatsLevel.
 */
using UnityEngine;
using System;

// API for STUBTeam
[Serializable]
public class Liniers_Stats : STUBTeam_Stats
{
	/// <summary>
	/// Base level used when a caller gives none; getPlayerStats adds a per-player offset of 1 to 3
	/// on top of it. Because it is a writable static, changing it affects every later call that
	/// reads it.
	/// </summary>
	[NonSerialized]
	public static int DEFAULT_TEAM_LEVEL = 10;
	
	// Team Logo
	public static LogoData getTeamLogoData()
	{
		// The arguments come in groups, each an integer followed by colours, with
		// UniformData.TRANSP_COLOR and -1 filling some slots. Their order must match the LogoData
		// constructor exactly, because swapping two Color arguments still compiles and only
		// changes the result.
		return new LogoData (
			4, new Color (0.09803922f, 0.09019608f, 0.09803922f, 1f), new Color (0.09803922f, 0.09019608f, 0.09803922f, 1f), new Color (0.09803922f, 0.09019608f, 0.09803922f, 1f),
			2, new Color (0.03529412f, 0.2666667f, 0.4156863f, 1f), UniformData.TRANSP_COLOR, new Color (0.9960784f, 0.9960784f, 0.9960784f, 1f),
			3, -1, new Color (0.972549f, 0.7843137f, 0.03921569f, 1f), new Color (1f, 0.8833374f, 0.4191176f, 1f), 
			UniformData.TRANSP_COLOR, -1, -1, new Color (0.09803922f, 0.09019608f, 0.09803922f, 1f), new Color (0.01176471f, 0.6117647f, 0.3254902f, 1f), new Color (0.9882353f, 0.9882353f, 0.9882353f, 1f), UniformData.TRANSP_COLOR
		);
	}

	/// <summary>
	/// Returns four kits: two built here from literal colours, followed by
	/// STUBTeam_Stats.default_uniform3 and default_uniform4. Adding an entry in front moves every
	/// later kit to a higher index.
	/// </summary>
	public static UniformData[] getTeamUniformDataList(int _team_id)
	{
		// The first kit ends with a main colour index and two colour codes, while the second ends
		// with only one colour code. The two calls therefore rely on different UniformData
		// constructor signatures or defaults.
		return new UniformData[] {
			new UniformData (
				5,
				new Color (1f, 1f, 1f, 1f),
				new Color (0.09411765f, 0.09411765f, 0.5333334f, 1f),
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				-1, 
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				0,
				new Color (0.09472319f, 0.09472319f, 0.5367647f, 1f),
				new Color (0.09472319f, 0.09472319f, 0.5367647f, 1f),
				new Color (0.09472319f, 0.09472319f, 0.5367647f, 1f),
				1,
				new Color (0.8705882f, 0.8705882f, 0.8705882f, 1f),
				new Color (0.09411765f, 0.09411765f, 0.5333334f, 1f),
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				0,
				new Color (1f, 1f, 1f, 1f),
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				new Color (0.09411765f, 0.09411765f, 0.5333334f, 1f),
				0,
				new Color (0.9960784f, 0.5960785f, 0f, 1f),
				new Color (1f, 1f, 1f, 1f),
				new Color (0.6029412f, 0.3866688f, 0.06650086f, 1f),
				new Color (0.1764706f, 0.1276816f, 0.05449827f, 1f),
				new Color (0.9960784f, 0.9960784f, 0.9960784f, 1f),
				UniformData.TRANSP_COLOR,
				new Color (0.09411765f, 0.09411765f, 0.5333334f, 1f),
				-0.0425f, 0, 
				UniformData.MAIN_COLOR_INDEX_WHITE,
				UniformData.COLOR_CODE_WHITE,
				UniformData.COLOR_CODE_BLUE
			),
			new UniformData (
				5,
				new Color (0.2611375f, 0.8455882f, 0.386089f, 1f),
				new Color (0.1135381f, 0.6176471f, 0.2213131f, 1f),
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				-1, 
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				0,
				new Color (0.05709341f, 0.3529412f, 0.1203436f, 1f),
				new Color (0.05709341f, 0.3529412f, 0.1203436f, 1f),
				new Color (0.05709341f, 0.3529412f, 0.1203436f, 1f),
				1,
				new Color (0.2611375f, 0.8455882f, 0.386089f, 1f),
				new Color (0.05709341f, 0.3529412f, 0.1203436f, 1f),
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				0,
				new Color (0.2611375f, 0.8455882f, 0.386089f, 1f),
				UniformData.TRANSP_COLOR,
				UniformData.TRANSP_COLOR,
				new Color (0.05709341f, 0.3529412f, 0.1203436f, 1f),
				0,
				new Color (0.9960784f, 0.5960785f, 0f, 1f),
				new Color (1f, 1f, 1f, 1f),
				new Color (0.6029412f, 0.3866688f, 0.06650086f, 1f),
				new Color (0.1764706f, 0.1276816f, 0.05449827f, 1f),
				new Color (1f, 1f, 1f, 1f),
				UniformData.TRANSP_COLOR,
				new Color (0.05709341f, 0.3529412f, 0.1203436f, 1f),
				-0.0425f, 0, 
				UniformData.MAIN_COLOR_INDEX_GREEN,
				UniformData.COLOR_CODE_GREEN
			),
			STUBTeam_Stats.default_uniform3, STUBTeam_Stats.default_uniform4
		};
	}
	
	// Team strategy
	public static TeamStrategyData getTeamStrategyData()
	{
		// A new object is built on each call, so a caller can change the returned settings without
		// affecting other callers.
		TeamStrategyData data = new TeamStrategyData();
		
		data.formation = FormationData.FORMATION_GENERAL_4_4_2;
		data.df_style = FormationData.FORMATION_DF_LINEA;
		data.mf_style = FormationData.FORMATION_MF_LINEA;
		data.fw_style = FormationData.FORMATION_FW_I;
		
		data.ai_aggression = 0.5f;
		data.ai_teamwork = 0.8f;
		
		// Three finalization slots are filled in order, while the two pre-finalization slots below
		// both receive the same value.
		data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
		data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
		data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
		
		data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
		
		data.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
		
		return data;
	}
	
	// Old team uniforms (resource strings)
	public static UniformData[] getTeamUniformDataList_Old(int _team_id)
	{
		// Each kit name is built from Teams.UNIF_PREFFIX, this team's entry in
		// Teams.team_res_filename and a suffix, so _team_id must be a valid index into that table.
		// The second and third entries receive identical arguments, both using UNIF_02_SUFFIX.
		return new UniformData[] {
			new UniformData (
				Teams.UNIF_PREFFIX + Teams.team_res_filename [_team_id] + Teams.UNIF_01_SUFFIX,
				Teams.team_res_filename [_team_id],
				UniformData.COLOR_CODE_WHITE,
				UniformData.COLOR_CODE_BLUE,
				UniformData.MAIN_COLOR_INDEX_WHITE
			),
			new UniformData (
				Teams.UNIF_PREFFIX + Teams.team_res_filename [_team_id] + Teams.UNIF_02_SUFFIX,
				Teams.team_res_filename [_team_id],
				UniformData.COLOR_CODE_BLUE,
				UniformData.COLOR_CODE_WHITE,
				UniformData.MAIN_COLOR_INDEX_BLUE
			),
			new UniformData (
				Teams.UNIF_PREFFIX + Teams.team_res_filename [_team_id] + Teams.UNIF_02_SUFFIX,
				Teams.team_res_filename [_team_id],
				UniformData.COLOR_CODE_BLUE,
				UniformData.COLOR_CODE_WHITE,
				UniformData.MAIN_COLOR_INDEX_BLUE
			)
		};
	}
	
	/** Assigns stats to player # _player_index
	 * @param _player_index number od a player in team
	 * @return PlayerStats a player stats
	 */
	public static PlayerStats getPlayerStats(int _player_index)
	{
		// Reads DEFAULT_TEAM_LEVEL at call time, so player 0 comes out at level 10 + 2 = 12 unless
		// that static has been changed.
		return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL);
	}
	
	public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level)
	{
		// _plus_level shifts the whole squad: with 3, player 2 is built at 10 + 3 + 3 = 16, and a
		// negative value lowers every player instead.
		return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL + _plus_level);
	}
	
	public static PlayerStats getPlayerStats(int _player_index, int _team_level)
	{
		// The fields set just below are defaults, and some per-player branches overwrite them
		// after Teams.calcPlayerStats has run.
		PlayerStats stats = new PlayerStats();
		
		// One growable list per power category; the branches add powers to these lists, and they
		// are converted into typed arrays at the end.
		UnityScript.Lang.Array _special_passes_ground = new UnityScript.Lang.Array ();
		UnityScript.Lang.Array _special_shoots_ground = new UnityScript.Lang.Array ();
		UnityScript.Lang.Array _special_shoots_air = new UnityScript.Lang.Array ();
		UnityScript.Lang.Array _special_tackles = new UnityScript.Lang.Array ();
		UnityScript.Lang.Array _special_attack_speed = new UnityScript.Lang.Array ();
		UnityScript.Lang.Array _special_defense_speed = new UnityScript.Lang.Array ();
		UnityScript.Lang.Array _special_dribbling = new UnityScript.Lang.Array ();
		UnityScript.Lang.Array _special_attack_boost = new UnityScript.Lang.Array ();
		
		stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
		stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
		stats.skin = 1;
		stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;
		
		// Indices 0 to 15 each choose a name, a number, a position profile and a level offset. Any
		// other index matches no branch, so the player keeps the defaults, gets empty power arrays
		// and still goes through Teams.calcPlayerStatsLevel.
		if (_player_index == 0) {
			Teams.calcPlayerStats("Castilla", 1, Teams.PROFILE_GK_FULL, _team_level + 2, stats);
		}
		else if (_player_index == 1) {
			Teams.calcPlayerStats("Almirante", 2, Teams.PROFILE_DF_WING, _team_level + 2, stats);
		}
		else if (_player_index == 2) {
			Teams.calcPlayerStats("Gaitan", 5, Teams.PROFILE_DF_CENTER, _team_level + 3, stats);
		}
		else if (_player_index == 3) {
			Teams.calcPlayerStats("Blanco", 4, Teams.PROFILE_DF_CENTER, _team_level + 2, stats);
		}
		else if (_player_index == 4) {
			Teams.calcPlayerStats("Lando", 3, Teams.PROFILE_DF_WING, _team_level + 3, stats);
		}
		else if (_player_index == 5) {
			Teams.calcPlayerStats("Lizcano", 6, Teams.PROFILE_MF_PASSER, _team_level + 2, stats);
		}
		else if (_player_index == 6) {
			Teams.calcPlayerStats("Moreno", 10, Teams.PROFILE_MF_DEFENDER, _team_level + 3, stats);
			
			// These cosmetic overrides come after calcPlayerStats, so they replace whatever that
			// call may have written to the same fields.
			stats.hair_model = Teams.HAIR_TYPE_LADO;
			stats.hair_color_id = Teams.HAIR_COLOR_ID_ORANGE;
			
			// Only this player and index 9 receive a special power here; every other index leaves
			// all eight lists empty.
			_special_passes_ground.Add( PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0) );
		}
		else if (_player_index == 7) {
			Teams.calcPlayerStats("Rivero", 8, Teams.PROFILE_MF_PASSER, _team_level + 2, stats);
		}
		else if (_player_index == 8) {
			Teams.calcPlayerStats("Del Valle", 7, Teams.PROFILE_MF_DRIBBLER, _team_level + 3, stats);
		}
		else if (_player_index == 9) {
			Teams.calcPlayerStats("Ravazolli", 11, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level + 3, stats);
			
			// Replaces the literal skin value 1 assigned before the branches.
			stats.skin = Teams.SKIN_TYPE_DEFAULT;
			stats.hair_model = Teams.HAIR_TYPE_LONG;
			
			_special_dribbling.Add( PowerData.getPower(PowerData.SPECIAL_ID_DRIBBLING_L0) );
		}
		else if (_player_index == 10) {
			Teams.calcPlayerStats("Escobar", 9, Teams.PROFILE_FW_SHOOTER, _team_level + 2, stats);
		}
		else if (_player_index == 11) {
			Teams.calcPlayerStats("Falabella", 12, Teams.PROFILE_DF_CENTER, _team_level + 1, stats);
		}
		else if (_player_index == 12) {
			Teams.calcPlayerStats("Alomo", 13, Teams.PROFILE_MF_PASSER, _team_level + 2, stats);
		}
		else if (_player_index == 13) {
			Teams.calcPlayerStats("Comba", 16, Teams.PROFILE_FW_SHOOTER, _team_level + 1, stats);
		}
		else if (_player_index == 14) {
			Teams.calcPlayerStats("Soberon", 15, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level + 2, stats);
		}
		else if (_player_index == 15) {
			Teams.calcPlayerStats("Mendoza", 18, Teams.PROFILE_GK_STOPPER, _team_level + 1, stats);
		}
		
		// Every category is converted, including the empty ones, so each special_* field receives
		// an array rather than keeping whatever PlayerStats starts with.
		stats.special_passes_ground = _special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_shoots_ground = _special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_shoots_air = _special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_tackles = _special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_attack_speed = _special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_defense_speed = _special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_dribbling = _special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
		stats.special_attack_boost = _special_attack_boost.ToBuiltin(typeof(PowerData)) as PowerData[];
		
		// Runs last, after every field and power array has been assigned, so anything it derives
		// comes from the final data rather than from the defaults.
		Teams.calcPlayerStatsLevel(stats);
		
		return stats;
	}
	
}

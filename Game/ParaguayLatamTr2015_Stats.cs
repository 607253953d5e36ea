/*
 * Supplies fixed data for one team through static factory methods: logo colors, a four-entry
 * uniform list, an AI strategy and per-slot player stats. The static DEFAULT_TEAM_LEVEL is the
 * only shared state, and the two short getPlayerStats overloads read it before forwarding. The
 * full overload starts every player from the same appearance and hands the slot's name, shirt
 * number, profile and level offset to Teams.calcPlayerStats. Some slots then override hair or add
 * one special power, and Teams.calcPlayerStatsLevel runs last. getTeamUniformDataList_Old
 * describes uniforms by resource names and color codes instead of explicit colors.
 */
using UnityEngine;
using System;

[Serializable]
public class ParaguayLatamTr2015_Stats : STUBTeam_Stats
{
/// <summary>
/// Base level for this team; each slot adds +1 to +3. It is static and writable, so a runtime
/// change affects all later calls of both short overloads. With 19, slot FW_A is computed at 19+3 =
/// 22.
/// </summary>
[NonSerialized]
public static int DEFAULT_TEAM_LEVEL = 19;

/// <summary>
/// Builds a new LogoData per call, so edits to one result do not carry into the next.
/// </summary>
public static LogoData getTeamLogoData() {
  // Channels are byte values divided by 255 to fit Unity's 0..1 floats; for example 28f/255f ≈
  // 0.110 and 100f/255f ≈ 0.392. The integer and -1 arguments go to the LogoData constructor
  // unchanged.
  LogoData logodata = new LogoData(8,
  new Color(28f/255f, 57f/255f, 100f/255f,1),
  new Color(28f/255f, 57f/255f, 100f/255f,1),
  new Color(28f/255f, 57f/255f, 100f/255f,1),
  0,
  new Color(212f/255f, 43f/255f, 30f/255f,1),
  new Color(0, 56f/255f, 167f/255f,1),
  new Color(254f/255f, 254f/255f, 254f/255f,1),
  -1, -1,
  new Color(9f/255f,31f/255f,63f/255f,1),
  UniformData.TRANSP_COLOR,
  UniformData.TRANSP_COLOR,
  2,
  -1,
  new Color(0.04903506f,0.004217132f,0.2867647f,1f),
  new Color(206f/255f,160f/255f,22f/255f,1f),
  new Color(0.5808823f,0.4520463f,0.06833909f,1f),
  UniformData.TRANSP_COLOR
  );
  return logodata;
}

/// <summary>
/// Four entries: two uniforms built here from explicit colors, followed by
/// STUBTeam_Stats.default_uniform3 and default_uniform4. The array is new on each call, but those
/// last two slots hold whatever the base-class statics hold.
/// </summary>
public static UniformData[] getTeamUniformDataList(int _team_id) {
  // The first uniform ends with an extra argument, COLOR_CODE_WHITE after COLOR_CODE_RED, so it
  // goes through a constructor taking one more trailing value than the second, which ends with
  // just COLOR_CODE_BLUE. Nearby channels differ only slightly: 160f/255f ≈ 0.627 and 158f/255f ≈
  // 0.620.
  return new UniformData[] {
    new UniformData(4,
      new Color( 1f,1f, 1f,1f), // main_color
      new Color( 160f/255f,37f/255f,57f/255f,1f), // second_color
      new Color( 159f/255f,37f/255f,57f/255f,1f),
      new Color( 158f/255f,37f/255f,57f/255f,1f),
      -1,
      UniformData.TRANSP_COLOR,
      UniformData.TRANSP_COLOR,
      UniformData.TRANSP_COLOR,
      0,
      new Color( 1,1,1, 1),
      new Color( 7f/255f,32f/255f,124f/255f,1),
      new Color( 7f/255f,32f/255f,124f/255f,1),
      0,
      new Color( 0.02854671f,0.126421f,0.4852941f,1),
      new Color( 1,1,1, 1),
      UniformData.TRANSP_COLOR,
      UniformData.TRANSP_COLOR,
      0,
      new Color( 1,1,1, 1),
      UniformData.TRANSP_COLOR,
      UniformData.TRANSP_COLOR,
      new Color( 0.02854671f,0.126421f,0.4852941f,1),
      0,
      new Color( 254f/255f,254f/255f,51f/255f, 1),
      new Color( 1,1,1, 1),
      new Color( 0.5588235f,0.5588235f,0.1027249f, 1),
      new Color( 75f/255f,75f/255f,0.1254325f, 1),
      new Color( 0.02854671f,0.126421f,0.4852941f,1),
      UniformData.TRANSP_COLOR,
      new Color( 1,1,1, 1),
      -0.0425f, // _back_logo_front_y_offset
      0, // _back_logo_id
      UniformData.MAIN_COLOR_INDEX_RED,
      UniformData.COLOR_CODE_RED,
      UniformData.COLOR_CODE_WHITE
    ),
    new UniformData(4,
      new Color( 0.1575292f,0.1129974f,0.6985294f,1), // main_color
      new Color( 0.02854671f,0.126421f,0.4852941f,1), // second_color
      new Color( 40f/255f,29f/255f,177f/255f,1),
      UniformData.TRANSP_COLOR,
      -1,
      UniformData.TRANSP_COLOR,
      UniformData.TRANSP_COLOR,
      UniformData.TRANSP_COLOR,
      0,
      new Color( 1,1,1, 1),
      new Color( 1,1,1, 1),
      new Color( 1,1,1, 1),
      0,
      new Color( 0.02854671f,0.126421f,0.4852941f,1),
      new Color( 1,1,1, 1),
      UniformData.TRANSP_COLOR,
      UniformData.TRANSP_COLOR,
      0,
      new Color( 0.1575292f,0.1129974f,0.6985294f,1),
      UniformData.TRANSP_COLOR,
      UniformData.TRANSP_COLOR,
      new Color( 1,1,1, 1),
      0,
      new Color( 254f/255f,254f/255f,51f/255f, 1),
      new Color( 1,1,1, 1),
      new Color( 0.5588235f,0.5588235f,0.1027249f, 1),
      new Color( 75f/255f,75f/255f,0.1254325f, 1),
      new Color( 1,1,1, 1),
      UniformData.TRANSP_COLOR,
      new Color( 1,1,1, 1),
      -0.0425f, // _back_logo_front_y_offset
      0, // _back_logo_id
      UniformData.MAIN_COLOR_INDEX_BLUE,
      UniformData.COLOR_CODE_BLUE
    ),
    STUBTeam_Stats.default_uniform3,
    STUBTeam_Stats.default_uniform4
  };
}

//-------------------------------------------------
public static TeamStrategyData getTeamStrategyData() {
  // A new TeamStrategyData per call with a 4-4-2 and line styles in all three zones; the trailing
  // comments name the other constants each style field can take.
  TeamStrategyData data = new TeamStrategyData();
  data.formation = FormationData.FORMATION_GENERAL_4_4_2;
  data.df_style = FormationData.FORMATION_DF_LINEA; // FORMATION_DF_LINEA, FORMATION_DF_DIAMANTE
  data.mf_style = FormationData.FORMATION_MF_LINEA; // FORMATION_MF_LINEA, FORMATION_MF_DIAMANTE
  data.fw_style = FormationData.FORMATION_FW_LINEA; // FORMATION_FW_LINEA, FORMATION_FW_T, FORMATION_FW_V
  // Aggression 0.5 and teamwork 0.8 are the same values the strategy sets for the other team in
  // this document, so the two AI setups match field for field.
  data.ai_aggression = 0.5f;
  data.ai_teamwork = 0.8f;
  data.finalization_strategy01 = AITeamStrategy.FINALIZATION_PASS_FILTERING;
  data.finalization_strategy02 = AITeamStrategy.FINALIZATION_PASS_AND_PENETRATION;
  data.finalization_strategy03 = AITeamStrategy.FINALIZATION_SIDE_CENTER;
  // Both pre-finalization slots hold one constant, so whichever slot is consulted gives the same
  // behavior, while the three finalization slots differ.
  data.pre_finalization_strategy01 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
  data.pre_finalization_strategy02 = AITeamStrategy.PRE_FINALIZATION_MOVE_TO_FIRST_MF_LINE;
  data.team_difficulty = MatchControl.DIFFICULTY_NORMAL;
  return data;
}

/// <summary>
/// Builds uniforms from resource names: Teams.UNIF_PREFFIX + Teams.team_res_filename[_team_id] + a
/// suffix, so _team_id must index that table. The first entry passes three color codes before its
/// main index, while the others pass two. The third entry repeats the second's suffix, codes and
/// index.
/// </summary>
public static UniformData[] getTeamUniformDataList_Old(int _team_id) {
  return new UniformData[] {
    new UniformData(
      Teams.UNIF_PREFFIX+Teams.team_res_filename[_team_id]+Teams.UNIF_01_SUFFIX,
      Teams.team_res_filename[_team_id],
      UniformData.COLOR_CODE_RED,
      UniformData.COLOR_CODE_WHITE,
      UniformData.COLOR_CODE_BLUE,
      UniformData.MAIN_COLOR_INDEX_RED
    ),
    new UniformData(
      Teams.UNIF_PREFFIX+Teams.team_res_filename[_team_id]+Teams.UNIF_02_SUFFIX,
      Teams.team_res_filename[_team_id],
      UniformData.COLOR_CODE_BLUE,
      UniformData.COLOR_CODE_WHITE,
      UniformData.MAIN_COLOR_INDEX_BLUE
    ),
    new UniformData(
      Teams.UNIF_PREFFIX+Teams.team_res_filename[_team_id]+ Teams.UNIF_02_SUFFIX,
      Teams.team_res_filename[_team_id],
      UniformData.COLOR_CODE_BLUE,
      UniformData.COLOR_CODE_WHITE,
      UniformData.MAIN_COLOR_INDEX_BLUE
    )
  };
}

/// <summary>
/// Forwards with the base level unchanged; slot MF_B becomes 19+3 = 22.
/// </summary>
public static PlayerStats getPlayerStats(int _player_index) {
    return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL);
}

/// <summary>
/// Shifts the base before the per-slot offset is added; _plus_level 3 gives the goalkeeper 19+3+2 =
/// 24. Negative values are not clamped here.
/// </summary>
public static PlayerStats getPlayerStats_AddLevel(int _player_index, int _plus_level) {
    return getPlayerStats(_player_index, DEFAULT_TEAM_LEVEL+_plus_level);
}

/// <summary>
/// Turns one roster slot into a filled PlayerStats in a fixed order: defaults, then
/// calcPlayerStats, then per-slot overrides, then the special-power arrays, then
/// calcPlayerStatsLevel. Any reordering would let a later step overwrite an earlier one or level
/// stats that are not yet complete.
/// </summary>
public static PlayerStats getPlayerStats(int _player_index, int _team_level) {
  PlayerStats stats = new PlayerStats();
  // Empty growable lists, one per special category; at most one power is added to one list,
  // depending on the slot.
  UnityScript.Lang.Array special_passes_ground = new UnityScript.Lang.Array();
  UnityScript.Lang.Array special_shoots_ground = new UnityScript.Lang.Array();
  UnityScript.Lang.Array special_shoots_air = new UnityScript.Lang.Array();
  UnityScript.Lang.Array special_tackles = new UnityScript.Lang.Array();
  UnityScript.Lang.Array special_attack_speed = new UnityScript.Lang.Array();
  UnityScript.Lang.Array special_defense_speed = new UnityScript.Lang.Array();
  UnityScript.Lang.Array special_dribbling = new UnityScript.Lang.Array();
  UnityScript.Lang.Array special_attack_boost = new UnityScript.Lang.Array();

  // Appearance defaults shared by every slot: skin 1, black hair, the default hair model and
  // texture. Three branches below replace one of these values.
  stats.hair_model = Teams.HAIR_TYPE_DEFAULT;
  stats.hair_texture = LanguageHandler.HairTextureIndexDefault;
  stats.skin = 1;
  stats.hair_color_id = Teams.HAIR_COLOR_ID_BLACK;

  // Each branch hands a name, shirt number, profile constant and the team level plus an offset to
  // calcPlayerStats, which fills stats in place. An index that matches no branch skips that call,
  // leaving only the defaults before leveling.
  if(_player_index == PlayerKeeper.PLAYER_INDEX_GK_A) {
    Teams.calcPlayerStats("Céspedes", 1, Teams.PROFILE_GK_FULL, _team_level+2, stats);
  } else if(_player_index == PlayerKeeper.PLAYER_INDEX_DF_A) {
    Teams.calcPlayerStats("Gaona", 2, Teams.PROFILE_DF_WING, _team_level+2, stats);
  } else if(_player_index == PlayerKeeper.PLAYER_INDEX_DF_B) {
    Teams.calcPlayerStats("Jimenez", 5, Teams.PROFILE_DF_CENTER, _team_level+2, stats);
    // The hair override is written after calcPlayerStats, so it wins over anything that call may
    // store in hair_model. MF_B and FW_B use the same ordering for their overrides.
    stats.hair_model = Teams.HAIR_TYPE_COPETE;
    // Three slots receive a level-0 special: this tackle, a ground pass for MF_B and a ground shot
    // for FW_B.
    special_tackles.Add(PowerData.getPower(PowerData.SPECIAL_ID_TACKLE_L0));
  } else if(_player_index == PlayerKeeper.PLAYER_INDEX_DF_C) {
    Teams.calcPlayerStats("Barreto", 4, Teams.PROFILE_DF_CENTER, _team_level+3, stats);
  } else if(_player_index == PlayerKeeper.PLAYER_INDEX_DF_D) {
    Teams.calcPlayerStats("Cepeda", 3, Teams.PROFILE_DF_WING, _team_level+3, stats);
  } else if(_player_index == PlayerKeeper.PLAYER_INDEX_MF_A) {
    Teams.calcPlayerStats("Troche", 7, Teams.PROFILE_MF_PASSER, _team_level+3, stats);
  } else if(_player_index == PlayerKeeper.PLAYER_INDEX_MF_B) {
    Teams.calcPlayerStats("Franco", 10, Teams.PROFILE_MF_DEFENDER, _team_level+3, stats);
    stats.hair_model = Teams.HAIR_TYPE_BALD;
    special_passes_ground.Add(PowerData.getPower(PowerData.SPECIAL_ID_PASS_L0));
  } else if(_player_index == PlayerKeeper.PLAYER_INDEX_MF_C) {
    Teams.calcPlayerStats("Granada", 8, Teams.PROFILE_MF_DRIBBLER, _team_level+2, stats);
  } else if(_player_index == PlayerKeeper.PLAYER_INDEX_MF_D) {
    Teams.calcPlayerStats("Chevalet", 6, Teams.PROFILE_MF_PASSER, _team_level+2, stats);
  } else if(_player_index == PlayerKeeper.PLAYER_INDEX_FW_A) {
    Teams.calcPlayerStats("Pecci", 11, Teams.PROFILE_FW_DRIBBLER_SHOOTER, _team_level+3, stats);
  } else if(_player_index == PlayerKeeper.PLAYER_INDEX_FW_B) {
    Teams.calcPlayerStats("Bacheta", 9, Teams.PROFILE_FW_SHOOTER, _team_level+2, stats);
    stats.hair_color_id = Teams.HAIR_COLOR_ID_BROWN;
    special_shoots_ground.Add(PowerData.getPower(PowerData.SPECIAL_ID_SHOOT_L0));
  } else if(_player_index == PlayerKeeper.PLAYER_INDEX_SUB_1) {
    Teams.calcPlayerStats("Fernandez", 12, Teams.PROFILE_DF_CENTER, _team_level+2, stats);
  } else if(_player_index == PlayerKeeper.PLAYER_INDEX_SUB_2) {
    Teams.calcPlayerStats("Aguero", 15, Teams.PROFILE_MF_PASSER, _team_level+1, stats);
  } else if(_player_index == PlayerKeeper.PLAYER_INDEX_SUB_3) {
    Teams.calcPlayerStats("Alfaro", 16, Teams.PROFILE_MF_SHOOTER, _team_level+2, stats);
  } else if(_player_index == PlayerKeeper.PLAYER_INDEX_SUB_4) {
    Teams.calcPlayerStats("Florentín", 17, Teams.PROFILE_FW_DRIBBLER_PASSER, _team_level+1, stats);
  } else if(_player_index == PlayerKeeper.PLAYER_INDEX_SUB_5) {
    Teams.calcPlayerStats("Masi", 20, Teams.PROFILE_GK_DEFENDER, _team_level+1, stats);
  }
  // All eight categories are converted even when nothing was added, so each special_* field is
  // assigned on every call.
  stats.special_passes_ground = special_passes_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
  stats.special_shoots_ground = special_shoots_ground.ToBuiltin(typeof(PowerData)) as PowerData[];
  stats.special_shoots_air = special_shoots_air.ToBuiltin(typeof(PowerData)) as PowerData[];
  stats.special_tackles = special_tackles.ToBuiltin(typeof(PowerData)) as PowerData[];
  stats.special_attack_speed = special_attack_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
  stats.special_defense_speed = special_defense_speed.ToBuiltin(typeof(PowerData)) as PowerData[];
  stats.special_dribbling = special_dribbling.ToBuiltin(typeof(PowerData)) as PowerData[];
  stats.special_attack_boost = special_attack_boost.ToBuiltin(typeof(PowerData)) as PowerData[];
  // Leveling runs after every field and override above, so it sees the final name, profile,
  // appearance and specials.
  Teams.calcPlayerStatsLevel(stats);
  return stats;

}
//-------------------------------------------------
}

/*
 * Named slot numbers for the 16 places of a team in the stats arrays: one goalkeeper, four
 * defenders, four midfielders, two forwards, then five substitutes, each one above the last.
 */
using UnityEngine;
using System;

// Player indexes of a team in the *_Stats classes: 0 = GK, 1..10 = field players, 11..15 = substitutes
[Serializable]
public class PlayerKeeper
{
[NonSerialized]
public static int PLAYER_INDEX_GK_A = 0;
[NonSerialized]
public static int PLAYER_INDEX_DF_A = 1;
[NonSerialized]
public static int PLAYER_INDEX_DF_B = 2;
[NonSerialized]
public static int PLAYER_INDEX_DF_C = 3;
[NonSerialized]
public static int PLAYER_INDEX_DF_D = 4;
[NonSerialized]
public static int PLAYER_INDEX_MF_A = 5;
[NonSerialized]
public static int PLAYER_INDEX_MF_B = 6;
[NonSerialized]
public static int PLAYER_INDEX_MF_C = 7;
[NonSerialized]
public static int PLAYER_INDEX_MF_D = 8;
[NonSerialized]
public static int PLAYER_INDEX_FW_A = 9;
[NonSerialized]
public static int PLAYER_INDEX_FW_B = 10;
/// <summary>
/// The substitutes follow the eleven starters, so an index of 11 or more means a bench player, and
/// the highest index, 15, still fits the 16-entry tables sized by
/// Qualifiers2018Data.TEAM_PLAYERS_COUNT.
/// </summary>
[NonSerialized]
public static int PLAYER_INDEX_SUB_1 = 11;
[NonSerialized]
public static int PLAYER_INDEX_SUB_2 = 12;
[NonSerialized]
public static int PLAYER_INDEX_SUB_3 = 13;
[NonSerialized]
public static int PLAYER_INDEX_SUB_4 = 14;
[NonSerialized]
public static int PLAYER_INDEX_SUB_5 = 15;
}

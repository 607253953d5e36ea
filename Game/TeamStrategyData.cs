/*
 * Holds a team's tactics as plain public fields (formation, line styles, AI tuning, difficulty and
 * finalization codes), with no logic of its own.
 */
using UnityEngine;
using System;

/// <summary>
/// Lets Unity serialize these public fields wherever this type is itself serialized.
/// </summary>
[System.Serializable]
public class TeamStrategyData
{
    public int formation;
    public int df_style;
    public int mf_style;
    public int fw_style;
    public float ai_aggression;
    public float ai_teamwork;
    public int ai_lane;
    public float ai_hierarchy;
    public int team_difficulty;
    public int finalization_strategy01;
    public int finalization_strategy02;
    public int finalization_strategy03;
    public int pre_finalization_strategy01;
    public int pre_finalization_strategy02;
}

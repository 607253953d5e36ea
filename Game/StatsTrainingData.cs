/*
 * Turns a training id into a filled-in training package. getData makes a new instance and passes
 * the id to configData, which checks it against the static id constants in an if/else chain. The
 * matching branch sets a fresh stats_bonus, the train_level and the display name. A shared step at
 * the end then stores the id and looks up the cost in training_cost_per_level by train_level. An
 * id with no branch comes back marked with id -1.
 */
using System;
using UnityEngine;

/// <summary>
/// Only the instance fields id, stats_bonus, name, train_level and cost belong to each object; the
/// static ids and cost table are class-wide and never part of an instance's serialized data.
/// </summary>
[System.Serializable]
public class StatsTrainingData {

	// Static Fields
	/// <summary>The STATS_WORLDCUP_TRAINING_LEVEL1.</summary>
	[System.NonSerialized]
	public static int STATS_WORLDCUP_TRAINING_LEVEL1 = 10;
	/// <summary>The STATS_WORLDCUP_TRAINING_LEVEL2.</summary>
	[System.NonSerialized]
	public static int STATS_WORLDCUP_TRAINING_LEVEL2 = 20;
	/// <summary>The STATS_WORLDCUP_TRAINING_LEVEL3.</summary>
	[System.NonSerialized]
	public static int STATS_WORLDCUP_TRAINING_LEVEL3 = 30;
	/// <summary>The STATS_WORLDCUP_TRAINING_LEVEL4.</summary>
	[System.NonSerialized]
	public static int STATS_WORLDCUP_TRAINING_LEVEL4 = 40;
	/// <summary>The STATS_WORLDCUP_TRAINING_LEVEL4_DRB.</summary>
	[System.NonSerialized]
	public static int STATS_WORLDCUP_TRAINING_LEVEL4_DRB = 41;
	/// <summary>The STATS_WORLDCUP_TRAINING_LEVEL4_DEF.</summary>
	[System.NonSerialized]
	public static int STATS_WORLDCUP_TRAINING_LEVEL4_DEF = 42;
	/// <summary>The STATS_WORLDCUP_TRAINING_LEVEL4_PASS.</summary>
	[System.NonSerialized]
	public static int STATS_WORLDCUP_TRAINING_LEVEL4_PASS = 43;
	/// <summary>The STATS_WORLDCUP_TRAINING_LEVEL5.</summary>
	[System.NonSerialized]
	public static int STATS_WORLDCUP_TRAINING_LEVEL5 = 50;
	/// <summary>The STATS_WORLDCUP_TRAINING_LEVEL5_PASS.</summary>
	[System.NonSerialized]
	public static int STATS_WORLDCUP_TRAINING_LEVEL5_PASS = 51;
	/// <summary>The STATS_WORLDCUP_TRAINING_LEVEL5_SHOOT.</summary>
	[System.NonSerialized]
	public static int STATS_WORLDCUP_TRAINING_LEVEL5_SHOOT = 52;
	/// <summary>The STATS_WORLDCUP_TRAINING_LEVEL5_DEF.</summary>
	[System.NonSerialized]
	public static int STATS_WORLDCUP_TRAINING_LEVEL5_DEF = 53;
	/// <summary>The STATS_WORLDCUP_TRAINING_LEVEL5_DRB.</summary>
	[System.NonSerialized]
	public static int STATS_WORLDCUP_TRAINING_LEVEL5_DRB = 54;
	/// <summary>The STATS_WORLDCUP_TRAINING_LEVEL6.</summary>
	[System.NonSerialized]
	public static int STATS_WORLDCUP_TRAINING_LEVEL6 = 60;
	/// <summary>The MAX_STATS_TRAIN_ID.</summary>
	[System.NonSerialized]
	public static int MAX_STATS_TRAIN_ID = STATS_WORLDCUP_TRAINING_LEVEL5_DEF;

	/// <summary>The MAX_STATS_TRAINING_LEVEL.</summary>
	[System.NonSerialized]
	public static int MAX_STATS_TRAINING_LEVEL = 10;

	/// <summary>The training_cost_per_level.</summary>
	[System.NonSerialized]
	public static int[] training_cost_per_level = new int[] {
		6, 8, 9, 11, 13, 15, 18, 20, 24, 26,
		29, 34, 37, 40, 42, 51, 54, 57, 60, 73,
		76, 80, 84, 103, 107, 112, 116, 121, 151, 156,
		162, 168, 173, 179, 231, 238, 246, 253, 260, 268,
		367, 377, 387, 397, 407, 418, 642, 657, 672, 688
	};
	/// <summary>Gets the _data.</summary>
	/// <param name="_stats_training_data_id">The _stats_training_data_id.</param>
	public static StatsTrainingData getData(
		int _stats_training_data_id
	) {
		// Each call builds a new object, so a caller can change its result without touching other
		// results for the same id.
		StatsTrainingData ret_stats_training_data = null;
		ret_stats_training_data = new StatsTrainingData();
		// configData does all the work. For an unknown id the returned object has id -1, a null
		// stats_bonus, a null name and zero cost, so callers should check id before reading the
		// bonus.
		ret_stats_training_data.configData(_stats_training_data_id);
		return ret_stats_training_data;
	}

	// Public Fields
	/// <summary>The id.</summary>
	public int id;
	/// <summary>The stats_bonus.</summary>
	public PlayerStats stats_bonus;
	/// <summary>The name.</summary>
	public string name;
	/// <summary>The train_level.</summary>
	public int train_level;
	/// <summary>The cost.</summary>
	public int cost;

	// Public Functions
	/// <summary>Configurations the _data.</summary>
	/// <param name="_stats_training_data_id">The _stats_training_data_id.</param>
	public virtual void configData(
		int _stats_training_data_id
	) {
		// found starts true and only the final else clears it, so every matched branch reaches the
		// shared id and cost step at the end.
		bool found;
		found = true;
		// STATS_WORLDCUP_TRAINING_LEVEL1
		if (_stats_training_data_id == STATS_WORLDCUP_TRAINING_LEVEL1) {
			// Levels 1 through 6 give the same +1 to each of these nine stats. Only train_level,
			// and through it the cost, and the name differ between them. A new PlayerStats is made
			// on each call, so bonuses are not shared between instances.
			stats_bonus = new PlayerStats();
			stats_bonus.dribbling = 1f;
			stats_bonus.pass = 1f;
			stats_bonus.shoot = 1f;
			stats_bonus.defense = 1f;
			stats_bonus.intercept = 1f;
			stats_bonus.jump = 1f;
			stats_bonus.save = 1f;
			stats_bonus.stamina = 1f;
			stats_bonus.speed = 1f;
			train_level = 1;
			name = "Nivel +1";
		}
		// STATS_WORLDCUP_TRAINING_LEVEL2
		else if (_stats_training_data_id == STATS_WORLDCUP_TRAINING_LEVEL2) {
			stats_bonus = new PlayerStats();
			stats_bonus.dribbling = 1f;
			stats_bonus.pass = 1f;
			stats_bonus.shoot = 1f;
			stats_bonus.defense = 1f;
			stats_bonus.intercept = 1f;
			stats_bonus.jump = 1f;
			stats_bonus.save = 1f;
			stats_bonus.stamina = 1f;
			stats_bonus.speed = 1f;
			train_level = 2;
			name = "Nivel +2";
		}
		// STATS_WORLDCUP_TRAINING_LEVEL3
		else if (_stats_training_data_id == STATS_WORLDCUP_TRAINING_LEVEL3) {
			stats_bonus = new PlayerStats();
			stats_bonus.dribbling = 1f;
			stats_bonus.pass = 1f;
			stats_bonus.shoot = 1f;
			stats_bonus.defense = 1f;
			stats_bonus.intercept = 1f;
			stats_bonus.jump = 1f;
			stats_bonus.save = 1f;
			stats_bonus.stamina = 1f;
			stats_bonus.speed = 1f;
			train_level = 3;
			name = "Nivel +3";
		}
		// STATS_WORLDCUP_TRAINING_LEVEL4
		else if (_stats_training_data_id == STATS_WORLDCUP_TRAINING_LEVEL4) {
			stats_bonus = new PlayerStats();
			stats_bonus.dribbling = 1f;
			stats_bonus.pass = 1f;
			stats_bonus.shoot = 1f;
			stats_bonus.defense = 1f;
			stats_bonus.intercept = 1f;
			stats_bonus.jump = 1f;
			stats_bonus.save = 1f;
			stats_bonus.stamina = 1f;
			stats_bonus.speed = 1f;
			train_level = 4;
			name = "Nivel +4";
		}
		// STATS_WORLDCUP_TRAINING_LEVEL4_DRB
		else if (_stats_training_data_id == STATS_WORLDCUP_TRAINING_LEVEL4_DRB) {
			// Dribbling variant of level 4: dribbling rises to 2 and pass drops to 0, so the nine
			// stats still add up to 9. train_level stays 4, so it costs the same as plain level 4.
			stats_bonus = new PlayerStats();
			stats_bonus.dribbling = 2f;
			stats_bonus.pass = 0;
			stats_bonus.shoot = 1f;
			stats_bonus.defense = 1f;
			stats_bonus.intercept = 1f;
			stats_bonus.jump = 1f;
			stats_bonus.save = 1f;
			stats_bonus.stamina = 1f;
			stats_bonus.speed = 1f;
			train_level = 4;
			name = "Nivel +4 (+RG)";
		}
		// STATS_WORLDCUP_TRAINING_LEVEL4_PASS
		else if (_stats_training_data_id == STATS_WORLDCUP_TRAINING_LEVEL4_PASS) {
			// Pass variant is the mirror of the dribbling one: pass 2, dribbling 0, train_level 4.
			stats_bonus = new PlayerStats();
			stats_bonus.dribbling = 0;
			stats_bonus.pass = 2f;
			stats_bonus.shoot = 1f;
			stats_bonus.defense = 1f;
			stats_bonus.intercept = 1f;
			stats_bonus.jump = 1f;
			stats_bonus.save = 1f;
			stats_bonus.stamina = 1f;
			stats_bonus.speed = 1f;
			train_level = 4;
			name = "Nivel +4 (+PS)";
		}
		// STATS_WORLDCUP_TRAINING_LEVEL4_DEF
		else if (_stats_training_data_id == STATS_WORLDCUP_TRAINING_LEVEL4_DEF) {
			// Defense variant: defense 2, pass 0. The ids 41, 43 and 42 are each matched by
			// exactly one branch, so the order in which they are checked does not change the
			// result.
			stats_bonus = new PlayerStats();
			stats_bonus.dribbling = 1f;
			stats_bonus.pass = 0;
			stats_bonus.shoot = 1f;
			stats_bonus.defense = 2f;
			stats_bonus.intercept = 1f;
			stats_bonus.jump = 1f;
			stats_bonus.save = 1f;
			stats_bonus.stamina = 1f;
			stats_bonus.speed = 1f;
			train_level = 4;
			name = "Nivel +4 (DF)";
		}
		// STATS_WORLDCUP_TRAINING_LEVEL5
		else if (_stats_training_data_id == STATS_WORLDCUP_TRAINING_LEVEL5) {
			stats_bonus = new PlayerStats();
			stats_bonus.dribbling = 1f;
			stats_bonus.pass = 1f;
			stats_bonus.shoot = 1f;
			stats_bonus.defense = 1f;
			stats_bonus.intercept = 1f;
			stats_bonus.jump = 1f;
			stats_bonus.save = 1f;
			stats_bonus.stamina = 1f;
			stats_bonus.speed = 1f;
			train_level = 5;
			name = "Nivel +5";
		}
		// STATS_WORLDCUP_TRAINING_LEVEL5_SHOOT
		else if (_stats_training_data_id == STATS_WORLDCUP_TRAINING_LEVEL5_SHOOT) {
			// Level 5 variants follow the level 4 pattern: one stat at 2, one other stat at 0, and
			// train_level 5.
			stats_bonus = new PlayerStats();
			stats_bonus.dribbling = 1f;
			stats_bonus.pass = 0;
			stats_bonus.shoot = 2f;
			stats_bonus.defense = 1f;
			stats_bonus.intercept = 1f;
			stats_bonus.jump = 1f;
			stats_bonus.save = 1f;
			stats_bonus.stamina = 1f;
			stats_bonus.speed = 1f;
			train_level = 5;
			name = "Nivel +5 (+SH)";
		}
		// STATS_WORLDCUP_TRAINING_LEVEL5_PASS
		else if (_stats_training_data_id == STATS_WORLDCUP_TRAINING_LEVEL5_PASS) {
			stats_bonus = new PlayerStats();
			stats_bonus.dribbling = 0;
			stats_bonus.pass = 2f;
			stats_bonus.shoot = 1f;
			stats_bonus.defense = 1f;
			stats_bonus.intercept = 1f;
			stats_bonus.jump = 1f;
			stats_bonus.save = 1f;
			stats_bonus.stamina = 1f;
			stats_bonus.speed = 1f;
			train_level = 5;
			name = "Nivel +5 (+PS)";
		}
		// STATS_WORLDCUP_TRAINING_LEVEL5_DEF
		else if (_stats_training_data_id == STATS_WORLDCUP_TRAINING_LEVEL5_DEF) {
			stats_bonus = new PlayerStats();
			stats_bonus.dribbling = 1f;
			stats_bonus.pass = 0;
			stats_bonus.shoot = 1f;
			stats_bonus.defense = 2f;
			stats_bonus.intercept = 1f;
			stats_bonus.jump = 1f;
			stats_bonus.save = 1f;
			stats_bonus.stamina = 1f;
			stats_bonus.speed = 1f;
			train_level = 5;
			name = "Nivel +5 (DF)";
		}
		// STATS_WORLDCUP_TRAINING_LEVEL6
		else if (_stats_training_data_id == STATS_WORLDCUP_TRAINING_LEVEL6) {
			// Level 6 has the largest train_level set in this chain, so it reads the sixth cost
			// entry, 15.
			stats_bonus = new PlayerStats();
			stats_bonus.dribbling = 1f;
			stats_bonus.pass = 1f;
			stats_bonus.shoot = 1f;
			stats_bonus.defense = 1f;
			stats_bonus.intercept = 1f;
			stats_bonus.jump = 1f;
			stats_bonus.save = 1f;
			stats_bonus.stamina = 1f;
			stats_bonus.speed = 1f;
			train_level = 6;
			name = "Nivel +6";
		}
		else {found = false;}
		// Only a matched id reaches the table lookup. Every branch sets train_level to at least 1,
		// so the index never goes below 0.
		if (found) {
			id = _stats_training_data_id;
			// Example: id 30 sets train_level 3, so cost is training_cost_per_level[2] = 9; id 52
			// sets train_level 5 and reads index 4, giving 13.
			cost = training_cost_per_level[train_level - 1];
		}
		else {
			// On no match, the other fields keep whatever they held before. On a new instance
			// these are defaults, but if configData runs again on the same object, the values from
			// the earlier call remain.
			id = -1;
		}
	}
}

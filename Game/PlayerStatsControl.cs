/*
 * Models one footballer's match statistics and turns them into the effective skill values that the
 * match code reads for duels, speeds and special powers. LoadReferences must run first, because
 * fillPlayerStats reads player_control and the Update timers read matchControl. fillPlayerStats
 * then builds the base profile for the current game mode and stores each skill as a fraction.
 * Per-frame calls to update_health and update_moral drain or raise health and moral within their
 * limits, and every skill getter passes through doSkillMath, which cuts skill once health is below
 * half. Reaching full moral unlocks the powers in eight typed lists. The two duel calculators
 * share one cached result field.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

/// <summary>
/// A MonoBehaviour that sits on the same GameObject as a PlayerControl. MatchControl is found on
/// the main camera and supplies delta time, game mode, ball state and team control data.
/// </summary>
[Serializable]
public class PlayerStatsControl : MonoBehaviour
{
	public string player_name;

	public int tshirt_number;

	public int skin_id;

	/// <summary>
	/// Set to 100 in fillPlayerStats. For team 0 in the career, LATAM2015 and QUALIFIERS2018 modes,
	/// the accumulated health penalty is then subtracted, so the cap can be below 100.
	/// </summary>
	public float max_health;

	/// <summary>
	/// Kept between 0 and max_health by updateHealthAmmount. Skill maths reads currentHealth(),
	/// which adds current_health_penalty, rather than this field directly.
	/// </summary>
	public float current_health;

	/// <summary>
	/// Added to current_health inside currentHealth() and the sum is clamped to 0..100.
	/// halfTimeRest resets it to zero through clearHealthPenalty.
	/// </summary>
	public float current_health_penalty;

	public float max_moral;

	/// <summary>
	/// Kept between 0 and max_moral by updateMoralAmmount. Because values above the cap are set to
	/// exactly max_moral, isAtMaxMoral can use an exact equality test.
	/// </summary>
	public float current_moral;

	public float default_moral;

	public bool lesionado;

	/// <summary>
	/// Set to TOP_MORAL_MAX_TIME whenever moral hits the cap, and reset to 0 by fillPlayerStats.
	/// Nothing in this class counts it down.
	/// </summary>
	public float top_moral_time;

	/// <summary>
	/// Base skills produced by calcStat, where 1.0 corresponds to 100 on the display scale used by
	/// skill0100 and getRawSkillFromPowerType.
	/// </summary>
	public float dribbling;

	public float defense;

	public float intercept;

	public float pass;

	public float shoot;

	public float jump;

	public float save;

	public float stamina;

	public float speed;

	/// <summary>
	/// Compared against PlayerStats.FIELD_POSITION_* values to choose position-specific moral
	/// gains.
	/// </summary>
	public int default_position;

	/// <summary>
	/// Cooldown in seconds before this player can hand out another attack boost. Update counts it
	/// down and do_specialAttackBoostCpuL0 refuses to run while it is positive.
	/// </summary>
	public float attack_boost_creator_delay;

	/// <summary>
	/// Flat bonus added to the dribbling, pass and shoot skills. addAttackBoost sets it, and Update
	/// zeroes it once attack_boost_time runs out.
	/// </summary>
	public float attack_boost_ammount;

	/// <summary>
	/// Remaining seconds of the active attack boost. While it is positive, addAttackBoost ignores
	/// new boosts.
	/// </summary>
	public float attack_boost_time;

	public ParticleSystem attack_boost_fx;

	public int default_level;

	/// <summary>
	/// In QUALIFIERS2018 it comes from the qualifiers2018 history. Outside training mode it comes
	/// from trainingStats.training_level.
	/// </summary>
	public int training_level;

	public int fame_level;

	/// <summary>
	/// fillPlayerStats copies intercept into marking and dribbling into unmarking, so the marking
	/// skills follow those two stats unless something changes them later.
	/// </summary>
	public float marking;

	public float unmarking;

	/// <summary>
	/// Subtracted from passSkill and shootSkill. It is not set anywhere in this class.
	/// </summary>
	public float current_shoot_pass_skill_penalty;

	/// <summary>
	/// Added, not subtracted, to interceptSkill, so a penalty has to be passed in as a negative
	/// value. setInterceptSkillPenalty writes it.
	/// </summary>
	public float current_intercept_skill_penalty;

	/// <summary>
	/// Added to defenseSkill. It can be cleared after a delay, through
	/// reset_defense_skill_modifier_delay and Update.
	/// </summary>
	public float defense_skill_modifier;

	/// <summary>
	/// Seconds until Update calls clearDefenseSkillModifier. Zero means no timed reset is pending.
	/// </summary>
	public float reset_defense_skill_modifier_delay;

	/// <summary>
	/// One array per power type. Bonus code reads element 0, while getStrongestPowerOfType returns
	/// the last element. addPower keeps each list at a single entry by replacing element 0.
	/// </summary>
	public PowerData[] special_passes_ground;

	public PowerData[] special_shoots_ground;

	public PowerData[] special_shoots_air;

	public PowerData[] special_tackles;

	public PowerData[] special_attack_speed;

	public PowerData[] special_defense_speed;

	public PowerData[] special_dribbling;

	public PowerData[] special_attack_boost;

	/// <summary>
	/// Set in fillPlayerStats when any of the eight lists is non-empty. update_moral uses it to
	/// decide whether to show the full-moral effect.
	/// </summary>
	public bool has_special_powers;

	/// <summary>
	/// Modifiers collected during a duel. getModifierAmmountForPower sums the applicable ones, and
	/// clearPowerModifiers empties the array.
	/// </summary>
	public PowerModifier[] active_power_modifiers;

	/// <summary>
	/// One-shot flag. The next calcCutBallDuelResult treats the duel as won (result 1) and then
	/// clears the flag.
	/// </summary>
	public bool win_next_take_ball_duel;

	/// <summary>
	/// Shared output of both calcTakeBallFromRivalDuelResult and calcCutBallDuelResult. A value
	/// above 0 means this player wins the duel.
	/// </summary>
	public float take_ball_duel_result;

	/// <summary>
	/// Cache flag for take_ball_duel_result. While it is true, both duel calculators return without
	/// recomputing, so a new duel needs the flag cleared first.
	/// </summary>
	public bool has_take_ball_duel_result;

	/// <summary>
	/// Set by the take-ball duel when the ball owner is not in a trick-rival state.
	/// reCalcTakeBallFromRivalDuelResult uses it to allow exactly one forced recomputation.
	/// </summary>
	public bool can_recalc_take_ball_duel_result;

	/// <summary>
	/// Written by calcTestPassDuelResult. Positive values favour this player intercepting a pass of
	/// the given skill.
	/// </summary>
	public float test_pass_duel_result;

	[NonSerialized]
	public static int[] default_ai_bonus_progression;

	/// <summary>
	/// Value written to top_moral_time each time moral reaches its cap.
	/// </summary>
	[NonSerialized]
	public static float TOP_MORAL_MAX_TIME;

	[NonSerialized]
	public static float DEFAULT_INTERCEPTION_SKILL_PENALTY;

	[NonSerialized]
	public static float CHARGED_PWB_SKILL_PENALTY;

	[NonSerialized]
	public static float CHARGING_DF_SKILL_BONUS;

	/// <summary>
	/// Health change per unit of delta time multiplied by match_time_scale_factor while a player
	/// stands. The run and walk factors multiply it.
	/// </summary>
	[NonSerialized]
	public static float DEFAULT_HEALTH_DECREASE_RATE;

	[NonSerialized]
	public static float DEFAULT_MORAL_CHANGE_RATE;

	[NonSerialized]
	public static float DEFAULT_MORAL_CHANGE_BY_ACTION;

	[NonSerialized]
	public static float DEFAULT_HEALTH_CHANGE_BY_ACTION;

	[NonSerialized]
	public static float DEFAULT_HEALTH_PENALTY_INCREASE_RATE;

	[NonSerialized]
	public static float DEFAULT_HEALTH_PENALTY_DECREASE_RATE;

	/// <summary>
	/// Running drains health at 3.5 times the standing rate, and walking at 1.5 times.
	/// </summary>
	[NonSerialized]
	public static float HEALTH_DECREASE_RUN_FACTOR;

	[NonSerialized]
	public static float HEALTH_DECREASE_WALK_FACTOR;

	[NonSerialized]
	public static float DRIBBLING_SPEED;

	[NonSerialized]
	public static float BASE_SPEED;

	[NonSerialized]
	public static float DRIBBLING_RUN_SPEED;

	[NonSerialized]
	public static float RUN_SPEED;

	/// <summary>
	/// Speed added to every running speed before the skill-scaled part. It is taken back out of the
	/// run increments, so full scaling lands exactly on the run speed.
	/// </summary>
	[NonSerialized]
	public static float PLAYER_RUN_SPEED_SEED_INCREMENT;

	/// <summary>
	/// Chosen so that BASE_SPEED + PLAYER_RUN_SPEED_SEED_INCREMENT + this equals RUN_SPEED.
	/// getCurrentMaxSpeed therefore reaches RUN_SPEED when speedSkillToSpeedFactor returns 1.3.
	/// </summary>
	[NonSerialized]
	public static float DEFAULT_SPEED_RUN_INCREMENT;

	[NonSerialized]
	public static float DRIBBLING_SPEED_RUN_INCREMENT;

	[NonSerialized]
	public static float RUN_SPEED_POW2;

	[NonSerialized]
	public static float BASE_SPEED_POW2;

	/// <summary>
	/// Flat bonuses used in calcCutBallDuelResult. The action bonus applies to headers, clearances
	/// and air contests; the standing bonus applies when a player moves slower than BASE_SPEED on a
	/// lofted quick pass.
	/// </summary>
	[NonSerialized]
	public static float PVP_AIR_DUEL_ACTION_BONUS;

	[NonSerialized]
	public static float PVP_AIR_DUEL_DF_STANDING_BONUS;

	/// <summary>
	/// Both references are filled by LoadReferences. fillPlayerStats can refetch matchControl but
	/// not player_control.
	/// </summary>
	private MatchControl matchControl;

	private PlayerControl player_control;

	public virtual void Main()
	{
	}

	/// <summary>
	/// Starts every power and modifier list as an empty array, so the many Length checks in this
	/// class have something to read before fillPlayerStats assigns the real lists.
	/// </summary>
	public PlayerStatsControl()
	{
		this.special_passes_ground = new PowerData[0];
		this.special_shoots_ground = new PowerData[0];
		this.special_shoots_air = new PowerData[0];
		this.special_tackles = new PowerData[0];
		this.special_attack_speed = new PowerData[0];
		this.special_defense_speed = new PowerData[0];
		this.special_dribbling = new PowerData[0];
		this.special_attack_boost = new PowerData[0];
		this.active_power_modifiers = new PowerModifier[0];
	}

	/// <summary>
	/// Tuning constants derived from one another, so changing a base value moves the values derived
	/// from it.
	/// </summary>
	static PlayerStatsControl()
	{
		PlayerStatsControl.TOP_MORAL_MAX_TIME = 7f;
		PlayerStatsControl.DEFAULT_INTERCEPTION_SKILL_PENALTY = -0.05f;
		PlayerStatsControl.CHARGED_PWB_SKILL_PENALTY = -0.05f;
		// The charging bonus is the negative of the charged penalty, so it equals +0.05.
		PlayerStatsControl.CHARGING_DF_SKILL_BONUS = -PlayerStatsControl.CHARGED_PWB_SKILL_PENALTY;
		PlayerStatsControl.DEFAULT_HEALTH_DECREASE_RATE = -0.0055555557f;
		// -1.5 times a negative rate gives about +0.00833, so the passive moral rate rises by 1.5
		// units for every unit of health lost while standing.
		PlayerStatsControl.DEFAULT_MORAL_CHANGE_RATE = -1.5f * PlayerStatsControl.DEFAULT_HEALTH_DECREASE_RATE;
		PlayerStatsControl.DEFAULT_MORAL_CHANGE_BY_ACTION = 0.72f;
		PlayerStatsControl.DEFAULT_HEALTH_CHANGE_BY_ACTION = 0.12f;
		PlayerStatsControl.DEFAULT_HEALTH_PENALTY_INCREASE_RATE = 2.5f;
		// 0.7 × 2.5 = 1.75, so the health penalty falls at 70% of the speed at which it rises.
		PlayerStatsControl.DEFAULT_HEALTH_PENALTY_DECREASE_RATE = 0.7f * PlayerStatsControl.DEFAULT_HEALTH_PENALTY_INCREASE_RATE;
		PlayerStatsControl.HEALTH_DECREASE_RUN_FACTOR = 3.5f;
		PlayerStatsControl.HEALTH_DECREASE_WALK_FACTOR = 1.5f;
		PlayerStatsControl.DRIBBLING_SPEED = Const.DRIBBLING_SPEED;
		PlayerStatsControl.BASE_SPEED = Const.BASE_SPEED;
		PlayerStatsControl.DRIBBLING_RUN_SPEED = Const.DRIBBLING_RUN_SPEED;
		PlayerStatsControl.RUN_SPEED = Const.RUN_SPEED;
		PlayerStatsControl.PLAYER_RUN_SPEED_SEED_INCREMENT = 0.5f;
		// The speed constants come from Const. The run increments remove the seed increment, so
		// the three-part speed formulas add back up to the full run speeds.
		PlayerStatsControl.DEFAULT_SPEED_RUN_INCREMENT = PlayerStatsControl.RUN_SPEED - PlayerStatsControl.BASE_SPEED - PlayerStatsControl.PLAYER_RUN_SPEED_SEED_INCREMENT;
		PlayerStatsControl.DRIBBLING_SPEED_RUN_INCREMENT = PlayerStatsControl.DRIBBLING_RUN_SPEED - PlayerStatsControl.DRIBBLING_SPEED - PlayerStatsControl.PLAYER_RUN_SPEED_SEED_INCREMENT;
		PlayerStatsControl.RUN_SPEED_POW2 = PlayerStatsControl.RUN_SPEED * PlayerStatsControl.RUN_SPEED;
		PlayerStatsControl.BASE_SPEED_POW2 = PlayerStatsControl.BASE_SPEED * PlayerStatsControl.BASE_SPEED;
		PlayerStatsControl.PVP_AIR_DUEL_ACTION_BONUS = 0.2f;
		PlayerStatsControl.PVP_AIR_DUEL_DF_STANDING_BONUS = 0.05f;
		PlayerStatsControl.default_ai_bonus_progression = new int[11]
		{
			0,
			1,
			3,
			4,
			6,
			9,
			11,
			14,
			17,
			21,
			25
		};
	}

	/// <summary>
	/// Advances three independent timers using the match's delta time.
	/// </summary>
	public virtual void Update()
	{
		// When the boost time crosses zero, the boost amount drops to 0 and the dribbling, pass
		// and shoot skills lose their bonus.
		if (this.attack_boost_time > 0f)
		{
			this.attack_boost_time -= matchControl.getDeltaTime();
			if (this.attack_boost_time <= 0f)
			{
				this.attack_boost_ammount = 0f;
			}
		}
		// This cooldown only counts down. Reaching zero simply lets do_specialAttackBoostCpuL0 run
		// again.
		if (this.attack_boost_creator_delay > 0f)
		{
			this.attack_boost_creator_delay -= matchControl.getDeltaTime();
		}
		// A timed defense modifier clears itself through clearDefenseSkillModifier, which also
		// zeroes this delay, so the reset fires once.
		if (this.reset_defense_skill_modifier_delay > 0f)
		{
			this.reset_defense_skill_modifier_delay -= matchControl.getDeltaTime();
			if (this.reset_defense_skill_modifier_delay <= 0f)
			{
				this.clearDefenseSkillModifier();
			}
		}
	}

	/// <summary>
	/// Must run before fillPlayerStats and before Update, because both read player_control or
	/// matchControl.
	/// </summary>
	public virtual void LoadReferences()
	{
		this.player_control = (PlayerControl)GetComponent(typeof(PlayerControl));
		this.matchControl = (MatchControl)((Component)Camera.main).GetComponent(typeof(MatchControl));
	}

	/// <summary>
	/// Builds the player's match profile. It picks a PlayerStats source by game mode and team,
	/// picks training stats, applies accumulated health penalties and mode-specific history,
	/// converts the raw stats with calcStat, merges bought powers and binds every power to this
	/// player. Writes to ExceptionHandler.extra_msg mark each stage as it runs.
	/// </summary>
	public virtual void fillPlayerStats()
	{
		PlayerStatsControl playerStatsControl = this;
		GameControl gameControl = null;
		Teams teams = null;
		PlayerStats user_character = default(PlayerStats);
		// matchControl is refetched if missing, but player_control is used without a check, so
		// LoadReferences must have run.
		if (this.matchControl == null)
		{
			this.matchControl = (MatchControl)((Component)Camera.main).GetComponent(typeof(MatchControl));
		}
		gameControl = (GameControl)((Component)this.matchControl).gameObject.GetComponent(typeof(GameControl));
		teams = (Teams)((Component)this.matchControl).gameObject.GetComponent(typeof(Teams));
		ExceptionHandler.extra_msg = "PStats.178\n";
		// In career mode the team-0 player whose stats index is 14 takes the user's own character,
		// with its powers, and is registered as the in-game user character. Rival career players
		// get the current match's extra level added.
		if (gameControl.game_mode == GameControl.GAME_MODE_CARRERA && this.player_control.team == 0 && this.player_control.getPlayerIndexForStats() == 14)
		{
			user_character = this.matchControl.user_character.getDefaultStatsWithPowers();
			this.matchControl.carrera.ingame_user_character = this.player_control;
		}
		else if (gameControl.game_mode == GameControl.GAME_MODE_CARRERA && this.player_control.team == 1)
		{
			user_character = Teams.getPlayerStats_AddLevel(gameControl.team_id[this.player_control.team], this.player_control.getPlayerIndexForStats(), this.matchControl.carrera.current_competition.getSelectedMatchPlusLevel());
		}
		else
		{
			// Every other case, including team 0 outside career mode, reads the fixed team table
			// by team id and stats index.
			user_character = Teams.getPlayerStats(gameControl.team_id[this.player_control.team], this.player_control.getPlayerIndexForStats());
		}
		ExceptionHandler.extra_msg = "PStats.209\n";
		// Reset before the lists are rebuilt below, so a second call does not keep a stale true.
		this.has_special_powers = false;
		this.player_name = user_character.player_name;
		this.tshirt_number = user_character.t_shirt_number;
		this.skin_id = user_character.skin;
		// Health starts full at 100 and moral starts half full at 50, before any mode penalties.
		this.max_health = 100f;
		this.max_moral = 100f;
		this.default_moral = 50f;
		this.current_health = this.max_health;
		this.current_moral = 0.5f * this.max_moral;
		TrainingStats trainingStats = null;
		// Training stats apply only in training mode. In career mode only the user character (team
		// 0, index 14) gets real ones; LATAM2015 and QUALIFIERS2018 get the empty set here, and
		// campaign reads per-player stats by index.
		if (gameControl.training_mode)
		{
			if (gameControl.game_mode == GameControl.GAME_MODE_CARRERA)
			{
				if (this.player_control.team == 0 && this.player_control.getPlayerIndexForStats() == 14)
				{
					trainingStats = this.matchControl.user_character.training_stats;
				}
				else
				{
					trainingStats = TrainingStats.empty;
				}
			}
			else if (gameControl.game_mode == GameControl.GAME_MODE_LATAM2015 || gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018)
			{
				trainingStats = TrainingStats.empty;
			}
			else if (gameControl.game_mode == GameControl.GAME_MODE_CAMPAIGN)
			{
				trainingStats = this.matchControl.campaign_players_training_stats[this.player_control.index];
			}
		}
		else
		{
			trainingStats = TrainingStats.empty;
		}
		ExceptionHandler.extra_msg = "PStats.274\n";
		// Only team 0 carries penalties between matches. Lowering max_health also resets
		// current_health to that new cap.
		if (this.player_control.team == 0)
		{
			if (gameControl.game_mode == GameControl.GAME_MODE_CARRERA)
			{
				if (this.matchControl.carrera.current_competition != null)
				{
					// The penalty array is indexed by creation_index rather than by index.
					this.max_health -= this.matchControl.carrera.current_competition.acum_health_penalty[this.player_control.creation_index];
					this.current_health = this.max_health;
				}
			}
			else if (gameControl.game_mode == GameControl.GAME_MODE_LATAM2015)
			{
				this.max_health -= this.matchControl.latam2015.acum_health_penalty[this.player_control.creation_index];
				this.current_health = this.max_health;
			}
			else if (gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018)
			{
				// QUALIFIERS2018 also adds historical training gains into the base stats before
				// calcStat runs, and takes training_level from that history. That is why the later
				// training_level assignment skips this mode.
				this.max_health -= this.matchControl.qualifiers2018.getTotalAfterMatchAcumHealthPenalty(this.player_control.creation_index, this.matchControl.qualifiers2018.selected_match);
				this.current_health = this.max_health;
				user_character.add(this.matchControl.qualifiers2018.getHistoricalStatsTraining(this.player_control.getPlayerIndexForStats(), this.matchControl.qualifiers2018.selected_match));
				this.training_level = this.matchControl.qualifiers2018.getPlayerTrainingLevel(this.player_control.getPlayerIndexForStats(), this.matchControl.qualifiers2018.selected_match);
			}
		}
		ExceptionHandler.extra_msg = "PStats.317\n";
		// Each stat becomes 0.01 × raw plus 0.2 × training, so a raw 80 with no training gives
		// 0.8.
		this.dribbling = this.calcStat(user_character.dribbling, trainingStats.dribbling);
		this.defense = this.calcStat(user_character.defense, trainingStats.defense);
		this.intercept = this.calcStat(user_character.intercept, trainingStats.intercept);
		this.pass = this.calcStat(user_character.pass, trainingStats.pass);
		this.shoot = this.calcStat(user_character.shoot, trainingStats.shoot);
		this.jump = this.calcStat(user_character.jump, trainingStats.jump);
		this.save = this.calcStat(user_character.save, trainingStats.save);
		this.stamina = this.calcStat(user_character.stamina, trainingStats.stamina);
		this.speed = this.calcStat(user_character.speed, trainingStats.speed);
		ExceptionHandler.extra_msg = "PStats.332\n";
		this.default_position = user_character.default_position;
		// Outside training mode trainingStats is the empty set, so training_level takes that set's
		// value.
		if (gameControl.game_mode != GameControl.GAME_MODE_QUALIFIERS2018 && !((GameControl)((Component)this.matchControl).gameObject.GetComponent(typeof(GameControl))).training_mode)
		{
			this.training_level = trainingStats.training_level;
		}
		this.top_moral_time = 0f;
		this.default_level = user_character.default_level;
		this.fame_level = user_character.fame_level;
		// Marking and unmarking start as copies of intercept and dribbling.
		this.marking = this.intercept;
		this.unmarking = this.dribbling;
		ExceptionHandler.extra_msg = "PStats.354\n";
		// The power lists come from the profile. In QUALIFIERS2018, addPower then overwrites or
		// creates element 0 of each type with the strongest bought power of that type; a null
		// power leaves the list unchanged.
		this.special_passes_ground = user_character.special_passes_ground;
		this.special_shoots_ground = user_character.special_shoots_ground;
		this.special_shoots_air = user_character.special_shoots_air;
		this.special_tackles = user_character.special_tackles;
		this.special_attack_speed = user_character.special_attack_speed;
		this.special_defense_speed = user_character.special_defense_speed;
		this.special_dribbling = user_character.special_dribbling;
		this.special_attack_boost = user_character.special_attack_boost;
		if (gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018)
		{
			this.addPower(this.matchControl.qualifiers2018.getStrongestBoughtPowerOfTypeForPlayer(this.player_control.getPlayerIndexForStats(), PowerData.TYPE_DRIBBLING));
			this.addPower(this.matchControl.qualifiers2018.getStrongestBoughtPowerOfTypeForPlayer(this.player_control.getPlayerIndexForStats(), PowerData.TYPE_PASS));
			this.addPower(this.matchControl.qualifiers2018.getStrongestBoughtPowerOfTypeForPlayer(this.player_control.getPlayerIndexForStats(), PowerData.TYPE_SHOOT));
			this.addPower(this.matchControl.qualifiers2018.getStrongestBoughtPowerOfTypeForPlayer(this.player_control.getPlayerIndexForStats(), PowerData.TYPE_AIR_SHOOT));
			this.addPower(this.matchControl.qualifiers2018.getStrongestBoughtPowerOfTypeForPlayer(this.player_control.getPlayerIndexForStats(), PowerData.TYPE_ATTACK_SPEED));
			this.addPower(this.matchControl.qualifiers2018.getStrongestBoughtPowerOfTypeForPlayer(this.player_control.getPlayerIndexForStats(), PowerData.TYPE_DEFENSE_SPEED));
			this.addPower(this.matchControl.qualifiers2018.getStrongestBoughtPowerOfTypeForPlayer(this.player_control.getPlayerIndexForStats(), PowerData.TYPE_TACKLE));
			this.addPower(this.matchControl.qualifiers2018.getStrongestBoughtPowerOfTypeForPlayer(this.player_control.getPlayerIndexForStats(), PowerData.TYPE_ATTACK_LEADERSHIP));
		}
		ExceptionHandler.extra_msg = "PStats.434\n";
		// Every listed power is bound to this player's PlayerControl after all additions, so
		// powers added by addPower are covered too.
		playerStatsControl.addPowerOwner(this.special_passes_ground);
		playerStatsControl.addPowerOwner(this.special_shoots_ground);
		playerStatsControl.addPowerOwner(this.special_shoots_air);
		playerStatsControl.addPowerOwner(this.special_tackles);
		playerStatsControl.addPowerOwner(this.special_attack_speed);
		playerStatsControl.addPowerOwner(this.special_defense_speed);
		playerStatsControl.addPowerOwner(this.special_dribbling);
		playerStatsControl.addPowerOwner(this.special_attack_boost);
		ExceptionHandler.extra_msg = "PStats.453\n";
		// Any power in any list turns on has_special_powers.
		int powers_count = this.special_passes_ground.Length + this.special_shoots_ground.Length + this.special_shoots_air.Length + this.special_tackles.Length + this.special_attack_speed.Length + this.special_defense_speed.Length + this.special_dribbling.Length + this.special_attack_boost.Length;
		if (powers_count > 0)
		{
			this.has_special_powers = true;
		}
		ExceptionHandler.extra_msg = "PStats.470\n";
		// Renames the GameObject to index, space, player name, space, shirt number. For example,
		// index 3 with shirt 10 gives "3 ", then the name, then " 10".
		this.player_control.gameObject.name = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.player_control.index.ToString(), " "), this.player_name), " "), this.tshirt_number);
	}

	/// <summary>
	/// Converts a raw 0–100 stat plus a training value into the fractional skill scale. For
	/// example, raw 70 with training 0.5 gives 0.7 + 0.1 = 0.8.
	/// </summary>
	public virtual float calcStat(float _raw_stat, float _training_stat)
	{
		float stat = default(float);
		stat = 0.01f * _raw_stat + 0.2f * _training_stat;
		return stat;
	}

	/// <summary>
	/// Passes this player's PlayerControl to setOwnerPlayer on each power in the list. An empty
	/// list does nothing.
	/// </summary>
	private void addPowerOwner(PowerData[] _power_list)
	{
		for (int i = 0; i < _power_list.Length; i++)
		{
			_power_list[i].setOwnerPlayer(this.player_control);
		}
	}

	/// <summary>
	/// Formats the raw skill in square brackets. A pass of 0.734 gives "[73]".
	/// </summary>
	public virtual string getRawSkillFromPowerType_Parentesis(int _type)
	{
		return RuntimeServices.op_Addition(RuntimeServices.op_Addition("[", this.getRawSkillFromPowerType(_type)), "]");
	}

	/// <summary>
	/// Shows the base stat on the 0–100 scale, rounded, for the four power types that have a
	/// matching skill. Tackle powers map to defense, and any other type gives 0.
	/// </summary>
	public virtual float getRawSkillFromPowerType(int _type)
	{
		if (_type == PowerData.TYPE_DRIBBLING)
		{
			return Mathf.RoundToInt(100f * this.dribbling);
		}
		if (_type == PowerData.TYPE_PASS)
		{
			return Mathf.RoundToInt(100f * this.pass);
		}
		if (_type == PowerData.TYPE_SHOOT)
		{
			return Mathf.RoundToInt(100f * this.shoot);
		}
		if (_type == PowerData.TYPE_TACKLE)
		{
			return Mathf.RoundToInt(100f * this.defense);
		}
		return 0f;
	}

	/// <summary>
	/// Same mapping as getRawSkillFromPowerType, but it returns the effective skills, including
	/// health loss, boosts and modifiers.
	/// </summary>
	public virtual float getSkillFromPowerType(int _type)
	{
		if (_type == PowerData.TYPE_DRIBBLING)
		{
			return this.dribblingSkill();
		}
		if (_type == PowerData.TYPE_PASS)
		{
			return this.passSkill();
		}
		if (_type == PowerData.TYPE_SHOOT)
		{
			return this.shootSkill();
		}
		if (_type == PowerData.TYPE_TACKLE)
		{
			return this.defenseSkill();
		}
		return 0;
	}

	/// <summary>
	/// Rest at the break restores 20 health after the first half and 10 after the second, capped at
	/// max_health. In both cases the temporary health penalty is cleared.
	/// </summary>
	public virtual void halfTimeRest()
	{
		PlayerStatsControl playerStatsControl = this;
		if (this.matchControl.match_half == 1)
		{
			playerStatsControl.updateHealthAmmount(20f);
		}
		else if (this.matchControl.match_half == 2)
		{
			playerStatsControl.updateHealthAmmount(10f);
		}
		this.clearHealthPenalty();
	}

	public virtual void update_health_penalty()
	{
	}

	/// <summary>
	/// Amount by which the health penalty rises this frame: delta time × 2.5.
	/// </summary>
	public virtual float getHealthPenaltyIncreaseAmmount_Time()
	{
		return this.matchControl.getDeltaTime() * PlayerStatsControl.DEFAULT_HEALTH_PENALTY_INCREASE_RATE;
	}

	/// <summary>
	/// Amount by which the penalty falls this frame: delta time × 1.75. Neither value is applied in
	/// this class.
	/// </summary>
	public virtual float getHealthPenaltyDecreaseAmmount_Time()
	{
		return this.matchControl.getDeltaTime() * PlayerStatsControl.DEFAULT_HEALTH_PENALTY_DECREASE_RATE;
	}

	public virtual void clearHealthPenalty()
	{
		this.current_health_penalty = 0f;
	}

	/// <summary>
	/// Drains health each frame only during normal play: not at kick-off or a goal kick, not while
	/// a set-piece taker is being chosen, and only while the player is in the normal state.
	/// </summary>
	public virtual void update_health()
	{
		PlayerStatsControl playerStatsControl = this;
		// The drain depends on movement. Running costs 3.5 times the base amount, moving without
		// running costs 1.5 times, and standing still costs the base amount.
		if (this.matchControl.getCobro() != MatchControl.COBRO_SAQUE_INICIAL && this.matchControl.getCobro() != MatchControl.COBRO_SAQUE_GOAL && this.matchControl.selecting_cobro_shooter_state == MatchControl.SELECTING_COBRO_SHOOTER_STATE_NO && this.player_control.state_handler.estado == StateHandler.ESTADO_NORMAL)
		{
			if (this.player_control.isRunning())
			{
				playerStatsControl.updateHealthAmmount(PlayerStatsControl.HEALTH_DECREASE_RUN_FACTOR * this.getHealthDecreaseAmmount_Skill_Time());
			}
			else if (this.player_control.motion_handler.speed_x != 0 || this.player_control.motion_handler.speed_y != 0)
			{
				playerStatsControl.updateHealthAmmount(PlayerStatsControl.HEALTH_DECREASE_WALK_FACTOR * this.getHealthDecreaseAmmount_Skill_Time());
			}
			else
			{
				playerStatsControl.updateHealthAmmount(this.getHealthDecreaseAmmount_Skill_Time());
			}
		}
	}

	/// <summary>
	/// Base health change for this frame: delta time × match time scale ×
	/// DEFAULT_HEALTH_DECREASE_RATE. The result is negative, so adding it lowers health.
	/// </summary>
	public virtual float getHealthDecreaseAmmount_Skill_Time()
	{
		return this.matchControl.getDeltaTime() * this.matchControl.match_time_scale_factor * PlayerStatsControl.DEFAULT_HEALTH_DECREASE_RATE;
	}

	/// <summary>
	/// Grows moral passively each frame and adds extra gains for the controlled player's activity,
	/// position-specific play and AI-controlled teams. It also turns the full-moral particle effect
	/// on or off.
	/// </summary>
	public virtual void update_moral()
	{
		PlayerStatsControl playerStatsControl = this;
		// At kick-off, at a goal kick or during a cinematic, the effect is hidden and moral does
		// not change.
		if (this.matchControl.getCobro() == MatchControl.COBRO_SAQUE_INICIAL || this.matchControl.getCobro() == MatchControl.COBRO_SAQUE_GOAL || this.matchControl.cinematic_handler.state == CinematicHandler.STATE_ENABLED)
		{
			this.player_control.moral_fx.enableEmission = false;
		}
		else if (this.matchControl.selecting_cobro_shooter_state == MatchControl.SELECTING_COBRO_SHOOTER_STATE_NO)
		{
			// Every player gains the base rate. The team's controlled player gains another 0.33 of
			// it, 0.33 more while moving, and 0.33 more while running, so a running controlled
			// player gains about twice the base rate.
			playerStatsControl.updateMoralAmmount(this.matchControl.getDeltaTime() * this.matchControl.match_time_scale_factor * PlayerStatsControl.DEFAULT_MORAL_CHANGE_RATE);
			if (this.player_control.index == this.matchControl.getTeamControlledPlayerIndex(this.player_control.team))
			{
				playerStatsControl.updateMoralAmmount(0.33f * this.matchControl.getDeltaTime() * this.matchControl.match_time_scale_factor * PlayerStatsControl.DEFAULT_MORAL_CHANGE_RATE);
				if (this.player_control.motion_handler.isMoving() && (this.player_control.state_handler.estado == StateHandler.ESTADO_NORMAL || this.player_control.state_handler.inMiniDribleState()))
				{
					playerStatsControl.updateMoralAmmount(0.33f * this.matchControl.getDeltaTime() * this.matchControl.match_time_scale_factor * PlayerStatsControl.DEFAULT_MORAL_CHANGE_RATE);
					if (this.player_control.motion_handler.is_running)
					{
						playerStatsControl.updateMoralAmmount(0.33f * this.matchControl.getDeltaTime() * this.matchControl.match_time_scale_factor * PlayerStatsControl.DEFAULT_MORAL_CHANGE_RATE);
					}
					// A forward moving in the attacking end gains extra moral at the per-action
					// rate. Multiplying by teamSign gives a depth toward the rival goal, and the
					// threshold is ten units short of the goal area line.
					if (this.default_position == PlayerStats.FIELD_POSITION_FW && this.player_control.posY() * this.player_control.teamSign() > MatchControl.getFIELD_HALF_HEIGHT() - MatchControl.GOAL_AREA_SIZE_Y - 10f)
					{
						playerStatsControl.updateMoralAmmount(0.33f * this.matchControl.getDeltaTime() * this.matchControl.match_time_scale_factor * PlayerStatsControl.DEFAULT_MORAL_CHANGE_BY_ACTION);
					}
				}
				// A controlled defender gains extra moral while the ball is in its own half and
				// the rival team has it. It gains more again when the ball is within 5 units; the
				// check compares squared distance with 25.
				if (this.default_position == PlayerStats.FIELD_POSITION_DF)
				{
					SimpleVector temp_simple_vector = default(SimpleVector);
					temp_simple_vector = GameUtils.temp_simple_vector;
					// assignBallRefPos writes into the shared GameUtils.temp_simple_vector, so its
					// values are only valid for the checks that follow right away.
					this.matchControl.assignBallRefPos(temp_simple_vector);
					if (this.player_control.team != this.matchControl.team_with_ball && temp_simple_vector.y * this.player_control.teamSign() < 0f)
					{
						playerStatsControl.updateMoralAmmount(0.33f * this.matchControl.getDeltaTime() * this.matchControl.match_time_scale_factor * PlayerStatsControl.DEFAULT_MORAL_CHANGE_BY_ACTION);
					}
					if (this.player_control.getDistToRefPosPow2_SimpleVector(temp_simple_vector) < 25f)
					{
						playerStatsControl.updateMoralAmmount(0.33f * this.matchControl.getDeltaTime() * this.matchControl.match_time_scale_factor * PlayerStatsControl.DEFAULT_MORAL_CHANGE_BY_ACTION);
					}
				}
			}
			// Every AI-controlled team gains an extra quarter of the base rate at normal
			// difficulty or above, and an eighth below it.
			if (this.matchControl.user_interface[this.player_control.team].controlled_by == UserInterface.CONTROL_AI)
			{
				if (this.matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL)
				{
					playerStatsControl.updateMoralAmmount(0.25f * this.matchControl.getDeltaTime() * this.matchControl.match_time_scale_factor * PlayerStatsControl.DEFAULT_MORAL_CHANGE_RATE);
				}
				else
				{
					playerStatsControl.updateMoralAmmount(0.125f * this.matchControl.getDeltaTime() * this.matchControl.match_time_scale_factor * PlayerStatsControl.DEFAULT_MORAL_CHANGE_RATE);
				}
			}
			// The effect shows at full moral only for players with powers on a human-controlled
			// team. Below full it is turned off; at full moral otherwise it is left as it was.
			if (this.current_moral >= this.max_moral)
			{
				if (this.has_special_powers && this.matchControl.user_interface[this.player_control.team].controlled_by != UserInterface.CONTROL_AI)
				{
					this.player_control.moral_fx.enableEmission = true;
				}
			}
			else
			{
				this.player_control.moral_fx.enableEmission = false;
			}
		}
	}

	/// <summary>
	/// Gives the single-action moral gain only if the player's default position matches the one
	/// given.
	/// </summary>
	public virtual void ifPlayerPosition_increaseMoral_SingleAction(int _position)
	{
		if (this.default_position == _position)
		{
			this.increaseMoral_SingleAction();
		}
	}

	public virtual void ifPlayerPosition_increaseMoral_SingleAction(int _position01, int _position02)
	{
		if (this.default_position == _position01 || this.default_position == _position02)
		{
			this.increaseMoral_SingleAction();
		}
	}

	public virtual void ifPlayerPosition_decreaseMoral_SingleAction(int _position)
	{
		if (this.default_position == _position)
		{
			this.decreaseMoral_SingleAction();
		}
	}

	public virtual void increaseMoral_SingleAction()
	{
		this.modifyMoral(PlayerStatsControl.DEFAULT_MORAL_CHANGE_BY_ACTION);
	}

	/// <summary>
	/// A single bad action costs 1.5 times the single-action gain: 1.5 × 0.72 = 1.08 before time
	/// scaling.
	/// </summary>
	public virtual void decreaseMoral_SingleAction()
	{
		this.modifyMoral((0f - 1.5f) * PlayerStatsControl.DEFAULT_MORAL_CHANGE_BY_ACTION);
	}

	/// <summary>
	/// Removes 0.12 health, scaled by the match time scale.
	/// </summary>
	public virtual void decreaseHealth_SingleAction()
	{
		this.modifyHealth(0f - PlayerStatsControl.DEFAULT_HEALTH_CHANGE_BY_ACTION);
	}

	/// <summary>
	/// Scales the change by match_time_scale_factor, so one-off gains and losses stay in step with
	/// the per-frame rates.
	/// </summary>
	public virtual void modifyMoral(float _inc)
	{
		PlayerStatsControl playerStatsControl = this;
		playerStatsControl.updateMoralAmmount(_inc * this.matchControl.match_time_scale_factor);
	}

	public virtual void modifyHealth(float _inc)
	{
		PlayerStatsControl playerStatsControl = this;
		playerStatsControl.updateHealthAmmount(_inc * this.matchControl.match_time_scale_factor);
	}

	/// <summary>
	/// Adds the change and clamps health to 0..max_health. With max 90 and health 85, +20 gives 90.
	/// </summary>
	private void updateHealthAmmount(float _value)
	{
		this.current_health += _value;
		if (this.current_health < 0f)
		{
			this.current_health = 0f;
		}
		else if (this.current_health > this.max_health)
		{
			this.current_health = this.max_health;
		}
	}

	/// <summary>
	/// In tutorial mode, moral changes only in the end phase and the three moral phases. Outside
	/// those phases every change is dropped.
	/// </summary>
	private void updateMoralAmmount(float _value)
	{
		if (this.matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL && this.matchControl.tutorial_phase != MatchControl.TUTORIAL_PHASE_END && this.matchControl.tutorial_phase != MatchControl.TUTORIAL_PHASE_MORAL01 && this.matchControl.tutorial_phase != MatchControl.TUTORIAL_PHASE_MORAL02 && this.matchControl.tutorial_phase != MatchControl.TUTORIAL_PHASE_MORAL03)
		{
			return;
		}
		this.current_moral += _value;
		if (this.current_moral >= 0f)
		{
			// Hitting the cap stores exactly max_moral and restarts top_moral_time. Values below
			// zero are raised to 0.
			if (this.current_moral >= this.max_moral)
			{
				this.current_moral = this.max_moral;
				this.top_moral_time = PlayerStatsControl.TOP_MORAL_MAX_TIME;
			}
		}
		else
		{
			this.current_moral = 0f;
		}
	}

	/// <summary>
	/// Converts moral to 0..1 by multiplying by 0.01. It assumes the 100 cap set in
	/// fillPlayerStats.
	/// </summary>
	public virtual float currentMoral01()
	{
		return this.current_moral * 0.01f;
	}

	/// <summary>
	/// Uses currentHealth(), which already includes the penalty and the 0..100 clamp, so 65 becomes
	/// 0.65.
	/// </summary>
	public virtual float currentHealth01()
	{
		return this.currentHealth() * 0.01f;
	}

	public virtual int dribblingBaseSkill0100()
	{
		return this.skill0100(this.dribbling);
	}

	public virtual int defenseBaseSkill0100()
	{
		return this.skill0100(this.defense);
	}

	public virtual int interceptBaseSkill0100()
	{
		return this.skill0100(this.intercept);
	}

	public virtual int passBaseSkill0100()
	{
		return this.skill0100(this.pass);
	}

	public virtual int shootBaseSkill0100()
	{
		return this.skill0100(this.shoot);
	}

	public virtual int saveBaseSkill0100()
	{
		return this.skill0100(this.save);
	}

	public virtual int staminaBaseSkill0100()
	{
		return this.skill0100(this.stamina);
	}

	public virtual int speedBaseSkill0100()
	{
		return this.skill0100(this.speed);
	}

	public virtual int jumpBaseSkill0100()
	{
		return this.skill0100(this.jump);
	}

	/// <summary>
	/// A blend of 0.3 × dribbling and 0.6 × intercept. With 0.8 and 0.7 it gives 0.24 + 0.42 =
	/// 0.66, shown as 66.
	/// </summary>
	public virtual float defensiveCatchBaseSkill0100()
	{
		return this.skill0100(0.3f * this.dribbling + 0.6f * this.intercept);
	}

	public virtual float clearingPassBaseSkill0100()
	{
		return this.skill0100(0.3f * this.pass + 0.6f * this.intercept);
	}

	public virtual float markingBaseSkill0100()
	{
		return this.skill0100(this.marking);
	}

	public virtual float unmarkingBaseSkill0100()
	{
		return this.skill0100(this.unmarking);
	}

	/// <summary>
	/// Converts a fractional skill to a whole number on the 0–100 scale by rounding 100 × skill.
	/// </summary>
	public virtual int skill0100(float _skill)
	{
		return Mathf.RoundToInt(100f * _skill);
	}

	/// <summary>
	/// The active attack boost is added after the health adjustment. dribblingSkill_NoBoost omits
	/// it.
	/// </summary>
	public virtual float dribblingSkill()
	{
		return this.doSkillMath(this.dribbling) + this.attack_boost_ammount;
	}

	public virtual float dribblingSkill_NoBoost()
	{
		return this.doSkillMath(this.dribbling);
	}

	public virtual float defenseSkill()
	{
		return this.doSkillMath(this.defense) + this.defense_skill_modifier;
	}

	public virtual float interceptSkill()
	{
		return this.doSkillMath(this.intercept) + this.current_intercept_skill_penalty;
	}

	/// <summary>
	/// Clearing uses the intercept skill minus a fixed 0.05.
	/// </summary>
	public virtual float clearSkill()
	{
		return this.doSkillMath(this.intercept) - 0.05f;
	}

	/// <summary>
	/// The shoot/pass penalty is subtracted and the attack boost added, after the health adjustment
	/// from doSkillMath.
	/// </summary>
	public virtual float passSkill()
	{
		return this.doSkillMath(this.pass) - this.current_shoot_pass_skill_penalty + this.attack_boost_ammount;
	}

	public virtual float shootSkill()
	{
		return this.doSkillMath(this.shoot) - this.current_shoot_pass_skill_penalty + this.attack_boost_ammount;
	}

	public virtual float jumpSkill()
	{
		return this.doSkillMath(this.jump);
	}

	/// <summary>
	/// Stamina returns the base stat with no health adjustment.
	/// </summary>
	public virtual float staminaSkill()
	{
		return this.stamina;
	}

	public virtual float saveSkill()
	{
		float save_skill = default(float);
		save_skill = this.doSkillMath(this.save);
		return save_skill;
	}

	public virtual float defensiveCatchSkill()
	{
		return this.doSkillMath(0.3f * this.dribbling + 0.6f * this.intercept);
	}

	public virtual float clearingPassSkill()
	{
		return this.doSkillMath(0.3f * this.pass + 0.6f * this.intercept);
	}

	public virtual float markingSkill()
	{
		return this.doSkillMath(this.marking);
	}

	public virtual float unmarkingSkill()
	{
		return this.doSkillMath(this.unmarking);
	}

	/// <summary>
	/// Health at or above 50% leaves the skill unchanged. Below that, half of the shortfall is
	/// subtracted: at 30% health the skill loses 0.5 × 0.2 = 0.1, and at 0% it loses 0.25.
	/// </summary>
	public virtual float doSkillMath(float _base_skill)
	{
		float skill = default(float);
		float health = default(float);
		health = this.currentHealth01();
		skill = _base_skill;
		if (health < 0.5f)
		{
			skill -= 0.5f * (0.5f - health);
		}
		return skill;
	}

	public virtual float speedSkillToSpeedFactor()
	{
		return this.do_skillToSpeedFactor(this.speed);
	}

	public virtual float shootSkillToSpeedFactor()
	{
		return this.do_skillToSpeedFactor(this.shoot);
	}

	/// <summary>
	/// Maps a skill to a speed multiplier around 0.7. The skill is first reduced by 0.3, and below
	/// half health the remainder is scaled by twice the health. Skill 0.8 at full health gives 0.7
	/// + 0.6 × 0.5 = 1.0; at 25% health it gives 0.7 + 0.6 × 0.25 = 0.85.
	/// </summary>
	public virtual float do_skillToSpeedFactor(float _skill)
	{
		float effective_skill = default(float);
		float health = default(float);
		health = this.currentHealth01();
		_skill -= 0.3f;
		if (health < 0.5f)
		{
			effective_skill = 2f * health * _skill;
		}
		else
		{
			effective_skill = _skill;
		}
		return 0.7f + 0.6f * effective_skill;
	}

	/// <summary>
	/// Extra skill added to AI-controlled players. Human-controlled teams get 0, while AI bonuses
	/// depend on career season or qualifiers match number and then on difficulty.
	/// </summary>
	public virtual float getAIDifficultySkillBonus()
	{
		float ai_bonus = default(float);
		float result = default(float);
		if (this.matchControl.user_interface[this.player_control.team].controlled_by != UserInterface.CONTROL_AI)
		{
			result = 0f;
		}
		else
		{
			// Career seasons 0 to 2 use fixed values. From season 3 the bonus grows by 0.00875 per
			// season, so season 5 gives 0.035 + 0.0175 = 0.0525.
			if (this.matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA)
			{
				if (this.matchControl.carrera.current_competition.season == 0)
				{
					ai_bonus = -0.05f;
				}
				else if (this.matchControl.carrera.current_competition.season == 1)
				{
					ai_bonus = 0f;
				}
				else if (this.matchControl.carrera.current_competition.season == 2)
				{
					ai_bonus = 0.0175f;
				}
				else
				{
					ai_bonus = 0.035f + 0.00875f * UnityBuiltins.parseFloat(this.matchControl.carrera.current_competition.season - 3);
				}
			}
			else if (this.matchControl.gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018)
			{
				// In qualifiers, matches before 4 give a penalty of 0.01 per match short of 4;
				// match 1 gives -0.03. Later matches step up through the bands below.
				if (this.matchControl.qualifiers2018.selected_match < 4)
				{
					ai_bonus = -0.01f * UnityBuiltins.parseFloat(4 - this.matchControl.qualifiers2018.selected_match);
				}
				else if (this.matchControl.qualifiers2018.selected_match <= 19)
				{
					ai_bonus = 0f;
				}
				else if (this.matchControl.qualifiers2018.selected_match <= 31)
				{
					ai_bonus = 0.0175f;
				}
				else if (this.matchControl.qualifiers2018.selected_match <= 58)
				{
					ai_bonus = 0.0437f;
				}
				else if (this.matchControl.qualifiers2018.selected_match <= 78)
				{
					ai_bonus = 0.0525f;
				}
				else if (this.matchControl.qualifiers2018.selected_match <= 111)
				{
					ai_bonus = 0.0612f;
				}
				else if (this.matchControl.qualifiers2018.selected_match <= 149)
				{
					ai_bonus = 0.07f;
				}
				else if (this.matchControl.qualifiers2018.selected_match <= 182)
				{
					ai_bonus = 0.0787f;
				}
				else if (this.matchControl.qualifiers2018.selected_match <= 232)
				{
					ai_bonus = 0.0875f;
				}
				else if (this.matchControl.qualifiers2018.selected_match <= 288)
				{
					ai_bonus = 0.0962f;
				}
				else if (this.matchControl.qualifiers2018.selected_match <= 334)
				{
					ai_bonus = 0.105f;
				}
				else if (this.matchControl.qualifiers2018.selected_match <= 419)
				{
					ai_bonus = 0.113f;
				}
				else
				{
					ai_bonus = 0.122f;
				}
				// Qualifiers then add the match's current progression bonus and subtract 0.025 per
				// difficulty step below normal.
				ai_bonus += this.matchControl.current_ai_bonus_progression - 0.025f * (MatchControl.DIFFICULTY_NORMAL - this.matchControl.game_difficulty);
			}
			// The tutorial difficulty costs a further 0.025 in any mode, applied after the mode
			// bonus.
			if (this.matchControl.game_difficulty == MatchControl.DIFFICULTY_TUTORIAL)
			{
				ai_bonus -= 0.025f;
			}
			result = ai_bonus;
		}
		return result;
	}

	/// <summary>
	/// Halves the health-adjusted defense skill while the tactical return data says the player is
	/// running.
	/// </summary>
	public virtual float defense_skill_with_run_flag()
	{
		float defense_skill = this.doSkillMath(this.defense);
		return (!this.player_control.tactical_motion_handler.return_to_real_time_data.is_running) ? defense_skill : (0.5f * defense_skill);
	}

	/// <summary>
	/// Shot penalty by distance to the target. Below 1.2 goal-area depths it is 0. Between 1.2 and
	/// 2 depths it grows linearly to 0.5, and beyond that it stays at 0.5, each time minus the
	/// shoot skill. At 1.6 depths the result is 0.25 − shootSkill.
	/// </summary>
	public virtual float shoot_precision_penalization_by_distance()
	{
		float min_dist = 1.2f * MatchControl.GOAL_AREA_SIZE_Y;
		float max_dist = 2f * MatchControl.GOAL_AREA_SIZE_Y;
		float min_penalty = 0f;
		float max_penalty = 0.5f;
		float dist = default(float);
		float dist_factor = default(float);
		float shoot_skill = default(float);
		shoot_skill = this.shootSkill();
		dist = this.player_control.getPlaneDistToShootTarget();
		if (dist >= min_dist)
		{
			if (dist <= max_dist)
			{
				dist_factor = Mathf.Clamp(dist, min_dist, max_dist);
				dist_factor = (dist_factor - min_dist) / (max_dist - min_dist);
				float penalty = min_penalty + (max_penalty - min_penalty) * dist_factor;
				return penalty - shoot_skill;
			}
			return max_penalty - shoot_skill;
		}
		return min_penalty;
	}

	/// <summary>
	/// Top speed for this frame. During a cinematic it is 30% of base speed; otherwise it depends
	/// on whether the player has the ball, intends to run or walks.
	/// </summary>
	public virtual float getCurrentMaxSpeed()
	{
		float max_speed = default(float);
		float result = default(float);
		if (this.matchControl.cinematic_handler.cinematic_id != 0)
		{
			result = 0.3f * PlayerStatsControl.BASE_SPEED;
		}
		else
		{
			if (this.matchControl.player_with_ball == this.player_control.index)
			{
				max_speed = this.getDribblingSpeed();
			}
			else if (this.player_control.runIntention)
			{
				// With a speed factor of 1.3 this adds up to exactly RUN_SPEED. A factor of 1.0
				// gives BASE + 0.5 + increment/1.3.
				max_speed = PlayerStatsControl.BASE_SPEED + PlayerStatsControl.PLAYER_RUN_SPEED_SEED_INCREMENT + PlayerStatsControl.DEFAULT_SPEED_RUN_INCREMENT * (this.speedSkillToSpeedFactor() / 1.3f);
				// The defense-speed power adds its bonus only for the controlled player of the
				// team without the ball, at full moral.
				if (this.matchControl.team_with_ball != this.player_control.team && this.matchControl.getTeamControlledPlayerIndex(this.player_control.team) == this.player_control.index && this.player_control.player_stats_control.isAtMaxMoral() && this.player_control.player_stats_control.special_defense_speed.Length > 0)
				{
					max_speed += this.player_control.player_stats_control.special_defense_speed[0].getSimpleSkillBonus(this.matchControl);
				}
			}
			else
			{
				max_speed = PlayerStatsControl.BASE_SPEED;
			}
			result = max_speed;
		}
		return result;
	}

	/// <summary>
	/// Dribbling speed uses the same three-part formula built on the dribbling constants. The
	/// attack-speed power applies only to the ball team's controlled player at full moral.
	/// </summary>
	public virtual float getDribblingSpeed()
	{
		float result = default(float);
		if (this.player_control.runIntention)
		{
			result = PlayerStatsControl.DRIBBLING_SPEED + PlayerStatsControl.PLAYER_RUN_SPEED_SEED_INCREMENT + PlayerStatsControl.DRIBBLING_SPEED_RUN_INCREMENT * (this.speedSkillToSpeedFactor() / 1.3f);
			if (this.matchControl.getTeamWithBallControlledPlayerIndex() == this.player_control.index && this.player_control.player_stats_control.isAtMaxMoral() && this.player_control.player_stats_control.special_attack_speed.Length > 0)
			{
				result += this.player_control.player_stats_control.special_attack_speed[0].getSimpleSkillBonus(this.matchControl);
			}
		}
		else
		{
			result = PlayerStatsControl.DRIBBLING_SPEED;
		}
		return result;
	}

	/// <summary>
	/// Walking speed: dribbling speed for the ball carrier, base speed for everyone else.
	/// </summary>
	public virtual float getCurrentBaseSpeed()
	{
		return (this.matchControl.player_with_ball != this.player_control.index) ? PlayerStatsControl.BASE_SPEED : PlayerStatsControl.DRIBBLING_SPEED;
	}

	public virtual float getBaseSpeed()
	{
		return PlayerStatsControl.BASE_SPEED;
	}

	/// <summary>
	/// Same as the running branch of getCurrentMaxSpeed, but it does not check run intention or
	/// ball possession.
	/// </summary>
	public virtual float getRunningMaxSpeed()
	{
		float result = default(float);
		result = PlayerStatsControl.BASE_SPEED + PlayerStatsControl.PLAYER_RUN_SPEED_SEED_INCREMENT + PlayerStatsControl.DEFAULT_SPEED_RUN_INCREMENT * (this.speedSkillToSpeedFactor() / 1.3f);
		if (this.matchControl.team_with_ball != this.player_control.team && this.matchControl.getTeamControlledPlayerIndex(this.player_control.team) == this.player_control.index && this.player_control.player_stats_control.isAtMaxMoral() && this.player_control.player_stats_control.special_defense_speed.Length > 0)
		{
			result += this.player_control.player_stats_control.special_defense_speed[0].getSimpleSkillBonus(this.matchControl);
		}
		return result;
	}

	/// <summary>
	/// The midpoint between this frame's walking speed and top speed.
	/// </summary>
	public virtual float getCurrentHalfRunningSpeed()
	{
		return 0.5f * (this.getCurrentBaseSpeed() + this.getCurrentMaxSpeed());
	}

	public virtual PowerData[] getSpecialPowersWithRequirementsAndType(int _type, PowerAvailability _requirements)
	{
		return null;
	}

	/// <summary>
	/// Searches all eight lists, in a fixed order, for a power with the given special id.
	/// </summary>
	public virtual bool hasPower(int _power_id)
	{
		for (int i = 0; i < this.special_passes_ground.Length; i++)
		{
			if (this.special_passes_ground[i].special_id == _power_id)
			{
				return true;
			}
		}
		for (int i = 0; i < this.special_shoots_ground.Length; i++)
		{
			if (this.special_shoots_ground[i].special_id == _power_id)
			{
				return true;
			}
		}
		for (int i = 0; i < this.special_shoots_air.Length; i++)
		{
			if (this.special_shoots_air[i].special_id == _power_id)
			{
				return true;
			}
		}
		for (int i = 0; i < this.special_tackles.Length; i++)
		{
			if (this.special_tackles[i].special_id == _power_id)
			{
				return true;
			}
		}
		for (int i = 0; i < this.special_attack_speed.Length; i++)
		{
			if (this.special_attack_speed[i].special_id == _power_id)
			{
				return true;
			}
		}
		for (int i = 0; i < this.special_defense_speed.Length; i++)
		{
			if (this.special_defense_speed[i].special_id == _power_id)
			{
				return true;
			}
		}
		for (int i = 0; i < this.special_dribbling.Length; i++)
		{
			if (this.special_dribbling[i].special_id == _power_id)
			{
				return true;
			}
		}
		for (int i = 0; i < this.special_attack_boost.Length; i++)
		{
			if (this.special_attack_boost[i].special_id == _power_id)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Gives the player a power of the power's own type. An empty list becomes a one-element array,
	/// otherwise element 0 is replaced. Null input or an unmatched type leaves everything
	/// unchanged.
	/// </summary>
	public virtual void addPower(PowerData _power)
	{
		if (_power == null)
		{
			return;
		}
		if (_power.type == PowerData.TYPE_DRIBBLING)
		{
			if (this.special_dribbling.Length == 0)
			{
				this.special_dribbling = new PowerData[1]
				{
					_power
				};
			}
			else
			{
				this.special_dribbling[0] = _power;
			}
		}
		if (_power.type == PowerData.TYPE_PASS)
		{
			if (this.special_passes_ground.Length == 0)
			{
				this.special_passes_ground = new PowerData[1]
				{
					_power
				};
			}
			else
			{
				this.special_passes_ground[0] = _power;
			}
		}
		if (_power.type == PowerData.TYPE_SHOOT)
		{
			if (this.special_shoots_ground.Length == 0)
			{
				this.special_shoots_ground = new PowerData[1]
				{
					_power
				};
			}
			else
			{
				this.special_shoots_ground[0] = _power;
			}
		}
		if (_power.type == PowerData.TYPE_AIR_SHOOT)
		{
			if (this.special_shoots_air.Length == 0)
			{
				this.special_shoots_air = new PowerData[1]
				{
					_power
				};
			}
			else
			{
				this.special_shoots_air[0] = _power;
			}
		}
		if (_power.type == PowerData.TYPE_ATTACK_SPEED)
		{
			if (this.special_attack_speed.Length == 0)
			{
				this.special_attack_speed = new PowerData[1]
				{
					_power
				};
			}
			else
			{
				this.special_attack_speed[0] = _power;
			}
		}
		if (_power.type == PowerData.TYPE_DEFENSE_SPEED)
		{
			if (this.special_defense_speed.Length == 0)
			{
				this.special_defense_speed = new PowerData[1]
				{
					_power
				};
			}
			else
			{
				this.special_defense_speed[0] = _power;
			}
		}
		if (_power.type == PowerData.TYPE_TACKLE)
		{
			if (this.special_tackles.Length == 0)
			{
				this.special_tackles = new PowerData[1]
				{
					_power
				};
			}
			else
			{
				this.special_tackles[0] = _power;
			}
		}
		if (_power.type == PowerData.TYPE_ATTACK_LEADERSHIP)
		{
			if (this.special_attack_boost.Length == 0)
			{
				this.special_attack_boost = new PowerData[1]
				{
					_power
				};
			}
			else
			{
				this.special_attack_boost[0] = _power;
			}
		}
	}

	/// <summary>
	/// Looks up the power by id with PowerData.getPower and removes it by its type.
	/// </summary>
	public virtual void removePower(int _power_id)
	{
		PowerData power = null;
		power = PowerData.getPower(_power_id);
		this.removePower(power);
	}

	/// <summary>
	/// Rebuilds the list for the power's type without any entry that has the power's special id. A
	/// null power returns early, and the result is false on every path.
	/// </summary>
	public virtual bool removePower(PowerData _power)
	{
		UnityScript.Lang.Array new_powers_list = new UnityScript.Lang.Array();
		if (_power == null)
		{
			return false;
		}
		if (_power.type == PowerData.TYPE_DRIBBLING)
		{
			if (this.special_dribbling.Length > 0)
			{
				this.fillNewPowersListExcluding(new_powers_list, this.special_dribbling, _power.special_id);
				this.special_dribbling = new_powers_list.ToBuiltin(typeof(PowerData)) as PowerData[];
			}
		}
		if (_power.type == PowerData.TYPE_PASS)
		{
			if (this.special_passes_ground.Length > 0)
			{
				this.fillNewPowersListExcluding(new_powers_list, this.special_passes_ground, _power.special_id);
				this.special_passes_ground = new_powers_list.ToBuiltin(typeof(PowerData)) as PowerData[];
			}
		}
		if (_power.type == PowerData.TYPE_SHOOT)
		{
			if (this.special_shoots_ground.Length > 0)
			{
				this.fillNewPowersListExcluding(new_powers_list, this.special_shoots_ground, _power.special_id);
				this.special_shoots_ground = new_powers_list.ToBuiltin(typeof(PowerData)) as PowerData[];
			}
		}
		if (_power.type == PowerData.TYPE_AIR_SHOOT)
		{
			if (this.special_shoots_air.Length > 0)
			{
				this.fillNewPowersListExcluding(new_powers_list, this.special_shoots_air, _power.special_id);
				this.special_shoots_air = new_powers_list.ToBuiltin(typeof(PowerData)) as PowerData[];
			}
		}
		if (_power.type == PowerData.TYPE_ATTACK_SPEED)
		{
			if (this.special_attack_speed.Length > 0)
			{
				this.fillNewPowersListExcluding(new_powers_list, this.special_attack_speed, _power.special_id);
				this.special_attack_speed = new_powers_list.ToBuiltin(typeof(PowerData)) as PowerData[];
			}
		}
		if (_power.type == PowerData.TYPE_DEFENSE_SPEED)
		{
			if (this.special_defense_speed.Length > 0)
			{
				this.fillNewPowersListExcluding(new_powers_list, this.special_defense_speed, _power.special_id);
				this.special_defense_speed = new_powers_list.ToBuiltin(typeof(PowerData)) as PowerData[];
			}
		}
		if (_power.type == PowerData.TYPE_TACKLE)
		{
			if (this.special_tackles.Length > 0)
			{
				this.fillNewPowersListExcluding(new_powers_list, this.special_tackles, _power.special_id);
				this.special_tackles = new_powers_list.ToBuiltin(typeof(PowerData)) as PowerData[];
			}
		}
		if (_power.type == PowerData.TYPE_ATTACK_LEADERSHIP)
		{
			if (this.special_attack_boost.Length > 0)
			{
				this.fillNewPowersListExcluding(new_powers_list, this.special_attack_boost, _power.special_id);
				this.special_attack_boost = new_powers_list.ToBuiltin(typeof(PowerData)) as PowerData[];
			}
		}
		return false;
	}

	/// <summary>
	/// Appends every entry whose special id differs from the excluded one, keeping the original
	/// order.
	/// </summary>
	public virtual void fillNewPowersListExcluding(UnityScript.Lang.Array _new_powers_list, PowerData[] _current_powers_list, int _exclude_special_id)
	{
		for (int i = 0; i < _current_powers_list.Length; i++)
		{
			if (_current_powers_list[i].special_id != _exclude_special_id)
			{
				_new_powers_list.Add(_current_powers_list[i]);
			}
		}
	}

	/// <summary>
	/// Returns whether the list for the given type is non-empty. Unknown types give false.
	/// </summary>
	public virtual bool hasPowerOfType(int _type)
	{
		if (_type == PowerData.TYPE_DRIBBLING)
		{
			return this.special_dribbling.Length > 0;
		}
		if (_type == PowerData.TYPE_PASS)
		{
			return this.special_passes_ground.Length > 0;
		}
		if (_type == PowerData.TYPE_SHOOT)
		{
			return this.special_shoots_ground.Length > 0;
		}
		if (_type == PowerData.TYPE_AIR_SHOOT)
		{
			return this.special_shoots_air.Length > 0;
		}
		if (_type == PowerData.TYPE_ATTACK_SPEED)
		{
			return this.special_attack_speed.Length > 0;
		}
		if (_type == PowerData.TYPE_DEFENSE_SPEED)
		{
			return this.special_defense_speed.Length > 0;
		}
		if (_type == PowerData.TYPE_TACKLE)
		{
			return this.special_tackles.Length > 0;
		}
		if (_type == PowerData.TYPE_ATTACK_LEADERSHIP)
		{
			return this.special_attack_boost.Length > 0;
		}
		return false;
	}

	/// <summary>
	/// Slot numbers follow a fixed type order: dribbling, pass, shoot, air shoot, attack speed,
	/// defense speed, tackle, attack boost. Returns -1 when the type has no power.
	/// </summary>
	public virtual int getSlotForPowerOfType(int _type)
	{
		int slot = 0;
		if (_type == PowerData.TYPE_DRIBBLING)
		{
			if (this.special_dribbling.Length > 0)
			{
				return slot;
			}
			return -1;
		}
		// The offset grows by each earlier list's length, while getPowerInSlot advances one per
		// non-empty list. The two numberings agree while each list holds at most one power.
		slot += this.special_dribbling.Length;
		if (_type == PowerData.TYPE_PASS)
		{
			if (this.special_passes_ground.Length > 0)
			{
				return slot;
			}
			return -1;
		}
		slot += this.special_passes_ground.Length;
		if (_type == PowerData.TYPE_SHOOT)
		{
			if (this.special_shoots_ground.Length > 0)
			{
				return slot;
			}
			return -1;
		}
		slot += this.special_shoots_ground.Length;
		if (_type == PowerData.TYPE_AIR_SHOOT)
		{
			if (this.special_shoots_air.Length > 0)
			{
				return slot;
			}
			return -1;
		}
		slot += this.special_shoots_air.Length;
		if (_type == PowerData.TYPE_ATTACK_SPEED)
		{
			if (this.special_attack_speed.Length > 0)
			{
				return slot;
			}
			return -1;
		}
		slot += this.special_attack_speed.Length;
		if (_type == PowerData.TYPE_DEFENSE_SPEED)
		{
			if (this.special_defense_speed.Length > 0)
			{
				return slot;
			}
			return -1;
		}
		slot += this.special_defense_speed.Length;
		if (_type == PowerData.TYPE_TACKLE)
		{
			if (this.special_tackles.Length > 0)
			{
				return slot;
			}
			return -1;
		}
		slot += this.special_tackles.Length;
		if (_type == PowerData.TYPE_ATTACK_LEADERSHIP)
		{
			if (this.special_attack_boost.Length > 0)
			{
				return slot;
			}
			return -1;
		}
		return -1;
	}

	/// <summary>
	/// Returns the last entry in the list for that type, or null when the list is empty or the type
	/// is unknown.
	/// </summary>
	public virtual PowerData getStrongestPowerOfType(int _type)
	{
		if (_type == PowerData.TYPE_DRIBBLING)
		{
			if (this.special_dribbling.Length > 0)
			{
				return this.special_dribbling[this.special_dribbling.Length - 1];
			}
			return null;
		}
		if (_type == PowerData.TYPE_PASS)
		{
			if (this.special_passes_ground.Length > 0)
			{
				return this.special_passes_ground[this.special_passes_ground.Length - 1];
			}
			return null;
		}
		if (_type == PowerData.TYPE_SHOOT)
		{
			if (this.special_shoots_ground.Length > 0)
			{
				return this.special_shoots_ground[this.special_shoots_ground.Length - 1];
			}
			return null;
		}
		if (_type == PowerData.TYPE_AIR_SHOOT)
		{
			if (this.special_shoots_air.Length > 0)
			{
				return this.special_shoots_air[this.special_shoots_air.Length - 1];
			}
			return null;
		}
		if (_type == PowerData.TYPE_ATTACK_SPEED)
		{
			if (this.special_attack_speed.Length > 0)
			{
				return this.special_attack_speed[this.special_attack_speed.Length - 1];
			}
			return null;
		}
		if (_type == PowerData.TYPE_DEFENSE_SPEED)
		{
			if (this.special_defense_speed.Length > 0)
			{
				return this.special_defense_speed[this.special_defense_speed.Length - 1];
			}
			return null;
		}
		if (_type == PowerData.TYPE_TACKLE)
		{
			if (this.special_tackles.Length > 0)
			{
				return this.special_tackles[this.special_tackles.Length - 1];
			}
			return null;
		}
		if (_type == PowerData.TYPE_ATTACK_LEADERSHIP)
		{
			if (this.special_attack_boost.Length > 0)
			{
				return this.special_attack_boost[this.special_attack_boost.Length - 1];
			}
			return null;
		}
		return null;
	}

	public virtual bool getPowersCount(int _type)
	{
		int count = default(int);
		if (_type == PowerData.TYPE_DRIBBLING)
		{
			count += this.special_dribbling.Length;
		}
		if (_type == PowerData.TYPE_PASS)
		{
			count += this.special_passes_ground.Length;
		}
		if (_type == PowerData.TYPE_SHOOT)
		{
			count += this.special_shoots_ground.Length;
		}
		if (_type == PowerData.TYPE_AIR_SHOOT)
		{
			count += this.special_shoots_air.Length;
		}
		if (_type == PowerData.TYPE_ATTACK_SPEED)
		{
			count += this.special_attack_speed.Length;
		}
		if (_type == PowerData.TYPE_DEFENSE_SPEED)
		{
			count += this.special_defense_speed.Length;
		}
		if (_type == PowerData.TYPE_TACKLE)
		{
			count += this.special_tackles.Length;
		}
		if (_type == PowerData.TYPE_ATTACK_LEADERSHIP)
		{
			count += this.special_attack_boost.Length;
		}
		return false;
	}

	/// <summary>
	/// Returns the special id of the power in that slot, or -1 when the slot is empty.
	/// </summary>
	public virtual int getPowerInSlotId(int _slot)
	{
		PowerData power = null;
		power = this.getPowerInSlot(_slot);
		return (power != null) ? power.special_id : (-1);
	}

	/// <summary>
	/// Walks the lists in the slot order, counting only non-empty lists, and returns element 0 of
	/// the list whose count matches. With only pass and tackle powers, slot 0 is the pass and slot
	/// 1 the tackle.
	/// </summary>
	public virtual PowerData getPowerInSlot(int _slot)
	{
		int slot = default(int);
		slot = -1;
		if (this.special_dribbling.Length > 0)
		{
			slot++;
			if (slot == _slot)
			{
				return this.special_dribbling[0];
			}
		}
		if (this.special_passes_ground.Length > 0)
		{
			slot++;
			if (slot == _slot)
			{
				return this.special_passes_ground[0];
			}
		}
		if (this.special_shoots_ground.Length > 0)
		{
			slot++;
			if (slot == _slot)
			{
				return this.special_shoots_ground[0];
			}
		}
		if (this.special_shoots_air.Length > 0)
		{
			slot++;
			if (slot == _slot)
			{
				return this.special_shoots_air[0];
			}
		}
		if (this.special_attack_speed.Length > 0)
		{
			slot++;
			if (slot == _slot)
			{
				return this.special_attack_speed[0];
			}
		}
		if (this.special_defense_speed.Length > 0)
		{
			slot++;
			if (slot == _slot)
			{
				return this.special_defense_speed[0];
			}
		}
		if (this.special_tackles.Length > 0)
		{
			slot++;
			if (slot == _slot)
			{
				return this.special_tackles[0];
			}
		}
		if (this.special_attack_boost.Length > 0)
		{
			slot++;
			if (slot == _slot)
			{
				return this.special_attack_boost[0];
			}
		}
		return null;
	}

	public virtual bool hasSpecialPowersWithRequirementsAndType(int _type, PowerAvailability _requirements)
	{
		return false;
	}

	/// <summary>
	/// Only modifiers flagged inmediate are added to the active list here.
	/// </summary>
	public virtual void addPowerModifiersFromPowerData_DuelMode(PowerData _power_data)
	{
		UnityScript.Lang.Array immediate_modifiers = new UnityScript.Lang.Array();
		for (int i = 0; i < _power_data.power_modifiers.Length; i++)
		{
			if (_power_data.power_modifiers[i].inmediate)
			{
				immediate_modifiers.Add(_power_data.power_modifiers[i]);
			}
		}
		this.addPowerModifiers(immediate_modifiers.ToBuiltin(typeof(PowerModifier)) as PowerModifier[]);
	}

	/// <summary>
	/// Appends the new modifiers to the active list using GameUtils.powerModifierListsConcat.
	/// </summary>
	public virtual void addPowerModifiers(PowerModifier[] _new_power_modifiers)
	{
		this.active_power_modifiers = GameUtils.powerModifierListsConcat(this.active_power_modifiers, _new_power_modifiers);
	}

	public virtual void clearPowerModifiers()
	{
		this.active_power_modifiers = new PowerModifier[0];
	}

	/// <summary>
	/// Sums the values of the active modifiers that apply to this pair of powers, then adds the own
	/// power's skill_value_alteration.
	/// </summary>
	public virtual float getModifierAmmountForPower(PowerData _self_power, PowerData _rival_power)
	{
		float total_modifier = 0f;
		for (int i = 0; i < this.active_power_modifiers.Length; i++)
		{
			if (this.active_power_modifiers[i].isAplicable(_self_power, _rival_power))
			{
				total_modifier += this.active_power_modifiers[i].val;
			}
		}
		return total_modifier + _self_power.skill_value_alteration;
	}

	/// <summary>
	/// The widest angle a pass can leave at without the player turning: 60 + 75 × passSkill, so 0.8
	/// gives 120 degrees. Lofted quick passes and deflected balls allow 135.
	/// </summary>
	public virtual float getMaxNoRotatingPassAngle()
	{
		return (!this.matchControl.ball_control.is_quick_pass_globito && !this.matchControl.ball_control.shoot_deflected) ? (60f + 75f * this.passSkill()) : 135f;
	}

	public virtual float getMaxNoRotatingShootAngle()
	{
		return (!this.matchControl.ball_control.is_quick_pass_globito && !this.matchControl.ball_control.shoot_deflected) ? (60f + 75f * this.shootSkill()) : 135f;
	}

	/// <summary>
	/// Measures the target direction in the player's own facing space and reports whether it lies
	/// outside the allowed no-turn angle for a pass or a shot.
	/// </summary>
	public virtual bool passAngleNeedsRotation(SimpleVector _target_pos, bool _is_shoot)
	{
		SimpleVector orientation = null;
		SimpleVector local_orientation = null;
		float rotation_angle = default(float);
		float max_angle = default(float);
		// Fills player_control.temp_pos_xy, which the next line reads as the start position.
		this.player_control.posXYToTemp();
		orientation = GameUtils.getOrientationFromStartPosToEndPos(this.player_control.temp_pos_xy, _target_pos);
		local_orientation = GameUtils.transformOrientationAnglesToOrientationSpace(orientation, this.player_control.anglesXY);
		// The local direction is cast to int before being converted to a rotation angle, so
		// fractional parts are dropped.
		rotation_angle = RotationHandler.dirXY_to_RotationAngle((int)local_orientation.x, (int)local_orientation.y);
		max_angle = ((!_is_shoot) ? this.getMaxNoRotatingPassAngle() : this.getMaxNoRotatingShootAngle());
		return Mathf.Abs(rotation_angle) > max_angle;
	}

	/// <summary>
	/// At full moral, runs the CPU attack boost once for each matching power in the list.
	/// </summary>
	public virtual void startAttackBoostIfPossible()
	{
		if (this.isAtMaxMoral())
		{
			for (int i = 0; i < this.special_attack_boost.Length; i++)
			{
				if (this.special_attack_boost[i].special_id == PowerData.SPECIAL_ID_ATTACK_BOOST_CPU_L0)
				{
					this.do_specialAttackBoostCpuL0();
				}
			}
		}
	}

	/// <summary>
	/// Spreads an attack boost from this player to nearby teammates, plays the boost effect and
	/// sound, and starts a 4-second cooldown.
	/// </summary>
	public virtual void do_specialAttackBoostCpuL0()
	{
		PlayerControl teammate = null;
		bool boost_given = false;
		AutoDropFxHandler autoDropFxHandler = null;
		// The cooldown still running, or a position short of the attacking third, stops the
		// attempt before any effect plays.
		if (this.attack_boost_creator_delay > 0f)
		{
			return;
		}
		// posY × teamSign measures depth toward the rival goal, so the player must be at least a
		// third of the half's length forward.
		if (this.player_control.posY() * this.player_control.teamSign() < 0.333f * MatchControl.getFIELD_HALF_HEIGHT())
		{
			return;
		}
		// Checks team indices 0, 2, 4, 6, 8 and 10 only.
		for (int player_index = 0; player_index < 11; player_index += 2)
		{
			teammate = this.matchControl.getPlayerFromTeam(this.player_control.team, player_index);
			// A teammate qualifies when it has no red card, is not this player, and is closer than
			// 9 units; the squared distance is compared with 81.
			if (teammate.card != PlayerControl.RED_CARD && teammate.index != this.player_control.index && this.player_control.getDistToPlayerPow2_ByControl(teammate) < 81f)
			{
				teammate.player_stats_control.addAttackBoost(PowerData.SPECIAL_ID_ATTACK_BOOST_CPU_L0);
				boost_given = true;
			}
		}
		// Slow motion starts only when at least one teammate received a boost.
		if (boost_given)
		{
			this.matchControl.startSlowMotion_SpecialShootFX();
		}
		// The effect is given the 4-second cooldown as its lifetime and is attached to the player
		// at local origin.
		this.attack_boost_creator_delay = 4f;
		autoDropFxHandler = (AutoDropFxHandler)((GameObject)UnityEngine.Object.Instantiate(this.matchControl.prefab_attack_boost_creator_fx)).GetComponent(typeof(AutoDropFxHandler));
		((Component)autoDropFxHandler).transform.parent = ((Component)this.player_control).transform;
		autoDropFxHandler.setMaxLifeTime(this.attack_boost_creator_delay);
		((Component)autoDropFxHandler).transform.localPosition = new Vector3(0f, 0f, 0f);
		autoDropFxHandler.particle_system.Emit(1);
		this.matchControl.globalSoundControl.playPowerActivatedFX();
		// If no one was boosted, the cooldown goes back to 0 so the next attempt is not blocked,
		// even though the effect and sound have already played.
		if (!boost_given)
		{
			this.attack_boost_creator_delay = 0f;
		}
	}

	/// <summary>
	/// Ignored while a boost is still running. The CPU L0 boost gives +0.025 to the boosted skills
	/// for 8 seconds, and the receptor effect lives for that time.
	/// </summary>
	public virtual void addAttackBoost(float _power_id)
	{
		AutoDropFxHandler autoDropFxHandler = null;
		if (!(this.attack_boost_time > 0f))
		{
			if (_power_id == PowerData.SPECIAL_ID_ATTACK_BOOST_CPU_L0)
			{
				this.attack_boost_ammount = 0.025f;
				this.attack_boost_time = 8f;
				autoDropFxHandler = (AutoDropFxHandler)((GameObject)UnityEngine.Object.Instantiate(this.matchControl.prefab_attack_boost_receptor_fx)).GetComponent(typeof(AutoDropFxHandler));
			}
			((Component)autoDropFxHandler).transform.parent = ((Component)this.player_control).transform;
			autoDropFxHandler.setMaxLifeTime(this.attack_boost_time);
			((Component)autoDropFxHandler).transform.localPosition = new Vector3(0f, 0f, 0f);
		}
	}

	/// <summary>
	/// Defense skill for taking the ball. It starts from defenseSkill, applies the tackle power or
	/// state overrides, then adds the AI difficulty bonus.
	/// </summary>
	public virtual float getDefenseSkill()
	{
		float defense_skill = default(float);
		defense_skill = this.defenseSkill();
		// For the controlled player of the team without the ball, at full moral and with a tackle
		// power: an actual tackle attempt fixes the skill at 0.9, otherwise the power's bonus is
		// added.
		if (this.matchControl.getTeamWithoutBallControlledPlayerIndex() == this.player_control.index && this.isAtMaxMoral() && this.special_tackles.Length > 0)
		{
			if (!this.player_control.getUserInterface().is_trying_to_tackle)
			{
				defense_skill += this.special_tackles[0].getSimpleSkillBonus(this.matchControl);
			}
			else
			{
				defense_skill = 0.9f;
			}
		}
		else if (this.player_control.state_handler.isInGKTackleState())
		{
			defense_skill += PowerData.GK_SALIDA_TACKLE_BONUS;
		}
		else if (this.player_control.state_handler.estado == StateHandler.ESTADO_TACKLE_R)
		{
			defense_skill = 0.9f;
		}
		// The AI bonus is added after the 0.9 overrides, so an AI defender can end above 0.9.
		defense_skill += this.getAIDifficultySkillBonus();
		return defense_skill;
	}

	/// <summary>
	/// False when this team has the ball or no one has it. Otherwise the cached take-ball duel
	/// result decides.
	/// </summary>
	public virtual bool canTakeBallFromRival()
	{
		bool result = false;
		if (this.matchControl.team_with_ball == this.player_control.team)
		{
			result = false;
		}
		else if (this.matchControl.player_with_ball == -1)
		{
			result = false;
		}
		else
		{
			this.calcTakeBallFromRivalDuelResult();
			result = (this.take_ball_duel_result > 0f);
		}
		return result;
	}

	/// <summary>
	/// Allows one recomputation per calculation, and only when the last calculation permitted it.
	/// The flag is cleared afterwards.
	/// </summary>
	public virtual void reCalcTakeBallFromRivalDuelResult()
	{
		if (this.can_recalc_take_ball_duel_result)
		{
			this.has_take_ball_duel_result = false;
			this.calcTakeBallFromRivalDuelResult();
			this.can_recalc_take_ball_duel_result = false;
		}
	}

	/// <summary>
	/// Resolves a tackle attempt against the rival ball owner and caches the outcome in
	/// take_ball_duel_result. Outside the tutorial, the win chance is the skill difference shifted
	/// by 0.5 and clamped to 10–90%.
	/// </summary>
	public virtual void calcTakeBallFromRivalDuelResult()
	{
		PlayerControl ball_owner = null;
		float tackle_skill = default(float);
		float ball_owner_skill = default(float);
		bool ball_owner_in_action = false;
		bool can_use_dribbling_power = false;
		// A cached result is kept until has_take_ball_duel_result is cleared.
		if (this.has_take_ball_duel_result)
		{
			return;
		}
		// Runs only when a rival holds the ball and it is not attached to them. Otherwise nothing
		// is written and the flag stays false.
		if (this.matchControl.player_with_ball != -1 && this.matchControl.getPlayer(this.matchControl.player_with_ball).team != this.player_control.team && !this.matchControl.ball_control.isAttached())
		{
			// Certain tutorial phases force a tackle skill of 3, so the tackle always wins.
			if (this.matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL && (this.matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_TAKE_BALL || this.matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_TACKLE || (this.matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_CHARGE && this.player_control.state_handler.extra_flag != 1)))
			{
				tackle_skill = 3f;
			}
			else
			{
				tackle_skill = this.getDefenseSkill();
				// The charging bonus of +0.05 applies when the team without the ball has its
				// controlled player in a charge state and this player's index differs from the
				// ball team's controlled index.
				if (this.matchControl.getTeamWithoutBallControlledPlayer().state_handler.inChargeState() && this.player_control.index != this.matchControl.getTeamWithBallControlledPlayerIndex())
				{
					tackle_skill += PlayerStatsControl.CHARGING_DF_SKILL_BONUS;
				}
				// In career seasons 0 and 1, a human player at full moral with a tackle power gets
				// a flat +0.5.
				if (this.player_control.player_stats_control.isAtMaxMoral() && this.player_control.player_stats_control.special_tackles.Length > 0 && this.matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA && this.matchControl.carrera.current_competition.season <= 1 && this.matchControl.user_interface[this.player_control.team].controlled_by != UserInterface.CONTROL_AI)
				{
					tackle_skill += 0.5f;
				}
			}
			ball_owner = this.matchControl.getPlayerWithBallControl();
			// A rival quick-pass count above zero counts as passing even if the owner is not in a
			// passing state.
			if (ball_owner.state_handler.isGroundPassingOrPrePassing() || this.matchControl.quick_pass_count[1 - this.player_control.team] > 0)
			{
				ball_owner_skill = ball_owner.player_stats_control.passSkill();
				if (ball_owner.player_stats_control.isAtMaxMoral() && ball_owner.player_stats_control.special_passes_ground.Length > 0)
				{
					ball_owner_skill += ball_owner.player_stats_control.special_passes_ground[0].getSimpleSkillBonus(this.matchControl);
					if (this.matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA && this.matchControl.carrera.current_competition.season <= 1 && this.matchControl.user_interface[ball_owner.team].controlled_by != UserInterface.CONTROL_AI)
					{
						ball_owner_skill += 0.5f;
					}
				}
				ball_owner_in_action = true;
			}
			else if (ball_owner.state_handler.isGroundShooting() || this.matchControl.trying_to_shoot[this.player_control.team])
			{
				ball_owner_skill = ball_owner.player_stats_control.shootSkill();
				if (ball_owner.player_stats_control.isAtMaxMoral() && ball_owner.player_stats_control.special_shoots_ground.Length > 0)
				{
					ball_owner_skill += ball_owner.player_stats_control.special_shoots_ground[0].getSimpleSkillBonus(this.matchControl);
					if (this.matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA && this.matchControl.carrera.current_competition.season <= 1 && this.matchControl.user_interface[ball_owner.team].controlled_by != UserInterface.CONTROL_AI)
					{
						ball_owner_skill += 0.5f;
					}
				}
				ball_owner_in_action = true;
			}
			else if (ball_owner.state_handler.isGroundPassCatching())
			{
				// A player receiving a ground pass defends with the unmarking skill.
				ball_owner_skill = ball_owner.player_stats_control.unmarkingSkill();
				ball_owner_in_action = true;
			}
			else if (ball_owner.state_handler.isSkillDribbling() || ((ball_owner.motion_handler.speed_x != 0 || ball_owner.motion_handler.speed_y != 0) && (!ball_owner.state_handler.isInStartingMiniDribblingState() || ball_owner.state_handler.state_post_contacted) && ball_owner.state_handler.estado != StateHandler.ESTADO_MINI_DRIBLE_RUNNING_SLOWDOWN_STOP_BALL && ball_owner.state_handler.estado != StateHandler.ESTADO_MINI_DRIBLE_STOP_BALL))
			{
				// A dribbler at full moral with a dribbling power may use it later, depending on
				// how the duel goes.
				ball_owner_skill = ball_owner.ball_dribbling_handler.getCurrentDribblingSkill();
				if (ball_owner.player_stats_control.isAtMaxMoral() && ball_owner.player_stats_control.special_dribbling.Length > 0)
				{
					can_use_dribbling_power = true;
				}
				ball_owner_in_action = true;
				if (this.matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL && this.matchControl.tutorial_phase == MatchControl.TUTORIAL_PHASE_DRIBBLING)
				{
					ball_owner_skill = 3f;
				}
			}
			// The owner's AI bonus is added even if no action branch matched. Without an action
			// the tackle wins with result 1.
			ball_owner_skill += ball_owner.player_stats_control.getAIDifficultySkillBonus();
			// A trick-rival state blocks the one-time recalculation.
			if (ball_owner.state_handler.inTrickRivalState())
			{
				this.can_recalc_take_ball_duel_result = false;
			}
			else
			{
				this.can_recalc_take_ball_duel_result = true;
			}
			if (ball_owner_in_action)
			{
				// When both skills are exactly 0, a small positive result of 0.05 is used.
				if (tackle_skill == 0f && ball_owner_skill == 0f)
				{
					this.take_ball_duel_result = 0.05f;
				}
				else
				{
					this.take_ball_duel_result = tackle_skill - ball_owner_skill;
					// The dribbling power is used if the tackle would win, or otherwise with 30%
					// probability. If the power turns the duel, the owner's dribbling handler is
					// told the tackle failed.
					if (can_use_dribbling_power)
					{
						if (this.take_ball_duel_result > 0f || UnityEngine.Random.value < 0.3f)
						{
							ball_owner_skill += ball_owner.player_stats_control.special_dribbling[0].getSimpleSkillBonus(this.matchControl);
							this.take_ball_duel_result = tackle_skill - ball_owner_skill;
							if (!(this.take_ball_duel_result > 0f))
							{
								ball_owner.ball_dribbling_handler.notifyRivalIsTryingToTakeBallFail(this.player_control, true);
							}
						}
					}
					// For example, 0.6 tackle vs 0.5 owner gives 0.6 after the shift. Subtracting
					// a random 0..1 leaves the result positive about 60% of the time. The tutorial
					// keeps the raw difference with no randomness.
					if (this.matchControl.gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL)
					{
						this.take_ball_duel_result = Mathf.Clamp(this.take_ball_duel_result + 0.5f, 0.1f, 0.9f);
						float random = default(float);
						random = UnityEngine.Random.value;
						this.take_ball_duel_result -= random;
					}
				}
			}
			else
			{
				this.take_ball_duel_result = 1f;
			}
			this.has_take_ball_duel_result = true;
		}
	}

	/// <summary>
	/// Computes the cached cut result if needed and reports whether it is positive.
	/// </summary>
	public virtual bool canCutBall()
	{
		this.calcCutBallDuelResult();
		return this.take_ball_duel_result > 0f;
	}

	/// <summary>
	/// Shares take_ball_duel_result and its cache flag with the take-ball duel, so stale values
	/// must be cleared between duels.
	/// </summary>
	public virtual float getCutBallDuelResult()
	{
		this.calcCutBallDuelResult();
		return this.take_ball_duel_result;
	}

	/// <summary>
	/// Clears the cache flag and recomputes.
	/// </summary>
	public virtual void reCalcCutBallDuelResult()
	{
		this.has_take_ball_duel_result = false;
		this.calcCutBallDuelResult();
	}

	/// <summary>
	/// Resolves this player's attempt to cut or contest the ball against the rival team's
	/// controlled player. Each side's skill is chosen from the current action, and a small random
	/// swing is applied.
	/// </summary>
	public virtual void calcCutBallDuelResult()
	{
		float gk_air_duel_bonus = 0.2f;
		PlayerControl rival = null;
		float cut_skill = default(float);
		float rival_skill = default(float);
		bool is_air_duel = false;
		bool is_ground_deflection = false;
		float random_variation = default(float);
		if (this.has_take_ball_duel_result)
		{
			return;
		}
		// A pending forced win sets the result to 1 and is used up.
		if (this.win_next_take_ball_duel)
		{
			this.take_ball_duel_result = 1f;
			this.has_take_ball_duel_result = true;
			this.win_next_take_ball_duel = false;
		}
		else
		{
			// Assumes two teams numbered 0 and 1.
			rival = this.matchControl.getTeamControlledPlayer(1 - this.player_control.team);
			// Only a lofted quick pass, outside the close-range lofted interception state, counts
			// as an air duel.
			is_air_duel = (this.matchControl.ball_control.is_quick_pass_globito && this.player_control.state_handler.estado != StateHandler.ESTADO_INTERCEPTION_GLOBITO_CLOSE_RANGE);
			// A ground deflection means a deflected ball met at ground height.
			is_ground_deflection = (this.matchControl.ball_control.deflected && this.player_control.reception_data.height_id == ReceptionData.HEIGHT_ID_GROUND);
			// Goalkeeper hand interceptions, current or about to start, use the save skill. In an
			// air duel the keeper also adds jump, the action bonus and a further 0.2.
			if (this.player_control.state_handler.estado == StateHandler.ESTADO_INTERCEPTION_HANDS_LOW_GK || this.player_control.state_handler.estado == StateHandler.ESTADO_INTERCEPTION_HANDS_MED_GK || this.player_control.state_handler.estado == StateHandler.ESTADO_INTERCEPTION_HANDS_SUPERHI_GK || this.player_control.state_handler.next_estado == StateHandler.ESTADO_INTERCEPTION_HANDS_LOW_GK || this.player_control.state_handler.next_estado == StateHandler.ESTADO_INTERCEPTION_HANDS_MED_GK || this.player_control.state_handler.next_estado == StateHandler.ESTADO_INTERCEPTION_HANDS_SUPERHI_GK)
			{
				cut_skill = this.player_control.player_stats_control.saveSkill();
				if (is_air_duel)
				{
					cut_skill += this.player_control.player_stats_control.jump + PlayerStatsControl.PVP_AIR_DUEL_ACTION_BONUS + gk_air_duel_bonus;
				}
			}
			else if (is_ground_deflection)
			{
				// A dedicated ground interception uses clearSkill plus the action bonus, otherwise
				// defenseSkill. Standing under a lofted quick pass adds the standing bonus.
				cut_skill = ((this.player_control.state_handler.estado == StateHandler.ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND || this.player_control.state_handler.next_estado == StateHandler.ESTADO_SEND_QUICK_PASS_INTERCEPTION_GROUND) ? (this.player_control.player_stats_control.clearSkill() + PlayerStatsControl.PVP_AIR_DUEL_ACTION_BONUS) : this.player_control.player_stats_control.defenseSkill());
				if (this.matchControl.ball_control.is_quick_pass_globito && this.player_control.motion_handler.getSpeedXYMagnitudePow2() < Mathf.Pow(PlayerStatsControl.BASE_SPEED, 2f))
				{
					cut_skill += PlayerStatsControl.PVP_AIR_DUEL_DF_STANDING_BONUS;
				}
			}
			else if (is_air_duel)
			{
				cut_skill = ((this.player_control.state_handler.estado == StateHandler.ESTADO_SEND_QUICK_PASS_INTERCEPTION_CABEZAZO || this.player_control.state_handler.next_estado == StateHandler.ESTADO_SEND_QUICK_PASS_INTERCEPTION_CABEZAZO) ? (this.player_control.player_stats_control.clearSkill() + PlayerStatsControl.PVP_AIR_DUEL_ACTION_BONUS) : this.player_control.player_stats_control.defenseSkill());
				if (this.matchControl.ball_control.is_quick_pass_globito && this.player_control.motion_handler.getSpeedXYMagnitudePow2() < Mathf.Pow(PlayerStatsControl.BASE_SPEED, 2f))
				{
					cut_skill += PlayerStatsControl.PVP_AIR_DUEL_DF_STANDING_BONUS;
				}
				// In air duels jump is always added, whichever base skill was used.
				cut_skill += this.player_control.player_stats_control.jump;
			}
			else
			{
				// Plain interceptions use interceptSkill, and add jump against an air shot.
				cut_skill = this.player_control.player_stats_control.interceptSkill();
				if (this.matchControl.ball_control.is_shoot && this.matchControl.ball_control.is_air_shoot)
				{
					cut_skill += this.player_control.player_stats_control.jump;
				}
			}
			// A shot attempt, not yet in flight, makes the rival defend with the shoot skill plus
			// difficulty and power bonuses. A deflected ball out of the rival's reach sets their
			// skill to -1.
			if (!this.matchControl.ball_control.is_shoot && (this.matchControl.trying_to_shoot[rival.team] || rival.state_handler.isGroundShooting() || rival.state_handler.estado == StateHandler.ESTADO_SHOOT_CABEZAZO || rival.state_handler.estado == StateHandler.ESTADO_SHOOT_TIJERA || rival.state_handler.estado == StateHandler.ESTADO_SHOOT_CABEZAZO_PALOMITA || rival.state_handler.estado == StateHandler.ESTADO_SHOOT_CHILENA || rival.state_handler.next_estado == StateHandler.ESTADO_SHOOT_CABEZAZO || rival.state_handler.next_estado == StateHandler.ESTADO_SHOOT_TIJERA || rival.state_handler.next_estado == StateHandler.ESTADO_SHOOT_CABEZAZO_PALOMITA || rival.state_handler.next_estado == StateHandler.ESTADO_SHOOT_CHILENA))
			{
				if (this.matchControl.ball_control.deflected && rival.reception_data.range_mode == ReceptionData.OUT_OF_RANGE)
				{
					rival_skill = -1f;
				}
				else
				{
					rival_skill = rival.player_stats_control.shootSkill();
					rival_skill += rival.player_stats_control.getAIDifficultySkillBonus();
					if (!this.matchControl.ball_control.is_quick_pass_globito)
					{
						// calcPowersActivation changes the rival's power activation flags as a
						// side effect.
						rival.player_stats_control.calcPowersActivation(false);
						if (rival.player_stats_control.hasActivatedGroundShootPower())
						{
							rival_skill += rival.player_stats_control.special_shoots_ground[0].getSimpleSkillBonus(this.matchControl);
						}
					}
					else
					{
						rival.player_stats_control.calcPowersActivation(true);
						if (rival.player_stats_control.hasActivatedAirShootPower())
						{
							rival_skill += rival.player_stats_control.special_shoots_air[0].getSimpleSkillBonus(this.matchControl);
						}
						if (is_ground_deflection)
						{
							rival_skill += PlayerStatsControl.PVP_AIR_DUEL_ACTION_BONUS;
						}
						else
						{
							rival_skill += rival.player_stats_control.jump + PlayerStatsControl.PVP_AIR_DUEL_ACTION_BONUS;
						}
					}
				}
			}
			else if (this.matchControl.quick_pass_count[rival.team] > 0 || rival.state_handler.isGroundPassing() || rival.state_handler.estado == StateHandler.ESTADO_SEND_QUICK_PASS_CABEZAZO || rival.state_handler.next_estado == StateHandler.ESTADO_SEND_QUICK_PASS_CABEZAZO)
			{
				if (this.matchControl.ball_control.deflected && rival.reception_data.range_mode == ReceptionData.OUT_OF_RANGE)
				{
					rival_skill = -1f;
				}
				else
				{
					// A passing rival uses passSkill. A ground pass power adds its bonus at full
					// moral, and lofted passes add the air bonuses instead.
					rival_skill = rival.player_stats_control.passSkill();
					rival_skill += rival.player_stats_control.getAIDifficultySkillBonus();
					if (!this.matchControl.ball_control.is_quick_pass_globito)
					{
						if (rival.player_stats_control.isAtMaxMoral() && rival.player_stats_control.special_passes_ground.Length > 0)
						{
							rival_skill += rival.player_stats_control.special_passes_ground[0].getSimpleSkillBonus(this.matchControl);
						}
					}
					else if (is_ground_deflection)
					{
						rival_skill += PlayerStatsControl.PVP_AIR_DUEL_ACTION_BONUS;
					}
					else
					{
						rival_skill += rival.player_stats_control.jump + PlayerStatsControl.PVP_AIR_DUEL_ACTION_BONUS;
					}
				}
			}
			else if (is_ground_deflection)
			{
				if (this.matchControl.ball_control.deflected && rival.reception_data.range_mode == ReceptionData.OUT_OF_RANGE)
				{
					rival_skill = -1f;
				}
				else
				{
					rival_skill = rival.player_stats_control.dribblingSkill();
					rival_skill += rival.player_stats_control.getAIDifficultySkillBonus();
					if (this.matchControl.ball_control.is_quick_pass_globito && this.matchControl.ball_control.deflected && rival.motion_handler.getSpeedXYMagnitudePow2() < Mathf.Pow(PlayerStatsControl.BASE_SPEED, 2f))
					{
						rival_skill += PlayerStatsControl.PVP_AIR_DUEL_DF_STANDING_BONUS;
					}
				}
			}
			else if (is_air_duel)
			{
				if (this.matchControl.ball_control.deflected && rival.reception_data.range_mode == ReceptionData.OUT_OF_RANGE)
				{
					rival_skill = -1f;
				}
				else
				{
					rival_skill = rival.player_stats_control.dribblingSkill();
					rival_skill += rival.player_stats_control.getAIDifficultySkillBonus();
					if (this.matchControl.ball_control.is_quick_pass_globito)
					{
						rival_skill += rival.player_stats_control.jump;
					}
					if (this.matchControl.ball_control.is_quick_pass_globito && this.matchControl.ball_control.deflected && rival.motion_handler.getSpeedXYMagnitudePow2() < Mathf.Pow(PlayerStatsControl.BASE_SPEED, 2f))
					{
						rival_skill += PlayerStatsControl.PVP_AIR_DUEL_DF_STANDING_BONUS;
					}
				}
			}
			else
			{
				// With no active rival action, the ball's own stored pass skill is used. A shot in
				// flight is 0.05 easier to stop, and a special shot reduces the value by its skill
				// bonus.
				rival_skill = this.matchControl.ball_control.pass_skill;
				if (this.matchControl.ball_control.is_shoot)
				{
					rival_skill -= 0.05f;
					if (this.matchControl.ball_control.is_special)
					{
						rival_skill -= this.matchControl.ball_control.skill_bonus;
					}
				}
			}
			// The random swing lies in -0.025..+0.025. A 0.7 cut against 0.65 gives 0.025..0.075,
			// a sure win, so only differences under 0.025 are affected by chance.
			this.take_ball_duel_result = cut_skill - rival_skill;
			random_variation = -0.025f + 0.05f * UnityEngine.Random.value;
			this.take_ball_duel_result += random_variation;
			this.has_take_ball_duel_result = true;
		}
	}

	/// <summary>
	/// Compares this player's intercept skill with a pass skill and stores the margin, adjusted for
	/// reception and difficulty.
	/// </summary>
	public virtual void calcTestPassDuelResult(float _pass_skill)
	{
		this.test_pass_duel_result = this.player_control.player_stats_control.interceptSkill() - _pass_skill;
		if (this.player_control.reception_data.needToApplyInterceptionSkillPenalty())
		{
			// Subtracting the negative constant raises the result by 0.05.
			this.test_pass_duel_result -= PlayerStatsControl.DEFAULT_INTERCEPTION_SKILL_PENALTY;
		}
		// Very easy or below lowers the margin by 0.025, easy leaves it unchanged, and normal or
		// above raises it by 0.025.
		if (this.matchControl.game_difficulty <= MatchControl.DIFFICULTY_VERY_EASY)
		{
			this.test_pass_duel_result += -0.025f;
		}
		else if (this.matchControl.game_difficulty == MatchControl.DIFFICULTY_EASY)
		{
			this.test_pass_duel_result += 0f;
		}
		else if (this.matchControl.game_difficulty >= MatchControl.DIFFICULTY_NORMAL)
		{
			this.test_pass_duel_result += 0.025f;
		}
	}

	/// <summary>
	/// Shot speed is the base shot speed plus a skill-based extra from 0 to 5.
	/// </summary>
	public virtual float getShootSpeedMagnitude(bool _is_air_shoot)
	{
		float shoot_skill = default(float);
		float extra_speed = default(float);
		float health = default(float);
		float speed_factor = default(float);
		speed_factor = 7.407f;
		health = this.currentHealth01();
		shoot_skill = this.shootSkill();
		shoot_skill += this.getAIDifficultySkillBonus();
		if (this.isAtMaxMoral() && this.special_shoots_ground.Length > 0)
		{
			shoot_skill += this.special_shoots_ground[0].getSimpleSkillBonus(this.matchControl);
		}
		// For example, skill 0.8 gives 7.407 × 0.425 ≈ 3.15, and an air shot gives 2.15. A skill
		// of 0.375 or less adds nothing, and about 1.05 reaches the cap of 5.
		extra_speed = speed_factor * (shoot_skill - 0.375f);
		if (_is_air_shoot)
		{
			extra_speed -= 1f;
		}
		extra_speed = Mathf.Clamp(extra_speed, 0f, 5f);
		return BallControl.SHOOT_BASE_SPEED + extra_speed;
	}

	/// <summary>
	/// A wall player can block a free kick only when the ball contact height is 2 or less and the
	/// intercept skill beats the ball's pass skill.
	/// </summary>
	public virtual bool canBlockFreeKick_Barrera(float _contact_time)
	{
		PlayerControl playerControl = null;
		float intercept_skill = default(float);
		float pass_skill = default(float);
		float contact_height = default(float);
		contact_height = this.player_control.reception_data.ball_contact_h_pos;
		if (contact_height > 2f)
		{
			return false;
		}
		pass_skill = this.player_control.matchControl.ball_control.pass_skill;
		intercept_skill = this.interceptSkill();
		return intercept_skill > pass_skill;
	}

	/// <summary>
	/// The number of penalty options depends on the raw shoot stat minus the rival keeper's save
	/// skill; the keeper is index 0 of the other team. A margin of 0 or less gives 2, up to 0.2
	/// gives 3, and above that gives 4. For example, 0.8 − 0.7 gives 3.
	/// </summary>
	public virtual int getNumPenaltyOptions()
	{
		PlayerControl rival_gk = null;
		float skill_advantage = default(float);
		rival_gk = this.matchControl.getPlayerFromTeam(1 - this.player_control.team, 0);
		skill_advantage = this.shoot - rival_gk.player_stats_control.saveSkill();
		if (skill_advantage <= 0.2f)
		{
			if (skill_advantage <= 0f)
			{
				return 2;
			}
			return 3;
		}
		return 4;
	}

	/// <summary>
	/// Exact comparison works because updateMoralAmmount stores exactly max_moral at the cap.
	/// </summary>
	public virtual bool isAtMaxMoral()
	{
		return this.current_moral == this.max_moral;
	}

	/// <summary>
	/// Health used by skills, speeds and displays, including the temporary penalty and limited to
	/// 0..100.
	/// </summary>
	public virtual float currentHealth()
	{
		return Mathf.Clamp(this.current_health + this.current_health_penalty, 0f, 100f);
	}

	/// <summary>
	/// Total number of powers across all eight lists.
	/// </summary>
	public virtual int getPowersCount()
	{
		return this.special_passes_ground.Length + this.special_shoots_ground.Length + this.special_shoots_air.Length + this.special_tackles.Length + this.special_attack_speed.Length + this.special_defense_speed.Length + this.special_dribbling.Length + this.special_attack_boost.Length;
	}

	/// <summary>
	/// Clears only positive modifiers and leaves penalties in place.
	/// </summary>
	public virtual void clearDefenseSkillModifier_IfBonus()
	{
		if (this.defense_skill_modifier > 0f)
		{
			this.clearDefenseSkillModifier();
		}
	}

	public virtual void clearDefenseSkillModifier()
	{
		this.defense_skill_modifier = 0f;
		this.reset_defense_skill_modifier_delay = 0f;
	}

	/// <summary>
	/// The one-argument overload zeroes the delay, so the delay must be set after it for the timed
	/// reset to happen.
	/// </summary>
	public virtual void setDefenseSkillModifier(float _p, float _reset_delay)
	{
		this.setDefenseSkillModifier(_p);
		this.reset_defense_skill_modifier_delay = _reset_delay;
	}

	public virtual void setDefenseSkillModifier(float _p)
	{
		this.defense_skill_modifier = _p;
		this.reset_defense_skill_modifier_delay = 0f;
	}

	/// <summary>
	/// Sets the one-shot forced win that calcCutBallDuelResult uses up.
	/// </summary>
	public virtual void setWinNextTakeBallDuel(bool _win)
	{
		this.win_next_take_ball_duel = _win;
	}

	/// <summary>
	/// The value is added to interceptSkill, so it must be negative to act as a penalty.
	/// </summary>
	public virtual void setInterceptSkillPenalty(float _p)
	{
		this.current_intercept_skill_penalty = _p;
	}

	/// <summary>
	/// Skipped in the tutorial unless powers are allowed. Air moves test the ball's predicted
	/// landing point, and ground moves test its current position.
	/// </summary>
	public virtual void calcPowersActivation(bool _air_move)
	{
		if (this.matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL && !this.matchControl.tutorial_flags_power_allowed)
		{
			return;
		}
		if (_air_move)
		{
			this.calcPowersActivation(this.matchControl.ball_control.trayectory_data.fall_pos.x, this.matchControl.ball_control.trayectory_data.fall_pos.y, _air_move);
		}
		else
		{
			this.calcPowersActivation(this.matchControl.ball_control.posX(), this.matchControl.ball_control.posY(), _air_move);
		}
	}

	public virtual void calcPowersActivation(SimpleVector _ball_pos, bool _air_move)
	{
		this.calcPowersActivation(_ball_pos.x, _ball_pos.y, _air_move);
	}

	/// <summary>
	/// Clears all activation flags, then re-arms powers only at full moral, before match half 4 and
	/// outside penalty kicks.
	/// </summary>
	public virtual void calcPowersActivation(float _ball_x, float _ball_y, bool _air_move)
	{
		this.clearPowersActivation();
		if (this.matchControl.match_half >= 4 || this.matchControl.cobro == MatchControl.COBRO_PENALTY || !this.isAtMaxMoral())
		{
			return;
		}
		if (_air_move)
		{
			// An air move can arm only the air shot power, and only when the landing point is
			// inside the goal area of the team without the ball.
			if (this.player_control.player_stats_control.special_shoots_air.Length > 0 && this.matchControl.pointIsInsideTeamGoalArea_SoftBorders(_ball_x, _ball_y, this.matchControl.getTeamWithoutBall()))
			{
				this.special_shoots_air[0].setActivated(true);
			}
			return;
		}
		// A ground shot power is armed unless its condition requires being outside the rival area
		// and the ball is inside it. A pass power is armed without further checks.
		if (this.special_shoots_ground.Length > 0 && (this.special_shoots_ground[0].condition != PowerData.CONDITION_OUT_OF_RIVAL_AREA || !this.matchControl.pointIsInsideTeamGoalArea_SoftBorders(_ball_x, _ball_y, this.matchControl.getTeamWithoutBall())))
		{
			this.special_shoots_ground[0].setActivated(true);
		}
		if (this.special_passes_ground.Length > 0)
		{
			this.special_passes_ground[0].setActivated(true);
		}
	}

	/// <summary>
	/// Disarms the three powers that calcPowersActivation can arm. The other types are not touched.
	/// </summary>
	public virtual void clearPowersActivation()
	{
		if (this.special_shoots_air.Length > 0)
		{
			this.special_shoots_air[0].setActivated(false);
		}
		if (this.special_shoots_ground.Length > 0)
		{
			this.special_shoots_ground[0].setActivated(false);
		}
		if (this.special_passes_ground.Length > 0)
		{
			this.special_passes_ground[0].setActivated(false);
		}
	}

	/// <summary>
	/// False when the list is empty, otherwise the activation flag of element 0.
	/// </summary>
	public virtual bool hasActivatedGroundShootPower()
	{
		bool result = this.special_shoots_ground.Length > 0;
		if (result)
		{
			result = this.special_shoots_ground[0].activated;
		}
		return result;
	}

	public virtual bool hasActivatedAirShootPower()
	{
		bool result = this.special_shoots_air.Length > 0;
		if (result)
		{
			result = this.special_shoots_air[0].activated;
		}
		return result;
	}

	public virtual bool hasActivatedPassPower()
	{
		bool result = this.special_passes_ground.Length > 0;
		if (result)
		{
			result = this.special_passes_ground[0].activated;
		}
		return result;
	}
}

/*
 * Holds a career player's look, field position, level, point counters, challenge streaks and power
 * slots, and converts all of it to and from a colon-separated text record. Most counters are kept
 * as two encoded ints and are meant to be read and written through the matching get, set and add
 * methods. The constructor sizes the arrays and then calls clear(), which fills in the starting
 * values. During a match, per-match counters grow through the inc and set methods. The Consolidate
 * methods then fold them into the stored stats, which checkCarreraChallengeAccomplished tests
 * against the active challenge. Several methods look up the MatchControl component on Camera.main,
 * so they need that camera and component to exist.
 */
using UnityEngine;
using System;

[System.Serializable]
public class UserCharacter{
	//Aspect
	public int skin_texture_id;
	public int hair_model_id;
	public int hair_color_id;
	public int facial_hair_id;
	public int nation;
	public int team;
	public int team_version;
	//Player
	public int field_position;
	//Core Stat
	public int level;
	/// <summary>
	/// Each _a/_b pair stores one number split into tens and units, with Const.ADDITIONAL_PARAM
	/// added to both parts. Read them only through the getters, because the raw fields never equal
	/// the value itself.
	/// </summary>
	public int xp_a;
	public int xp_b;
	public int skill_points_a;
	public int skill_points_b;
	public int body_points_a;
	public int body_points_b;
	public int special_points_a;
	public int special_points_b;
	//General Stat
	public int general_stat01_a;
	public int general_stat01_b;
	public int general_stat02_a;
	public int general_stat02_b;
	public int general_stat03_a;
	public int general_stat03_b;
	public int spec_stat01_a;
	public int spec_stat01_b;
	public int spec_stat02_a;
	public int spec_stat02_b;
	public int spec_stat03_a;
	public int spec_stat03_b;
	public int spec_stat04_a;
	public int spec_stat04_b;
	public int spec_stat05_a;
	public int spec_stat05_b;
	/// <summary>
	/// Counters for the current match only; clear() leaves them alone and only
	/// resetCurrentMatchSpecStats zeroes them. Unlike the public fields, they are stored as plain
	/// ints without the digit-pair encoding.
	/// </summary>
	protected int cm_spec_stat01;
	protected int cm_spec_stat02;
	protected int cm_spec_stat03;
	protected int cm_spec_stat04;
	protected int cm_spec_stat05;
	//Campaign Stat
	public int goles;
	public int asistencias;
	public int robos;
	public int faltas;
	public int partidos_jugados;
	public int partidos_ganados;
	public int torneos_ganados;
	// --
	public PlayerStats default_stats;
	public TrainingStats training_stats;
	public bool[] bought_user_powers;					// Array that indicate what powers the user has bought permanently (and, consequently, are available to equip in a power slot)
	public int[] equipped_user_powers;					// Array that indicate what powers the user has equipped in his power slots
	public int[] team_offers;							// Team ids that the user may choose to join
	
	/// <summary>
	/// The arrays are created before clear() runs, because clear() fills every slot. clear() is
	/// virtual, so a subclass override runs here before the subclass constructor body.
	/// </summary>
	public UserCharacter(){
		equipped_user_powers = new int[4];
		bought_user_powers = new bool[PowerData.USER_SPECIAL_POWERS_COUNT];
		team_offers = new int[10];
		
		this.clear();
	}
	/// <summary>
	/// Builds new default_stats and training_stats objects, so references to the old ones held
	/// elsewhere stop tracking this character.
	/// </summary>
	public virtual void clear(){
		int i;
		
		// Clear aspect
		default_stats = new PlayerStats();
		training_stats = new TrainingStats();
		default_stats.player_name = string.Empty;
		default_stats.t_shirt_number = 7;
		skin_texture_id = 0;
		hair_model_id = 0;
		hair_color_id = 0;
		facial_hair_id = 0;
		nation = -1;
		team = -1;
		
		// Clear Core Stats
		level = 1;
		setXP(0);
		setSkillPoints(0);
		setBodyPoints(0);
		// Through the encoding, 3 is stored as tens 0 and units 3, each plus
		// Const.ADDITIONAL_PARAM.
		setSpecialPoints(3);		// Initial bonus to begin campaign with 3 powers
		resetChallengeStats();
		
		// Clear Powers
		for(i=0; i < equipped_user_powers.Length; i++) equipped_user_powers[i] = -1;
		for(i=0; i < bought_user_powers.Length; i++) bought_user_powers[i] = false;
		
		// Clear Team offers
		for(i=0; i < team_offers.Length; i++) team_offers[i] = -1;
		
		// Clear Player
		field_position = PlayerStats.FIELD_POSITION_MF;
		
		// Default Stats auto-filling
		fillDefaultStats();
	}
	/// <summary>
	/// Any position other than DF or MF, including unknown codes, gets the forward-style spread.
	/// save, jump and speed are the same for every position.
	/// </summary>
	public virtual void fillDefaultStats(){
		// Default Stats recommended values
		if(this.field_position == PlayerStats.FIELD_POSITION_DF){
			default_stats.dribbling = 10;
			default_stats.pass = 10;
			default_stats.shoot = 25;
			default_stats.defense = 30;
			default_stats.intercept = 30;
		}
		else if(this.field_position == PlayerStats.FIELD_POSITION_MF){
			default_stats.dribbling = 10;
			default_stats.pass = 25;
			default_stats.shoot = 25;
			default_stats.defense = 25;
			default_stats.intercept = 20;
		}
		else{
			default_stats.dribbling = 25;
			default_stats.pass = 20;
			default_stats.shoot = 30;
			default_stats.defense = 15;
			default_stats.intercept = 15;
		}
		default_stats.save = 10;
		default_stats.jump = 30;
		default_stats.speed = 30;
	}
	/// <summary>
	/// Changes default_stats in place and returns that same object, not a copy. Each power category
	/// holds at most one power. If two equipped slots have powers of the same type, the later slot
	/// wins, and powers of any other type are left out.
	/// </summary>
	public virtual PlayerStats getDefaultStatsWithPowers(){
		int i;
		PowerData aux_power_data = null;
		
		//clear
		default_stats.special_dribbling = new PowerData[0];
		default_stats.special_passes_ground = new PowerData[0];
		default_stats.special_shoots_ground = new PowerData[0];
		default_stats.special_shoots_air = new PowerData[0];
		default_stats.special_tackles = new PowerData[0];
		default_stats.special_attack_speed = new PowerData[0];
		default_stats.special_defense_speed = new PowerData[0];
		default_stats.default_level = 1;
		
		//set
		for(i=0; i < equipped_user_powers.Length; i++){
			if(equipped_user_powers[i] != -1) {
				aux_power_data = PowerData.getPower(equipped_user_powers[i]);
				if(aux_power_data.type == PowerData.TYPE_DRIBBLING) default_stats.special_dribbling = new PowerData[] {aux_power_data};
				else if(aux_power_data.type == PowerData.TYPE_PASS) default_stats.special_passes_ground = new PowerData[] {aux_power_data};
				else if(aux_power_data.type == PowerData.TYPE_SHOOT) default_stats.special_shoots_ground = new PowerData[] {aux_power_data};
				else if(aux_power_data.type == PowerData.TYPE_AIR_SHOOT) default_stats.special_shoots_air = new PowerData[] {aux_power_data};
				else if(aux_power_data.type == PowerData.TYPE_ATTACK_SPEED) default_stats.special_attack_speed = new PowerData[] {aux_power_data};
				else if(aux_power_data.type == PowerData.TYPE_DEFENSE_SPEED) default_stats.special_defense_speed = new PowerData[] {aux_power_data};
				else if(aux_power_data.type == PowerData.TYPE_TACKLE) default_stats.special_tackles = new PowerData[] {aux_power_data};
			}
		}
		
		return default_stats;
	}
	public virtual bool hasEmptyPowerSlot(){
		// Array.IndexOf gives -1 when no slot holds -1, so this is true only when at least one
		// slot is free.
		return Array.IndexOf(this.equipped_user_powers, -1) != -1;
	}
	/// <summary>
	/// Returns the lowest slot index whose equipped power has the given type, or -1 when empty
	/// slots are skipped and nothing matches.
	/// </summary>
	public virtual int getSlotWithPowerOfType(int _test_power_type){
		int i;
		
		for(i=0; i< this.equipped_user_powers.Length; i++){
			if(this.equipped_user_powers[i] != -1 && PowerData.getPower(this.equipped_user_powers[i]).type == _test_power_type) return i;
		}
		return -1;
	}
	/// <summary>
	/// Compares buy_cost with the special points of the user_character held by the scene's
	/// MatchControl, not with this instance's own fields.
	/// </summary>
	public virtual bool canAffordPower(PowerData _power_data){
		MatchControl matchControl = Camera.main.GetComponent(typeof(MatchControl)) as MatchControl;
		return matchControl.user_character.getSpecialPoints() >= _power_data.buy_cost;
	}
	/// <summary>
	/// Puts the power into the first free slot, marks it as bought and takes away its cost. If no
	/// slot holds -1, the loop runs past the end and throws IndexOutOfRangeException, so callers
	/// need hasEmptyPowerSlot() to be true first. The cost is taken without a balance check, so
	/// canAffordPower is the guard against going negative.
	/// </summary>
	public virtual void buyPower(PowerData _power_data){
		int slot = 0;
		
		while(equipped_user_powers[slot] != -1){
			slot ++;
		}
		
		equipped_user_powers[slot] = _power_data.special_id;
		bought_user_powers[_power_data.special_id] = true;
		
		// Decrement special points
		addSpecialPoints(-_power_data.buy_cost);
		
		// Save Powers Training
		savePowersTraining();
	}
	/// <summary>
	/// Only empties the slot. The power stays marked as bought and no points are refunded.
	/// </summary>
	public virtual void discardPower(int _slot_id) {
		equipped_user_powers[_slot_id] = -1;
	}
	/// <summary>
	/// Each training step adds 20 to the base value: base 10 with training 2 gives 50. The other
	/// skill getters below use the same formula.
	/// </summary>
	public virtual float getDribblingSkill() {
		return default_stats.dribbling + (20 * training_stats.dribbling);
	}
	public virtual string getDribblingSkill_GUI() {
		return getDribblingSkill().ToString();
	}
	public virtual float getPassSkill() {
		return default_stats.pass + (20 * training_stats.pass);
	}
	public virtual string getPassSkill_GUI() {
		return getPassSkill().ToString();
	}
	public virtual float getShootSkill() {
		return default_stats.shoot + (20 * training_stats.shoot);
	}
	public virtual string getShootSkill_GUI() {
		return getShootSkill().ToString();
	}
	public virtual float getDefenseSkill() {
		return default_stats.defense + (20 * training_stats.defense);
	}
	public virtual string getDefenseSkill_GUI() {
		return getDefenseSkill().ToString();
	}
	public virtual float getInterceptSkill() {
		return default_stats.intercept + (20 * training_stats.intercept);
	}
	public virtual string getInterceptSkill_GUI() {
		return getInterceptSkill().ToString();
	}
	public virtual float getJumpSkill() {
		return default_stats.jump + (20 * training_stats.jump);
	}
	public virtual string getJumpSkill_GUI() {
		return getJumpSkill().ToString();
	}
	public virtual float getSpeedSkill() {
		return default_stats.speed + (20 * training_stats.speed);
	}
	public virtual string getSpeedSkill_GUI() {
		return getSpeedSkill().ToString();
	}
	
	/// <summary>
	/// With 2 as the first tested level, any XP below the level-2 threshold returns level 1.
	/// </summary>
	public static int convertXpAmmountToLevel(int _xp){
		return convertXpAmmountToLevel(_xp, 2);
	}
	/// <summary>
	/// Walks upward from _first_test_level until a level's threshold is above _xp, then returns the
	/// level before it. Example: xp 200 tests level 2 (threshold 163, which is reached) and then
	/// level 3 (about 394, which is not), so it returns 2.
	/// </summary>
	public static int convertXpAmmountToLevel(int _xp, int _first_test_level) {
		int i;
		
		i = _first_test_level;
		int _level_required_xp = convertLevelToXPAmmount(i);
		while(_level_required_xp <= _xp){
			i ++;
			_level_required_xp = convertLevelToXPAmmount(i);
		}
		
		return i-1;
	}
	/// <summary>
	/// Level 1 needs 0 XP. For level 2, f-1 is 1, giving 136 + 3.228^2.5 (about 18.7) + 8.5, which
	/// truncates to 163. The cast truncates rather than rounds.
	/// </summary>
	public static int convertLevelToXPAmmount(int _level) {
		float f = _level;
		return (int)(136f * (f - 1) + Mathf.Pow(3.228f*(f-1), 2.5f) + 8.5f * (f - 1));
	}
	/// <summary>
	/// These three save hooks have empty bodies here. buyPower calls savePowersTraining after its
	/// changes, so an override sees the updated slots and points.
	/// </summary>
	public virtual void saveBodyTraining(){
	}
	public virtual void saveSkillsTraining(){
	}
	public virtual void savePowersTraining(){
	}
	/// <summary>
	/// The level search starts at level+1, so level never goes down. Only one skill point is added
	/// per call, even when the new XP crosses several levels at once.
	/// </summary>
	public virtual void updateXP(int _xp){
		int i;
		
		setXP(_xp);
		
		i = convertXpAmmountToLevel(getXP(), level+1);
		
		if(i > this.level){
			addSkillPoints(1); 
			level = i;
		}
	}
	/// <summary>
	/// Record layout: "JUG1", a seconds timestamp, then the fixed fields in the order FromString
	/// reads them. After those come the bought-power count and indices, the equipped-power count
	/// and ids, and default_stats.speed. Encoded _a/_b fields are written raw, as stored.
	/// </summary>
	public override string ToString() {
		string cadena = "JUG1";
		string aux_cadena;
		int i;
		
		int powers_count = 0;
		
		int timestamp = (int)(System.DateTime.UtcNow - new System.DateTime(1970,1,1, 8,0,0, System.DateTimeKind.Utc)).TotalSeconds;
		
		cadena += ":" + timestamp.ToString() + ":";
		cadena += skin_texture_id + ":" + hair_model_id + ":" + hair_color_id + ":" + facial_hair_id + ":" + nation + ":" + team + ":" + team_version + ":" +
					field_position + ":" + level + ":" + xp_a + ":" + xp_b + ":" + skill_points_a + ":" + skill_points_b + ":" +
					body_points_a + ":" + body_points_b + ":" + special_points_a + ":" + special_points_b + ":" + general_stat01_a + ":" + general_stat01_b + ":" +
					general_stat02_a + ":" + general_stat02_b + ":" + general_stat03_a + ":" + general_stat03_b + ":" + spec_stat01_a + ":" + spec_stat01_b + ":" + 
					spec_stat02_a + ":" + spec_stat02_b + ":" + spec_stat03_a + ":" + spec_stat03_b + ":" + spec_stat04_a + ":" + spec_stat04_b + ":" + spec_stat05_a + ":" + spec_stat05_b + ":" + goles + ":" + 
					asistencias + ":" + robos + ":" + faltas + ":" + partidos_jugados + ":" + partidos_ganados + ":" + torneos_ganados + ":" +
					(default_stats.player_name ?? string.Empty).Replace(":", "") + ":" + default_stats.t_shirt_number + ":" +
					default_stats.dribbling + ":" + default_stats.pass + ":" + default_stats.shoot + ":" + default_stats.defense + ":" + default_stats.intercept + ":" +
					default_stats.jump + ":" + default_stats.save + ":" + default_stats.stamina + ":" + default_stats.speed + ":" + default_stats.default_level_d + ":" +
					default_stats.percent_level + ":" + default_stats.fame_level + ":" +
					training_stats.dribbling + ":" + training_stats.defense + ":" + training_stats.intercept + ":" + training_stats.pass + ":" + training_stats.shoot + ":" + 
					training_stats.jump + ":" + training_stats.save + ":" + training_stats.stamina + ":" + training_stats.speed + ":";
		aux_cadena = "";
		// Writes only the indices of bought powers, after a count. For example, bought powers 2
		// and 5 give "2:2:5:".
		for(i = 0; i < bought_user_powers.Length; i++) {
			if(bought_user_powers[i]){
				aux_cadena += "" + i;
				aux_cadena += ":";
				powers_count ++;
			}
		}
		cadena += "" + powers_count + ":" + aux_cadena;
		// ----------
		powers_count = 0;
		aux_cadena = "";
		// Empty slots are left out, so the slot positions are lost. On reload, equipped powers
		// move to the front and the remaining slots become -1.
		for(i = 0; i < equipped_user_powers.Length; i++) {
			if(equipped_user_powers[i] != -1){
				aux_cadena += "" + equipped_user_powers[i];
				aux_cadena += ":";
				powers_count ++;
			}
		}
		cadena += "" + powers_count + ":" + aux_cadena;
		// ----------
		cadena += default_stats.speed + ":";
		
		return cadena;
	}
	/// <summary>
	/// Null or empty input gives the cleared defaults from the constructor. Otherwise every field
	/// must appear in the ToString order, or int.Parse or the indexing throws. A partly read record
	/// is never returned.
	/// </summary>
	public static UserCharacter FromString(string _string) {
		UserCharacter uc;
		string[] split_pieces;
		int bought_powers_count;
		int equipped_powers_count;
		int i;
		int j;
		
		uc = new UserCharacter();
		if(_string == null || _string.Length == 0) return uc;
		split_pieces = _string.Split(char.Parse(":"));
		if(split_pieces.Length == 0) return uc;
		
		// Reading starts at index 2, skipping the "JUG1" header at 0 and the timestamp at 1, which
		// are not checked.
		uc.skin_texture_id = int.Parse(split_pieces[2]);
		uc.hair_model_id = int.Parse(split_pieces[3]);
		uc.hair_color_id = int.Parse(split_pieces[4]);
		uc.facial_hair_id = int.Parse(split_pieces[5]);
		uc.nation = int.Parse(split_pieces[6]);
		uc.team = int.Parse(split_pieces[7]);
		uc.team_version = int.Parse(split_pieces[8]);
		j = 9;
		uc.field_position = int.Parse(split_pieces[j++]);
		uc.level = int.Parse(split_pieces[j++]);
		uc.xp_a = int.Parse(split_pieces[j++]);
		uc.xp_b = int.Parse(split_pieces[j++]);
		uc.skill_points_a = int.Parse(split_pieces[j++]);
		uc.skill_points_b = int.Parse(split_pieces[j++]);
		uc.body_points_a = int.Parse(split_pieces[j++]);
		uc.body_points_b = int.Parse(split_pieces[j++]);
		uc.special_points_a = int.Parse(split_pieces[j++]);
		uc.special_points_b = int.Parse(split_pieces[j++]);
		uc.general_stat01_a = int.Parse(split_pieces[j++]);
		uc.general_stat01_b = int.Parse(split_pieces[j++]);
		uc.general_stat02_a = int.Parse(split_pieces[j++]);
		uc.general_stat02_b = int.Parse(split_pieces[j++]);
		uc.general_stat03_a = int.Parse(split_pieces[j++]);
		uc.general_stat03_b = int.Parse(split_pieces[j++]);
		uc.spec_stat01_a = int.Parse(split_pieces[j++]);
		uc.spec_stat01_b = int.Parse(split_pieces[j++]);
		uc.spec_stat02_a = int.Parse(split_pieces[j++]);
		uc.spec_stat02_b = int.Parse(split_pieces[j++]);
		uc.spec_stat03_a = int.Parse(split_pieces[j++]);
		uc.spec_stat03_b = int.Parse(split_pieces[j++]);
		uc.spec_stat04_a = int.Parse(split_pieces[j++]);
		uc.spec_stat04_b = int.Parse(split_pieces[j++]);
		uc.spec_stat05_a = int.Parse(split_pieces[j++]);
		uc.spec_stat05_b = int.Parse(split_pieces[j++]);
		uc.goles = int.Parse(split_pieces[j++]);
		uc.asistencias = int.Parse(split_pieces[j++]);
		uc.robos = int.Parse(split_pieces[j++]);
		uc.faltas = int.Parse(split_pieces[j++]);
		uc.partidos_jugados = int.Parse(split_pieces[j++]);
		uc.partidos_ganados = int.Parse(split_pieces[j++]);
		uc.torneos_ganados = int.Parse(split_pieces[j++]);
		uc.default_stats.player_name = split_pieces[j++];
		uc.default_stats.t_shirt_number = int.Parse(split_pieces[j++]);
		uc.default_stats.dribbling = float.Parse(split_pieces[j++]);
		uc.default_stats.pass = float.Parse(split_pieces[j++]);
		uc.default_stats.shoot = float.Parse(split_pieces[j++]);
		uc.default_stats.defense = float.Parse(split_pieces[j++]);
		uc.default_stats.intercept = float.Parse(split_pieces[j++]);
		uc.default_stats.jump = float.Parse(split_pieces[j++]);
		uc.default_stats.save = float.Parse(split_pieces[j++]);
		uc.default_stats.stamina = float.Parse(split_pieces[j++]);
		uc.default_stats.speed = float.Parse(split_pieces[j++]);
		uc.default_stats.default_level_d = float.Parse(split_pieces[j++]);
		// The integer level is rebuilt by truncating the stored float, so 2.9 becomes 2.
		uc.default_stats.default_level = (int)uc.default_stats.default_level_d;
		uc.default_stats.percent_level = float.Parse(split_pieces[j++]);
		uc.default_stats.fame_level = int.Parse(split_pieces[j++]);
		uc.training_stats.dribbling = float.Parse(split_pieces[j++]);
		uc.training_stats.defense = float.Parse(split_pieces[j++]);
		uc.training_stats.intercept = float.Parse(split_pieces[j++]);
		uc.training_stats.pass = float.Parse(split_pieces[j++]);
		uc.training_stats.shoot = float.Parse(split_pieces[j++]);
		uc.training_stats.jump = float.Parse(split_pieces[j++]);
		uc.training_stats.save = float.Parse(split_pieces[j++]);
		uc.training_stats.stamina = float.Parse(split_pieces[j++]);
		uc.training_stats.speed = float.Parse(split_pieces[j++]);
		bought_powers_count = int.Parse(split_pieces[j++]);
		bool[] abps = new bool[PowerData.USER_SPECIAL_POWERS_COUNT];
		// Each listed index turns on that bought flag. An index at or beyond
		// PowerData.USER_SPECIAL_POWERS_COUNT throws.
		for(i=0; i<bought_powers_count;i++) abps[int.Parse(split_pieces[j++])] = true;
		equipped_powers_count = int.Parse(split_pieces[j++]);
		int[] eups = new int[4];
		// More than 4 equipped entries would overflow the array. Slots past the count are filled
		// with -1 below.
		for(i=0; i<equipped_powers_count;i++) eups[i] = int.Parse(split_pieces[j++]);
		for(i=equipped_powers_count; i<eups.Length; i++) eups[i] = -1;
		// New arrays replace the ones made by the constructor, so the sizes come from these lines
		// and not from the saved data.
		uc.bought_user_powers = abps;
		uc.equipped_user_powers = eups;
		
		return uc;
	}
	public virtual int getXP() {
		// Reverses the encoding. Removing the offset from tens 13 and units 7 gives 13*10+7 = 137.
		return (xp_a - Const.ADDITIONAL_PARAM) * 10 + (xp_b - Const.ADDITIONAL_PARAM); 
	}
	public virtual int getSkillPoints() {
		return (skill_points_a - Const.ADDITIONAL_PARAM) * 10 + (skill_points_b - Const.ADDITIONAL_PARAM);
	}
	public virtual int getBodyPoints() {
		return (body_points_a - Const.ADDITIONAL_PARAM) * 10 + (body_points_b - Const.ADDITIONAL_PARAM);
	}
	public virtual int getSpecialPoints() {
		return (special_points_a - Const.ADDITIONAL_PARAM) * 10 + (special_points_b - Const.ADDITIONAL_PARAM);
	}
	public virtual void setXP(int _p) {
		// C# division and remainder truncate toward zero, so negatives round-trip too: -15 becomes
		// -1 and -5, and decodes back to -15.
		xp_a = _p / 10 + Const.ADDITIONAL_PARAM;
		xp_b = _p % 10 + Const.ADDITIONAL_PARAM;
	}
	public virtual void setSkillPoints(int _p) {
		skill_points_a = _p / 10 + Const.ADDITIONAL_PARAM;
		skill_points_b = _p % 10 + Const.ADDITIONAL_PARAM;
	}
	public virtual void setBodyPoints(int _p) {
		body_points_a = _p / 10 + Const.ADDITIONAL_PARAM;
		body_points_b = _p % 10 + Const.ADDITIONAL_PARAM;
	}
	public virtual void setSpecialPoints(int _p) {
		special_points_a = (_p / 10) + Const.ADDITIONAL_PARAM;
		special_points_b = (_p % 10) + Const.ADDITIONAL_PARAM;
	}
	/// <summary>
	/// Each add method decodes, adds and re-encodes, so _p may be negative. buyPower uses this to
	/// take away a cost.
	/// </summary>
	public virtual void addXP(int _p) {
		setXP(getXP()+_p);
	}
	public virtual void addSkillPoints(int _p) {
		setSkillPoints(getSkillPoints()+_p);
	}
	public virtual void addBodyPoints(int _p) {
		setBodyPoints(getBodyPoints()+_p);
	}
	public virtual void addSpecialPoints(int _p) {
		setSpecialPoints(getSpecialPoints()+_p);
	}
	public virtual void setGeneralStat01(int _s) {
		general_stat01_a = (_s / 10) + Const.ADDITIONAL_PARAM;
		general_stat01_b = (_s % 10) + Const.ADDITIONAL_PARAM;
	}
	public virtual void setGeneralStat02(int _s) {
		general_stat02_a = (_s / 10) + Const.ADDITIONAL_PARAM;
		general_stat02_b = (_s % 10) + Const.ADDITIONAL_PARAM;
	}
	public virtual void setGeneralStat03(int _s) {
		general_stat03_a = (_s / 10) + Const.ADDITIONAL_PARAM;
		general_stat03_b = (_s % 10) + Const.ADDITIONAL_PARAM;
	}
	public virtual void setSpecStat01(int _s) {
		spec_stat01_a = (_s / 10) + Const.ADDITIONAL_PARAM;
		spec_stat01_b = (_s % 10) + Const.ADDITIONAL_PARAM;
	}
	public virtual void setSpecStat02(int _s) {
		spec_stat02_a = (_s / 10) + Const.ADDITIONAL_PARAM;
		spec_stat02_b = (_s % 10) + Const.ADDITIONAL_PARAM;
	}
	public virtual void setSpecStat03(int _s) {
		spec_stat03_a = (_s / 10) + Const.ADDITIONAL_PARAM;
		spec_stat03_b = (_s % 10) + Const.ADDITIONAL_PARAM;
	}
	public virtual void setSpecStat04(int _s) {
		spec_stat04_a = (_s / 10) + Const.ADDITIONAL_PARAM;
		spec_stat04_b = (_s % 10) + Const.ADDITIONAL_PARAM;
	}
	public virtual void setSpecStat05(int _s) {
		spec_stat05_a = (_s / 10) + Const.ADDITIONAL_PARAM;
		spec_stat05_b = (_s % 10) + Const.ADDITIONAL_PARAM;
	}
	public virtual int getGeneralStat01() {
		return (general_stat01_a - Const.ADDITIONAL_PARAM) * 10 + (general_stat01_b - Const.ADDITIONAL_PARAM);
	}
	public virtual int getSpecStat01() {
		return (spec_stat01_a - Const.ADDITIONAL_PARAM) * 10 + (spec_stat01_b - Const.ADDITIONAL_PARAM);
	}
	public virtual int getSpecStat02() {
		return (spec_stat02_a - Const.ADDITIONAL_PARAM) * 10 + (spec_stat02_b - Const.ADDITIONAL_PARAM);
	}
	public virtual int getSpecStat03() {
		return (spec_stat03_a - Const.ADDITIONAL_PARAM) * 10 + (spec_stat03_b - Const.ADDITIONAL_PARAM);
	}
	/// <summary>
	/// A consecutive-match counter: a match that meets every condition adds 1, and any other match
	/// sets it back to 0. Team 1's result comes from MatchControl.teamIsWinningMatch, and index
	/// &lt;= 10 limits this to the first eleven shirts.
	/// </summary>
	public virtual void generalStat01_Consolidate() {
		MatchControl matchControl = Camera.main.GetComponent(typeof(MatchControl)) as MatchControl;
		
		// Si el equipo B no lleva ventaja en el marcador y:  El user tenía el titular al principio y entró al campo con esa camiseta (no gestionamos suplentes todavía en el sistema de desafíos) +
		// Si jugó en posición válida +
		// Si no terminó con expulsion.
		if(!matchControl.teamIsWinningMatch(1) && matchControl.carrera.ingame_user_character.titular && (matchControl.carrera.ingame_user_character.index <= 10) && (matchControl.carrera.ingame_user_character.card != PlayerControl.RED_CARD) && matchControl.carrera.currentChallengeIsAvailble()) setGeneralStat01(getGeneralStat01()+1); else setGeneralStat01(0);
	}
	/// <summary>
	/// Adds the match counter without clearing it, so resetCurrentMatchSpecStats must run between
	/// matches or the same count is added again.
	/// </summary>
	public virtual void specStat01_Consolidate() { // Partidos sin encajar un gol
		setSpecStat01(getSpecStat01()+cm_spec_stat01);
	}
	/// <summary>
	/// For defenders, the match counter is replaced by 1 if score[1] is 0 and by 0 otherwise. Other
	/// positions keep what inc/set built up. A zero counter sets the stored stat back to 0, so it
	/// behaves as a streak.
	/// </summary>
	public virtual void specStat02_Consolidate() { // Defensas que salen del campo con la porrería a cero
		if(this.field_position == PlayerStats.FIELD_POSITION_DF) {
			if((Camera.main.GetComponent(typeof(MatchControl)) as MatchControl).score[1] == 0) this.cm_spec_stat02 = 1; else this.cm_spec_stat02 = 0;
		}
		if(this.cm_spec_stat02 != 0) setSpecStat02(getSpecStat02()+cm_spec_stat02); else setSpecStat02(0);
	}
	/// <summary>
	/// Adds the match counter just like specStat01_Consolidate, with the same need to reset between
	/// matches.
	/// </summary>
	public virtual void specStat03_Consolidate() { // Goles marcados en conjunto (1vs1)
		setSpecStat03(getSpecStat03()+cm_spec_stat03);
	}
	/// <summary>
	/// These inc and set methods do nothing unless the current challenge is available, so matches
	/// outside a challenge add nothing to it.
	/// </summary>
	public virtual void incCurrentMatchSpecStat01(MatchControl _matchControl) {
		if(_matchControl.carrera.currentChallengeIsAvailble()) cm_spec_stat01 ++;
	}
	public virtual void setCurrentMatchSpecStat01(MatchControl _matchControl, int _stat) {
		if(_matchControl.carrera.currentChallengeIsAvailble()) cm_spec_stat01 = _stat;
	}
	public virtual void incCurrentMatchSpecStat02(MatchControl _matchControl) {
		if(_matchControl.carrera.currentChallengeIsAvailble()) cm_spec_stat02 ++;
	}
	public virtual void setCurrentMatchSpecStat02(MatchControl _matchControl, int _stat) {
		if(_matchControl.carrera.currentChallengeIsAvailble()) cm_spec_stat02 = _stat;
	}
	public virtual void incCurrentMatchSpecStat03(MatchControl _matchControl) {
		if(_matchControl.carrera.currentChallengeIsAvailble()) cm_spec_stat03 ++;
	}
	/// <summary>
	/// True only when the challenge is available and every requirement is met. A requirement of -1
	/// means that stat is not required. The general-stat target is looked up by
	/// current_active_challenge_index, while the spec targets are looked up by challenge id.
	/// </summary>
	public virtual bool checkCarreraChallengeAccomplished(MatchControl _matchControl) {
		return (_matchControl.carrera.currentChallengeIsAvailble() &&
				(ChallengeData.chllg_carrera_genstat01[_matchControl.carrera.current_active_challenge_index] == -1 || getGeneralStat01() >= ChallengeData.chllg_carrera_genstat01[_matchControl.carrera.current_active_challenge_index]) &&
				(ChallengeData.getCarreraChallengeSpecStat01(_matchControl, _matchControl.carrera.getCurrentChallengeId()) == -1 || getSpecStat01() >= ChallengeData.getCarreraChallengeSpecStat01(_matchControl, _matchControl.carrera.getCurrentChallengeId())) &&
				(ChallengeData.getCarreraChallengeSpecStat02(_matchControl, _matchControl.carrera.getCurrentChallengeId()) == -1 || getSpecStat02() >= ChallengeData.getCarreraChallengeSpecStat02(_matchControl, _matchControl.carrera.getCurrentChallengeId())) &&
				(ChallengeData.getCarreraChallengeSpecStat03(_matchControl, _matchControl.carrera.getCurrentChallengeId()) == -1 || getSpecStat03() >= ChallengeData.getCarreraChallengeSpecStat03(_matchControl, _matchControl.carrera.getCurrentChallengeId())));
	}
	/// <summary>
	/// Zeroes every per-match counter, including 04 and 05, which no method here increments.
	/// </summary>
	public virtual void resetCurrentMatchSpecStats() {
		cm_spec_stat01 = 0;	
		cm_spec_stat02 = 0;	
		cm_spec_stat03 = 0;	
		cm_spec_stat04 = 0;	
		cm_spec_stat05 = 0;	
	}
	/// <summary>
	/// Sets every stored challenge stat to encoded zero. clear() calls it, and the per-match
	/// counters are left untouched.
	/// </summary>
	public virtual void resetChallengeStats() {
		setGeneralStat01(0);
		setGeneralStat02(0);
		setGeneralStat03(0);
		setSpecStat01(0);
		setSpecStat02(0);
		setSpecStat03(0);
		setSpecStat04(0);
		setSpecStat05(0);
	}
}

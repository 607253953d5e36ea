/*
 * Holds the data for one power: its type, style, pass height, special id, bonus, cost and level,
 * plus the player and position it is aimed at. Static get/assign pairs build the catalogue: each
 * getX creates a blank PowerData and passes it to assignX, which fills the fields through the
 * virtual setters. assignPower maps small numeric ids to those assign methods and then overwrites
 * special_id with the id it was given. Owner and target are attached with setOwnerPlayer and
 * setTargetPlayer, which store a player index next to the reference. getSimpleSkillBonus lowers
 * the bonus in career mode by a handicap that grows with the season.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PowerData
{
    /// <summary>
    /// addPlayerDataToPowerName changes this field in place, so the display name can differ from
    /// the name the assign method set.
    /// </summary>
    public string name;
    public string description;
    
    public int type;
    public int style;
    public int pass_height;
    public int special_id;
    
    /// <summary>
    /// Five entries, so only indices 0 to 4 can be read.
    /// </summary>
    [System.NonSerialized] public static int[] player_level_from_power_level = new int[] {0,4,12,23,38};
    
    [System.NonSerialized] public static bool PARED_IS_SUPPORT_POWER = true;
    
    /// <summary>
    /// Has no initializer, so it is 0, the default for int.
    /// </summary>
    [System.NonSerialized] public static int TYPE_NO;
    
	/// <summary>
	/// typeIsEqual treats -1 on either side as a wildcard, so a TYPE_ANY power matches every
	/// requested type.
	/// </summary>
	[System.NonSerialized] public static int TYPE_ANY = -1;
	[System.NonSerialized] public static int TYPE_DRIBBLING = 1;
	[System.NonSerialized] public static int TYPE_PASS = 2;
	[System.NonSerialized] public static int TYPE_SHOOT = 3;
    [System.NonSerialized] public static int TYPE_AIR_SHOOT = 4;
	[System.NonSerialized] public static int TYPE_ATTACK_SPEED = 5;
	[System.NonSerialized] public static int TYPE_DEFENSE_SPEED = 6;
	[System.NonSerialized] public static int TYPE_TACKLE = 7;
	[System.NonSerialized] public static int TYPE_ATTACK_LEADERSHIP = 8;
	[System.NonSerialized] public static int TYPE_DEFENSE_LEADERSHIP = 9;
    
	[System.NonSerialized] public static int STYLE_ANY = -1;
    /// <summary>
    /// Implicitly 0. styleToStringParentesis returns an empty string for it, and it indexes the
    /// white entry of styleColor.
    /// </summary>
    [System.NonSerialized] public static int STYLE_NO;
	[System.NonSerialized] public static int STYLE_HANDLING = 1;
	[System.NonSerialized] public static int STYLE_SPEED = 2;
	[System.NonSerialized] public static int STYLE_FORCE = 3;
	
    /// <summary>
    /// Indexed directly by style value, so it covers styles 0 to 3 only: STYLE_NO, HANDLING, SPEED
    /// and FORCE, in that order.
    /// </summary>
    [System.NonSerialized] private static Color[] styleColor = new Color[] { Color.white, new Color(0.447f, 0.874f, 1), new Color(1f, 0.625f, 1), new Color(1f,1f,0f) };
    
	[System.NonSerialized] public static int HEIGHT_ANY = -1;
    /// <summary>
    /// Implicitly 0.
    /// </summary>
    [System.NonSerialized] public static int HEIGHT_GROUND;
	[System.NonSerialized] public static int HEIGHT_MED = 1;
	[System.NonSerialized] public static int HEIGHT_AIR = 2;
	[System.NonSerialized] public static int HEIGHT_SUPER_AIR = 3;
	[System.NonSerialized] public static int HEIGHT_UNREACHABLE = 4;
	[System.NonSerialized] public static int HEIGHT_BY_DISTANCE = 10;
	
    /// <summary>
    /// Implicitly 0, which is also the value isSpecial treats as "not special". A power built
    /// through assignPower(0) therefore reports isSpecial() == false.
    /// </summary>
    [System.NonSerialized] public static int SPECIAL_ID_DRIBBLING_L0;
	/// <summary>
	/// The small ids from here to SPECIAL_ID_AIR_SHOOT_L2 are the keys that assignPower accepts.
	/// The ids in the thousands further down are what the individual assign methods write, and
	/// assignPower then replaces them.
	/// </summary>
	[System.NonSerialized] public static int SPECIAL_ID_PASS_L0 = 1;
	[System.NonSerialized] public static int SPECIAL_ID_SHOOT_L0 = 2;
	[System.NonSerialized] public static int SPECIAL_ID_TACKLE_L0 = 3;
	[System.NonSerialized] public static int SPECIAL_ID_ATTACK_BOOST_CPU_L0 = 5;
	[System.NonSerialized] public static int SPECIAL_ID_SHOOT_L0_AI_WEAK = 7;
	
	[System.NonSerialized] public static int SPECIAL_ID_DRIBBLING_L1 = 10;
	[System.NonSerialized] public static int SPECIAL_ID_SPEED_FW_L1 = 11;
	[System.NonSerialized] public static int SPECIAL_ID_SPEED_DF_L1 = 12;
	[System.NonSerialized] public static int SPECIAL_ID_PASS_L1 = 13;
	[System.NonSerialized] public static int SPECIAL_ID_SHOOT_L1 = 14;
	[System.NonSerialized] public static int SPECIAL_ID_TACKLE_L1 = 15;
	
	[System.NonSerialized] public static int SPECIAL_ID_SHOOT_L2 = 20;
	[System.NonSerialized] public static int SPECIAL_ID_AIR_SHOOT_L2 = 21;
	
	[System.NonSerialized] public static int USER_SPECIAL_POWERS_COUNT = 16;
    
	/// <summary>
	/// The assign methods write these four-digit ids into special_id. Several powers share one id,
	/// for example both tackle powers use 1120.
	/// </summary>
	[System.NonSerialized] public static int SPECIAL_ID_BARRIDA_ESPECIAL = 1120;
	[System.NonSerialized] public static int SPECIAL_ID_PALOMITA = 1305;
	[System.NonSerialized] public static int SPECIAL_ID_TIJERA = 1303;
	[System.NonSerialized] public static int SPECIAL_ID_CHILENA = 1304;
	[System.NonSerialized] public static int SPECIAL_ID_REMATE_POTENTE = 1401;
	[System.NonSerialized] public static int SPECIAL_ID_REMATE_FUERA_DEL_AREA = 1402;
	[System.NonSerialized] public static int SPECIAL_ID_REMATE_ESPECIAL = 1403;
	[System.NonSerialized] public static int SPECIAL_ID_REMATE_CON_CURVA = 1404;
	[System.NonSerialized] public static int SPECIAL_ID_REMATE_KNUCKLEBALL = 1405;
	[System.NonSerialized] public static int SPECIAL_ID_PASE_PRECISO = 1501;
	
	[System.NonSerialized] public static int SPECIAL_ID_DRIBLE_FAKE_SHOOT = 1601;
	[System.NonSerialized] public static int SPECIAL_ID_DRIBLE_ROULETTE = 1602;
	[System.NonSerialized] public static int SPECIAL_ID_DRIBLE_BICI = 1603;
	[System.NonSerialized] public static int SPECIAL_ID_DRIBLE_RABONA = 1604;
	[System.NonSerialized] public static int SPECIAL_ID_DRIBLE_AUTOPASE = 1605;
	[System.NonSerialized] public static int SPECIAL_ID_DRIBLE_SOMBRERITO = 1606;
	
	[System.NonSerialized] public static int SPECIAL_ID_ATACANTE_VELOZ = 1701;
	[System.NonSerialized] public static int SPECIAL_ID_DEFENSA_VELOZ = 1702;
    
    /// <summary>
    /// Plain tunables. Nothing in this class reads them.
    /// </summary>
    [System.NonSerialized] public static float DEFAULT_TACKLE_BONUS = 0.06f;
    [System.NonSerialized] public static float GK_SALIDA_TACKLE_BONUS = 0.1f;
    
	/// <summary>
	/// Bonus tiers used as simple_skill_bonus. The assign methods here use the L0, L0_WEAK and L1
	/// tiers.
	/// </summary>
	[System.NonSerialized] public static float SPECIAL_SKILL_BONUS_L0_WEAK = 0.01f;
	[System.NonSerialized] public static float SPECIAL_SKILL_BONUS_L0 = 0.0175f;
	[System.NonSerialized] public static float SPECIAL_SKILL_BONUS_L1 = 0.0437f;
	[System.NonSerialized] public static float SPECIAL_SKILL_BONUS_L2 = 0.07f;
	[System.NonSerialized] public static float SPECIAL_SKILL_BONUS_L3 = 0.105f;
	[System.NonSerialized] public static float SPECIAL_SKILL_BONUS_L4 = 0.14f;
	
	/// <summary>
	/// Pass powers have their own, larger tier scale: L0 is 0.11, against 0.0175 for the general
	/// L0.
	/// </summary>
	[System.NonSerialized] public static float SPECIAL_SKILL_BONUS_PASS_L0 = 0.11f;
	[System.NonSerialized] public static float SPECIAL_SKILL_BONUS_PASS_L1 = 0.1377f;
	[System.NonSerialized] public static float SPECIAL_SKILL_BONUS_PASS_L2 = 0.1654f;
	[System.NonSerialized] public static float SPECIAL_SKILL_BONUS_PASS_L3 = 0.1931f;
	[System.NonSerialized] public static float SPECIAL_SKILL_BONUS_PASS_L4 = 0.2208f;
	[System.NonSerialized] public static float SPECIAL_SKILL_BONUS_PASS_L5 = 0.2485f;
    
    [System.NonSerialized] public static float SPECIAL_SKILL_BONUS_SUPER = 0.1f;
    
    /// <summary>
    /// The two speed powers take these values as their simple_skill_bonus: 0.4 for the defensive
    /// one and 0.8 for the attacking one.
    /// </summary>
    [System.NonSerialized] public static float SPECIAL_SKILL_SPEED_BONUS = 0.4f;
    [System.NonSerialized] public static float SPECIAL_SKILL_SPEED_BONUS_L1 = 0.8f;
    [System.NonSerialized] public static float SPECIAL_SKILL_SPEED_BONUS_L2 = 1.2f;
    [System.NonSerialized] public static float SPECIAL_SKILL_SPEED_BONUS_L3 = 1.6f;
    [System.NonSerialized] public static float SPECIAL_SKILL_SPEED_BONUS_L4 = 2.0f;
    
    /// <summary>
    /// Buy costs by power level. The assign methods copy these into buy_cost, except for two level
    /// 2 powers that use a literal 14.
    /// </summary>
    [System.NonSerialized] public static int SPECIAL_SKILL_LVL0_LOWCOST = 1;
    [System.NonSerialized] public static int SPECIAL_SKILL_LVL0_MIDCOST = 3;

    [System.NonSerialized] public static int SPECIAL_SKILL_LVL1_LOWCOST = 4;
    [System.NonSerialized] public static int SPECIAL_SKILL_LVL1_MIDCOST = 10;

    [System.NonSerialized] public static int SPECIAL_SKILL_LVL2_LOWCOST = 8;
    [System.NonSerialized] public static int SPECIAL_SKILL_LVL2_MIDCOST = 16;
    [System.NonSerialized] public static int SPECIAL_SKILL_LVL2_HIDCOST = 25;
    
    [System.NonSerialized] public static int SPECIAL_SKILL_LVL3_LOWCOST = 15;
    [System.NonSerialized] public static int SPECIAL_SKILL_LVL3_MIDCOST = 30;
    [System.NonSerialized] public static int SPECIAL_SKILL_LVL3_HICOST = 45;
    [System.NonSerialized] public static int SPECIAL_SKILL_LVL3_SUPERCOST = 65;

    [System.NonSerialized] public static int SPECIAL_SKILL_LVL4_LOWCOST = 28;
    [System.NonSerialized] public static int SPECIAL_SKILL_LVL4_MIDCOST = 36;
    [System.NonSerialized] public static int SPECIAL_SKILL_LVL4_HICOST = 55;
    [System.NonSerialized] public static int SPECIAL_SKILL_LVL4_SUPERCOST = 75;

    [System.NonSerialized] public static float TACKLE_FOUL_CHANCE = 0.2f;
    
    /// <summary>
    /// Set through setGasto and copied by clone. Nothing in this class reads it.
    /// </summary>
    public float gasto;
    /// <summary>
    /// Accumulated by addAlterSkillValue, which goes through the virtual setAlterSkillValue, so an
    /// override also sees every increment.
    /// </summary>
    public float skill_value_alteration;
    /// <summary>
    /// Base bonus set by the assign methods. Read it through getSimpleSkillBonus so that the career
    /// handicap is applied.
    /// </summary>
    public float simple_skill_bonus;
    public float simple_foul_chance;
    
    [System.NonSerialized] public static int CONDITION_OUT_OF_RIVAL_AREA = 1;

    /// <summary>
    /// Defaults to true. Only assignRemateExplosivo_Weak and assignLiderazgoL0 set it to false.
    /// </summary>
    public bool is_carrera_available = true;

    public int level;
    public int buy_cost;
    /// <summary>
    /// Stays 0 unless set. Among the assign methods, only assignRemateFueraDelArea sets it, to
    /// CONDITION_OUT_OF_RIVAL_AREA.
    /// </summary>
    public int condition;

    public bool is_super;
    public bool is_pared_return;

    /// <summary>
    /// Filled by calcRawSkillVal from the owner's stats for this power's type.
    /// </summary>
    public float raw_skill_val;
    public float mod_skill_val;
    
    public int force_menu_type;

    /// <summary>
    /// Starts as an empty array, not null, so callers can iterate it without a null check. clone
    /// shares the same array instance.
    /// </summary>
    public PowerModifier[] power_modifiers = new PowerModifier[0];
    public PowerAvailability availability = new PowerAvailability();
    
    /// <summary>
    /// Private reference with a public index mirror. setOwnerPlayer keeps the two in step, so
    /// assign through the setter and not through the index.
    /// </summary>
    private PlayerControl owner_player_control;
    
    /// <summary>
    /// -1 means no owner. Otherwise it holds the owner's index.
    /// </summary>
    public int owner_player_index = -1;
    
    private PlayerControl target_player_control;
    
    /// <summary>
    /// -1 means no target. getTargetPlayerControl then falls back to the owner.
    /// </summary>
    public int target_player_index = -1;
    
    /// <summary>
    /// May be null. clone checks for null before cloning it.
    /// </summary>
    public SimpleVector target_pos;
    
    /// <summary>
    /// Holds StateHandler state constants chosen by the assign methods. special_state_alt is only
    /// set by assignDribleL0, which uses a right/left pair.
    /// </summary>
    public int special_state;
    public int special_state_alt;
    
	/// <summary>
	/// clone does not copy this field, so every copy starts with it false.
	/// </summary>
	public bool activated;
	
	/// <summary>
	/// setParedReturnFlag is virtual, so a subclass override runs here, before the subclass
	/// constructor body.
	/// </summary>
	public PowerData() 
	{
		setParedReturnFlag(false);
	}
	
	/// <summary>
	/// Throws IndexOutOfRangeException for any style outside 0 to 3, including STYLE_ANY (-1).
	/// styleToColor is the variant that tolerates any value.
	/// </summary>
	public static Color getStyleColor(int _style) 
	{
	    return styleColor[_style];
	}
	
	/// <summary>
	/// Copies the value fields one by one into a fresh instance. The activated flag is not among
	/// them, so it stays false on the copy.
	/// </summary>
	public virtual PowerData clone()
	{
	    PowerData new_data = new PowerData();
	    
	    new_data.name = this.name;
	    new_data.description = this.description;
	    new_data.type = this.type;
	    new_data.style = this.style;
	    new_data.pass_height = this.pass_height;
	    new_data.special_id = this.special_id;
	    new_data.is_super = this.is_super;
	    new_data.is_pared_return = this.is_pared_return;
	    new_data.gasto = this.gasto;
	    new_data.raw_skill_val = this.raw_skill_val;
	    new_data.mod_skill_val = this.mod_skill_val;
	    new_data.skill_value_alteration = this.skill_value_alteration;
	    new_data.simple_skill_bonus = this.simple_skill_bonus;
	    new_data.simple_foul_chance = this.simple_foul_chance;
	    new_data.special_state = this.special_state;
	    new_data.special_state_alt = this.special_state_alt;
	    new_data.condition = this.condition;
	    new_data.is_carrera_available = this.is_carrera_available;
	    new_data.level = this.level;
	    new_data.buy_cost = this.buy_cost;
	    new_data.force_menu_type = this.force_menu_type;
        // These two are assigned by reference. power_modifiers is an array, so the original and
        // the clone share one array and its elements.
        new_data.availability = this.availability;
        new_data.power_modifiers = this.power_modifiers;
        
        // Goes through the setters so the index fields are rebuilt from the references instead of
        // copied.
        new_data.setOwnerPlayer(this.owner_player_control);
        new_data.setTargetPlayer(this.target_player_control);
        // Only target_pos is deep-copied, through SimpleVector.clone. A null target_pos stays null
        // on the clone.
        if (this.target_pos != null)
            new_data.setTargetPos(this.target_pos.clone());
	    
	    return new_data;
	}
	
	public virtual void setParedReturnFlag(bool _return) { this.is_pared_return = _return; }
	
	public virtual void setName(string _name) { this.name = _name; }
	public virtual void setType(int _type) { this.type = _type; }
	public virtual void setStyle(int _style) { this.style = _style; }
	public virtual void setPassHeight(int _height) { this.pass_height = _height; }
	public virtual void setSpecialId(int _special_id) { this.special_id = _special_id; }
	public virtual void setIsSuper(bool _super) { this.is_super = _super; }
	public virtual void setCondition(int _condition) { this.condition = _condition; }
	
	/// <summary>
	/// Any nonzero id counts, so SPECIAL_ID_DRIBBLING_L0 (0) is the one catalogue id that is not
	/// special.
	/// </summary>
	public virtual bool isSpecial() { return special_id != 0; }
	public virtual bool isSuper() { return this.is_super; }
	
	/// <summary>
	/// Passing null clears both the reference and the index (to -1). Otherwise the index is taken
	/// from _owner.index.
	/// </summary>
	public virtual void setOwnerPlayer(PlayerControl _owner) 
	{
	    this.owner_player_control = _owner;
	    
	    if (this.owner_player_control == null)
	        this.owner_player_index = -1;
	    else
	        this.owner_player_index = _owner.index;
	}
	
	/// <summary>
	/// Same pairing as setOwnerPlayer. Clearing the target makes getTargetPlayerControl return the
	/// owner.
	/// </summary>
	public virtual void setTargetPlayer(PlayerControl _target) 
	{
	    this.target_player_control = _target;
	    
	    if (this.target_player_control == null)
	        this.target_player_index = -1;
	    else
	        this.target_player_index = _target.index;
	}
	
	public virtual void setTargetPos(SimpleVector _target_pos) 
	{
	    this.target_pos = _target_pos;
	}
	
	/// <summary>
	/// Needs a target set first. With a null target_player_control, the member access throws
	/// NullReferenceException.
	/// </summary>
	public virtual void addTargetPlayerDataToPowerName() 
	{
	    addPlayerDataToPowerName(target_player_control.player_stats_control.tshirt_number, target_player_control.player_stats_control.player_name);
	}
	
	/// <summary>
	/// Needs an owner set first, for the same reason as the target version.
	/// </summary>
	public virtual void addOwnerPlayerDataToPowerName() 
	{
	    addPlayerDataToPowerName(owner_player_control.player_stats_control.tshirt_number, owner_player_control.player_stats_control.player_name);
	}
	
	/// <summary>
	/// Appends each time it is called. For example, "Pase preciso" with number 10 becomes "Pase
	/// preciso: 10 " followed by the player name, and a second call appends again.
	/// </summary>
	public virtual void addPlayerDataToPowerName(int _tshirt_number, string _player_name)
	{
	    name += ": " + _tshirt_number + " " + _player_name;
	}
	
	public virtual PlayerControl getOwnerPlayerControl() 
	{
	    return owner_player_control;
	}
	
	/// <summary>
	/// Decides by the index, not the reference: when target_player_index is -1, the owner is
	/// returned even if a target reference exists.
	/// </summary>
	public virtual PlayerControl getTargetPlayerControl() 
	{
	    if (target_player_index == -1) 
	        return owner_player_control;
	        
	    return target_player_control;
	}
	
	/// <summary>
	/// Uses the styleColor table, so the same 0 to 3 range applies.
	/// </summary>
	public virtual Color getStyleColor()
	{
	    return getStyleColor(style);
	}
	
	public virtual void setActivated(bool _activated)
	{
		this.activated = _activated;
	}
	
	public virtual void setGasto(float _gasto)
	{
		this.gasto = _gasto;
	}
	
	public virtual void setForceMenuType(int _force_menu)
	{
		this.force_menu_type = _force_menu;
	}
	
	/// <summary>
	/// Stores the owner stats' raw skill for this power's type. The argument must not be null.
	/// mod_skill_val is left untouched.
	/// </summary>
	public virtual void calcRawSkillVal(PlayerControl player_owner_control)
	{
	    raw_skill_val = player_owner_control.player_stats_control.getRawSkillFromPowerType(type);
	}
	
	/// <summary>
	/// For example, an alteration of 0.05 plus _inc 0.02 gives 0.07, stored through
	/// setAlterSkillValue.
	/// </summary>
	public virtual void addAlterSkillValue(float _inc)
	{
	    setAlterSkillValue(skill_value_alteration + _inc);
	}
	
	public virtual void setAlterSkillValue(float _inc)
	{
	    this.skill_value_alteration = _inc;
	}
	
	/// <summary>
	/// Delegates the comparison entirely to PowerAvailability.equals on this power's availability.
	/// </summary>
	public virtual bool hasRequirements(PowerAvailability _requirements)
	{
	    return availability.equals(_requirements);
	}
	
	/// <summary>
	/// True when either side is -1 (any) or the two types are equal. For example, (3, type 3) and
	/// (-1, type 7) are true, and (2, type 3) is false.
	/// </summary>
	public virtual bool typeIsEqual(int _type)
	{
	    return (_type == -1 || this.type == -1 || _type == this.type);
	}
    
    /// <summary>
    /// STYLE_NO gives an empty string. Any other value is wrapped even when styleToString has no
    /// text for it, so -1 gives "()".
    /// </summary>
    public static string styleToStringParentesis(int _style)
    {
        if (_style != STYLE_NO)
            return "(" + styleToString(_style) + ")";
        
        return string.Empty;
    }
    
    /// <summary>
    /// Labels for the three real styles. Every other value, STYLE_NO and STYLE_ANY included, gives
    /// an empty string.
    /// </summary>
    public static string styleToString(int _style)
    {
        if (_style == STYLE_HANDLING) 
            return "HABILIDAD";
        else if (_style == STYLE_SPEED) 
            return "VELOCIDAD";
        else if (_style == STYLE_FORCE) 
            return "FUERZA";
        
        return string.Empty;
    }
    
    /// <summary>
    /// A separate palette from styleColor. Unknown values fall back to white instead of throwing.
    /// </summary>
    public static Color styleToColor(int _style)
    {
        if (_style == STYLE_HANDLING) 
            return Color.green;
        else if (_style == STYLE_SPEED) 
            return Color.cyan;
        else if (_style == STYLE_FORCE) 
            return Color.red;
        
        return Color.white;
    }
    
    /// <summary>
    /// Outside career mode the stored bonus is returned unchanged. Inside career mode it is
    /// handicapped by the current season.
    /// </summary>
    public virtual float getSimpleSkillBonus(MatchControl _matchControl)
    {
        if (_matchControl.gameControl.game_mode != GameControl.GAME_MODE_CARRERA)
            return simple_skill_bonus;
            
        return getHandycapedPowerSkillBonusForSeason(simple_skill_bonus, _matchControl.carrera.current_season);
    }
    
    /// <summary>
    /// Grows 0.006 per season up to season 3, then 0.0045 per season. Season 2 gives 0.012, season
    /// 3 gives 0.018 from either branch, and season 5 gives 0.018 + 0.009 = 0.027.
    /// </summary>
    public static float getCarreraPowerHandycapForSeason(int _season)
    {
        if (_season >= 3)
            return 0.018f + 0.0045f * (float)(_season - 3);

        return 0.006f * (float)_season;
    }
    
    /// <summary>
    /// The season is truncated to int before the handicap lookup, so 2.9 counts as season 2.
    /// </summary>
    public static float getHandycapedPowerSkillBonusForSeason(float _simple_skill_bonus, float _season)
    {
        // Floor of 0.025. Bonus 0.11 in season 5 gives 0.11 - 0.027 = 0.083. An L0 bonus of 0.0175
        // comes out as 0.025 in every season, even season 0, because it already starts below the
        // floor.
        return Mathf.Max(0.025f, _simple_skill_bonus - getCarreraPowerHandycapForSeason((int)_season));
    }
    
    public virtual void setSimpleSkillBonus(float _bonus)
    {
        this.simple_skill_bonus = _bonus;
    }
    
	/// <summary>
	/// Returns a PowerData even for an unknown id. In that case only the special id is set, to -1.
	/// </summary>
	public static PowerData getPower(int _power_id) 
	{
		PowerData result = new PowerData();
		
		assignPower(result, _power_id);

	    return result;
	}
	
	/// <summary>
	/// Fills the object through the matching assign method, then overwrites special_id with
	/// _power_id. The ids written by the assign methods therefore never survive this path: for
	/// example, id 14 runs assignShootL1, which writes 1401, and the result ends up with 14.
	/// </summary>
	public static void assignPower(PowerData _power_data, int _power_id)
	{
		bool power_assigned = true;
		
		// Id 0 selects the L0 dribble, and special_id ends up 0, so that power is not special by
		// isSpecial.
		if (_power_id == SPECIAL_ID_DRIBBLING_L0) {
			assignDribleL0(_power_data);
		} else if (_power_id == SPECIAL_ID_PASS_L0) {
			assignPaseConcentrado(_power_data);
		} else if (_power_id == SPECIAL_ID_SHOOT_L0) {
			assignRemateExplosivo(_power_data);
		} else if (_power_id == SPECIAL_ID_SHOOT_L0_AI_WEAK) {
			assignRemateExplosivo_Weak(_power_data);
		} else if (_power_id == SPECIAL_ID_TACKLE_L0) {
			assignBarridaArrolladora(_power_data);
		} else if (_power_id == SPECIAL_ID_ATTACK_BOOST_CPU_L0) {
			assignLiderazgoL0(_power_data);
		} else if (_power_id == SPECIAL_ID_DRIBBLING_L1) {
			assignDribleL1(_power_data);
		} else if (_power_id == SPECIAL_ID_SHOOT_L1) {
			assignShootL1(_power_data);
		} else if (_power_id == SPECIAL_ID_TACKLE_L1) {
			assignBarridaL1(_power_data);
		} else if (_power_id == SPECIAL_ID_PASS_L1) {
			assignPasePreciso(_power_data);
		} else if (_power_id == SPECIAL_ID_SPEED_FW_L1) {
			assignAtacanteVeloz(_power_data);
		} else if (_power_id == SPECIAL_ID_SPEED_DF_L1) {
			assignDefensaVeloz(_power_data);
		} else if (_power_id == SPECIAL_ID_SHOOT_L2) {
			assignRemateConCurva(_power_data);
		} else if (_power_id == SPECIAL_ID_AIR_SHOOT_L2) {
			assignPalomita(_power_data);
		} else {
		    power_assigned = false;
		}
		
		// Comes after the assign call, so it replaces the id that the assign method set.
		if (power_assigned)
			_power_data.setSpecialId(_power_id);
		else
		    _power_data.setSpecialId(-1);
	}

	public static PowerData getRemateFueraDelArea() 
	{
		PowerData result = new PowerData();
		assignRemateFueraDelArea(result);
		return result;
	}
	
	/// <summary>
	/// Out of all the assign methods, only this one sets a condition, and that condition limits the
	/// shot to outside the rival area.
	/// </summary>
	public static void assignRemateFueraDelArea(PowerData _power_data) 
	{
		_power_data.setName("Tiro de media distancia");
		_power_data.setType(TYPE_SHOOT);
		_power_data.setStyle(STYLE_FORCE);
		_power_data.setSpecialId(SPECIAL_ID_REMATE_FUERA_DEL_AREA);
		_power_data.setCondition(CONDITION_OUT_OF_RIVAL_AREA);
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L0;
	}
	
	public static PowerData getRemateKnuckleball() 
	{
		PowerData result = new PowerData();
		assignRemateKnuckleball(result);
		return result;
	}
	
	public static void assignRemateKnuckleball(PowerData _power_data) 
	{
		_power_data.setName("Tiro Knuckleball");
		_power_data.setType(TYPE_SHOOT);
		_power_data.setStyle(STYLE_FORCE);
		_power_data.setSpecialId(SPECIAL_ID_REMATE_KNUCKLEBALL);
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_SUPER;
	}
	
	public static PowerData getRemateEspecial() 
	{
		PowerData result = new PowerData();
		assignRemateEspecial(result);
		return result;
	}
	
	public static void assignRemateEspecial(PowerData _power_data) 
	{
		_power_data.setName("Tiro con efecto");
		_power_data.setType(TYPE_SHOOT);
		_power_data.setStyle(STYLE_HANDLING);
		_power_data.setSpecialId(SPECIAL_ID_REMATE_ESPECIAL);
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L0;
	}
	
	public static PowerData getRemateConCurva() 
	{
		PowerData result = new PowerData();
		assignRemateConCurva(result);
		return result;
	}
	
	/// <summary>
	/// One of the two level 2 catalogue entries. Both use a literal cost of 14 instead of a cost
	/// constant.
	/// </summary>
	public static void assignRemateConCurva(PowerData _power_data) 
	{
		_power_data.setName("Tiro con curva");
		_power_data.setType(TYPE_SHOOT);
		_power_data.setStyle(STYLE_HANDLING);
		_power_data.setSpecialId(SPECIAL_ID_REMATE_CON_CURVA);
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L0;
		_power_data.level = 2;
		_power_data.buy_cost = 14;
	}
	
	public static PowerData getPalomita() 
	{
		PowerData result = new PowerData();
		assignPalomita(result);
		return result;
	}
	
	/// <summary>
	/// Pairs the shoot type with a header state in special_state. assignPower(21) reaches this
	/// method.
	/// </summary>
	public static void assignPalomita(PowerData _power_data) 
	{
		_power_data.setName("Palomita");
		_power_data.setType(TYPE_SHOOT);
		_power_data.setStyle(STYLE_FORCE);
		_power_data.setSpecialId(SPECIAL_ID_PALOMITA);
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L0;
		_power_data.special_state = StateHandler.ESTADO_SHOOT_CABEZAZO_PALOMITA;
		_power_data.level = 2;
		_power_data.buy_cost = 14;
	}
	
	public static PowerData getTijera() 
	{
		PowerData result = new PowerData();
		assignTijera(result);
		return result;
	}
	
	public static void assignTijera(PowerData _power_data) 
	{
		_power_data.setName("Tijera");
		_power_data.setType(TYPE_SHOOT);
		_power_data.setStyle(STYLE_FORCE);
		_power_data.setSpecialId(SPECIAL_ID_TIJERA);
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L0;
		_power_data.special_state = StateHandler.ESTADO_SHOOT_TIJERA;
	}
	
	public static PowerData getChilena() 
	{
		PowerData result = new PowerData();
		assignChilena(result);
		return result;
	}
	
	public static void assignChilena(PowerData _power_data) 
	{
		_power_data.setName("Chilena");
		_power_data.setType(TYPE_SHOOT);
		_power_data.setStyle(STYLE_HANDLING);
		_power_data.setSpecialId(SPECIAL_ID_CHILENA);
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L0;
		_power_data.special_state = StateHandler.ESTADO_SHOOT_CHILENA;
	}
	
	public static PowerData getDribleBici() 
	{
		PowerData result = new PowerData();
		assignDribleBici(result);
		return result;
	}
	
	/// <summary>
	/// This power and assignRemateKnuckleball take SPECIAL_SKILL_BONUS_SUPER (0.1), which is above
	/// the L0 tier, without setting is_super.
	/// </summary>
	public static void assignDribleBici(PowerData _power_data) 
	{
		_power_data.setName("Drible bicicleta");
		_power_data.setType(TYPE_DRIBBLING);
		_power_data.setStyle(STYLE_HANDLING);
		_power_data.setSpecialId(SPECIAL_ID_DRIBLE_BICI);
		_power_data.special_state = StateHandler.ESTADO_DRIBLE_SKILL_BICI;
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_SUPER;
	}
	
	public static PowerData getDribleRoulette() 
	{
		PowerData result = new PowerData();
		assignDribleRoulette(result);
		return result;
	}
	
	public static void assignDribleRoulette(PowerData _power_data) 
	{
		_power_data.setName("Drible 360");
		_power_data.setType(TYPE_DRIBBLING);
		_power_data.setStyle(STYLE_HANDLING);
		_power_data.setSpecialId(SPECIAL_ID_DRIBLE_ROULETTE);
		_power_data.special_state = StateHandler.ESTADO_DRIBLE_SKILL_ROULETTE;
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L0;
	}
	
	public static PowerData getDribleRabona() 
	{
		PowerData result = new PowerData();
		assignDribleRabona(result);
		return result;
	}
	
	public static void assignDribleRabona(PowerData _power_data) 
	{
		_power_data.setName("Drible Rabona");
		_power_data.setType(TYPE_DRIBBLING);
		_power_data.setStyle(STYLE_HANDLING);
		_power_data.setSpecialId(SPECIAL_ID_DRIBLE_RABONA);
		_power_data.special_state = StateHandler.ESTADO_DRIBLE_SKILL_RABONA;
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L0;
	}
	
	public static PowerData getDribleAutopase() 
	{
		PowerData result = new PowerData();
		assignDribleAutopase(result);
		return result;
	}
	
	public static void assignDribleAutopase(PowerData _power_data) 
	{
		_power_data.setName("Drible Autopase");
		_power_data.setType(TYPE_DRIBBLING);
		_power_data.setStyle(STYLE_HANDLING);
		_power_data.setSpecialId(SPECIAL_ID_DRIBLE_AUTOPASE);
		_power_data.special_state = StateHandler.ESTADO_DRIBLE_SKILL_AUTOPASE;
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L0;
	}
	
	public static PowerData getDribleSombrerito() 
	{
		PowerData result = new PowerData();
		assignDribleSombrerito(result);
		return result;
	}
	
	public static void assignDribleSombrerito(PowerData _power_data) 
	{
		_power_data.setName("Drible Sombrerito");
		_power_data.setType(TYPE_DRIBBLING);
		_power_data.setStyle(STYLE_HANDLING);
		_power_data.setSpecialId(SPECIAL_ID_DRIBLE_SOMBRERITO);
		_power_data.special_state = StateHandler.ESTADO_DRIBLE_SKILL_SOMBRERITO;
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L0;
	}
	
	public static PowerData getPaseConcentrado() 
	{
		PowerData result = new PowerData();
		assignPaseConcentrado(result);
		return result;
	}
	
	/// <summary>
	/// Named as the L0 pass, but it writes the same special id as assignPasePreciso. Through
	/// assignPower(1), the id becomes 1.
	/// </summary>
	public static void assignPaseConcentrado(PowerData _power_data) 
	{
		_power_data.setName("Pase directo");
		_power_data.description = string.Empty;
		_power_data.setType(TYPE_PASS);
		_power_data.setStyle(STYLE_HANDLING);
		_power_data.setSpecialId(SPECIAL_ID_PASE_PRECISO);
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_PASS_L0;
        _power_data.buy_cost = SPECIAL_SKILL_LVL0_LOWCOST;
	}
		
	public static PowerData getRemateExplosivo() 
	{
		PowerData result = new PowerData();
		assignRemateExplosivo(result);
		return result;
	}
	
	public static void assignRemateExplosivo(PowerData _power_data) 
	{
		_power_data.setName("Remate potente");
		_power_data.description = string.Empty;
		_power_data.setType(TYPE_SHOOT);
		_power_data.setStyle(STYLE_FORCE);
		_power_data.setSpecialId(SPECIAL_ID_REMATE_POTENTE);
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L0;
        _power_data.buy_cost = SPECIAL_SKILL_LVL0_MIDCOST;
	}
	
	/// <summary>
	/// Reached through assignPower(7). It has no style and the weakest bonus (0.01), and it is
	/// excluded from career mode.
	/// </summary>
	public static void assignRemateExplosivo_Weak(PowerData _power_data) 
	{
		_power_data.setName("Remate fogoso");
		_power_data.description = string.Empty;
		_power_data.setType(TYPE_SHOOT);
		_power_data.setStyle(STYLE_NO);
		_power_data.setSpecialId(SPECIAL_ID_SHOOT_L0_AI_WEAK);
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L0_WEAK;
        _power_data.is_carrera_available = false;
	}
		
	/// <summary>
	/// The argument is not read. A fresh object is built and returned.
	/// </summary>
	public static PowerData getLiderazgoL0(PowerData _power_data) 
	{
		PowerData result = new PowerData();
		assignLiderazgoL0(result);
		return result;
	}
	
	/// <summary>
	/// The only catalogue entry with the attack leadership type. It sets an offensive availability
	/// mode and is excluded from career mode.
	/// </summary>
	public static void assignLiderazgoL0(PowerData _power_data) 
	{
		_power_data.setName("Liderazgo al ataque");
		_power_data.description = "Al recibir un pase cerca del area rival, los jugadores cercanos mejoran su desempeño";
		_power_data.setType(TYPE_ATTACK_LEADERSHIP);
		_power_data.setSpecialId(SPECIAL_ID_ATTACK_BOOST_CPU_L0);
        _power_data.is_carrera_available = false;
		_power_data.setStyle(STYLE_HANDLING);
		// Writes into the availability object already held by the target PowerData. A clone made
		// earlier may share that object, since clone assigns availability directly.
		_power_data.availability.mode = PowerAvailability.MODE_OFFENSIVE;
        _power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L0;
        _power_data.buy_cost = SPECIAL_SKILL_LVL0_MIDCOST;
	}

	public static PowerData getBarridaArrolladora() 
	{
		PowerData result = new PowerData();
		assignBarridaArrolladora(result);
		return result;
	}
	
	/// <summary>
	/// The L0 and L1 tackle powers share the special id 1120 and the defensive availability mode.
	/// They differ only in name, description, bonus tier, level and cost.
	/// </summary>
	public static void assignBarridaArrolladora(PowerData _power_data) 
	{
		_power_data.setName("Barrida enérgica");
		_power_data.description = string.Empty;
		_power_data.setType(TYPE_TACKLE);
		_power_data.setSpecialId(SPECIAL_ID_BARRIDA_ESPECIAL);
		_power_data.setStyle(STYLE_FORCE);
		_power_data.availability.mode = PowerAvailability.MODE_DEFENSIVE;
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L0;
        _power_data.buy_cost = SPECIAL_SKILL_LVL0_MIDCOST;
	}

	public static PowerData getDribleL0() 
	{
		PowerData result = new PowerData();
		assignDribleL0(result);
		return result;
	}
	
	/// <summary>
	/// Sets no special id. getDribleL0 therefore leaves special_id at 0, and through assignPower(0)
	/// it is also 0.
	/// </summary>
	public static void assignDribleL0(PowerData _power_data) 
	{
		_power_data.setName("Regate hábil");
		_power_data.description = string.Empty;
		_power_data.setType(TYPE_DRIBBLING);
		_power_data.setStyle(STYLE_HANDLING);
		// A right/left pair of states. This is the only assign method that fills
		// special_state_alt.
		_power_data.special_state = StateHandler.ESTADO_DRIBLE_SKILL_SAQUE_R;
        _power_data.special_state_alt = StateHandler.ESTADO_DRIBLE_SKILL_SAQUE_L;
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L0;
        _power_data.buy_cost = SPECIAL_SKILL_LVL0_LOWCOST;
	}
		
	public static PowerData getDribleL1() 
	{
		PowerData result = new PowerData();
		assignDribleL1(result);
		return result;
	}
	
	/// <summary>
	/// Sets no special id, so getDribleL1 leaves it at 0 (not special). Through assignPower(10),
	/// the id becomes 10.
	/// </summary>
	public static void assignDribleL1(PowerData _power_data) 
	{
		_power_data.setName("Bicicleta");
		_power_data.description = "Ejecuta movimientos rápidos con la pelota para engañar a sus rivales";
		_power_data.setType(TYPE_DRIBBLING);
		_power_data.setStyle(STYLE_HANDLING);
		_power_data.special_state = StateHandler.ESTADO_DRIBLE_SKILL_BICI;
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L1;
		_power_data.level = 1;
        _power_data.buy_cost = SPECIAL_SKILL_LVL1_MIDCOST;
	}
		
	public static PowerData getShootL1() 
	{
		PowerData result = new PowerData();
		assignShootL1(result);
		return result;
	}
	
	/// <summary>
	/// Writes the same id, 1401, as assignRemateExplosivo, but with the L1 bonus, level 1 and the
	/// L1 mid cost.
	/// </summary>
	public static void assignShootL1(PowerData _power_data) 
	{
		_power_data.setName("Remate explosivo");
		_power_data.description = "Tira a gol imprimiendo mayor fuerza a los disparos";
		_power_data.setType(TYPE_SHOOT);
		_power_data.setStyle(STYLE_FORCE);
		_power_data.setSpecialId(SPECIAL_ID_REMATE_POTENTE);
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L1;
		_power_data.level = 1;
        _power_data.buy_cost = SPECIAL_SKILL_LVL1_MIDCOST;
	}
	
	public static PowerData getBarridaL1() 
	{
		PowerData result = new PowerData();
		assignBarridaL1(result);
		return result;
	}
	
	/// <summary>
	/// assignPower(15) reaches this method, so its 1120 is replaced by 15 on that path.
	/// </summary>
	public static void assignBarridaL1(PowerData _power_data) 
	{
		_power_data.setName("Barrida arrolladora");
		_power_data.description = "Se lanza con mayor fuerza para robar el balón";
		_power_data.setType(TYPE_TACKLE);
		_power_data.setSpecialId(SPECIAL_ID_BARRIDA_ESPECIAL);
		_power_data.setStyle(STYLE_FORCE);
		_power_data.availability.mode = PowerAvailability.MODE_DEFENSIVE;
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_L1;
		_power_data.level = 1;
        _power_data.buy_cost = SPECIAL_SKILL_LVL1_MIDCOST;
	}
	
	public static PowerData getPasePreciso() 
	{
		PowerData result = new PowerData();
		assignPasePreciso(result);
		return result;
	}
	
	/// <summary>
	/// Level 1 pass, with the pass-specific L1 bonus (0.1377) and the low L1 cost of 4.
	/// </summary>
	public static void assignPasePreciso(PowerData _power_data) 
	{
		_power_data.setName("Pase preciso");
		_power_data.description = string.Empty;
		_power_data.setType(TYPE_PASS);
		_power_data.setStyle(STYLE_HANDLING);
		_power_data.setSpecialId(SPECIAL_ID_PASE_PRECISO);
		_power_data.simple_skill_bonus = SPECIAL_SKILL_BONUS_PASS_L1;
		_power_data.level = 1;
        _power_data.buy_cost = SPECIAL_SKILL_LVL1_LOWCOST;
	}
	
	public static PowerData getAtacanteVeloz() 
	{
		PowerData result = new PowerData();
		assignAtacanteVeloz(result);
		return result;
	}
	
	/// <summary>
	/// The bonus here is a speed value (0.8), not a skill fraction. In career mode the season
	/// handicap is still subtracted, so season 5 gives 0.8 - 0.027 = 0.773.
	/// </summary>
	public static void assignAtacanteVeloz(PowerData _power_data) 
	{
		_power_data.setName("Velocidad al ataque");
		_power_data.description = "Corre a mayor velocidad cuando transporta la pelota";
		_power_data.setType(TYPE_ATTACK_SPEED);
		_power_data.setStyle(STYLE_HANDLING);
		_power_data.setSpecialId(SPECIAL_ID_ATACANTE_VELOZ);
		_power_data.simple_skill_bonus = SPECIAL_SKILL_SPEED_BONUS_L1;
		_power_data.level = 1;
        _power_data.buy_cost = SPECIAL_SKILL_LVL1_MIDCOST;
	}
	
	public static PowerData getDefensaVeloz() 
	{
		PowerData result = new PowerData();
		assignDefensaVeloz(result);
		return result;
	}
	
	/// <summary>
	/// Takes the base speed bonus (0.4), half the attacking speed power's value, and the low L1
	/// cost of 4.
	/// </summary>
	public static void assignDefensaVeloz(PowerData _power_data) 
	{
		_power_data.setName("Velocidad en defensa");
		_power_data.description = "Su velocidad aumenta cuando el equipo rival maneja la pelota";
		_power_data.setType(TYPE_DEFENSE_SPEED);
		_power_data.setStyle(STYLE_HANDLING);
		_power_data.setSpecialId(SPECIAL_ID_DEFENSA_VELOZ);
		_power_data.simple_skill_bonus = SPECIAL_SKILL_SPEED_BONUS;
		_power_data.level = 1;
        _power_data.buy_cost = SPECIAL_SKILL_LVL1_LOWCOST;
	}
}

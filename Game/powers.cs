/*
 * Describes a power bonus as a type code, a value, a duration, a precondition, an immediacy flag
 * and text lines, and supplies preset factories for them. Every factory calls the one constructor,
 * which builds the description from type and value through calcDescription. The support presets
 * share TYPE_SKILL_SUPPORT and store their VAL_SUPPORT_ code in the float val field. Most presets
 * use the Nothing precondition, zero duration and immediate application, while
 * getMod_IfDefenderCutBass_MultiBonus lasts 3 and uses the defender-cut precondition.
 * BonusPrecondition pairs its own type code with description lines.
 */
using System;

[Serializable]
public class PowerModifier {
	/// <summary>
	/// Skill type codes 0 to 5 are compared against PowerData.type in isTypeMatching.
	/// </summary>
	[NonSerialized] static public int TYPE_SKILL_DRIBBLING			= 0;
	[NonSerialized] static public int TYPE_SKILL_PASS				= 1;
	[NonSerialized] static public int TYPE_SKILL_SHOOT				= 2;
	[NonSerialized] static public int TYPE_SKILL_DEFENSE			= 3;
	[NonSerialized] static public int TYPE_SKILL_CUT				= 4;
	[NonSerialized] static public int TYPE_SKILL_SAVE				= 5;

	/// <summary>
	/// Support modifiers all use type 10; the specific support action is one of the VAL_SUPPORT_
	/// codes held in val, not a separate type.
	/// </summary>
	[NonSerialized] static public int TYPE_SKILL_SUPPORT 			= 10;
	[NonSerialized] static public int VAL_SUPPORT_PARED 			= 11;
	[NonSerialized] static public int VAL_SUPPORT_PROTECT 			= 12;
	[NonSerialized] static public int VAL_SUPPORT_RUN_FW			= 13;
	[NonSerialized] static public int VAL_SUPPORT_DOUBLE_TACKLE		= 14;
	[NonSerialized] static public int VAL_SUPPORT_PROTECT_FROM_SHOOT= 15;
	[NonSerialized] static public int VAL_SUPPORT_MARK_RIVAL		= 16;
	[NonSerialized] static public int VAL_SUPPORT_FOLLOW_PWB		= 17;

	/// <summary>
	/// Combined type that isTypeMatching also accepts for dribbling, pass and shoot powers.
	/// </summary>
	[NonSerialized] static public int TYPE_SKILL_DRIBBLING_PASS_SHOOT = 50;

	[NonSerialized] static public int TYPE_STAT_FOULCHANCE			= 70;

	[NonSerialized] static public int TYPE_TRICK_GOALKEEPER			= 90;

	[NonSerialized] static public int TYPE_FORCE_LOW_PASS			=100;
	[NonSerialized] static public int TYPE_FORCE_HI_PASS			=101;

	[NonSerialized] static public int TYPE_CANCEL_RIVAL_SPECIALS	=200;

	public int type;
	/// <summary>
	/// Holds the bonus amount for skill, stat and trick types, a VAL_SUPPORT_ code for support
	/// types, and 0 for the forced-pass types; getBonusValue formats it for display.
	/// </summary>
	public float val;
	public bool mod_is_multiplier;
	/// <summary>
	/// A zero duration makes isInmediate return true in non-realtime games, whatever inmediate
	/// says.
	/// </summary>
	public float duration;
	public BonusPrecondition precondition;
	public bool inmediate;
	/// <summary>
	/// Filled by calcDescription, and left empty for types it does not label.
	/// </summary>
	public String[] description;

	public PowerModifier (int _type, float _val, float _duration, BonusPrecondition _precond, bool _inmediate) {
		type = _type;
		val = _val;
		duration = _duration;
		precondition = _precond;
		inmediate = _inmediate;
		// Runs last so the description reflects the final type and val.
		calcDescription();
	}

	public virtual PowerModifier clone(){
		PowerModifier newone = new PowerModifier(type, val, duration, precondition, inmediate);
		// Overwrites the description the constructor just built with the original's array, so both
		// instances share one array and one precondition object.
		newone.description = description;
		return newone;
	}
	public virtual bool isInmediate(bool game_is_realtime){
		// Realtime games always apply at once; otherwise a zero duration forces immediate
		// application and a nonzero one defers to inmediate. For example, the multi-bonus preset
		// (duration 3, inmediate false) returns false only when the game is not realtime.
		return (!game_is_realtime) ? (duration != 0 ? inmediate : true)	: true;
	}
	
#region Pre - fab modifiers generators:

# region supporting_pared
	/// <summary>
	/// Each call returns a fresh instance with a fresh precondition, so changing one result does
	/// not affect presets built by other calls.
	/// </summary>
	static public PowerModifier getMod_SupportPared(){

		int type = PowerModifier.TYPE_SKILL_SUPPORT; //a 10
		float val = PowerModifier.VAL_SUPPORT_PARED; //an 11
		BonusPrecondition precond = BonusPrecondition.getPrec_Nothing();
		float duration = 0;
		bool inmediate = true;
		return new PowerModifier(type, val, duration, precond, inmediate);
	}
	static public PowerModifier getMod_SupportProtect(){
		int type = PowerModifier.TYPE_SKILL_SUPPORT; 
		float val = PowerModifier.VAL_SUPPORT_PROTECT; 
		BonusPrecondition precond = BonusPrecondition.getPrec_Nothing();
		float duration = 0;
		bool inmediate = true;
		return new PowerModifier(type, val, duration, precond, inmediate);
	}
	static public PowerModifier getMod_SupportRunForward(){
		int type = PowerModifier.TYPE_SKILL_SUPPORT; 
		float val = PowerModifier.VAL_SUPPORT_RUN_FW; 
		BonusPrecondition precond = BonusPrecondition.getPrec_Nothing();
		float duration = 0;
		bool inmediate = true;
		return new PowerModifier(type, val, duration, precond, inmediate);
	}
	static public PowerModifier getMod_SupportDoubleTackle(){
		int type = PowerModifier.TYPE_SKILL_SUPPORT; 
		float val = PowerModifier.VAL_SUPPORT_DOUBLE_TACKLE; 
		BonusPrecondition precond = BonusPrecondition.getPrec_Nothing();
		float duration = 0;
		bool inmediate = true;
		return new PowerModifier(type, val, duration, precond, inmediate);
	}
	static public PowerModifier getMod_SupportProtectFromShoot(){
		int type = PowerModifier.TYPE_SKILL_SUPPORT; 
		float val = PowerModifier.VAL_SUPPORT_PROTECT_FROM_SHOOT; 
		BonusPrecondition precond = BonusPrecondition.getPrec_Nothing();
		float duration = 0;
		bool inmediate = true;
		return new PowerModifier(type, val, duration, precond, inmediate);
	}
	static public PowerModifier getMod_SupportMarkRival(){
		int type = PowerModifier.TYPE_SKILL_SUPPORT; 
		float val = PowerModifier.VAL_SUPPORT_MARK_RIVAL; 
		BonusPrecondition precond = BonusPrecondition.getPrec_Nothing();
		float duration = 0;
		bool inmediate = true;
		return new PowerModifier(type, val, duration, precond, inmediate);
	}	
	static public PowerModifier getMod_SupportFollowPWB(){
		int type = PowerModifier.TYPE_SKILL_SUPPORT; 
		float val = PowerModifier.VAL_SUPPORT_FOLLOW_PWB; 
		BonusPrecondition precond = BonusPrecondition.getPrec_Nothing();
		float duration = 0;
		bool inmediate = true;
		return new PowerModifier(type, val, duration, precond, inmediate);
	}	
#endregion
	
# region TYPE_SKILL_DEFENSE

	/// <summary>
	/// Fixed-amount shortcut; getMod_DefenseBonus accepts any amount, including a negative one,
	/// which getBonusValue shows with a minus sign.
	/// </summary>
	static public PowerModifier getMod_DefenseBonus10(){
		return getMod_DefenseBonus(10);
	}
	static public PowerModifier getMod_DefenseBonus(float _bonus_ammount){
		int type = PowerModifier.TYPE_SKILL_DEFENSE; 
		float val = _bonus_ammount; 
		BonusPrecondition precond = BonusPrecondition.getPrec_Nothing();
		float duration = 0;
		bool inmediate = true;
		return new PowerModifier(type, val, duration, precond, inmediate);
	}
	
# endregion TYPE_SKILL_DEFENSE

# region TYPE_STAT_FOULCHANCE

	static public PowerModifier getMod_FoulChance10(){
		return getMod_FoulChance(10);
	}
	static public PowerModifier getMod_FoulChance(float _bonus_ammount){
		int type = PowerModifier.TYPE_STAT_FOULCHANCE; 
		float val = _bonus_ammount; 
		BonusPrecondition precond = BonusPrecondition.getPrec_Nothing();
		float duration = 0;
		bool inmediate = true;
		return new PowerModifier(type, val, duration, precond, inmediate);
	}
# endregion TYPE_STAT_FOULCHANCE

#region TYPE_SKILL_DRIBBLING
	static public PowerModifier getMod_DribblingBonus10(){
		return getMod_DribblingBonus(10);
	}
	static public PowerModifier getMod_DribblingBonus(float _bonus_ammount){
		int type = PowerModifier.TYPE_SKILL_DRIBBLING; 
		float val = _bonus_ammount; 
		BonusPrecondition precond = BonusPrecondition.getPrec_Nothing();
		float duration = 0;
		bool inmediate = true;
		return new PowerModifier(type, val, duration, precond, inmediate);
	}
#endregion
#region TYPE_SKILL_PASS
	static public PowerModifier getMod_PassBonus(float _bonus_ammount){
		int type = PowerModifier.TYPE_SKILL_PASS; 
		float val = _bonus_ammount; 
		BonusPrecondition precond = BonusPrecondition.getPrec_Nothing();
		float duration = 0;
		bool inmediate = true;
		return new PowerModifier(type, val, duration, precond, inmediate);
	}
#endregion
#region TYPE_SKILL_SHOOT
	static public PowerModifier getMod_ShootBonus(float _bonus_ammount){
		int type = PowerModifier.TYPE_SKILL_SHOOT; 
		float val = _bonus_ammount; 
		BonusPrecondition precond = BonusPrecondition.getPrec_Nothing();
		float duration = 0;
		bool inmediate = true;
		return new PowerModifier(type, val, duration, precond, inmediate);
	}
#endregion

#region TYPE_TRICK_GOALKEEPER 
	static public PowerModifier getMod_TrickGoalkeeper10(){
		return getMod_TrickGoalkeeper(10);
	}
	/// <summary>
	/// The int amount is widened to float for val.
	/// </summary>
	static public PowerModifier getMod_TrickGoalkeeper(int _bonus_val){
		int type = PowerModifier.TYPE_TRICK_GOALKEEPER; 
		float val = _bonus_val; 
		BonusPrecondition precond = BonusPrecondition.getPrec_Nothing();
		float duration = 0;
		bool inmediate = true;
		return new PowerModifier(type, val, duration, precond, inmediate);
	}
#endregion

#region TYPE_DRIBBLING_PASS_SHOOT:
	/// <summary>
	/// The only preset with a non-Nothing precondition and a nonzero duration, and the only one
	/// created with inmediate false.
	/// </summary>
	static public PowerModifier getMod_IfDefenderCutBass_MultiBonus(){
		int type = PowerModifier.TYPE_SKILL_DRIBBLING_PASS_SHOOT; 
		float val = 20; 
		BonusPrecondition precond = BonusPrecondition.getPrec_IfDefenderCutBall();
		float duration = 3;
		bool inmediate = false;
		return new PowerModifier(type, val, duration, precond, inmediate);
	}
#endregion TYPE_DRIBBLING_PASS_SHOOT

	/// <summary>
	/// Forced-pass presets carry no amount: val stays 0, and calcDescription gives them no text.
	/// </summary>
	static public PowerModifier getMod_ForceLowPass(){
		int type = PowerModifier.TYPE_FORCE_LOW_PASS; 
		float val = 0; 
		BonusPrecondition precond = BonusPrecondition.getPrec_Nothing();
		float duration = 0;
		bool inmediate = true;
		return new PowerModifier(type, val, duration, precond, inmediate);
	}
	static public PowerModifier getMod_ForceHiPass(){
		int type = PowerModifier.TYPE_FORCE_HI_PASS; 
		float val = 0; 
		BonusPrecondition precond = BonusPrecondition.getPrec_Nothing();
		float duration = 0;
		bool inmediate = true;
		return new PowerModifier(type, val, duration, precond, inmediate);
	}
	
#endregion
	
	public virtual void calcDescription(){
		// Only three type codes get a label line; every other type, including the support and
		// forced-pass types, gets an empty array rather than null.
		if(type == TYPE_TRICK_GOALKEEPER){
			this.description = new String[1];
			this.description[0] = "Desubicar portero: "+getBonusValue();
		}else if(type == TYPE_SKILL_DRIBBLING){
			this.description = new String[1];
			this.description[0] = "Drible: "+getBonusValue();	
		}else if(type == TYPE_SKILL_DRIBBLING_PASS_SHOOT){
			this.description = new String[1];
			this.description[0] = "Drible Pase Remate: "+getBonusValue();	
		}else{
			this.description = new String[0];	
		}
	}
	private String getBonusValue(){
		// Adds an explicit sign: 10 gives "+10", -5 gives "-5" and 0 gives "+0", with the number
		// in float's default string conversion.
		return val >= 0 ? "+"+val : "-"+(-val);
	}
	/// <summary>
	/// Returns a fixed string that depends on no instance and not on calcDescription.
	/// </summary>
	static public String getLongestDescription(){
		return "Lanza pase atrás sin girar";
	}
	//================================================== mod is APLICABLE!
	public virtual bool isAplicable(PowerData _self_power, PowerData _rival_power){
		// Both checks must pass, and the type check runs first, so a type mismatch skips the
		// precondition check.
		return isTypeMatching(_self_power.type) && checkPrecondition(_self_power, _rival_power);
	}
	private bool isTypeMatching(int _other_type){
		// An exact match comes first, e.g. a pass modifier (1) against a pass power (1).
		if(type == _other_type)
			return true;
		// The combined type 50 also matches types 0, 1 and 2, but not defense, cut or save; the
		// reverse case, a dribbling modifier against a type 50 power, does not match.
		if ( type == TYPE_SKILL_DRIBBLING_PASS_SHOOT) 
			if( _other_type == TYPE_SKILL_DRIBBLING || 
					(_other_type == TYPE_SKILL_PASS || _other_type == TYPE_SKILL_SHOOT) ) {
				return true;
			}
		return false;
	}
	private bool checkPrecondition(PowerData _self_power, PowerData _rival_power){
		return false;
	}
}

[Serializable]
public class BonusPrecondition {
	/// <summary>
	/// Precondition codes stored in type; the factories below build only these two.
	/// </summary>
	[NonSerialized] static public int TYPE_NOTHING					= 0;
	[NonSerialized] static public int TYPE_IF_DEFENDER_CUTBALL 		= 1;
	
	public int type;
	public String[] description;
	/// <summary>
	/// Stores the description array reference as given.
	/// </summary>
	public BonusPrecondition(int _type, String[] _desc){
		type = _type;
		description = _desc;
	}
	
	/// <summary>
	/// Each call allocates a new instance with an empty description array.
	/// </summary>
	static public BonusPrecondition getPrec_Nothing(){
		String[] desc = new String[0];
		return new BonusPrecondition(TYPE_NOTHING, desc);
	}
	/// <summary>
	/// Builds one description line for the condition, used by getMod_IfDefenderCutBass_MultiBonus.
	/// </summary>
	static public BonusPrecondition getPrec_IfDefenderCutBall(){
		String[] desc = new String[1];
		desc[0] = "Si el rival cortarpelota:";
		return new BonusPrecondition(TYPE_IF_DEFENDER_CUTBALL, desc);
	}
}

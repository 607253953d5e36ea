/// <summary>
/// Describes the conditions under which a power may be used: height, duel mode, ball state, support
/// role and distance, offensive or defensive mode, and field zones. Integer constants name each
/// value, with -1 meaning any, and the zones are bit flags that can be combined. equals is a loose
/// match rather than strict equality. A -1 on either side acts as a wildcard, owner-or-caller
/// support matches owner, caller or itself, zones match when they share a bit, and support_dist is
/// ignored.
/// </summary>
[System.Serializable]
public class PowerAvailability {

	public int height;
	
	public static int DUEL_MODE_ANY = -1;
	public static int DUEL_MODE_DISABLED = 0;
	public static int DUEL_MODE_ENABLED = 1;
	public int duel_mode;
	
	public static int BALL_STATE_ANY = -1;
	public static int BALL_STATE_CONTROLLED = 0;
	public static int BALL_STATE_DIVIDED = 1;
	public int ball_state;
	
	public static int SUPPORT_ANY = -1;
	public static int SUPPORT_OWNER = 1;
	public static int SUPPORT_CALLER = 2;
//	BOSS OWNER OR CALLER:
	public static int SUPPORT_OWNER_OR_CALLER = 10;
	public static int SUPPORT_NOT_SUPPORT = 0;
	public int support;
	public float support_dist;

	
	public static int MODE_ANY = -1;
	public static int MODE_DEFENSIVE = 0;
	public static int MODE_OFFENSIVE = 1;
	public int mode;
	
	/// <summary>
	/// Distinct bits, so zones combine with |; FIELD_ZONE_ALL is 7.
	/// </summary>
	public static int FIELD_ZONE_OWN_AREA = 1;
	public static int FIELD_ZONE_MIDFIELD = 2;
	public static int FIELD_ZONE_RIVAL_AREA = 4;
	
	public static int FIELD_ZONE_OWN_AND_MIDFIELD = FIELD_ZONE_OWN_AREA | FIELD_ZONE_MIDFIELD;
	public static int FIELD_ZONE_MIDFIELD_AND_RIVAL = FIELD_ZONE_MIDFIELD | FIELD_ZONE_RIVAL_AREA;

	public static int FIELD_ZONE_ALL = FIELD_ZONE_OWN_AREA | FIELD_ZONE_MIDFIELD | FIELD_ZONE_RIVAL_AREA;
	public int field_zone;
	
	/// <summary>
	/// Defaults are ground height, any duel mode, a controlled ball, no support, offensive mode and
	/// every zone.
	/// </summary>
	public PowerAvailability() {
		this.height = PowerData.HEIGHT_GROUND;
		
		this.duel_mode = PowerAvailability.DUEL_MODE_ANY;
		
		this.ball_state = PowerAvailability.BALL_STATE_CONTROLLED;
		
		this.support = PowerAvailability.SUPPORT_NOT_SUPPORT;
		this.support_dist = 0;
		
		this.mode = PowerAvailability.MODE_OFFENSIVE;
		this.field_zone = FIELD_ZONE_ALL;
	}
	
	public virtual PowerAvailability clone() {
		PowerAvailability out_power_availability = null;
		out_power_availability = new PowerAvailability();
		out_power_availability.height = this.height;
		out_power_availability.duel_mode = this.duel_mode;
		out_power_availability.ball_state = this.ball_state;
		out_power_availability.support = this.support;
		out_power_availability.support_dist = this.support_dist;
		out_power_availability.mode = this.mode;
		out_power_availability.field_zone = this.field_zone;
		return out_power_availability;
	}
	
	/// <summary>
	/// _other must be non-null. For support, 10 against 1 matches. 0 against 10 fails, because the
	/// owner-or-caller rule needs the other side to be owner, caller or owner-or-caller, and 0
	/// differs from 10.
	/// </summary>
	public virtual bool equals(PowerAvailability _other) {
		
		if(this.height != -1 && _other.height != -1) {
			if(this.height != _other.height) {
				return false;
			}
		}
		
		if(this.duel_mode != -1 && _other.duel_mode != -1) {
			if(this.duel_mode != _other.duel_mode) {
				return false;
			}
		}
		
		bool owner_or_caller_matches =
			(
				this.support == PowerAvailability.SUPPORT_OWNER_OR_CALLER && (
				_other.support == PowerAvailability.SUPPORT_OWNER ||
				_other.support == PowerAvailability.SUPPORT_CALLER ||
				_other.support == PowerAvailability.SUPPORT_OWNER_OR_CALLER
				)
			) || (
				_other.support == PowerAvailability.SUPPORT_OWNER_OR_CALLER && (
				this.support == PowerAvailability.SUPPORT_OWNER ||
				this.support == PowerAvailability.SUPPORT_CALLER ||
				this.support == PowerAvailability.SUPPORT_OWNER_OR_CALLER
				)
			);
		
		if(!owner_or_caller_matches && this.support != -1 && _other.support != -1) {
			if(this.support != _other.support) {
				return false;
			}
		}
		
		if(this.mode != -1 && _other.mode != -1) {
			if(this.mode != _other.mode) {
				return false;
			}
		}
		
		if(this.ball_state != -1 && _other.ball_state != -1) {
			if(this.ball_state != _other.ball_state) {
				return false;
			}
		}
		
		// Zones match on any shared bit. Own and midfield (3) with rival area (4) gives 0 and
		// fails, while 3 with midfield and rival (6) shares 2 and passes. A zone of 0 matches
		// nothing.
		if((this.field_zone & _other.field_zone) == 0) {
			return false;
		}
		
		return true;
	}
	
}

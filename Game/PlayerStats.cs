/*
 * Holds one player's identity, numeric attributes, appearance indexes and special powers as public
 * fields Unity can serialize. The team classes fill it through Teams helpers, and add merges
 * another instance's numeric attributes into this one.
 */
using UnityEngine;

[System.Serializable]
public class PlayerStats {//Stats del jugador.
	
	public string player_name;
	public int t_shirt_number; //1,2,3,4,etc.
	public float dribbling; //1.0 - 99.0.
	public float pass; //1.0 - 99.0.
	public float shoot; //1.0 - 99.0.
	public float defense; //1.0 - 99.0.
	public float intercept; //1.0 - 99.0.
	public float jump; //1.0 - 99.0.
	public float save; //1.0 - 99.0.
	public float stamina; //1.0 - 99.0.
	public float speed; //1.0 - 99.0.
	public int default_position; //posición en cancha del jugador.
	/// <summary>
	/// These position codes, 0 to 3, are static fields rather than constants, so code can read them
	/// through the type without an instance.
	/// </summary>
	public static int FIELD_POSITION_DF = 0; //0 =  Defense.
	public static int FIELD_POSITION_MF = 1; //1 = Midfield.
	public static int FIELD_POSITION_FW = 2; //2 = Forward.
	public static int FIELD_POSITION_GK = 3; //3 = Goalkeeper.
	public int default_level;
	public float default_level_d;
	public float percent_level;
	public int fame_level;
	public int profile_id; //Character type.	
	public int skin;
	public int hair_model;
	public int hair_texture;
	public int hair_color_id;
	/// <summary>
	/// Each power category starts as an empty array, so a new instance has zero powers in every
	/// category rather than a null field.
	/// </summary>
	public PowerData[] special_passes_ground = new PowerData[0];
	public PowerData[] special_shoots_ground = new PowerData[0];
	public PowerData[] special_shoots_air = new PowerData[0];
	public PowerData[] special_tackles = new PowerData[0];
	public PowerData[] special_attack_speed = new PowerData[0];
	public PowerData[] special_defense_speed = new PowerData[0];
	public PowerData[] special_dribbling = new PowerData[0];
	public PowerData[] special_attack_boost = new PowerData[0];
		
	/// <summary>
	/// Adds only the nine numeric attributes, field by field; name, level, position, appearance and
	/// powers are left as they are. No limit is applied, so 90 dribbling plus 20 gives 110. A null
	/// _other throws on its first read.
	/// </summary>
	public virtual void add(PlayerStats _other) {
		dribbling += _other.dribbling;
		pass += _other.pass;
		shoot += _other.shoot;
		defense += _other.defense;
		intercept += _other.intercept;
		jump += _other.jump;
		save += _other.save;
		stamina += _other.stamina;
		speed += _other.speed;	
	}	
	
}

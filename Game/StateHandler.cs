/*
 * Declares only fields that describe one object's state: current and queued state numbers, timers,
 * contact data and scratch values, plus references to match, player and ball controllers.
 * [Serializable] marks instances as serializable, and the static fields hold single values shared
 * by all instances.
 */
using UnityEngine;
using System;

[Serializable]
public partial class StateHandler {
	
	public int estado;
	public int next_estado;
	public int post_estado;

	public float estado_contact_time;
	public float estado_time;
	public Vector3 estado_contact_pos;
	public bool state_contacted;
	public bool state_post_contacted;
	public bool state_ended;
	public int start_intentionX;
	public int start_intentionY;
	public SimpleVector start_angle;
	public int extra_flag;

	private int tactical_persistence;
	/// <summary>
	/// Static, so one value is shared by every StateHandler rather than kept per instance; the
	/// other static fields below work the same way.
	/// </summary>
	[NonSerialized]
	public static int TACTICAL_PERSISTENCE_DISABLED;
	public float time_increasing;
	public bool state_frozen;
	
	[NonSerialized]
	public static float ATAJADA_HEIGHT_PLUS_ARM_LENGTH;
	[NonSerialized]
	public static float ATAJADA_EASY_HI_ARM_LENGTH;
	
	[NonSerialized]
	public static int ESTADO_NORMAL;
	
	public float[] estado_time_list;
	public float[] estado_contact_time_list;
	public Vector3[] estado_contact_pos_list;
	
	private MatchControl matchControl;
	private PlayerControl player_control;
	private BallControl ball_control;
	
	public PlayerControl rival_target;
	
	public Vector3 temp_vector3;
	public float temp_val01;
	public float temp_val02;
	public int temp_val03;
	public int temp_val04;

}

/*
 * Holds one team formation as three four-slot arrays, one per configuration mode (defensive,
 * default, finalization). Each slot is addressed by an INFO_FORMATION_* index and holds one of the
 * matching FORMATION_* codes; getData and setData route by mode and slot.
 */
using UnityEngine;
using System;

using Boo.Lang;

[Serializable]
public class FormationData
{
	/// <summary>
	/// Left at the default of 0, so general formations run 0 to 6.
	/// </summary>
	public static int FORMATION_GENERAL_4_5_1;
	public static int FORMATION_GENERAL_4_4_2	= 1;
	public static int FORMATION_GENERAL_3_5_2	= 2;
	public static int FORMATION_GENERAL_4_3_3	= 3;
	public static int FORMATION_GENERAL_3_4_3	= 4;
	public static int FORMATION_GENERAL_4_2_4	= 5;
	public static int FORMATION_GENERAL_3_2_5	= 6;
	/// <summary>
	/// The selectable range stops at 4_2_4 (5), so FORMATION_GENERAL_3_2_5 (6) lies above the
	/// selectable maximum.
	/// </summary>
	public static int FORMATION_GENERAL_MAX_SELECTABLE_FORMATION	= FORMATION_GENERAL_4_2_4;

	public static int FORMATION_DF_LINEA;
	public static int FORMATION_DF_ULTIMO_HOMBRE	= 1;
	public static int FORMATION_GENERAL_MAX_SELECTABLE_DF_STYLE	= FORMATION_DF_ULTIMO_HOMBRE;

	public static int FORMATION_MF_LINEA;
	public static int FORMATION_MF_LINEA_2	= 1;
	public static int FORMATION_MF_SWEEPER	= 2;
	public static int FORMATION_MF_A	= 3;
	public static int FORMATION_MF_V	= 4;
	public static int FORMATION_MF_X	= 5;
	public static int FORMATION_MF_ROMBO	= 6;
	public static int FORMATION_GENERAL_MAX_SELECTABLE_MF_STYLE	= FORMATION_MF_ROMBO;

	public static int FORMATION_FW_LINEA;
	public static int FORMATION_FW_I	= 1;
	public static int FORMATION_FW_A	= 2;
	public static int FORMATION_FW_V	= 3;
	public static int FORMATION_GENERAL_MAX_SELECTABLE_FW_STYLE	= FORMATION_FW_V;

	public static int INFO_FORMATION_GENERAL;
	public static int INFO_FORMATION_DF	= 1;
	public static int INFO_FORMATION_MF	= 2;
	public static int INFO_FORMATION_FW	= 3;
	/// <summary>
	/// Length of each configuration array: slots 0 general, 1 DF, 2 MF, 3 FW.
	/// </summary>
	public static int INFO_FORMATION_SIZE = 4;

	public static int CONFIG_MODE_DEFAULT	= 1;
	/// <summary>
	/// Defensive is 0 while default is 1; routing in getData and setData tests defensive and
	/// finalization explicitly and sends every other value to the default array.
	/// </summary>
	public static int CONFIG_MODE_DEFENSIVE;
	public static int CONFIG_MODE_FINALIZATION	= 2;
	public static int CONFIG_MODE_COUNT = 3;

	public int[] formation_config_default;
	public int[] formation_config_defensive;
	public int[] formation_config_finalization;

	public FormationData() {
		formation_config_default		= new int[FormationData.INFO_FORMATION_SIZE];
		formation_config_defensive		= new int[FormationData.INFO_FORMATION_SIZE];
		formation_config_finalization	= new int[FormationData.INFO_FORMATION_SIZE];
	}

	/// <summary>
	/// An _info_id outside 0 to 3 throws IndexOutOfRangeException; an unknown _configuration
	/// silently reads the default array.
	/// </summary>
	public virtual int getData(int _info_id, int _configuration) {
		if (_configuration == CONFIG_MODE_DEFENSIVE)
			return formation_config_defensive[_info_id];
		if (_configuration == CONFIG_MODE_FINALIZATION)
			return formation_config_finalization[_info_id];
		return formation_config_default[_info_id];
	}

	public virtual void setData(int _info_id, int _configuration, int _val) {
		if (_configuration == CONFIG_MODE_DEFENSIVE)
			formation_config_defensive[_info_id] = _val;
		else if (_configuration == CONFIG_MODE_FINALIZATION)
			formation_config_finalization[_info_id] = _val;
		else
			formation_config_default[_info_id] = _val;
	}
}

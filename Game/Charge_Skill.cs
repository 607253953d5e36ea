using UnityEngine;

/// <summary>
/// Holds only this static period. Instances carry no data.
/// </summary>
[System.Serializable]
public class Charge_Skill{

	//duracion del pre-quite (carga): TackleHandler espera 0.1*PRE_QUITE_PERIOD si el rival viene por la espalda
	//(1 segundo: el codigo no da el valor; el estado ESTADO_PRE_QUITE no tiene duracion propia)
	[System.NonSerialized]
	public static float PRE_QUITE_PERIOD = 1f;

}

using UnityEngine;

// Circle of a PassTargetControl (PassTargetControl.circular_target)
// Mientras se mantiene el toque de un pase, el circulo se cierra hasta su escala final: el pase pasa a ser alto
// (TapHandler.hiPassTarget_LoadingFX).
[System.Serializable]
public class CircularTargetControl : MonoBehaviour
{
	/// <summary>
	/// Scales all three axes by the same value, so the circle keeps its proportions.
	/// </summary>
	public virtual void setScale( float _scale )
	{
		transform.localScale = new Vector3( _scale, _scale, _scale );
	}
}

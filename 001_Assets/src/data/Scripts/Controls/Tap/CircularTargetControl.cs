using UnityEngine;

// Circle of a PassTargetControl (PassTargetControl.circular_target)
[System.Serializable]
public class CircularTargetControl : MonoBehaviour
{
	public virtual void setScale( float _scale )
	{
		throw new System.NotImplementedException();
	}
}

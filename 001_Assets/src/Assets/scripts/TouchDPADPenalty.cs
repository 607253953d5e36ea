using UnityEngine;

// Direction pad to choose the shot of a penalty (MatchControl.showDpadPenalty_IfNeeded)
[System.Serializable]
public class TouchDPADPenalty : MonoBehaviour
{
	public virtual void configure( MatchControl _matchControl )
	{
		throw new System.NotImplementedException();
	}
	
	public virtual void start( int _num_penalty_options )
	{
		throw new System.NotImplementedException();
	}
}

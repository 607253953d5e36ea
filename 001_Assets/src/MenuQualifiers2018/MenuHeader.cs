using UnityEngine;

// Titulo de un menu, dibujado en rect. MenuSubHeader lo pone debajo.
[System.Serializable]
public class MenuHeader : MonoBehaviour {

	public Rect rect;

	protected MatchControl matchControl;

	public virtual void Start() {
		throw new System.NotImplementedException();
	}
}

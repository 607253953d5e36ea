using UnityEngine;

// Caja de mensaje (OnGUI): un fondo de img_width x img_height en background_rect y el texto menu_msg en label_rect.
// NarrowMsgBoxHandler y las cajas de desafios la extienden.
[System.Serializable]
public class SimpleMsgBoxHandler : MonoBehaviour {

	public string menu_msg;
	public float img_width, img_height;

	public Rect background_rect;
	public Rect label_rect;

	protected MatchControl matchControl;

	public virtual void Awake(){
		matchControl = (MatchControl)Camera.main.GetComponent(typeof(MatchControl));
	}

	public virtual void Start(){
		throw new System.NotImplementedException();
	}

	// img_width e img_height en pixels
	public virtual void setDimensions(){
		throw new System.NotImplementedException();
	}

	public virtual void buildLabelRect(){
		throw new System.NotImplementedException();
	}

	public virtual void renderGui(){
		throw new System.NotImplementedException();
	}

	public virtual void renderMessage(){
		throw new System.NotImplementedException();
	}

	// solo las cajas de desafios (DesafioInfoMsgBoxHandler) muestran un desafio bloqueado
	public virtual void setLockedChallenge(ChallengeData _challenge){
	}
}

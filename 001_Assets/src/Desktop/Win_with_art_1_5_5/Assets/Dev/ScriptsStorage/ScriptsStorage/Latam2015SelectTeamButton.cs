using UnityEngine;

//One team slot of a Latam2015ConfigGroup (the four children found by Latam2015ConfigGroup.Start)
[System.Serializable]
public class Latam2015SelectTeamButton : MonoBehaviour{

	//reloads the shown team from matchControl.latam2015 (called after randomizeGroup)
	public virtual void loadInfo(){
		throw new System.NotImplementedException();
	}//...loadInfo

}//...class Latam2015SelectTeamButton

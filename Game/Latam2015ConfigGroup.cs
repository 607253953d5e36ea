using UnityEngine;

//SNot overriding the class...just like the configGroups by id in CarreraMainMenuHandler.cs class
[System.Serializable]
public class Latam2015ConfigGroup : MonoBehaviour{
	
	
	
	public Texture background;			//holds the background texture, this could stay nulll
	public Latam2015SelectTeamButton bt0;
	public Latam2015SelectTeamButton bt1;
	public Latam2015SelectTeamButton bt2;
	public Latam2015SelectTeamButton bt3;
	public bool is_enabled = true;

	
	public virtual void Start(){
		// Needs at least four Latam2015SelectTeamButton children; they are taken in hierarchy
		// order.
		Component[] bts = GetComponentsInChildren( typeof(Latam2015SelectTeamButton) );
		bt0 = bts[0] as Latam2015SelectTeamButton;
		bt1 = bts[1] as Latam2015SelectTeamButton;
		bt2 = bts[2] as Latam2015SelectTeamButton;
		bt3 = bts[3] as Latam2015SelectTeamButton;
	}//...Start
	
	
	public virtual void Update(){}
	
	//BUTTON CALLBACKS
	public virtual void randomizeGroup(){
			MatchControl matchControl = Camera.main.GetComponent<MatchControl>() as MatchControl;
			matchControl.latam2015.randomizeGroup(true);
			//refreshing as usual
			bt0.loadInfo();
			bt1.loadInfo();
			bt2.loadInfo();
			bt3.loadInfo();
	}//...randomizeGroup
	
	public virtual void setEnabled( bool _e ){
		is_enabled = _e;
	}//...setEnabled

}//...class Latam2015ConfigGroup

using UnityEngine;

[System.Serializable]
public class CheckConnection : MonoBehaviour {

	public SimpleMsgBoxHandler msgbox_handler;
	//static objects, used in order to create menu or ingame message boxes - maybe even common methods should be created only once, and had a pointer to this class, 
	//                                                                       or something like that.. maybe is the better thing to do...
	[System.NonSerialized]
	protected static GameControl gameControl;
	[System.NonSerialized]
	protected static LoadStadiumAdvert load_stadium_advert;
	protected float time;

	//Used for msg box on in-game, inside instant replays executions
	public MatchControl matchControl;


	public virtual void Awake () {
		msgbox_handler = (SimpleMsgBoxHandler) this.GetComponent(typeof(SimpleMsgBoxHandler));
		gameControl = (GameControl) Camera.main.GetComponent(typeof(GameControl));
		load_stadium_advert = (LoadStadiumAdvert) Camera.main.transform.parent.GetComponent(typeof(LoadStadiumAdvert));

		//Maybe restart animation should not be emposed, on some cases... like execute repeteadly from "menu" interphase...

		load_stadium_advert.status = LoadStadiumAdvert.STATUS_CONNECTING;
		// Both the instance status and the shared confirmation start as CONNECTING before Start
		// begins loading.
		LoadStadiumAdvert.confirm_connection_status = LoadStadiumAdvert.STATUS_CONNECTING;

		matchControl = (MatchControl) Camera.main.GetComponent(typeof(MatchControl));


		// An in-game replay needs the match to stay visible behind the message.
		if ((matchControl.app_state == MatchControl.APP_STATE_INGAME) && (matchControl.match_phase == MatchControl.MATCH_PHASE_INGAME))
		{//we are in the middle of an instant replay execution, so don't show fullscreenbackground !!
			GetComponent<FullscreenBackground>().enabled = false;
		}
	}

	public virtual void Start () {
		load_stadium_advert.startLoadingAdvert();
		time = 0;
	}


	public virtual void Update () {
		// Nothing is shown or decided during the first 0.75 s, timed with matchControl.time_real.
		if (!(time >= 0.75f))
		{
			time += matchControl.time_real.getDeltaTime();
		} else 
		{

			if (load_stadium_advert.status == LoadStadiumAdvert.STATUS_CONNECTING)
			{
					msgbox_handler.menu_msg = LanguageHandler.Conectando;
			} else
			if (load_stadium_advert.status == LoadStadiumAdvert.STATUS_CONNECTED)
			{
				//quitamos el msgbox
				//create msgbox: creado dentro, así se puede implementar distinto segun que menu_msg en el msgbox, por si hiciera falta...

				GameObject.Destroy(transform.gameObject); //messagebox GUI input object

				if ((matchControl.app_state == MatchControl.APP_STATE_INGAME) && (matchControl.match_phase == MatchControl.MATCH_PHASE_INGAME))
				{//we are in an in-game replay execution and we just return to it.
					LoadStadiumAdvert.confirm_connection_status = LoadStadiumAdvert.STATUS_CONNECTED;
				
					// On success the replay resumes at replay speed. The failure path leaves
					// Time.timeScale untouched.
					Time.timeScale = MatchControl.REPLAY_TIMESCALE;
					return;
				}

				//si no existe el account id, el jugador no se ha logueado, entonces only showintro alert
				if (GooglePlayHandler.ENABLED)
				{
					if (GooglePlayHandler.status != GooglePlayHandler.STATUS_CONNECTED)
					{
						gameControl.createLoginProcessMsgBox();
						
					}
					else
						gameControl.createTutorialOrMainMenu();
				}
				else
					gameControl.createTutorialOrMainMenu();
				
			} else
			{
				// Any status other than these three keeps this object alive and polling every
				// frame.
				if (load_stadium_advert.status == LoadStadiumAdvert.STATUS_FAILED)
				{
					GameObject.Destroy(transform.gameObject);

						
					if ((matchControl.app_state == MatchControl.APP_STATE_INGAME) && (matchControl.match_phase == MatchControl.MATCH_PHASE_INGAME))
					{//we are in an in-game replay execution and we just return to it.
						LoadStadiumAdvert.confirm_connection_status = LoadStadiumAdvert.STATUS_DISCONNECTED;
						return; //the ingame execution message board will have "show", and then will send "return to parabolic" active
					}

					gameControl.createNetworkErrorMsgBox();

				}
			}
		}
	}
}

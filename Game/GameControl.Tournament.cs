/*
 * Manages the start of a career tournament or campaign: it loads saved qualifier data, records new
 * tournament and campaign state on matchControl, and checks the connection before entering
 * tournament mode. launchTournamentNew and testInternetConnection are coroutines. Both wait each
 * frame on the static connection status that LoadStadiumAdvert updates.
 */
using UnityEngine;
using System.Collections;

public partial class GameControl : MonoBehaviour {
	
	public virtual void loadSavedQualifiers2018(string _save_code) {
		string save_str;
		string save_key;
		save_key = getSingleSaveKey();
		// The save code is stored before the read, and the PlayerPrefs key is the single-save
		// prefix joined with that code.
		setSaveGameCode(_save_code);
		save_str = PlayerPrefs.GetString(save_key + _save_code);
		matchControl.qualifiers2018 = Qualifiers2018Data.FromString(save_str);
	}
	
	public virtual void createNewTournamentData(Competicion _tournament) {
		if ( _tournament.keep_locked_version ) {
			// Locked-version tournaments get their id replaced by the serial-suffixed id that
			// carrera returns, before it becomes the current competition.
			_tournament.id = matchControl.carrera.getTournamentIdAddSerial(_tournament.id);
		}
		matchControl.carrera.current_competition = _tournament;
		has_active_tournament = true;
		return;
	}
	
	public virtual void createNewCampaignData(Competicion _campaign) {
		matchControl.campaign_team_training_level[0] = 1;
		matchControl.campaign_team_xp = 0;
		matchControl.campaign_training_points = 2;
		this.has_active_campaign = true;
		matchControl.current_campaign = _campaign;
		// current_campaign must be assigned before this call and the default formation load that
		// follows it.
		loadCurrentCampaignData();
		matchControl.loadCampaignDefaultTeamFormation();
		return;
	}
	
	public virtual void loadCurrentCampaignData() {
		team_id[ 0 ] = 0;
		selectUserTeamUniform();
		return;
	}
	
	public IEnumerator launchTournamentNew(  ) {
		LoadStadiumAdvert stadium_advert;
		bool is_connected;
		createLoadingIcon();
		((FullscreenBackground)loading_icon.GetComponent(typeof(FullscreenBackground))).render_self = false;
		// The LoadStadiumAdvert component is found on the parent of the main camera's transform.
		stadium_advert = ((LoadStadiumAdvert)((Component)((Component)Camera.main).transform.parent).GetComponent(typeof(LoadStadiumAdvert)));
		if ( stadium_advert.status == LoadStadiumAdvert.STATUS_CONNECTED ) {
			StartCoroutine(stadium_advert.checkNeedToReconnect());
			// Polls once per frame until the reconnect check started above leaves the CONNECTING
			// status.
			while ( LoadStadiumAdvert.confirm_connection_status == LoadStadiumAdvert.STATUS_CONNECTING ) {
				yield return null;
			}
			is_connected = (LoadStadiumAdvert.confirm_connection_status == LoadStadiumAdvert.STATUS_CONNECTED);
		} else {
			is_connected = false;
		}
		destroyLoadingIcon();
		if ( !is_connected ) {
			Instantiate(prefab_requiere_conexion_msgbox);
		} else {
			select_team_mode = GameControl.SELECT_TEAM_CARRERA_USER;
			getHasSavedQualifiers2018();
			if ( has_saved_qualifiers2018 ) {
				// With an existing qualifiers save, the player chooses between a new run and
				// continuing. Otherwise the menu avatar and crowd are removed and creation starts
				// directly.
				new_or_continue_qualifiers2018_menu = ((LoadSavegame)((GameObject)Instantiate(prefab_qualifiers2018_new_or_continue_menu)).GetComponent(typeof(LoadSavegame)));
			} else {
				destroyMainMenuAvatar();
				matchControl.destroyCrowd();
				need_to_show_qualifiers2018_select_team_msg = true;
				need_to_show_qualifiers2018_config_msg = true;
				startQualifiers2018Creation();
			}
		}
		yield break;
	}
	
	public void Main(  ){}
	
	public IEnumerator testInternetConnection(  ) {
		LoadStadiumAdvert stadium_advert;
		stadium_advert = ((LoadStadiumAdvert)((Component)((Component)Camera.main).transform.parent).GetComponent(typeof(LoadStadiumAdvert)));
		// This early false is overwritten by the check below, because the reconnect check runs in
		// every case.
		if ( stadium_advert.status != LoadStadiumAdvert.STATUS_CONNECTED ) {
			has_internet_connection = false;
		}
		StartCoroutine(stadium_advert.checkNeedToReconnect());
		while ( LoadStadiumAdvert.confirm_connection_status == LoadStadiumAdvert.STATUS_CONNECTING ) {
			yield return null;
		}
		if ( LoadStadiumAdvert.confirm_connection_status != LoadStadiumAdvert.STATUS_CONNECTED ) {
			has_internet_connection = false;
		} else {
			has_internet_connection = true;
		}
	}
}

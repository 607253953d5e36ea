/*
 * Sends the game's custom analytics events through UnityAnalytics.CustomEvent. These cover app
 * start and quit, match start and end, and advert shows and clicks, each built as a fresh
 * dictionary of named parameters. Both match events take their shared fields from fillMatchParams.
 * The static match_started flag is set by recordStartMatch and cleared by recordEndMatch, which
 * lets OnApplicationQuit close an open match as a break. Focus changes add up paused real time,
 * which is subtracted from the total reported at quit.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Cloud.Analytics;

[System.Serializable]
public class UnityAnalyticsWatcher : MonoBehaviour
{
	
	public static string UA_EVENT_APP_START = "APP_START";
	public static string UA_PARAM_GAME_VERSION = "GameVersion";
	
	public static string UA_EVENT_APP_QUIT = "APP_QUIT";
	public static string UA_PARAM_TOTAL_TIME = "TotalTime";
	
	public static string UA_EVENT_START_MATCH = "START_MATCH";
	public static string UA_EVENT_END_MATCH = "END_MATCH";
	
	public static string UA_PARAM_GAME_MODE = "GameMode";
	public static string UA_PARAM_VAL_FRIENDLY = "friendly"; 
	public static string UA_PARAM_VAL_CARRERA = "carrera"; 
	public static string UA_PARAM_VAL_LATAM2015 = "latam-2015";
	
	public static string UA_PARAM_SUB_GAME_MODE = "SubGameMode";
	public static string UA_PARAM_USER_TEAM = "UserTeam";
	public static string UA_PARAM_RIVAL_TEAM = "RivalTeam";
	public static string UA_PARAM_DIFFICULTY = "Difficulty";
	public static string UA_PARAM_GAME_TIME = "GameTime";
	public static string UA_PARAM_VAL_NA = "-"; 
	
	public static string UA_EVENT_SHOW_ADVERT = "SHOW_ADVERT";
	public static string UA_EVENT_CLIC_ADVERT = "CLIC_ADVERT";
	public static string UA_PARAM_ADVERT_COUNT = "Count";
	
	/// <summary>
	/// Labels for the match length setting, looked up by MatchControl.game_time; only indexes 0 to
	/// 3 have an entry.
	/// </summary>
	public static string [] game_time_name = new string[] { "1.5min","5min","10min","15min" };
	
	public static string UA_PARAM_END_MATCH_BREAK = "EndMatchBreak";
	public static string UA_PARAM_END_MATCH_INGAME_TIME = "EndMatch-IngameTime";
	public static string UA_PARAM_END_MATCH_REAL_TIME = "EndMatch-RealTime";
	public static string UA_PARAM_END_MATCH_SCORE = "EndMatchScore";
	
	/// <summary>
	/// start_pause_time holds when focus was last lost, and pause_total_time sums the real seconds
	/// spent without focus.
	/// </summary>
	public static float start_pause_time;
	public static float pause_total_time;
	public static bool match_started;
	
	public static void recordShowAdvert(){
		Dictionary<string, object> _params = new Dictionary<string, object>();
		_params.Add(UA_PARAM_ADVERT_COUNT, 1);
		UnityAnalytics.CustomEvent(UA_EVENT_SHOW_ADVERT, _params);
	}
	
	public static void recordClicAdvert(){
		Dictionary<string, object> _params = new Dictionary<string, object>();
		_params.Add(UA_PARAM_ADVERT_COUNT, 1);
		UnityAnalytics.CustomEvent(UA_EVENT_CLIC_ADVERT, _params);
	}
	
	public static void recordStartMatch(MatchControl _matchControl){
		
		Dictionary <string,object> _params = new Dictionary<string, object>();
		
		fillMatchParams(_matchControl,_params);
		 
		UnityAnalytics.CustomEvent(UA_EVENT_START_MATCH,_params);
		// Stays true until recordEndMatch runs, so OnApplicationQuit can tell a match was left
		// open.
		match_started = true;
	}
	
	public static void recordEndMatch(MatchControl _matchControl,bool _break){
		
		Dictionary <string,object> _params = new Dictionary<string, object>();
		
		var end_match_ingame_time = 0.0f;
		
		fillMatchParams(_matchControl,_params);
		
		_params.Add( UA_PARAM_END_MATCH_BREAK, _break);
		// Goal difference from the user's side: a 3-1 result gives 2, and a loss gives a negative
		// value.
		_params.Add( UA_PARAM_END_MATCH_SCORE, _matchControl.score[0]-_matchControl.score[1]);
		
		// In-game minutes are match_time over 60 plus an offset per half (0, 45, 90, 105), half 4
		// always gives 125, and any other half leaves 0; for example, half 1 with match_time 600
		// gives 45 + 10 = 55.
		if(_matchControl.match_half == 0) end_match_ingame_time = _matchControl.match_time/60;
		else if(_matchControl.match_half == 1) end_match_ingame_time = 45+_matchControl.match_time/60;
		else if(_matchControl.match_half == 2) end_match_ingame_time = 90+_matchControl.match_time/60;
		else if(_matchControl.match_half == 3) end_match_ingame_time = 105+_matchControl.match_time/60;
		else if(_matchControl.match_half == 4) end_match_ingame_time = 125;
		
		_params.Add( UA_PARAM_END_MATCH_INGAME_TIME, end_match_ingame_time);
		// Divides by the scale factor, so with a factor of 5, 55 in-game minutes report as 11.
		_params.Add( UA_PARAM_END_MATCH_REAL_TIME, end_match_ingame_time/_matchControl.match_time_scale_factor);
		 
		UnityAnalytics.CustomEvent(UA_EVENT_END_MATCH,_params);
		
		match_started = false;
	}
	
	/// <summary>
	/// Dictionary.Add throws on a duplicate key, so this needs a dictionary without these keys;
	/// both callers pass a new one. Each team value is its id, a dash and its Teams.team_names
	/// entry.
	/// </summary>
	public static void fillMatchParams(MatchControl _matchControl, Dictionary<string,object> _params){
		
		_params.Add( UA_PARAM_GAME_MODE, "G.Mode-"+_matchControl.gameControl.game_mode );
		if(_matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA)
			_params.Add( UA_PARAM_SUB_GAME_MODE, "Compt-"+_matchControl.carrera.current_competition.id);
		else _params.Add( UA_PARAM_SUB_GAME_MODE, UA_PARAM_VAL_NA);
		_params.Add( UA_PARAM_USER_TEAM, string.Empty + _matchControl.gameControl.team_id[0] + "-"+Teams.team_names[_matchControl.gameControl.team_id[0]]);
		_params.Add( UA_PARAM_RIVAL_TEAM, string.Empty + _matchControl.gameControl.team_id[1] + "-"+Teams.team_names[_matchControl.gameControl.team_id[1]]);
		_params.Add( UA_PARAM_DIFFICULTY, "Dif-"+_matchControl.game_difficulty);
		_params.Add( UA_PARAM_GAME_TIME, game_time_name[_matchControl.game_time] );
	}

	
	/// <summary>
	/// Losing focus stamps the pause start, and regaining it adds the gap, so focus lost at 100 and
	/// back at 130 adds 30.
	/// </summary>
	public virtual void OnApplicationFocus(bool focusStatus){
		if(focusStatus==false)
			start_pause_time = Time.realtimeSinceStartup;
		else pause_total_time += Time.realtimeSinceStartup - start_pause_time;
	}
	
	public virtual void OnApplicationQuit(){
		// Closes an open match as broken off before the quit event, using the MatchControl on the
		// main camera.
		if(match_started) recordEndMatch((MatchControl)Camera.main.GetComponent(typeof(MatchControl)), true);
		Dictionary<string, object> exitParams = new Dictionary<string, object>();
		exitParams.Add(UA_PARAM_TOTAL_TIME, Time.realtimeSinceStartup-pause_total_time);
		UnityAnalytics.CustomEvent(UA_EVENT_APP_QUIT, exitParams);
	}
	
	public static void recordAppStart(){
		Dictionary<string, object> _params = new Dictionary<string, object>();
		_params.Add(UA_PARAM_GAME_VERSION, GameControl.CURRENT_GAME_VERSION);
		UnityAnalytics.CustomEvent(UA_EVENT_APP_START, _params);
	}
	
	public virtual void Main(){}
}

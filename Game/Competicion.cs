/*
 * Models one football competition as a group league, a knockout bracket, or a group stage followed
 * by a knockout stage. It tracks the user's progress, saved scores, rewards and each player's
 * carried health penalty through that competition. Static factories build each tournament, taking
 * rival ids either from fixed arrays or from League picks by level, and getTournamentById maps a
 * saved id back to its factory. After a match, processMatchEnd stores the score through
 * saveCurrentScore, then advances current_group_match, current_elimination_match or phase, and
 * writes the next rival into the game controller. selected_phase and selected_match decide which
 * match the score, name, rival and final checks refer to, and selectCurrentMatch points them at
 * the match in progress. ToString and FromString write and read a colon-separated record whose
 * field order must stay in step.
 */
using UnityEngine;
using System;

[Serializable]
public class Competicion {
	public string nombre;
	public string nombre_boton;
	public string descripcion;

	public int id;

	/// <summary>
	/// Holds one of the three structure codes below, and every branching method tests it. Unknown
	/// values fall through to defaults such as null or 0, except in getTotalMatches, which treats
	/// them like the combined structure and counts both arrays.
	/// </summary>
	public int estructura;
	/// <summary>
	/// Structure codes: elimination only is 1, group only is 0, and a group stage followed by
	/// elimination is 2.
	/// </summary>
	public static int ESTRUCTURA_ELIMINACION = 1;
	public static int ESTRUCTURA_GRUPO = 0;
	public static int ESTRUCTURA_GRUPO_ELIMINACION = 2;

	/// <summary>
	/// Only the combined structure uses this; it holds the stage the user has reached.
	/// processMatchEnd only ever moves it from PHASE_GRUPOS to PHASE_ELIMINACION, after a won group
	/// final.
	/// </summary>
	public int phase;
	/// <summary>
	/// Phase codes, shared by phase and selected_phase.
	/// </summary>
	public static int PHASE_GRUPOS = 0;
	public static int PHASE_ELIMINACION = 1;


	/// <summary>
	/// Rival team ids in play order. Its length n sets the size of group_teams_plus_level and
	/// group_scores, and 2n for group_scores_txt. selected_match and current_group_match both index
	/// into these arrays.
	/// </summary>
	public int[] group_rival_teams;
	public int[] group_teams_plus_level;
	/// <summary>
	/// One entry per group match, copied from MatchControl.score: x holds the goals of side 0 and y
	/// those of side 1. A null entry marks a match with no saved score.
	/// </summary>
	public SimpleVector[] group_scores;					
	/// <summary>
	/// Display text in two halves: indices 0 to n-1 hold side 0 goals and n to 2n-1 hold side 1
	/// goals, where n is the group rival count.
	/// </summary>
	public string[] group_scores_txt;	
	/// <summary>
	/// Index of the group match the user has reached; processMatchEnd increments it when a group
	/// match is passed.
	/// </summary>
	public int current_group_match;

	/// <summary>
	/// Elimination counterparts of the group arrays, with the same sizes, the same two-half text
	/// layout and the same null-means-unsaved rule.
	/// </summary>
	public int[] elimination_teams;
	public int[] elimination_teams_plus_level;
	public SimpleVector[] elimination_scores;					
	public string[] elimination_scores_txt;	
	/// <summary>
	/// Index of the elimination match the user has reached; it only moves after a win by side 0 in
	/// a non-final elimination match.
	/// </summary>
	public int current_elimination_match;

	/// <summary>
	/// The constructor sets this to true, and ToString saves it as 1 or 0.
	/// </summary>
	public bool hide_rivals_on_elimination;

	/// <summary>
	/// The phase and match the caller is looking at, which can differ from the current progress.
	/// Score saving, plus-level and rival lookup, match names and both final checks all read these,
	/// never the current_* indices.
	/// </summary>
	public int selected_phase;
	public int selected_match;

	//campaign tournaments
	public bool keep_locked_version;

	//carrera	
	public int difficulty;
	/// <summary>
	/// REL_DIFFICULTY_EASY cuts the first-win XP to 75% when team_offers is unset, and lowers
	/// special points by one. The constructor defaults it to REL_DIFFICULTY_NORMAL.
	/// </summary>
	public int relative_difficulty;
	public static int REL_DIFFICULTY_EASY = 0;
	public static int REL_DIFFICULTY_NORMAL = 1;

	/// <summary>
	/// Also serves as the index into Season.xp_award and into Season's special-points lookup, so
	/// every reward method needs it to be a valid season index.
	/// </summary>
	public int season;
	/// <summary>
	/// Scales the health a player is missing below 100, after subtracting the penalty already
	/// carried, into new penalty; applyAfterMatchAccumHealthPenalty has a worked example.
	/// </summary>
	public static float CURRENT_HEALTH_TO_HEALTH_PENALTY_FACTOR = 0.1f;
	/// <summary>
	/// Size of both per-player arrays, and the number of team-0 players the health methods walk.
	/// Each player's creation_index is used as the slot, so it must stay below this length.
	/// </summary>
	public static int ACUM_HEALTH_PENALTY_LENGTH = 16;
	/// <summary>
	/// Per-player penalty carried between matches, indexed by creation_index.
	/// applyAfterMatchAccumHealthPenalty raises it; applyAfterMatchAccumHealthRecovery and both
	/// group setters reset it to zero. ToString saves it.
	/// </summary>
	public float[] acum_health_penalty;	
	/// <summary>
	/// Per-player recovery flags, indexed like acum_health_penalty and written by
	/// resetAfterCurrentMatchRecoverHealth. ToString does not save them, so FromString leaves them
	/// false.
	/// </summary>
	public bool[] after_current_match_recover_health;

	/// <summary>
	/// Per goal of difference, multiplies the season XP award in getThisMatchGoalDifXPAward. For
	/// example, 150 × 2 × 0.0667 = 20.01, which truncates to 20.
	/// </summary>
	public static float GOAL_DIFFERENCE_XP_FACTOR = 0.0667f;
	public static float[] GAME_DIFFICULTY_XP_FACTOR = { 1f, 1f, 1.154f, 1.364f, 1.5f, 1.669f};
	private static int LEVEL_1_XP = 200;

	//testing
	public static int ID_TEST_TOURNAMENT01 = 100;
	public static int ID_TEST_TOURNAMENT02 = 200;
	public static int ID_TEST_TOURNAMENT03 = 300;
	public static int ID_TEST_TOURNAMENT04 = 400;

	/// <summary>
	/// Ids are multiples of 100 so that compareTournamentId, which compares id / 100, can map any
	/// id in the same hundred back to its tournament. The season blocks start at 500, 1000, 2000
	/// and 3000.
	/// </summary>
	public static int ID_SEASON01_COMPT01 = 500;
	public static int ID_SEASON01_COMPT02 = 600;
	public static int ID_SEASON01_COMPT03 = 700;
	public static int ID_SEASON01_COMPT04 = 800;

	public static int ID_SEASON02_COMPT01 = 1000;
	public static int ID_SEASON02_COMPT02 = 1100;
	public static int ID_SEASON02_COMPT03 = 1200;
	public static int ID_SEASON02_COMPT04 = 1300;
	public static int ID_SEASON02_COMPT05 = 1400;

	public static int ID_SEASON03_COMPT01 = 2000;
	public static int ID_SEASON03_COMPT02 = 2100;
	public static int ID_SEASON03_COMPT03 = 2200;
	public static int ID_SEASON03_COMPT04 = 2300;
	public static int ID_SEASON03_COMPT05 = 2400;

	public static int ID_SEASON04_COMPT01 = 3000;
	public static int ID_SEASON04_COMPT02 = 3100;
	public static int ID_SEASON04_COMPT03 = 3200;
	public static int ID_SEASON04_COMPT04 = 3300;
	public static int ID_SEASON04_COMPT05 = 3400;
	public static int ID_SEASON04_COMPT06 = 3400;

	//campaign

	public static int ID_CAMPAIGN_INTERNATIONAL_TOURNAMENT_2014 = 1100;
	
	/// <summary>
	/// -1 is the value the reward methods treat as unset. Any other value cuts the first-win XP to
	/// 30% and lowers special points by one, whatever relative_difficulty says.
	/// </summary>
	public int team_offers = -1;
	/// <summary>
	/// Set by processCompeticionWin in career mode, and kept across ToString and FromString as 1 or
	/// 0.
	/// </summary>
	public bool user_won_competition;
	
	/// <summary>
	/// Sets the defaults that every factory and FromString build on: hidden elimination rivals,
	/// normal relative difficulty, team_offers at -1, and two 16-slot per-player arrays, which the
	/// runtime fills with 0 and false.
	/// </summary>
	public Competicion(){
		hide_rivals_on_elimination = true;
		relative_difficulty = REL_DIFFICULTY_NORMAL;

		acum_health_penalty = new float[Competicion.ACUM_HEALTH_PENALTY_LENGTH];
		after_current_match_recover_health = new bool[Competicion.ACUM_HEALTH_PENALTY_LENGTH];
		team_offers = -1;
	}
	
	//group
	public virtual void setGroupRivalTeams(int[] _teams){
		// Keeps the caller's array itself as group_rival_teams, so later writes to that array show
		// up here. Plus levels start at 0 and every score at null.
		int i = 0;
		group_rival_teams = _teams;
		group_teams_plus_level = new int[group_rival_teams.Length];

		// The score and text arrays must exist before the loop, because updateGroupScoreText
		// writes both halves of group_scores_txt. With every score null, each entry gets the
		// ASCII_NUM0 text.
		group_scores = new  SimpleVector[group_rival_teams.Length];
		group_scores_txt = new string[2*group_rival_teams.Length];
		for(i=0; i<group_rival_teams.Length; i++)
			updateGroupScoreText(i);
		
		// Setting the group also wipes every player's carried health penalty; the elimination
		// setters leave it alone.
		for(i=0; i<acum_health_penalty.Length; i++)
			acum_health_penalty[i] = 0;				
	}
	/// <summary>
	/// Replaces the plus-level array wholesale. The factories call it after
	/// setGroupRivalTeamsByDifficultyLevel, because that method allocates a fresh zeroed array that
	/// would erase these values. Its length should equal the rival count, since
	/// getSelectedMatchPlusLevel and ToString index it by match.
	/// </summary>
	public virtual void setGroupTeamsPlusLevel(int[] _group_teams_plus_level){
		group_teams_plus_level = _group_teams_plus_level;
	}
	/// <summary>
	/// Builds the group from descriptors instead of fixed ids. Each SimpleVector's x and y, cast to
	/// int, become the level and count arguments of League.getTeamIdByLevelAndCount, and each slot
	/// draws one league at random from _league_id.
	/// </summary>
	public virtual void setGroupRivalTeamsByDifficultyLevel(int[] _league_id, SimpleVector[] _teams_info){
		int i = 0;
		group_rival_teams = new int[_teams_info.Length];
		group_teams_plus_level = new int[group_rival_teams.Length];

		group_scores = new  SimpleVector[group_rival_teams.Length];
		group_scores_txt = new string[2*group_rival_teams.Length];
		for(i=0; i<group_rival_teams.Length; i++)
			updateGroupScoreText(i);
		for(i=0; i<acum_health_penalty.Length; i++)
			acum_health_penalty[i] = 0;
		
		// Reads the user's team from the MatchControl component on the main camera, so this needs
		// a scene where that component exists. The team id is passed to every pick.
		int user_team_id = ((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team;
		
		// Fills slots in order and hands the picker the array built so far along with the current
		// index, so later picks can see earlier ones. The int overload of UnityEngine.Random.Range
		// excludes the upper bound, so any index of _league_id can be drawn.
		for(i=0; i<group_rival_teams.Length; i++)
			group_rival_teams[i] = League.getTeamIdByLevelAndCount(_league_id[UnityEngine.Random.Range (0,_league_id.Length)], (int)_teams_info[i].x, (int)_teams_info[i].y, user_team_id, group_rival_teams, i);
	}
	
	//elimination
	public virtual void setEliminationTeams(int[] _teams){
		// Works like setGroupRivalTeams for the elimination arrays, keeping the caller's array and
		// nulling every score, but it keeps carried health penalties.
		int i = 0;
		elimination_teams = _teams;		
		elimination_teams_plus_level = new int[elimination_teams.Length];

		elimination_scores = new  SimpleVector[elimination_teams.Length];
		elimination_scores_txt = new string[2*elimination_teams.Length];
		for(i=0; i<elimination_teams.Length; i++)
			updateEliminationScoreText(i);
	}
	/// <summary>
	/// Replaces the elimination plus levels; call it after any setter that reallocates them, and
	/// pass one entry per elimination rival.
	/// </summary>
	public virtual void setEliminationTeamsPlusLevel(int[] _elimination_teams_plus_level){
		elimination_teams_plus_level = _elimination_teams_plus_level;
	}
	/// <summary>
	/// Elimination counterpart of setGroupRivalTeamsByDifficultyLevel. It uses the same descriptor
	/// format and needs the same MatchControl on the main camera, but it leaves health penalties
	/// unchanged.
	/// </summary>
	public virtual void setEliminationRivalTeamsByDifficultyLevel(int[] _league_id, SimpleVector[] _teams_info){
		int i = 0;
		elimination_teams = new int[_teams_info.Length];
		elimination_teams_plus_level = new int[elimination_teams.Length];

		elimination_scores = new  SimpleVector[elimination_teams.Length];
		elimination_scores_txt = new string[2*elimination_teams.Length];
		for(i=0; i<elimination_teams.Length; i++)
			updateEliminationScoreText(i);

		int user_team_id = ((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team;
		for(i=0; i<elimination_teams.Length; i++)
			elimination_teams[i] = League.getTeamIdByLevelAndCount(_league_id[UnityEngine.Random.Range (0,_league_id.Length)], (int)_teams_info[i].x, (int)_teams_info[i].y, user_team_id, elimination_teams, i);
	}
	
	/// <summary>
	/// Multiplies Season.xp_award[season] by the goal difference and by GOAL_DIFFERENCE_XP_FACTOR;
	/// the int cast truncates toward zero. With an award of 150, a 3-1 result gives 20, a 1-3
	/// result gives -20 and any draw gives 0.
	/// </summary>
	public virtual int getThisMatchGoalDifXPAward(MatchControl _matchControl){
		float ret = 0;
		
		int tournament_level = this.season;
		ret = Season.xp_award[tournament_level];
		
		ret *= 1f * (_matchControl.score[0]-_matchControl.score[1]) * GOAL_DIFFERENCE_XP_FACTOR;
		
		return (int)ret;
	}
	
	/// <summary>
	/// Starts from Season.xp_award[season]. It multiplies by 0.1 when teamIsWinningMatch(1) is
	/// true, by 0.4 when neither side passes teamIsWinningMatch, and leaves it unchanged when side
	/// 0 wins. It then halves the result if the career already lists this id as won.
	/// </summary>
	public virtual int getThisMatchXPAward(MatchControl _matchControl){
		float ret = 0;
		
		int tournament_level = this.season;
		ret = 1f * Season.xp_award[tournament_level];
		
		if(_matchControl.teamIsWinningMatch(1))
			ret *= 0.1f;//lower xp award if user is only winning the match
		else if(!_matchControl.teamIsWinningMatch(0))
			ret *= 0.4f;//also lower xp award if user didn't won the match
		
		//lower xp award if user won the tournament before
		if(_matchControl.carrera.isTournamentIdInWonList(this.id))
			ret *= 0.5f;
		
		// Applies a final flat scale to every outcome. With an award of 100 this gives 60 for a
		// first-time win, 24 for a draw, 6 when side 1 leads, and 30 for a win in a tournament won
		// before.
		ret *= 0.6f;

		
		Debug.Log("xp: "+ret);
		
		return (int)ret;
	}
	
	/// <summary>
	/// Half the match XP, truncated again, so 60 XP gives 30 points and 25 XP gives 12.
	/// </summary>
	public virtual int getThisMatchTeamPointsAward(MatchControl _matchControl){
		return (int)(0.5f*this.getThisMatchXPAward(_matchControl));
	}	

	/// <summary>
	/// A repeat winner only gets half of getThisMatchXPAward, and that value has already been
	/// halved for the repeat win and scaled by 0.6. With an award of 100 and a won final, that is
	/// 30, then 15.
	/// </summary>
	public virtual int getThisCompetitionWinXPAward(MatchControl _matchControl){
		float ret;
		int tournament_level;
		
		//User won tournament before
		if(_matchControl.carrera.isTournamentIdInWonList(this.id)){
			ret = this.getThisMatchXPAward(_matchControl);
			return (int)(0.5f*ret);
		}
		
		// User first time winning this tournament
		tournament_level = this.season;
		// A first-time win uses the full season award. team_offers is checked first, so a
		// competition with offers gets 30% even when it is also easy: 100 becomes 30, while an
		// easy competition without offers gets 75.
		ret = 1f * Season.xp_award[tournament_level];
		
		if(this.team_offers != -1)
			ret *= 0.3f;
		else if(this.relative_difficulty == Competicion.REL_DIFFICULTY_EASY)
			ret *= 0.75f;
		
		return (int)ret;
	}

	/// <summary>
	/// Repeat winners get 0. Otherwise the result is the season default from Season, lowered by
	/// exactly one when team_offers is set or the competition is easy (once even if both hold),
	/// then truncated to int.
	/// </summary>
	public virtual int getThisCompetitionWinSpecialPointsAward(MatchControl _matchControl){
		//User won tournament before
		if(_matchControl.carrera.isTournamentIdInWonList(this.id))
			return 0;
		
		// User first time winning this tournament
		int tournament_level = this.season;
		float ret = Season.getDefaultCompetitionWinSpecialPointsAwardForSeason(tournament_level);
		
		//easy tournaments give 1 point less
		if(this.team_offers != -1 || this.relative_difficulty == Competicion.REL_DIFFICULTY_EASY)
			ret -= 1;
					
		return (int)ret;
	}
	
	/// <summary>
	/// Saves the score first, on every call. saveCurrentScore checks selectedMatchIsCurrentMatch
	/// before current_group_match or current_elimination_match moves below; reversing the order
	/// would test the score against the next match.
	/// </summary>
	public virtual void processMatchEnd(MatchControl _matchControl){
		saveCurrentScore(_matchControl);
		
		//save user current status
		//if user is on the right competition to be updated
		if(this.selectedMatchIsCurrentMatch() || _matchControl.carrera.isTournamentIdInWonList(this.id)){
			// In a pure group competition, the final needs a win by side 0 to count the
			// competition as won. Earlier matches advance whenever teamIsWinningMatch(1) is false,
			// so a draw also advances.
			if(this.estructura == Competicion.ESTRUCTURA_GRUPO){
				if(this.selectedMatchIsCompetitionFinal()){
					if(_matchControl.teamIsWinningMatch(0)) //user won the match
						this.processCompeticionWin(_matchControl);								
				}else{
					if( !_matchControl.teamIsWinningMatch(1) ){ //user is dominating / winning /tying
						//advance to next match
						this.current_group_match += 1;
						// After advancing, writes the next rival id into gameControl.team_id[1],
						// which sets up that opponent for the following match.
						_matchControl.gameControl.team_id[1] = this.group_rival_teams[this.current_group_match];
					}
				}
				
			}else if(this.estructura == Competicion.ESTRUCTURA_ELIMINACION){
				// In a pure elimination competition, only a win by side 0 moves on. A draw or a
				// loss leaves current_elimination_match unchanged and writes no new rival.
				if(_matchControl.teamIsWinningMatch(0)){ //user won the match
					if(this.selectedMatchIsCompetitionFinal()){
						this.processCompeticionWin(_matchControl);
					}else{
						//advance to next match
						this.current_elimination_match += 1;
						_matchControl.gameControl.team_id[1] = this.elimination_teams[this.current_elimination_match];
					}
				}
				
			}else if(this.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION){
				// In the combined structure, winning the group final only switches phase.
				// current_elimination_match and gameControl.team_id[1] are left untouched here.
				if(this.phase == Competicion.PHASE_GRUPOS){
					if(this.selectedMatchIsGroupFinal()){
						if(_matchControl.teamIsWinningMatch(0)){ //user won the match
							this.phase = Competicion.PHASE_ELIMINACION;
						}
					}else{
						if( !_matchControl.teamIsWinningMatch(1) ){ //user is dominating / winning /tying
							//advance to next match
							this.current_group_match += 1;
							_matchControl.gameControl.team_id[1] = this.group_rival_teams[this.current_group_match];
						}
					}
					
				}else if(this.phase == Competicion.PHASE_ELIMINACION){
					// The combined structure's elimination phase follows the same rules as the
					// pure elimination branch: a win advances, and a won last match counts as a
					// competition win.
					if(_matchControl.teamIsWinningMatch(0)){ //user won the match
						if(this.selectedMatchIsCompetitionFinal()){
							this.processCompeticionWin(_matchControl);
						}else{
							//advance to next match
							this.current_elimination_match += 1;
							_matchControl.gameControl.team_id[1] = this.elimination_teams[this.current_elimination_match];
						}
					}				
				}
			}
			
			//saving progress
			this.saveCompetitionProgressToDisk();
		}
	}
	
	/// <summary>
	/// Only career mode records the win: it sets user_won_competition and adds the id to the
	/// career's won list, which the reward methods then read as a repeat win. In other modes the
	/// call has no effect.
	/// </summary>
	public virtual void processCompeticionWin(MatchControl _matchControl){
		if(_matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA){
			this.user_won_competition = true;
			_matchControl.carrera.addWonTournamentList(this.id);
		}
	}
	
	/// <summary>
	/// Returns which result advances from the selected match. Competition finals, group finals and
	/// every elimination match need a victory; other group matches accept a victory or a draw. For
	/// the combined structure the branch follows phase, not selected_phase, and an unknown
	/// estructura or phase returns null.
	/// </summary>
	public virtual string getCurrentMatchAdvanceConditionMsg(){
		if(this.estructura == Competicion.ESTRUCTURA_GRUPO){
			if(this.selectedMatchIsCompetitionFinal())
				return LanguageHandler.ADVANCE_CONDITION_VICTORY;			
			else
				return LanguageHandler.ADVANCE_CONDITION_TIE_OR_VICTORY;
			
		}else if(this.estructura == Competicion.ESTRUCTURA_ELIMINACION){
			return LanguageHandler.ADVANCE_CONDITION_VICTORY;
			
		}else if(this.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION){
			if(this.phase == Competicion.PHASE_GRUPOS){
				if(this.selectedMatchIsGroupFinal())
					return LanguageHandler.ADVANCE_CONDITION_VICTORY;
				else
					return LanguageHandler.ADVANCE_CONDITION_TIE_OR_VICTORY;
				
			}else if(this.phase == Competicion.PHASE_ELIMINACION){
				return LanguageHandler.ADVANCE_CONDITION_VICTORY;
			}
		}
		return null;	
	}
	
	/// <summary>
	/// Career mode reads the career's current competition; any other mode reads current_campaign.
	/// Only a draw can return EndgameNoRendirse. A win, a loss or an ordinary draw returns
	/// EndgameRetry.
	/// </summary>
	public static string getEndgameRetryMessage(MatchControl _matchControl){
		Competicion _competition =  null;		
		if(_matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA)
			_competition = _matchControl.carrera.current_competition;				
		else
			_competition = _matchControl.current_campaign;

		if(!_matchControl.teamIsWinningMatch(0)){ //user is losing or tying
			if(_matchControl.matchIsDraw()){
				// These are the draws that processMatchEnd does not advance on: a group final, any
				// match of a pure elimination competition, or an elimination-phase match of the
				// combined structure as chosen by selected_phase.
				if(_competition.selectedMatchIsGroupFinal() || _competition.estructura == Competicion.ESTRUCTURA_ELIMINACION || (_competition.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION && _competition.selected_phase == Competicion.PHASE_ELIMINACION) )
					return LanguageHandler.EndgameNoRendirse;
				else
					return LanguageHandler.EndgameRetry;
			}else					
				return LanguageHandler.EndgameRetry;
			
		}else //user is winning
			return LanguageHandler.EndgameRetry;		
	}


	/// <summary>
	/// Chooses the end-of-match title by testing a win, then a draw, then a loss. In career and
	/// campaign modes, finals and group finals get team 0's upper-cased name plus a dedicated
	/// suffix, with a competition final taking precedence over a group final. Draws and losses
	/// share one group-final suffix.
	/// </summary>
	public static string getEndgameTitleMessage(MatchControl _matchControl){
		Competicion _competition =  null;		
		if(_matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA)
			_competition = _matchControl.carrera.current_competition;				
		else
			_competition = _matchControl.current_campaign;

		if(_matchControl.teamIsWinningMatch(0)){//user is the winner!			
			// Each nested if has no braces, so the mode test runs first and _competition is never
			// dereferenced in modes other than career and campaign.
			if(_matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA || _matchControl.gameControl.game_mode == GameControl.GAME_MODE_CAMPAIGN)
			if(_competition.selectedMatchIsCompetitionFinal())
				return _matchControl.team_name[0].ToUpper() + LanguageHandler.EndgameWin_Final;

			if(_matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA || _matchControl.gameControl.game_mode == GameControl.GAME_MODE_CAMPAIGN)
			if(_competition.selectedMatchIsGroupFinal())
				return _matchControl.team_name[0].ToUpper() + LanguageHandler.EndgameWin_FinalFaseGrupos;
			
			return LanguageHandler.EndgameWin;
			
		}else if(_matchControl.matchIsDraw()){//it's a tie			
			if(_matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA || _matchControl.gameControl.game_mode == GameControl.GAME_MODE_CAMPAIGN)
			if(_competition.selectedMatchIsGroupFinal())
				return _matchControl.team_name[0].ToUpper() + LanguageHandler.EndgameTieOrLoose_FinalFaseGrupos;	
			
			return LanguageHandler.EndgameTie;
			
		}else{ //user is the loser
			
			if(_matchControl.gameControl.game_mode == GameControl.GAME_MODE_CARRERA || _matchControl.gameControl.game_mode == GameControl.GAME_MODE_CAMPAIGN)
			if(_competition.selectedMatchIsGroupFinal())
				return _matchControl.team_name[0].ToUpper() + LanguageHandler.EndgameTieOrLoose_FinalFaseGrupos;
			
			return LanguageHandler.EndgameLoose;
		}
	}
	
	/// <summary>
	/// True only for the last group match, and in the combined structure only while selected_phase
	/// is the group phase. A pure elimination competition never has a group final.
	/// </summary>
	public virtual bool selectedMatchIsGroupFinal(){
		return (this.estructura == Competicion.ESTRUCTURA_GRUPO || (this.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION && this.selected_phase == Competicion.PHASE_GRUPOS)) && this.selected_match == this.group_rival_teams.Length-1;		
	}
	
	/// <summary>
	/// A pure group competition's final is its last group match; an elimination competition's
	/// final, or the combined structure's while selected_phase is elimination, is its last
	/// elimination match. A combined group final is not a competition final, so a combined
	/// competition can only be won in its elimination stage.
	/// </summary>
	public virtual bool selectedMatchIsCompetitionFinal(){
		if(this.estructura == Competicion.ESTRUCTURA_GRUPO){
			if(this.selected_match == this.group_rival_teams.Length-1){
				Debug.Log("final grupo");
				return true;
			}
		}else if(this.estructura == Competicion.ESTRUCTURA_ELIMINACION || (this.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION && this.selected_phase == Competicion.PHASE_ELIMINACION)){
			if(this.selected_match == this.elimination_teams.Length-1) //final elim
				return true;
		}
		return false;
	}

	/// <summary>
	/// The || short-circuits, so the comparison with the stored score only runs for a match other
	/// than the current one; the current match always overwrites its stored score. The target array
	/// follows the same selected_phase rule as getSelectedMatchScore.
	/// </summary>
	public virtual void saveCurrentScore(MatchControl _matchControl){
		if(this.selectedMatchIsCurrentMatch() || currentScoreIsBetterThanSavedScore(_matchControl) ){
			if(this.estructura == Competicion.ESTRUCTURA_GRUPO || (this.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION && this.selected_phase == Competicion.PHASE_GRUPOS)){
				Debug.Log("Guardando score en: grp."+selected_match);
				this.group_scores[this.selected_match] = new SimpleVector(_matchControl.score[0], _matchControl.score[1]);
				this.updateGroupScoreText(this.selected_match);
			}else{
				Debug.Log("Guardando score en: elim."+selected_match);
				this.elimination_scores[this.selected_match] = new SimpleVector(_matchControl.score[0], _matchControl.score[1]);
				this.updateEliminationScoreText(this.selected_match);
			}
			// saveScoresToDisk has an empty body in this class, so only an override writes
			// anything.
			this.saveScoresToDisk();
		}
	}

	/// <summary>
	/// A score is better if its goal difference is larger, or if the difference is equal and side 0
	/// scored more goals. With 2-1 stored, 3-2 is better (difference 1, and 3 &gt; 2), 2-0 is
	/// better (difference 2) and 1-0 is not.
	/// </summary>
	public virtual bool currentScoreIsBetterThanSavedScore(MatchControl _matchControl){						
		SimpleVector score = null;
		int score_dif = 0;
		int temp_score_dif = 0;

		score = this.getSelectedMatchScore();					
		score_dif = (int)(score.x - score.y);
		temp_score_dif = _matchControl.score[0] - _matchControl.score[1];
		
		if( ( temp_score_dif > score_dif )
			|| (temp_score_dif == score_dif && (_matchControl.score[0] > score.x)) ){
			Debug.Log("Better_score");
			return true;
		}else{
			Debug.Log("Not.BetterScore");
			return false;
		}	
	}
	
	/// <summary>
	/// Reads the selected match's plus level from the group or elimination array, using the same
	/// selected_phase rule as getSelectedMatchScore and saveCurrentScore.
	/// </summary>
	public virtual int getSelectedMatchPlusLevel(){
		if(this.estructura == Competicion.ESTRUCTURA_GRUPO || (this.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION && this.selected_phase == Competicion.PHASE_GRUPOS))			
			return group_teams_plus_level[this.selected_match];
		else
			return elimination_teams_plus_level[this.selected_match];
	}

	public virtual SimpleVector getSelectedMatchScore(){				
		if(this.estructura == Competicion.ESTRUCTURA_GRUPO || (this.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION && this.selected_phase == Competicion.PHASE_GRUPOS))			
			return group_scores[this.selected_match];
		else
			return elimination_scores[this.selected_match];
			
	}

	/// <summary>
	/// In the combined structure, phase and selected_phase must both match the selected match's
	/// stage. So a group match viewed after the user has reached the elimination phase never counts
	/// as current.
	/// </summary>
	public virtual bool selectedMatchIsCurrentMatch(){					
		if(this.estructura == Competicion.ESTRUCTURA_GRUPO && this.selected_match == this.current_group_match){
			Debug.Log("isCurrentMatch");
			return true;
		}else if(this.estructura == Competicion.ESTRUCTURA_ELIMINACION && this.selected_match == this.current_elimination_match){
			Debug.Log("isCurrentMatch");
			return true;
		}else{
			if(this.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION)
				if((this.phase == Competicion.PHASE_GRUPOS && this.selected_phase == Competicion.PHASE_GRUPOS && this.selected_match == this.current_group_match) ||
				   (this.phase == Competicion.PHASE_ELIMINACION && this.selected_phase == Competicion.PHASE_ELIMINACION && this.selected_match == this.current_elimination_match)){
					return true;
				}
		}
		return false;
	}

	/// <summary>
	/// Points the selection at the match in progress. Only the combined structure also sets
	/// selected_phase; the pure structures leave it as it was, because their branches elsewhere do
	/// not read it.
	/// </summary>
	public virtual void selectCurrentMatch(){
		if(this.estructura == Competicion.ESTRUCTURA_GRUPO){
			this.selected_match = this.current_group_match;			
		}else if(this.estructura == Competicion.ESTRUCTURA_ELIMINACION){
			this.selected_match = this.current_elimination_match;			
		}else if(this.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION){
			if(this.phase == Competicion.PHASE_GRUPOS){
				this.selected_phase = Competicion.PHASE_GRUPOS;
				this.selected_match = this.current_group_match;				
			}else if(this.phase == Competicion.PHASE_ELIMINACION){
				this.selected_phase = Competicion.PHASE_ELIMINACION;
				this.selected_match = this.current_elimination_match;
			}
		}
	}
	
	public virtual int getCampaignCurrentUserTeamId(){
		return 0;
	}

	/// <summary>
	/// Returns the selected match's rival from the group or elimination array, or 0 when estructura
	/// matches none of the three codes, or when selected_phase matches neither phase in the
	/// combined structure.
	/// </summary>
	public virtual int getCurrentRivalId(){
		if(this.estructura == Competicion.ESTRUCTURA_GRUPO || (this.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION && this.selected_phase == Competicion.PHASE_GRUPOS))
			return group_rival_teams[this.selected_match];			
		else if(this.estructura == Competicion.ESTRUCTURA_ELIMINACION || (this.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION && this.selected_phase == Competicion.PHASE_ELIMINACION))
			return elimination_teams[this.selected_match];
		
		return 0;
	}

	/// <summary>
	/// Finals take precedence over numbered labels. A numbered label is Partido, then the match
	/// number, the ASCII_SLASH text and the total. In the combined structure the total spans both
	/// phases and elimination numbering continues after the group: with 3 group and 2 elimination
	/// matches, the first elimination match is 4 of 5, followed by the elimination-phase label.
	/// </summary>
	public virtual string getSelectedMatchName(){
		string ret = null;
		
		if(this.selectedMatchIsCompetitionFinal()){			
			ret = LanguageHandler.Final;
		}else if(this.selectedMatchIsGroupFinal()){			
			ret = LanguageHandler.FinalGrupos;
		
		}else if(this.estructura == Competicion.ESTRUCTURA_GRUPO){		
			ret = LanguageHandler.Partido+(this.selected_match+1)+LanguageHandler.AsciiToString(LanguageHandler.ASCII_SLASH)+this.group_rival_teams.Length;
			
		}else if(this.estructura == Competicion.ESTRUCTURA_ELIMINACION){			
			ret = LanguageHandler.Partido+(this.selected_match+1)+LanguageHandler.AsciiToString(LanguageHandler.ASCII_SLASH)+this.elimination_teams.Length;
			
		}else if(this.selected_phase == Competicion.PHASE_GRUPOS){		
			ret = LanguageHandler.Partido+(this.selected_match+1)+LanguageHandler.AsciiToString(LanguageHandler.ASCII_SLASH)+(this.group_rival_teams.Length+this.elimination_teams.Length)+LanguageHandler.AsciiToString(LanguageHandler.ASCII_SPACE)+LanguageHandler.FaseDeGruposC;
			
		}else{
			//elimination phase of GRUPO-ELIMINACION
			ret = LanguageHandler.Partido+(this.group_rival_teams.Length+this.selected_match+1)+LanguageHandler.AsciiToString(LanguageHandler.ASCII_SLASH)+(this.group_rival_teams.Length+this.elimination_teams.Length)+LanguageHandler.AsciiToString(LanguageHandler.ASCII_SPACE)+LanguageHandler.FaseDeEliminacionC;
		}
		
		return ret;
	}

	/// <summary>
	/// Any estructura other than pure group or pure elimination counts both arrays, so both must be
	/// allocated. The season factories allocate them by length even when _full_data is false.
	/// </summary>
	public virtual int getTotalMatches(){	
		if(this.estructura == Competicion.ESTRUCTURA_GRUPO)		
			return this.group_rival_teams.Length;			
		else if(this.estructura == Competicion.ESTRUCTURA_ELIMINACION)
			return this.elimination_teams.Length;
		else
			return this.group_rival_teams.Length + this.elimination_teams.Length;
	}

	/// <summary>
	/// Fixed test data: a combined competition with five group rivals and three elimination rivals
	/// given as literal team ids, tutorial difficulty, and season index 0.
	/// </summary>
	public static Competicion getTestTournament01(){
		Competicion ret = null;
		
		ret = new Competicion();		
		ret.nombre = LanguageHandler.CopaLatinoamericana+" 01";
		ret.nombre_boton = LanguageHandler.CopaLatinoamericana_Bt+" 01";
		ret.descripcion = LanguageHandler.CopaLatinoamericana_Txt;	
		ret.id = ID_TEST_TOURNAMENT01;
		ret.difficulty = MatchControl.DIFFICULTY_TUTORIAL;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;

		ret.setGroupRivalTeams(new int[]{0,1,2,3,4});
		ret.setEliminationTeams(new int[]{3,4,5});		
		ret.hide_rivals_on_elimination = true;
		ret.season = 0;
		return ret;
	}
	
	/// <summary>
	/// Test competition whose rivals all come from the user's own league, at the league's minimum
	/// team level or one above. The MatchControl on the main camera supplies the user's team.
	/// Random.Range(0,2) gives 0 or 1, and Random.Range(1,4) gives 1 to 3.
	/// </summary>
	public static Competicion getTestTournament02(){
		Competicion ret = null;
		int league_id;
		int min_team_level;
		
		ret = new Competicion();		
		ret.nombre = LanguageHandler.CopaLatinoamericana+" 02";
		ret.nombre_boton = LanguageHandler.CopaLatinoamericana_Bt+" 02";
		ret.descripcion = LanguageHandler.CopaLatinoamericana_Txt;		
		
		ret.season = 0;
		ret.difficulty = MatchControl.DIFFICULTY_TUTORIAL;
		ret.id = ID_TEST_TOURNAMENT02;
		ret.keep_locked_version = true;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		min_team_level = League.getLeagueMinTeamLevel(league_id);
		
		ret.setGroupRivalTeamsByDifficultyLevel(new int[]{league_id}, 
			new SimpleVector[]{
				new SimpleVector(min_team_level+0, 0),
				new SimpleVector(min_team_level+0, 1),
				new SimpleVector(min_team_level+1, UnityEngine.Random.Range (0,2)),});
		ret.setEliminationRivalTeamsByDifficultyLevel(new int[]{league_id}, 
			new SimpleVector[]{
				new SimpleVector(min_team_level+1, 0),
				new SimpleVector(min_team_level+1, UnityEngine.Random.Range (1,4)),});
		return ret;
	}
	
	/// <summary>
	/// Pure group test competition with literal ids. team_offers is set, so its first-win XP drops
	/// to 30% and its special points by one.
	/// </summary>
	public static Competicion getTestTournament03(){
		Competicion ret = null;
		
		ret = new Competicion();		
		ret.nombre = LanguageHandler.CopaLatinoamericana+" 03";
		ret.nombre_boton = LanguageHandler.CopaLatinoamericana_Bt+" 03";
		ret.descripcion = LanguageHandler.CopaLatinoamericana_Txt;
		
		ret.difficulty = MatchControl.DIFFICULTY_EASY;
		ret.id = ID_TEST_TOURNAMENT03;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO;
		
		ret.setGroupRivalTeams(new int[]{4,5,6});
		
		ret.team_offers = 2;
		ret.season = 0;
		return ret;
	}
	
	/// <summary>
	/// Pure group test competition with literal ids and normal difficulty. team_offers stays unset,
	/// so its rewards are not reduced.
	/// </summary>
	public static Competicion getTestTournament04(){
		Competicion ret = null;
		
		ret = new Competicion();		
		ret.nombre = LanguageHandler.CopaLatinoamericana+" 04";
		ret.nombre_boton = LanguageHandler.CopaLatinoamericana_Bt+" 04";
		ret.descripcion = LanguageHandler.CopaLatinoamericana_Txt;
		
		ret.difficulty = MatchControl.DIFFICULTY_NORMAL;
		ret.id = ID_TEST_TOURNAMENT04;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO;
		
		ret.setGroupRivalTeams(new int[]{8,9,10});
		ret.season = 0;
		return ret;
	}
	
	
	
	/// <summary>
	/// Campaign competition with fixed ids: three group rivals and four elimination rivals. season
	/// stays at 0, so its rewards read Season index 0.
	/// </summary>
	public static Competicion getCampaignInternationalTournament2014(){
		Competicion ret = null;
		
		ret = new Competicion();		
		ret.nombre = LanguageHandler.TorneoInternacionalNuevaGeneracion;
		ret.id = ID_CAMPAIGN_INTERNATIONAL_TOURNAMENT_2014;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;

		ret.setGroupRivalTeams(new int[]{10,11,12});
		ret.setEliminationTeams(new int[]{13,14,15,16});
		ret.hide_rivals_on_elimination = true;
		
		return ret;
	}
	
	/// <summary>
	/// Refreshes both halves of group_scores_txt for one match: index _match gets side 0's goals
	/// and index n + _match gets side 1's, where n is the rival count. An unsaved match shows the
	/// ASCII_NUM0 text on both sides.
	/// </summary>
	public virtual void updateGroupScoreText(int _match){
		if(group_scores[_match] == null){
			group_scores_txt[_match] = LanguageHandler.AsciiToString(LanguageHandler.ASCII_NUM0);
			group_scores_txt[this.group_rival_teams.Length + _match] = LanguageHandler.AsciiToString(LanguageHandler.ASCII_NUM0);
		}else{
			group_scores_txt[_match] = group_scores[_match].x + "";
			group_scores_txt[this.group_rival_teams.Length + _match] = group_scores[_match].y + "";
		}
	}
	/// <summary>
	/// _team picks the half, 0 or 1. With 3 rivals, side 1 of match 2 is at index 1 × 3 + 2 = 5.
	/// </summary>
	public virtual string getGroupScoreText(int _match, int _team){
		return group_scores_txt[_team*this.group_rival_teams.Length + _match];
	}


	/// <summary>
	/// Same two-half layout as the group text, with n taken from elimination_teams.Length.
	/// </summary>
	public virtual void updateEliminationScoreText(int _match){
		if(elimination_scores[_match] == null){
			elimination_scores_txt[_match] = LanguageHandler.AsciiToString(LanguageHandler.ASCII_NUM0);
			elimination_scores_txt[this.elimination_teams.Length + _match] = LanguageHandler.AsciiToString(LanguageHandler.ASCII_NUM0);
		}else{
			elimination_scores_txt[_match] = elimination_scores[_match].x + "";
			elimination_scores_txt[this.elimination_teams.Length + _match] = elimination_scores[_match].y + "";
		}
	}
	/// <summary>
	/// Same index formula as getGroupScoreText, with the elimination rival count as n.
	/// </summary>
	public virtual string getEliminationScoreText(int _match, int _team){
		return elimination_scores_txt[_team*this.elimination_teams.Length + _match];
	}

	/// <summary>
	/// Empty in this class; saveCurrentScore calls it after each stored score.
	/// </summary>
	public virtual void saveScoresToDisk(){

	}
	
	/// <summary>
	/// Empty in this class; processMatchEnd calls it after progress may have changed.
	/// </summary>
	public virtual void saveCompetitionProgressToDisk(){

	}
	
	/// <summary>
	/// Sets recovery flags for the 16 team-0 players: positions 0 to 10 from getPlayerFromTeam get
	/// false and positions 11 to 15 get true. Flags are stored by creation_index, so each player
	/// keeps a flag as long as that index does not change before the apply methods read it.
	/// </summary>
	public virtual void resetAfterCurrentMatchRecoverHealth(MatchControl _matchControl){
		PlayerControl player_control = null;
		int player_acum_health_penalty_id = 0;
		int i = 0;
		for(i=0; i<ACUM_HEALTH_PENALTY_LENGTH; i++){
			
			player_control = _matchControl.getPlayerFromTeam(0,i);
			
			player_acum_health_penalty_id = player_control.creation_index;
			
			if(i<11)
				after_current_match_recover_health[player_acum_health_penalty_id] = false;
			else
				after_current_match_recover_health[player_acum_health_penalty_id] = true;
		}
	}
	
	/// <summary>
	/// Resets the carried penalty to zero for every flagged player; unflagged players keep theirs.
	/// </summary>
	public virtual void applyAfterMatchAccumHealthRecovery(MatchControl _matchControl){
		PlayerControl player_control = null;
		int player_acum_health_penalty_id = 0;
		int i = 0;
		
		for(i=0; i<ACUM_HEALTH_PENALTY_LENGTH; i++){			
			player_control = _matchControl.getPlayerFromTeam(0,i);			
			player_acum_health_penalty_id = player_control.creation_index;
			
			if(after_current_match_recover_health[player_acum_health_penalty_id])
				acum_health_penalty[player_acum_health_penalty_id] = 0;
		}
	}
	
	/// <summary>
	/// Adds penalty only to players not flagged to recover. With one set of flags, each player is
	/// either cleared by applyAfterMatchAccumHealthRecovery or penalised here, never both.
	/// </summary>
	public virtual void applyAfterMatchAccumHealthPenalty(MatchControl _matchControl){
		PlayerControl player_control = null;
		int player_acum_health_penalty_id = 0;
		float current_health_penalty = 0;
		int i = 0;
		
		for(i=0; i<ACUM_HEALTH_PENALTY_LENGTH; i++){			
			player_control = _matchControl.getPlayerFromTeam(0,i);			
			player_acum_health_penalty_id = player_control.creation_index;
			
			if(!after_current_match_recover_health[player_acum_health_penalty_id]){				
				// The penalty is 0.1 × (100 − carried penalty − current health), with a floor of
				// 2. With 5 carried and health 60, that is 3.5, so the total becomes 8.5; with
				// health 90 it is 0.5, raised to 2, so the total becomes 7.
				current_health_penalty = CURRENT_HEALTH_TO_HEALTH_PENALTY_FACTOR*(100-acum_health_penalty[player_acum_health_penalty_id]-player_control.player_stats_control.current_health);
				
				if(current_health_penalty < 2)
					current_health_penalty = 2;
				
				acum_health_penalty[player_acum_health_penalty_id] += current_health_penalty;
			}
		}	
	}

	//Seasons
	public static Competicion getTournament0101(bool _full_data){
		// Season-one preseason league: a pure group of four rivals from the user's league with
		// level arguments 0, 0, 1, 1, each with a count of 0 or 1. With _full_data false, only the
		// group array is sized, but the user's team is still read from the main camera.
		Competicion ret = null;
		int league_id;

		ret = new Competicion();		
		ret.nombre = "LIGA DE PRETEMPORADA";
		ret.nombre_boton = "LIGA DE\nPRETEMPORADA";
		ret.descripcion = "";
		
		ret.season = 0;
		ret.difficulty = MatchControl.DIFFICULTY_TUTORIAL;
		ret.id = ID_SEASON01_COMPT01;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_EASY;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		if(_full_data)
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{league_id}, 
		    	new SimpleVector[]{
					new SimpleVector(0, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(0, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(1, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(1, UnityEngine.Random.Range(0, 2)),});
		else
			ret.group_rival_teams = new int[4];

		return ret;
	}
	
	/// <summary>
	/// Season-one local tournament in the combined structure, easy, with team_offers set.
	/// team_offers alone decides the 30% XP, and the special points drop by one. It has two group
	/// rivals at level 0 and three elimination rivals at levels 1, 1 and 2.
	/// </summary>
	public static Competicion getTournament0102(bool _full_data){
		Competicion ret = null;
		int league_id;
		int min_team_level;
		
		ret = new Competicion();		
		ret.nombre = "TORNEO LOCAL";
		ret.nombre_boton = "TORNEO\nLOCAL";
		ret.descripcion = "";
		
		ret.season = 0;
		ret.difficulty = MatchControl.DIFFICULTY_TUTORIAL;
		ret.id = ID_SEASON01_COMPT02;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_EASY;
		ret.team_offers = 2;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		min_team_level = League.getLeagueMinTeamLevel(league_id);				
		if(_full_data){
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{league_id}, 
				new SimpleVector[]{
					new SimpleVector(0, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(0, UnityEngine.Random.Range(0, 2)),});
			ret.setEliminationRivalTeamsByDifficultyLevel(new int[]{league_id}, 
				new SimpleVector[]{
					new SimpleVector(1, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(1, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),});
		}else{
			ret.group_rival_teams = new int[2];
			ret.elimination_teams = new int[3];
		}
		return ret;
	}
	
	/// <summary>
	/// Combined mini league with very easy difficulty and normal relative difficulty, so rewards
	/// are not reduced. Group levels are 0 and 1 and elimination levels 1 and 2, all from the
	/// user's league.
	/// </summary>
	public static Competicion getTournament0103(bool _full_data){
		Competicion ret = null;
		int league_id;
		int min_team_level;
		
		ret = new Competicion();		
		ret.nombre = "MINI LIGA LOCAL";
		ret.nombre_boton = "MINI LIGA\nLOCAL";
		ret.descripcion = "";
		
		ret.season = 0;
		ret.difficulty = MatchControl.DIFFICULTY_VERY_EASY;
		ret.id = ID_SEASON01_COMPT03;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_NORMAL;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		min_team_level = League.getLeagueMinTeamLevel(league_id);				
		if(_full_data){
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{league_id}, 
				new SimpleVector[]{
					new SimpleVector(0, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(1, UnityEngine.Random.Range(0, 2)),});
			ret.setEliminationRivalTeamsByDifficultyLevel(new int[]{league_id}, 
				new SimpleVector[]{
					new SimpleVector(1, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),});
		}else{
			ret.group_rival_teams = new int[2];
			ret.elimination_teams = new int[2];
		}
		return ret;
	}

	/// <summary>
	/// Season-two opener: a pure group of four rivals at levels 0 to 3 from the user's league, with
	/// easy relative difficulty. Season index 1 selects the second set of Season reward values.
	/// </summary>
	public static Competicion getTournament0201(bool _full_data){
		Competicion ret = null;
		int league_id;
		
		ret = new Competicion();		
		ret.nombre = "TORNEO DE APERTURA";
		ret.nombre_boton = "TORNEO DE\nAPERTURA";
		ret.descripcion = "";
		
		ret.season = 1;
		ret.difficulty = MatchControl.DIFFICULTY_VERY_EASY;
		ret.id = ID_SEASON02_COMPT01;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_EASY;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		if(_full_data)
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{league_id},
				new SimpleVector[]{
					new SimpleVector(0, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(1, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(3, UnityEngine.Random.Range(0, 2)),});		
		else
			ret.group_rival_teams = new int[4];
		
		return ret;
	}
	
	/// <summary>
	/// Combined competition from the user's league with group levels 1 and 2 and elimination levels
	/// 2 and 3; normal relative difficulty keeps full rewards.
	/// </summary>
	public static Competicion getTournament0202(bool _full_data){
		Competicion ret = null;
		int league_id;
		int min_team_level;
		
		ret = new Competicion();		
		ret.nombre = "MINI TORNEO NACIONAL";
		ret.nombre_boton = "MINI TORNEO\nNACIONAL";
		ret.descripcion = "";
		
		ret.season = 1;
		ret.difficulty = MatchControl.DIFFICULTY_EASY;
		ret.id = ID_SEASON02_COMPT02;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_NORMAL;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		min_team_level = League.getLeagueMinTeamLevel(league_id);				
		if(_full_data){
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{league_id}, 
					                                new SimpleVector[]{
						new SimpleVector(1, UnityEngine.Random.Range(0, 2)),
						new SimpleVector(2, UnityEngine.Random.Range(0, 2)),});
			ret.setEliminationRivalTeamsByDifficultyLevel(new int[]{league_id}, 
				new SimpleVector[]{
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(3, UnityEngine.Random.Range(0, 2)),});
		}else{
			ret.group_rival_teams = new int[2];
			ret.elimination_teams = new int[2];
		}
		return ret;
	}
	
	/// <summary>
	/// Combined competition, easy and with team_offers set. It has group levels 1 and 1 and
	/// elimination levels 2, 2 and 3, all from the user's league.
	/// </summary>
	public static Competicion getTournament0203(bool _full_data){
		Competicion ret = null;
		int league_id;
		int min_team_level;
		
		ret = new Competicion();		
		ret.nombre = "CAMPEONATO NACIONAL";
		ret.nombre_boton = "CAMPEONATO\nNACIONAL";
		ret.descripcion = "";
		
		ret.season = 1;
		ret.difficulty = MatchControl.DIFFICULTY_VERY_EASY;
		ret.id = ID_SEASON02_COMPT03;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_EASY;
		ret.team_offers = 2;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		min_team_level = League.getLeagueMinTeamLevel(league_id);				
		if(_full_data){
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{league_id}, 
					                                new SimpleVector[]{
						new SimpleVector(1, UnityEngine.Random.Range(0, 2)),
						new SimpleVector(1, UnityEngine.Random.Range(0, 2)),});
			ret.setEliminationRivalTeamsByDifficultyLevel(new int[]{league_id}, 
				new SimpleVector[]{
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(3, UnityEngine.Random.Range(0, 2)),});
		}else{
			ret.group_rival_teams = new int[2];
			ret.elimination_teams = new int[3];
		}
		return ret;
	}
	
	/// <summary>
	/// For each slot, draws rivals at random from League.COLOMBIA or League.ECUADOR instead of the
	/// user's league, with group levels 1 and 1 and elimination levels 2 and 3.
	/// </summary>
	public static Competicion getTournament0204(bool _full_data){
		Competicion ret = null;
		int league_id;
		int min_team_level;
		
		ret = new Competicion();		
		ret.nombre = "COPA REGIONAL";
		ret.nombre_boton = "COPA\nREGIONAL";
		ret.descripcion = "";
		
		ret.season = 1;
		ret.difficulty = MatchControl.DIFFICULTY_EASY;
		ret.id = ID_SEASON02_COMPT04;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_NORMAL;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		min_team_level = League.getLeagueMinTeamLevel(league_id);				
		if(_full_data){
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{League.COLOMBIA, League.ECUADOR},
					                                new SimpleVector[]{
						new SimpleVector(1, UnityEngine.Random.Range(0, 2)),
						new SimpleVector(1, UnityEngine.Random.Range(0, 2)),});
			ret.setEliminationRivalTeamsByDifficultyLevel(new int[]{League.COLOMBIA, League.ECUADOR},
				new SimpleVector[]{
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(3, UnityEngine.Random.Range(0, 2)),});
		}else{
			ret.group_rival_teams = new int[2];
			ret.elimination_teams = new int[2];
		}
		return ret;
	}
	
	/// <summary>
	/// Combined competition from the user's league with group levels 1 and 1 and elimination levels
	/// 2 and 3. With _full_data false, the arrays are sized by length only.
	/// </summary>
	public static Competicion getTournament0205(bool _full_data){
		Competicion ret = null;
		int league_id;
		int min_team_level;
		
		ret = new Competicion();		
		ret.nombre = "SUPER COPA LOCAL";
		ret.nombre_boton = "SUPER COPA\nLOCAL";
		ret.descripcion = "";
		
		ret.season = 1;
		ret.difficulty = MatchControl.DIFFICULTY_EASY;
		ret.id = ID_SEASON02_COMPT05;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_NORMAL;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		min_team_level = League.getLeagueMinTeamLevel(league_id);				
		if(_full_data){
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{league_id},
					                                new SimpleVector[]{
						new SimpleVector(1, UnityEngine.Random.Range(0, 2)),
						new SimpleVector(1, UnityEngine.Random.Range(0, 2)),});
			ret.setEliminationRivalTeamsByDifficultyLevel(new int[]{league_id}, 					   							
				new SimpleVector[]{
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(3, UnityEngine.Random.Range(0, 2)),});
		}else{
			ret.group_rival_teams = new int[2];
			ret.elimination_teams = new int[3];
		}
		return ret;
	}
	
	/// <summary>
	/// Season-three opener: a pure group of four rivals from the user's league at levels 2, 2, 3
	/// and 3, easy, with season index 2.
	/// </summary>
	public static Competicion getTournament0301(bool _full_data){
		Competicion ret = null;
		int league_id;
		
		ret = new Competicion();		
		ret.nombre = "TORNEO PREPARATORIO ";
		ret.nombre_boton = "TORNEO\nPREPARATORIO";
		ret.descripcion = "";
		
		ret.season = 2;
		ret.difficulty = MatchControl.DIFFICULTY_VERY_EASY;
		ret.id = ID_SEASON03_COMPT01;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_EASY;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		if(_full_data)
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{league_id}, 
		        new SimpleVector[]{
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(3, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(3, UnityEngine.Random.Range(0, 2)),});		
		else
			ret.group_rival_teams = new int[4];		

		return ret;
	}
	
	/// <summary>
	/// Group rivals come from Colombia or Ecuador at level 3; elimination rivals come only from
	/// League.ARGENTINA at level 0.
	/// </summary>
	public static Competicion getTournament0302(bool _full_data){
		Competicion ret = null;
		int league_id;
		int min_team_level;
		
		ret = new Competicion();		
		ret.nombre = "COPA SUBCONTINENTAL";
		ret.nombre_boton = "COPA\nSUBCONTINENTAL";
		ret.descripcion = "";
		
		ret.season = 2;
		ret.difficulty = MatchControl.DIFFICULTY_EASY;
		ret.id = ID_SEASON03_COMPT02;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_NORMAL;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		min_team_level = League.getLeagueMinTeamLevel(league_id);				
		if(_full_data){
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{League.COLOMBIA, League.ECUADOR},
				new SimpleVector[]{
					new SimpleVector(3, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(3, UnityEngine.Random.Range(0, 2)),});
			ret.setEliminationRivalTeamsByDifficultyLevel(new int[]{League.ARGENTINA}, 
				new SimpleVector[]{
					new SimpleVector(0, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(0, UnityEngine.Random.Range(0, 2)),});
		}else{
			ret.group_rival_teams = new int[2];
			ret.elimination_teams = new int[2];
		}
		return ret;
	}
	
	/// <summary>
	/// Like the previous factory but easy and with team_offers set: three group rivals from
	/// Colombia or Ecuador at levels 2, 2 and 3, and two from League.ARGENTINA at level 0.
	/// </summary>
	public static Competicion getTournament0303(bool _full_data){
		Competicion ret = null;
		int league_id;
		int min_team_level;
		
		ret = new Competicion();		
		ret.nombre = "TORNEO SUBCONTINENTAL";
		ret.nombre_boton = "TORNEO\nSUBCONTINENTAL";
		ret.descripcion = "";
		
		ret.season = 2;
		ret.difficulty = MatchControl.DIFFICULTY_VERY_EASY;
		ret.id = ID_SEASON03_COMPT03;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_EASY;
		ret.team_offers = 2;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		min_team_level = League.getLeagueMinTeamLevel(league_id);				
		if(_full_data){
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{League.COLOMBIA, League.ECUADOR}, 
				new SimpleVector[]{
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(3, UnityEngine.Random.Range(0, 2)),});
			ret.setEliminationRivalTeamsByDifficultyLevel(new int[]{League.ARGENTINA}, 
				new SimpleVector[]{
					new SimpleVector(0, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(0, UnityEngine.Random.Range(0, 2)),});
		}else{
			ret.group_rival_teams = new int[3];
			ret.elimination_teams = new int[2];
		}
		return ret;
	}
	
	/// <summary>
	/// The one pure elimination factory: four rivals from the user's league.
	/// setEliminationTeamsPlusLevel then sets every plus level to 3, and it must follow the picker
	/// call because that call allocates a zeroed plus-level array.
	/// </summary>
	public static Competicion getTournament0304(bool _full_data){
		Competicion ret = null;
		int league_id;
		int min_team_level;
		
		ret = new Competicion();		
		ret.nombre = "SUPER COPA NACIONAL";
		ret.nombre_boton = "SUPER COPA\nNACIONAL";
		ret.descripcion = "";
		
		ret.season = 2;
		ret.difficulty = MatchControl.DIFFICULTY_EASY;
		ret.id = ID_SEASON03_COMPT04;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_ELIMINACION;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_NORMAL;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		min_team_level = League.getLeagueMinTeamLevel(league_id);				
		if(_full_data){
			ret.setEliminationRivalTeamsByDifficultyLevel(new int[]{league_id}, 
				new SimpleVector[]{
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(3, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(3, UnityEngine.Random.Range(0, 2)),});
			ret.setEliminationTeamsPlusLevel(new int[]{3, 3, 3, 3});
		}else{
			ret.group_rival_teams = new int[0];
			ret.elimination_teams = new int[3];
		}
		return ret;
	}
	
	/// <summary>
	/// Same rival pattern as the previous combined factory, but with normal relative difficulty and
	/// no team_offers, so rewards are not reduced.
	/// </summary>
	public static Competicion getTournament0305(bool _full_data){
		Competicion ret = null;
		int league_id;
		int min_team_level;
		
		ret = new Competicion();		
		ret.nombre = "COPA\nSUBCONTINENTAL";
		ret.nombre_boton = "COPA\nSUBCONTINENTAL";
		ret.descripcion = "";
		
		ret.season = 2;
		ret.difficulty = MatchControl.DIFFICULTY_EASY;
		ret.id = ID_SEASON03_COMPT05;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_NORMAL;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		min_team_level = League.getLeagueMinTeamLevel(league_id);				
		if(_full_data){
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{League.COLOMBIA, League.ECUADOR}, 
				new SimpleVector[]{
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(3, UnityEngine.Random.Range(0, 2)),});
			ret.setEliminationRivalTeamsByDifficultyLevel(new int[]{League.ARGENTINA}, 
				new SimpleVector[]{
					new SimpleVector(0, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(0, UnityEngine.Random.Range(0, 2)),});	
		}else{
			ret.group_rival_teams = new int[2];
			ret.elimination_teams = new int[2];
		}
		return ret;
	}

	/// <summary>
	/// Pure group of four rivals from the user's league at levels 0, 0, 1 and 2, easy, under the
	/// ID_SEASON04_COMPT01 id.
	/// </summary>
	public static Competicion getTournament0401(bool _full_data){
		Competicion ret = null;
		int league_id;
		
		ret = new Competicion();		
		ret.nombre = "TORNEO DE APERTURA";
		ret.nombre_boton = "TORNEO DE\nAPERTURA";
		ret.descripcion = "";
		
		ret.season = 1;
		ret.difficulty = MatchControl.DIFFICULTY_VERY_EASY;
		ret.id = ID_SEASON04_COMPT01;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_EASY;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		if(_full_data)
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{league_id},
				new SimpleVector[]{
					new SimpleVector(0, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(0, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(1, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),});	
		else
			ret.group_rival_teams = new int[4];
		
		return ret;
	}
	
	/// <summary>
	/// Combined competition from the user's league: group levels 0 and 1, elimination levels 2 and
	/// 2, normal relative difficulty.
	/// </summary>
	public static Competicion getTournament0402(bool _full_data){
		Competicion ret = null;
		int league_id;
		int min_team_level;
		
		ret = new Competicion();		
		ret.nombre = "MINI TORNEO NACIONAL";
		ret.nombre_boton = "MINI TORNEO\nNACIONAL";
		ret.descripcion = "";
		
		ret.season = 1;
		ret.difficulty = MatchControl.DIFFICULTY_EASY;
		ret.id = ID_SEASON04_COMPT02;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_NORMAL;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		min_team_level = League.getLeagueMinTeamLevel(league_id);				
		if(_full_data){
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{league_id}, 
					                                new SimpleVector[]{
						new SimpleVector(0, UnityEngine.Random.Range(0, 2)),
						new SimpleVector(1, UnityEngine.Random.Range(0, 2)),});
			ret.setEliminationRivalTeamsByDifficultyLevel(new int[]{league_id}, 
				new SimpleVector[]{
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),});
		}else{
			ret.group_rival_teams = new int[2];
			ret.elimination_teams = new int[2];
		}
		return ret;
	}
	
	/// <summary>
	/// Combined competition, easy and with team_offers set: group levels 0 and 0, elimination
	/// levels 1, 1 and 2 from the user's league.
	/// </summary>
	public static Competicion getTournament0403(bool _full_data){
		Competicion ret = null;
		int league_id;
		int min_team_level;
		
		ret = new Competicion();		
		ret.nombre = "CAMPEONATO NACIONAL";
		ret.nombre_boton = "CAMPEONATO\nNACIONAL";
		ret.descripcion = "";
		
		ret.season = 1;
		ret.difficulty = MatchControl.DIFFICULTY_VERY_EASY;
		ret.id = ID_SEASON04_COMPT03;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_EASY;
		ret.team_offers = 2;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		min_team_level = League.getLeagueMinTeamLevel(league_id);				
		if(_full_data){
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{league_id},
				new SimpleVector[]{
					new SimpleVector(0, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(0, UnityEngine.Random.Range(0, 2)),});
			ret.setEliminationRivalTeamsByDifficultyLevel(new int[]{league_id}, 
				new SimpleVector[]{
					new SimpleVector(1, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(1, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),});
		}else{
			ret.group_rival_teams = new int[2];
			ret.elimination_teams = new int[3];
		}
		
		return ret;
	}
	
	/// <summary>
	/// Rivals come from Colombia or Ecuador. setGroupTeamsPlusLevel gives the two group rivals plus
	/// levels 6 and 5, and it runs after the group picks so that they do not overwrite it.
	/// </summary>
	public static Competicion getTournament0404(bool _full_data){
		Competicion ret = null;
		int league_id;
		int min_team_level;
		
		ret = new Competicion();		
		ret.nombre = "COPA REGIONAL";
		ret.nombre_boton = "COPA\nREGIONAL";
		ret.descripcion = "";
		
		ret.season = 1;
		ret.difficulty = MatchControl.DIFFICULTY_EASY;
		ret.id = ID_SEASON04_COMPT04;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_NORMAL;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		min_team_level = League.getLeagueMinTeamLevel(league_id);				
		if(_full_data){
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{League.COLOMBIA, League.ECUADOR},
					                                new SimpleVector[]{
						                                        new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
						                                        new SimpleVector(3, UnityEngine.Random.Range(0, 2)),});
			ret.setGroupTeamsPlusLevel(new int[]{6,5});
			ret.setEliminationRivalTeamsByDifficultyLevel(new int[]{League.COLOMBIA, League.ECUADOR},
				new SimpleVector[]{
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(3, UnityEngine.Random.Range(0, 2)),});
			float val = UnityEngine.Random.value;
		}else{
			ret.group_rival_teams = new int[2];
			ret.elimination_teams = new int[2];
		}
		
		return ret;
	}
	
	/// <summary>
	/// Combined competition from the user's league: group levels 0 and 1, elimination levels 2 and
	/// 2, normal relative difficulty.
	/// </summary>
	public static Competicion getTournament0405(bool _full_data){
		Competicion ret = null;
		int league_id;
		int min_team_level;
		
		ret = new Competicion();		
		ret.nombre = "SUPER COPA LOCAL";
		ret.nombre_boton = "SUPER COPA\nLOCAL";
		ret.descripcion = "";
		
		ret.season = 1;
		ret.difficulty = MatchControl.DIFFICULTY_EASY;
		ret.id = ID_SEASON04_COMPT05;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_NORMAL;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		min_team_level = League.getLeagueMinTeamLevel(league_id);
		if(_full_data){
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{league_id},
					                                new SimpleVector[]{
						                                        new SimpleVector(0, UnityEngine.Random.Range(0, 2)),
						                                        new SimpleVector(1, UnityEngine.Random.Range(0, 2)),});
			ret.setEliminationRivalTeamsByDifficultyLevel(new int[]{league_id}, 					   													   												
				new SimpleVector[]{
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),});
		}else{
			ret.group_rival_teams = new int[2];
			ret.elimination_teams = new int[3];
		}
		return ret;
	}
	
	/// <summary>
	/// Same shape as the regional cup: rivals from Colombia or Ecuador, group plus levels 6 and 5
	/// set after the picks, and elimination levels 2 and 3.
	/// </summary>
	public static Competicion getTournament0406(bool _full_data){
		Competicion ret = null;
		int league_id;
		int min_team_level;
		
		ret = new Competicion();		
		ret.nombre = "MINI-LIGA REGIONAL";
		ret.nombre_boton = "MINI-LIGA\nREGIONAL";
		ret.descripcion = "";
		
		ret.season = 1;
		ret.difficulty = MatchControl.DIFFICULTY_EASY;
		ret.id = ID_SEASON04_COMPT06;
		ret.keep_locked_version = false;
		ret.estructura = Competicion.ESTRUCTURA_GRUPO_ELIMINACION;
		ret.relative_difficulty = Competicion.REL_DIFFICULTY_NORMAL;

		league_id = League.getLeagueIdFromTeam(((MatchControl)Camera.main.GetComponent(typeof(MatchControl))).user_character.team);
		min_team_level = League.getLeagueMinTeamLevel(league_id);
			
		if(_full_data){						
			ret.setGroupRivalTeamsByDifficultyLevel(new int[]{League.COLOMBIA, League.ECUADOR},
					                                new SimpleVector[]{
						                                        new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
						                                        new SimpleVector(3, UnityEngine.Random.Range(0, 2)),});
			ret.setGroupTeamsPlusLevel(new int[]{6,5});
			ret.setEliminationRivalTeamsByDifficultyLevel(new int[]{League.COLOMBIA, League.ECUADOR},
				new SimpleVector[]{
					new SimpleVector(2, UnityEngine.Random.Range(0, 2)),
					new SimpleVector(3, UnityEngine.Random.Range(0, 2)),});
			float val = UnityEngine.Random.value;

		}else{
			ret.group_rival_teams = new int[2];
			ret.elimination_teams = new int[2];
		}
		
		return ret;
	}
	

	/// <summary>
	/// Rebuilds a season tournament from its id with full data, so each call picks new random
	/// rivals. Ids match by hundred, and the result takes the exact requested id: 1150 rebuilds the
	/// ID_SEASON02_COMPT02 tournament with id 1150. Only the ids checked below are mapped; any
	/// other id returns null.
	/// </summary>
	public static Competicion getTournamentById(int _id){
		Competicion ret = null;

		if(Competicion.compareTournamentId(_id, ID_SEASON01_COMPT01)){
			ret = doGetTournament(getTournament0101(true), _id);
			
		}else if(Competicion.compareTournamentId(_id, ID_SEASON01_COMPT02)){
			ret = doGetTournament(getTournament0102(true), _id);
			
		}else if(Competicion.compareTournamentId(_id, ID_SEASON01_COMPT03)){
			ret = doGetTournament(getTournament0103(true), _id);
			
		}else if(Competicion.compareTournamentId(_id, ID_SEASON02_COMPT01)){
			ret = doGetTournament(getTournament0201(true), _id);
			
		}else if(Competicion.compareTournamentId(_id, ID_SEASON02_COMPT02)){
			ret = doGetTournament(getTournament0202(true), _id);
			
		}else if(Competicion.compareTournamentId(_id, ID_SEASON02_COMPT03)){
			ret = doGetTournament(getTournament0203(true), _id);
			
		}else if(Competicion.compareTournamentId(_id, ID_SEASON02_COMPT04)){
			ret = doGetTournament(getTournament0204(true), _id);
			
		}else if(Competicion.compareTournamentId(_id, ID_SEASON02_COMPT05)){
			ret = doGetTournament(getTournament0205(true), _id);
			
		}else if(Competicion.compareTournamentId(_id, ID_SEASON03_COMPT01)){
			ret = doGetTournament(getTournament0301(true), _id);
			
		}else if(Competicion.compareTournamentId(_id, ID_SEASON03_COMPT02)){
			ret = doGetTournament(getTournament0302(true), _id);
			
		}else if(Competicion.compareTournamentId(_id, ID_SEASON03_COMPT03)){
			ret = doGetTournament(getTournament0303(true), _id);
			
		}else if(Competicion.compareTournamentId(_id, ID_SEASON03_COMPT04)){
			ret = doGetTournament(getTournament0304(true), _id);
			
		}else if(Competicion.compareTournamentId(_id, ID_SEASON03_COMPT05)){
			ret = doGetTournament(getTournament0305(true), _id);
			
		}
		
		return ret;
	}
	
	/// <summary>
	/// Overwrites the factory's id with the requested one and returns the same instance.
	/// </summary>
	public static Competicion doGetTournament(Competicion _tournament, int _id){
		_tournament.id = _id;
		return _tournament;
	}

	/// <summary>
	/// Integer division groups ids by hundred: 523 and 500 both give 5 and match, while 600 gives 6
	/// and does not.
	/// </summary>
	public static bool compareTournamentId(int _id01, int _id02){
		return (_id01 / 100) == (_id02 / 100);
	}

	/// <summary>
	/// Writes each field followed by a colon, in the order FromString reads them: the tag COM1,
	/// nombre, id, estructura and phase; then the group count, ids, plus levels, scores and current
	/// match; then the same five for elimination; then the hide flag, difficulty, relative
	/// difficulty, season and won flag; and finally the 16 health penalties.
	/// </summary>
	public override string ToString(){
		string str = null;
		const string separator = ":";
		int i = 0;
		
		string str_aux = "";
		
		str_aux = "COM1";
		
		// str starts as null; C# string concatenation treats a null operand as empty, so the first
		// += works.
		str += str_aux + separator;
		str += nombre + separator;
		str += id + separator;
		str += estructura + separator;
		str += phase + separator;
		
		
		//groups
		int length = this.group_rival_teams.Length;
		str += length + separator;
		for(i=0; i<length; i++)
			str += group_rival_teams[i] + separator;
		
		str_aux = "";
		for(i=0; i<length; i++)
			str_aux += group_teams_plus_level[i] + separator;			
		str += str_aux;
		
		// An unsaved score takes one field, -1, while a saved score takes two, x then y, so the
		// record's length depends on how many matches were played. FromString reads one field and
		// only reads a second when the first is not -1.
		for(i=0; i<length; i++){
			if(group_scores[i] == null){
				str += "-1" + separator;
			}else{
				str += group_scores[i].x + separator;
				str += group_scores[i].y + separator;
			}
		}
		
		str += current_group_match + separator;
		
		//elimination
		if(this.estructura == Competicion.ESTRUCTURA_GRUPO)
			str += "0" + separator + "0" + separator;
		else{
			length = this.elimination_teams.Length;
			str_aux = length + separator;
			for(i=0; i<length; i++)
				str_aux += elimination_teams[i] + separator;
			str += str_aux;
						
			str_aux = "";
			for(i=0; i<length; i++)
				str_aux += elimination_teams_plus_level[i] + separator;			
			str += str_aux;
			
			for(i=0; i<length; i++){
				if(this.elimination_scores[i] == null){
					str += "-1" + separator;
				}else{
					str += elimination_scores[i].x + separator;
					str += elimination_scores[i].y + separator;
				}
			}
			
			str += current_elimination_match + separator;
		}
		
		if(this.hide_rivals_on_elimination)
			str += "1" + separator;
		else
			str += "0" + separator;
		
		str += difficulty + separator;
		str += relative_difficulty + separator;
		str += season + separator;
		
		if(user_won_competition)
			str += "1" + separator;
		else
			str += "0" + separator;
		
		str_aux = "";
		for(i=0; i<acum_health_penalty.Length; i++)
			str_aux += acum_health_penalty[i] + separator;
		str += str_aux;
		
		return str;
	}
	
	/// <summary>
	/// Rebuilds a competition from ToString output, starting from a fresh constructor instance.
	/// Fields the record lacks keep their defaults: team_offers is -1, selected_phase and
	/// selected_match are 0, and the recovery flags are false. A null string returns that default
	/// instance unchanged.
	/// </summary>
	public static Competicion FromString(string _string){
		Competicion ret = new Competicion();
		
		string[] vfields = null;
		int acum_num_teams_competitions = 0;
		int num_teams = 0;
		int i = 0;
		int j = 0;
		int temp_score = 0;

		if(_string == null)
			return ret;
		
		// Splits on the colon character. Field 0 holds the COM1 tag and is skipped without being
		// checked.
		vfields = _string.Split(":"[0]);
		
		if(vfields.Length == 0)
			return ret;
		
		ret.nombre = vfields[1];
		ret.id = int.Parse(vfields[2]);
		ret.estructura = int.Parse(vfields[3]);
		ret.phase = int.Parse(vfields[4]);
		
		//group rival teams
		num_teams = int.Parse(vfields[5]);
		ret.group_rival_teams = new int[num_teams];
		ret.group_teams_plus_level = new int[num_teams];

		// acum_num_teams_competitions is a cursor over the fields. The header fills indices 0 to
		// 5, so variable data starts at 6: with two group rivals, their ids sit at 6 and 7, their
		// plus levels at 8 and 9, and their scores start at 10.
		acum_num_teams_competitions = 6;
		for(i=0; i<num_teams; i++){
			ret.group_rival_teams[i] = int.Parse(vfields[acum_num_teams_competitions]);
			acum_num_teams_competitions += 1;
		}
		for(i=0; i<num_teams; i++){
			ret.group_teams_plus_level[i] = int.Parse(vfields[acum_num_teams_competitions]);
			acum_num_teams_competitions += 1;
		}
																	
		ret.group_scores = new SimpleVector[num_teams];
		ret.group_scores_txt = new string[2*num_teams];
		for(i=0; i<num_teams; i++){
			temp_score = int.Parse(vfields[acum_num_teams_competitions]);
			acum_num_teams_competitions += 1;
			// -1 marks an unsaved score and uses one field; otherwise the next field is y and the
			// cursor moves twice, mirroring ToString.
			if(temp_score != -1){
				ret.group_scores[i] = new SimpleVector();
				ret.group_scores[i].x = temp_score;			
				ret.group_scores[i].y = int.Parse(vfields[acum_num_teams_competitions]);					
				acum_num_teams_competitions += 1;
				
				ret.updateGroupScoreText(i);
			}		
		}
											
		ret.current_group_match = int.Parse(vfields[acum_num_teams_competitions]);
		acum_num_teams_competitions += 1;
		
		/*elimination*/	
		num_teams = int.Parse(vfields[acum_num_teams_competitions]);
		ret.elimination_teams = new int[num_teams];
		ret.elimination_teams_plus_level = new int[num_teams];
		acum_num_teams_competitions += 1;
		for(i=0; i<num_teams; i++){
			ret.elimination_teams[i] = int.Parse(vfields[acum_num_teams_competitions]);
			acum_num_teams_competitions += 1;
		}
		for(i=0; i<num_teams; i++){
			ret.elimination_teams_plus_level[i] = int.Parse(vfields[acum_num_teams_competitions]);
			acum_num_teams_competitions += 1;
		}
		ret.elimination_scores = new SimpleVector[num_teams];
		ret.elimination_scores_txt = new string[2*num_teams];
		for(i=0; i<num_teams; i++){
			temp_score = int.Parse(vfields[acum_num_teams_competitions]);
			acum_num_teams_competitions += 1;
			if(temp_score != -1){
				ret.elimination_scores[i] = new SimpleVector();
				ret.elimination_scores[i].x = temp_score;			
				ret.elimination_scores[i].y = int.Parse(vfields[acum_num_teams_competitions]);					
				acum_num_teams_competitions += 1;
				
				ret.updateEliminationScoreText(i);
			}		
		}


		// After the elimination block, single fields follow in ToString's order: the current
		// elimination match, the hide flag, difficulty, relative difficulty, season and the won
		// flag, each moving the cursor by one.
		ret.current_elimination_match = int.Parse(vfields[acum_num_teams_competitions]);
		acum_num_teams_competitions += 1;
	
		//hide_rivals_on_elimination
		if(int.Parse(vfields[acum_num_teams_competitions]) == 1)
			ret.hide_rivals_on_elimination = true;
		acum_num_teams_competitions += 1;
		
		//dificulty
		ret.difficulty = int.Parse(vfields[acum_num_teams_competitions]);
		acum_num_teams_competitions += 1;
				
		ret.relative_difficulty = int.Parse(vfields[acum_num_teams_competitions]);
		acum_num_teams_competitions += 1;

		ret.season = int.Parse(vfields[acum_num_teams_competitions]);
		acum_num_teams_competitions += 1;
		
		if(int.Parse(vfields[acum_num_teams_competitions]) == 1)
			ret.user_won_competition = true;
		acum_num_teams_competitions += 1;

		// Reads exactly ACUM_HEALTH_PENALTY_LENGTH values into the array the constructor
		// allocated. The empty field after ToString's trailing colon is never read.
		for(i=0; i<ret.acum_health_penalty.Length; i++){
			ret.acum_health_penalty[i] = float.Parse(vfields[acum_num_teams_competitions]);
			acum_num_teams_competitions += 1;
		}
						
		return ret;
	}
}

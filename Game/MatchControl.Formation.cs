/*
 * Sets up each team's formation and the line structure built from it, creates and removes the
 * crowd props, and spawns, textures and fills the stats of 16 player objects per team. A team's
 * formation comes from its default strategy data, which for team 0 may be replaced by the active
 * game mode's stored choice. assignFormation copies the formation into the default, defensive and
 * finalization configurations, and in training mode writes it back to that mode's store. Line data
 * lives in shared arrays with seven slots per team starting at 7*team. Player slots use 11*team+i
 * for starters and 22+5*team for substitutes. The config*Line methods must run in order, because
 * each line's first player is derived from the line before it.
 */
using UnityEngine;

public partial class MatchControl : MonoBehaviour
{
	/// <summary>
	/// Copies team 0's default strategy into the campaign fields: the formation plus the defence,
	/// midfield and forward styles. loadTeamFormation reads those fields for team 0 when the game
	/// is in campaign mode.
	/// </summary>
	public void loadCampaignDefaultTeamFormation()
	{
		Teams teams;
		TeamStrategyData default_strategy_data;
		
		teams = (Teams)gameObject.GetComponent(typeof(Teams));
		
		default_strategy_data = Teams.getTeamStrategyData(gameControl.team_id[0]);
		
		setCampaignTeamFormation(default_strategy_data.formation, default_strategy_data.df_style, default_strategy_data.mf_style, default_strategy_data.fw_style);
		
	}
	
	/// <summary>
	/// Stores the campaign formation that loadTeamFormation reads for team 0 when game_mode is
	/// GAME_MODE_CAMPAIGN. assignFormation also calls it in training mode, so a choice made there
	/// is kept for later matches.
	/// </summary>
	public void setCampaignTeamFormation(int _formation, int _df_style, int _mf_style, int _fw_style)
	{
		campaign_team_formation = _formation;
		campaign_team_df_style = _df_style;
		campaign_team_mf_style = _mf_style;
		campaign_team_fw_style = _fw_style;
	}
	
	/// <summary>
	/// These three setters are used by the assign*Style methods in training mode. They change only
	/// the stored campaign value, not the live formation data of either team.
	/// </summary>
	public void setCampaignFwStyle(int _style)
	{
		campaign_team_fw_style = _style;
	}
	
	public void setCampaignMfStyle(int _style)
	{
		campaign_team_mf_style = _style;
	}
	
	public void setCampaignDfStyle(int _style)
	{
		campaign_team_df_style = _style;
	}
	
	
	/// <summary>
	/// Builds a team's display data and live formation in a fixed order: default strategy, optional
	/// override for team 0, copy into all three configuration modes, line expansion reset,
	/// finalization adjustments, then expansion boosts. resetLineExpansion must come before
	/// calcLinesExpansion, or boosts left by a previous formation stay in place.
	/// calcFormationChangesFinalization must come after assignFormation, which overwrites the
	/// finalization mode with the plain formation.
	/// </summary>
	public void loadTeamFormation(int _team)
	{
		Teams teams;
		
		teams = (Teams)gameObject.GetComponent(typeof(Teams));
		
		team_name[_team] = Teams.team_names[gameControl.team_id[_team]];
		
		team_short_name[_team] = Teams.team_short_names[gameControl.team_id[_team]];
		// The shirt icon is chosen by the team's main uniform colour index, not by the team id.
		img_camiseta_icon[_team] = teams.img_camiseta_icon[gameControl.team_uniform_data[_team].uniform_main_color_index];		
		
		
		// Loaded for both teams, but only team 0 then has its four fields replaced from the
		// current mode's stored choice, so in this method team 1 keeps its default strategy.
		team_strategy_data_default_list[_team] = Teams.getTeamStrategyData(gameControl.team_id[_team]);
		if(_team==0)
		{
			// The modes are tested one after another; a mode that is not listed keeps the team's
			// default strategy data.
			if(gameControl.game_mode == GameControl.GAME_MODE_CARRERA)
			{
				team_strategy_data_default_list[0].formation = carrera.team_formation;
				team_strategy_data_default_list[0].df_style = carrera.team_df_style;
				team_strategy_data_default_list[0].mf_style = carrera.team_mf_style;
				team_strategy_data_default_list[0].fw_style = carrera.team_fw_style;				
			}
			else if(gameControl.game_mode == GameControl.GAME_MODE_LATAM2015)
			{
				team_strategy_data_default_list[0].formation = latam2015.team_formation;
				team_strategy_data_default_list[0].df_style = latam2015.team_df_style;
				team_strategy_data_default_list[0].mf_style = latam2015.team_mf_style;
				team_strategy_data_default_list[0].fw_style = latam2015.team_fw_style;				
			}			
			else if(gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018)
			{
				team_strategy_data_default_list[0].formation = qualifiers2018.team_formation;
				team_strategy_data_default_list[0].df_style = qualifiers2018.team_df_style;
				team_strategy_data_default_list[0].mf_style = qualifiers2018.team_mf_style;
				team_strategy_data_default_list[0].fw_style = qualifiers2018.team_fw_style;				
			}						
			else if(gameControl.game_mode == GameControl.GAME_MODE_CAMPAIGN)
			{
				// Campaign values are the ones last written by setCampaignTeamFormation,
				// loadCampaignDefaultTeamFormation or the campaign style setters.
				team_strategy_data_default_list[0].formation = campaign_team_formation;
				team_strategy_data_default_list[0].df_style = campaign_team_df_style;
				team_strategy_data_default_list[0].mf_style = campaign_team_mf_style;
				team_strategy_data_default_list[0].fw_style = campaign_team_fw_style;				
			}				
			else team_strategy_data_default_list[_team] = Teams.getTeamStrategyData(gameControl.team_id[_team]);
		}
		
		// Marks the default configuration as the one in use before the formation data for all
		// modes is written.
		current_team_formation_config[_team] = FormationData.CONFIG_MODE_DEFAULT;
		
		// Writes the same formation into the default, defensive and finalization modes; in
		// training mode this also stores it back into the current mode's saved formation.
		assignFormation(_team, team_strategy_data_default_list[_team].formation, team_strategy_data_default_list[_team].df_style, team_strategy_data_default_list[_team].mf_style, team_strategy_data_default_list[_team].fw_style);
		resetLineExpansion(_team);
		// Runs after assignFormation so the finalization mode is derived from the default mode
		// just written.
		calcFormationChangesFinalization(_team);
		calcLinesExpansion(_team);
	}
	
	
	/// <summary>
	/// Restores the team's default strategy without the team 0 mode override, the line expansion
	/// reset or the finalization adjustments that loadTeamFormation applies. Because
	/// assignFormation saves in training mode, calling this there also overwrites the mode's stored
	/// formation with the default one.
	/// </summary>
	public void resetTeamFormation(int _team)
	{
		Teams teams;
		
		teams = (Teams)gameObject.GetComponent(typeof(Teams));		
				
		team_strategy_data_default_list[_team] = Teams.getTeamStrategyData(gameControl.team_id[_team]);
		assignFormation(_team, team_strategy_data_default_list[_team].formation, team_strategy_data_default_list[_team].df_style, team_strategy_data_default_list[_team].mf_style, team_strategy_data_default_list[_team].fw_style);

	}
	
	
	/// <summary>
	/// All three configuration modes get identical values here; only
	/// calcFormationChangesFinalization later makes the finalization mode differ. The training-mode
	/// save depends only on game_mode, not on _team.
	/// </summary>
	public void assignFormation(int _team, int _general_formation, int _df_style, int _mf_style, int _fw_style)
	{
		setTeamFormationData(_team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_DEFAULT, _general_formation);
		setTeamFormationData(_team, FormationData.INFO_FORMATION_DF, FormationData.CONFIG_MODE_DEFAULT, _df_style);
		setTeamFormationData(_team, FormationData.INFO_FORMATION_MF, FormationData.CONFIG_MODE_DEFAULT, _mf_style);
		setTeamFormationData(_team, FormationData.INFO_FORMATION_FW, FormationData.CONFIG_MODE_DEFAULT, _fw_style);

		setTeamFormationData(_team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_DEFENSIVE, _general_formation);
		setTeamFormationData(_team, FormationData.INFO_FORMATION_DF, FormationData.CONFIG_MODE_DEFENSIVE, _df_style);
		setTeamFormationData(_team, FormationData.INFO_FORMATION_MF, FormationData.CONFIG_MODE_DEFENSIVE, _mf_style);
		setTeamFormationData(_team, FormationData.INFO_FORMATION_FW, FormationData.CONFIG_MODE_DEFENSIVE, _fw_style);

		setTeamFormationData(_team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_FINALIZATION, _general_formation);
		setTeamFormationData(_team, FormationData.INFO_FORMATION_DF, FormationData.CONFIG_MODE_FINALIZATION, _df_style);
		setTeamFormationData(_team, FormationData.INFO_FORMATION_MF, FormationData.CONFIG_MODE_FINALIZATION, _mf_style);
		setTeamFormationData(_team, FormationData.INFO_FORMATION_FW, FormationData.CONFIG_MODE_FINALIZATION, _fw_style);		

		// Outside training mode the per-mode stores are left as they are, so only the live
		// formation data changes.
		if(gameControl.training_mode)
		{
			if(gameControl.game_mode == GameControl.GAME_MODE_CARRERA) setCarreraTeamFormation(_general_formation, _df_style, _mf_style, _fw_style);				
			else if(gameControl.game_mode == GameControl.GAME_MODE_LATAM2015) setLatam2015TeamFormation(_general_formation, _df_style, _mf_style, _fw_style);				
			else if(gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018) setQualifiers2018TeamFormation(_general_formation, _df_style, _mf_style, _fw_style);				
			else if(gameControl.game_mode == GameControl.GAME_MODE_CAMPAIGN) setCampaignTeamFormation(_general_formation, _df_style, _mf_style, _fw_style);					
		}

		
	}
	
	/// <summary>
	/// Changes one line's style in all three configuration modes at once. No finalization or
	/// expansion recalculation follows, so the finalization forward style becomes exactly the value
	/// passed, even V or A.
	/// </summary>
	public void assignFWStyle(int _team, int _fw_style)
	{
		setTeamFormationData(_team, FormationData.INFO_FORMATION_FW, FormationData.CONFIG_MODE_DEFAULT, _fw_style);
		setTeamFormationData(_team, FormationData.INFO_FORMATION_FW, FormationData.CONFIG_MODE_DEFENSIVE, _fw_style);
		setTeamFormationData(_team, FormationData.INFO_FORMATION_FW, FormationData.CONFIG_MODE_FINALIZATION, _fw_style);		
		
		if(gameControl.training_mode)
		{
			if(gameControl.game_mode == GameControl.GAME_MODE_CARRERA) setCarreraFwStyle(_fw_style);
			else if(gameControl.game_mode == GameControl.GAME_MODE_LATAM2015) setLatam2015FwStyle(_fw_style);
			else if(gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018) setQualifiers2018FwStyle(_fw_style);
			else if(gameControl.game_mode == GameControl.GAME_MODE_CAMPAIGN) setCampaignFwStyle(_fw_style);
		}
	}
	
	
	/// <summary>
	/// Same pattern for the midfield style. calcLinesExpansion is not rerun here, so the base line
	/// expansion still reflects the earlier midfield style.
	/// </summary>
	public void assignMFStyle(int _team, int _mf_style)
	{
		setTeamFormationData(_team, FormationData.INFO_FORMATION_MF, FormationData.CONFIG_MODE_DEFAULT, _mf_style);
		setTeamFormationData(_team, FormationData.INFO_FORMATION_MF, FormationData.CONFIG_MODE_DEFENSIVE, _mf_style);
		setTeamFormationData(_team, FormationData.INFO_FORMATION_MF, FormationData.CONFIG_MODE_FINALIZATION, _mf_style);			

		if(gameControl.training_mode)
		{
			if(gameControl.game_mode == GameControl.GAME_MODE_CARRERA) setCarreraMfStyle(_mf_style);			
			else if(gameControl.game_mode == GameControl.GAME_MODE_LATAM2015) setLatam2015MfStyle(_mf_style);			
			else if(gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018) setQualifiers2018MfStyle(_mf_style);			
			else if(gameControl.game_mode == GameControl.GAME_MODE_CAMPAIGN) setCampaignMfStyle(_mf_style);			
		}		
	}
	
	/// <summary>
	/// Same pattern for the defence style. configLastManLine reads this value per mode, so it
	/// decides whether a lone last-man line exists.
	/// </summary>
	public void assignDFStyle(int _team, int _df_style)
	{
		setTeamFormationData(_team, FormationData.INFO_FORMATION_DF, FormationData.CONFIG_MODE_DEFAULT, _df_style);
		setTeamFormationData(_team, FormationData.INFO_FORMATION_DF, FormationData.CONFIG_MODE_DEFENSIVE, _df_style);
		setTeamFormationData(_team, FormationData.INFO_FORMATION_DF, FormationData.CONFIG_MODE_FINALIZATION, _df_style);

		if(gameControl.training_mode)
		{
			if(gameControl.game_mode == GameControl.GAME_MODE_CARRERA) setCarreraDfStyle(_df_style);
			else if(gameControl.game_mode == GameControl.GAME_MODE_LATAM2015) setLatam2015DfStyle(_df_style);
			else if(gameControl.game_mode == GameControl.GAME_MODE_QUALIFIERS2018) setQualifiers2018DfStyle(_df_style);
			else if(gameControl.game_mode == GameControl.GAME_MODE_CAMPAIGN) setCampaignDfStyle(_df_style);
		}
	}
	
	/// <summary>
	/// Derives the finalization configuration from the default one. Example: a default 4-4-2 with
	/// forward style V becomes 4-2-4 with midfield and forward lines LINEA in finalization. A
	/// default 4-3-3 with forward style A keeps 4-3-3 but switches its forward line to LINEA.
	/// </summary>
	public void calcFormationChangesFinalization(int _team)
	{
		if(getTeamFormationData(_team, FormationData.INFO_FORMATION_FW, FormationData.CONFIG_MODE_DEFAULT)==FormationData.FORMATION_FW_V || getTeamFormationData(_team, FormationData.INFO_FORMATION_FW, FormationData.CONFIG_MODE_DEFAULT)==FormationData.FORMATION_FW_A)			
		{
			setTeamFormationData(_team, FormationData.INFO_FORMATION_FW, FormationData.CONFIG_MODE_FINALIZATION, FormationData.FORMATION_FW_LINEA);
		}
		
		if(getTeamFormationData(_team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_DEFAULT)==FormationData.FORMATION_GENERAL_4_4_2)			
		{
			setTeamFormationData(_team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_FINALIZATION, FormationData.FORMATION_GENERAL_4_2_4);
			setTeamFormationData(_team, FormationData.INFO_FORMATION_MF, FormationData.CONFIG_MODE_FINALIZATION, FormationData.FORMATION_MF_LINEA);
			setTeamFormationData(_team, FormationData.INFO_FORMATION_FW, FormationData.CONFIG_MODE_FINALIZATION, FormationData.FORMATION_FW_LINEA);
		}
	}
	
	/// <summary>
	/// Raises the base expansion of some lines to 1.3 depending on midfield style and general
	/// formation; lines not matched keep the 1 set by resetLineExpansion. Entry 7*team+k is line k
	/// of the team, so for team 1 with midfield style X the entries 9 and 11 are raised.
	/// </summary>
	public void calcLinesExpansion(int _team)
	{
		if(getTeamFormationData(_team, FormationData.INFO_FORMATION_MF, FormationData.CONFIG_MODE_DEFAULT)==FormationData.FORMATION_MF_LINEA_2)			
		{
			lineaY_base_expansion[7*_team + 4] = 1.3f;
		}
		if(getTeamFormationData(_team, FormationData.INFO_FORMATION_MF, FormationData.CONFIG_MODE_DEFAULT)==FormationData.FORMATION_MF_V && getTeamFormationData(_team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_4_3_3)			
		{
			lineaY_base_expansion[7*_team + 4] = 1.3f;
		}
		if(getTeamFormationData(_team, FormationData.INFO_FORMATION_MF, FormationData.CONFIG_MODE_DEFAULT)==FormationData.FORMATION_MF_A && getTeamFormationData(_team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_4_3_3)			
		{
			lineaY_base_expansion[7*_team + 3] = 1.3f;
		}
		if(getTeamFormationData(_team, FormationData.INFO_FORMATION_MF, FormationData.CONFIG_MODE_DEFAULT)==FormationData.FORMATION_MF_X)			
		{
			lineaY_base_expansion[7*_team + 2] = 1.3f;
			lineaY_base_expansion[7*_team + 4] = 1.3f;
		}
		if(getTeamFormationData(_team, FormationData.INFO_FORMATION_MF, FormationData.CONFIG_MODE_DEFAULT)==FormationData.FORMATION_MF_ROMBO)			
		{
			if(getTeamFormationData(_team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_4_4_2 || getTeamFormationData(_team, FormationData.INFO_FORMATION_GENERAL, FormationData.CONFIG_MODE_DEFAULT) == FormationData.FORMATION_GENERAL_3_4_3)			
				lineaY_base_expansion[7*_team + 3] = 1.3f;
		}				
	}
	
	
	/// <summary>
	/// Sets both the base and the dynamic expansion of the team's seven lines back to 1. Team 1
	/// uses entries 7 to 13, so both arrays need at least 14 entries.
	/// </summary>
	public void resetLineExpansion(int _team)
	{
		int i;
		
		for(i=0; i<7; i++)
		{
			lineaY_base_expansion[i+7*_team] = 1;
			lineaY_dynamic_expansion[i+7*_team] = 1;
		}
	}
	
	
	/// <summary>
	/// Spawns the crowd, flash and two flag objects outside tutorial mode. The null check on
	/// crowd_object stops a second call from creating duplicates until destroyCrowd clears the
	/// reference.
	/// </summary>
	public void createCrowd()
	{
		if(gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL && (crowd_object == null))
		{
			crowd_object = (GameObject)Instantiate(prefab_crowd);
			flash_object =  (GameObject)Instantiate(prefab_flash);
			flags_object =  (GameObject)Instantiate(prefab_flags);
			flags_object2 =  (GameObject)Instantiate(prefab_flags2);	

			// Each team tints two stand flag materials with the flag colour at its main uniform
			// colour index: team 0 the 01 pair, team 1 the 02 pair.
			bandera_tribuna01a_material.color = UniformData.flags_colors[gameControl.team_uniform_data[0].uniform_main_color_index];
			bandera_tribuna01b_material.color = UniformData.flags_colors[gameControl.team_uniform_data[0].uniform_main_color_index];
			bandera_tribuna02a_material.color = UniformData.flags_colors[gameControl.team_uniform_data[1].uniform_main_color_index];
			bandera_tribuna02b_material.color = UniformData.flags_colors[gameControl.team_uniform_data[1].uniform_main_color_index];
    	}
	}
	
	/// <summary>
	/// Outside tutorial mode this destroys the four objects and nulls the references, which lets
	/// createCrowd spawn them again later.
	/// </summary>
	public void destroyCrowd()
	{
		if(gameControl.game_mode != GameControl.GAME_MODE_TUTORIAL)
		{
			Destroy(crowd_object);
			Destroy(flash_object);
			Destroy(flags_object);
			Destroy(flags_object2);
			
			crowd_object = null;
			flash_object = null;
			flags_object = null;
			flags_object2 = null;
		}
	}
	
	/// <summary>
	/// Instantiates 16 players for the team into the shared players array. Starters (local 0-10) go
	/// to slot 11*team+i at the origin, and substitutes (local 11-15) go to slot 22+5*team+(i-11)
	/// at x=100. So team 0 fills slots 0-10 and 22-26, and team 1 fills 11-21 and 27-31; for
	/// example team 1, i=13 lands in slot 29.
	/// </summary>
	void createTeam(int _team)
	{
		GameObject player_object;
		Teams teams;
		int i, _players_index;
		
		teams = (Teams)gameObject.GetComponent(typeof(Teams));		

		for(i=0; i<16; i++)
		{
			player_object = (GameObject)Instantiate(prefab_player);

			if(i < 11)
			{
				_players_index = 11*_team + i;
				player_object.transform.position = new Vector3(0, 0, 0);
			}
			else
			{
				_players_index = 22+5*_team + (i-11);
				player_object.transform.position = new Vector3(100, 0, 0);
			}

			players[ _players_index ] = (PlayerControl)player_object.GetComponent(typeof(PlayerControl));
			
			// Start is called directly so the player component is set up before the loop moves on
			// to the next one.
			players[ _players_index ].Start();

			
			// players_default keeps the slot-to-player mapping exactly as created.
			players_default[ _players_index ] = players[ _players_index ];
						
			// Assigned on every pass; after the loop it holds the starter with local index 7.
			selected_shooter[_team] = players[ 11*_team + 7 ];
		}


		
	}
	
	public void setPlayersDefaultAnimation()
	{
		int i;
		
		// Iterates every entry of players, so every slot must already hold a created player.
		for(i=0; i<players.Length; i++) players[i].animation_handler.startAnimation_NoBlending(LanguageHandler.ANIM_ID_HALFALERT_STAND);
	}
	
	/// <summary>
	/// Local indices 0 and 15 use the goalkeeper uniform entry picked by
	/// team_gk_uniform_color_code; every other local index uses the team uniform's number colours.
	/// The texture pixels come from the shared pixels_array_uniform in both cases.
	/// </summary>
	public void loadBodyTexture(int _team, int _player_local_index)
	{
		int _players_index;
		
		Teams teams;
		teams = (Teams)gameObject.GetComponent(typeof(Teams));		
		
		_players_index = getPlayerFromTeam_Index(_team, _player_local_index);

		
		if(_player_local_index==0 || _player_local_index==15)			
		{
			UniformData team_uniform_data_local;
			team_uniform_data_local = STUBTeam_Stats.getGKUniformDataList()[ gameControl.team_gk_uniform_color_code[_team] ];	
			players[ _players_index ].setBodyTexture(pixels_array_uniform ,team_uniform_data_local.numbers01_color, team_uniform_data_local.numbers02_color, team_uniform_data_local.numbers03_color);
		}
		else players[ _players_index ].setBodyTexture(pixels_array_uniform, gameControl.team_uniform_data[_team].numbers01_color, gameControl.team_uniform_data[_team].numbers02_color, gameControl.team_uniform_data[_team].numbers03_color);
	}

	/// <summary>
	/// Local indices 0 to 15 cover the team's starters and substitutes.
	/// </summary>
	public void dropBodyTextures(int _team)
	{
		int i, _players_index;

		for(i=0; i<16; i++)
		{
			_players_index = getPlayerFromTeam_Index(_team, i);
			
			players[ _players_index ].dropBodyTexture();
		}
	}
	
	public void initTrainingStats()
	{		
	}		
	

	
	// fills the stats and also checks if the stats are fine
	public void fillAllPlayersStats()
	{
		fillPlayersStats(0);
		fillPlayersStats(1);		
	}

	
	/// <summary>
	/// Fills stats for the team's 16 players and makes sure team 1 has at least one power. In
	/// carrera mode it also resolves one shirt number clash with the user's character.
	/// </summary>
	public void fillPlayersStats(int _team)
	{
		PlayerControl player_control;
		int i, j;
		bool hasSpecialMoves=false;

		
		for(i=0; i<16; i++)
		{
			player_control = getPlayerFromTeam(_team, i);

			// The creation index is the local index 0-15 and is set before the stats are filled.
			player_control.setCreationIndex(i);
			
			player_control.player_stats_control.fillPlayerStats();
			
			if(player_control.player_stats_control.getPowersCount() > 0) hasSpecialMoves  = true;
		}
		
		// If no team 1 player ended up with a power, local player 10 is given the weak AI shot
		// power.
		if(_team == 1)
		{
			if(hasSpecialMoves == false)
			{
				player_control = getPlayerFromTeam(_team, 10);
				player_control.player_stats_control.addPower( PowerData.getPower(PowerData.SPECIAL_ID_SHOOT_L0_AI_WEAK) );
					
			}
		}
					
		
		// Finds the first player whose shirt number equals the user character's default number,
		// skipping the player whose stats index is 14, and moves that player to the next free
		// higher number. Only one clash is handled, because the flag ends the outer loop after the
		// first match.
		if(gameControl.game_mode == GameControl.GAME_MODE_CARRERA)
		{
			bool fixed_repeated_number;
			bool[] tshirt_used;
			bool valid_tshirt_number;
				
			fixed_repeated_number = false;
			
			for(i=0; i<16 && !fixed_repeated_number; i++)
			{
				player_control = getPlayerFromTeam(_team, i);
				
				if(player_control.player_stats_control.tshirt_number == user_character.default_stats.t_shirt_number && player_control.getPlayerIndexForStats()!=14 )
				{
					// This table has 35 slots indexed by shirt number, so numbers must stay below
					// 35. The marking loop covers local players 1 to 15.
					tshirt_used = new bool[35];
					for(j=1; j<16; j++)
					{
						player_control = getPlayerFromTeam(_team, j);
						tshirt_used[ player_control.player_stats_control.tshirt_number ] = true;
						
					}
					
					// The marking loop reused player_control, so the clashing player is fetched
					// again before being renumbered.
					player_control = getPlayerFromTeam(_team, i);
										
					valid_tshirt_number = false;
					// Searches upward from the clashing number; for example, number 10 with 11 and
					// 12 taken becomes 13. If every higher slot is taken, the number stays
					// unchanged.
					for(j=player_control.player_stats_control.tshirt_number+1; j<tshirt_used.Length && !valid_tshirt_number; j++)
					{
						if(tshirt_used[j]==false)
						{
							player_control.player_stats_control.tshirt_number = j;
							valid_tshirt_number = true;
						}
					}
					
					fixed_repeated_number = true;
				}
			}
		}
	}

	public void loadAllPlayersHair()
	{
		int i;
		
		// 32 slots: the 16 players of each team.
		for(i=0; i<32; i++) players[i].loadHair();
	}
	
	/// <summary>
	/// Player 11*team is given formation data outside the line structure. The defence, midfield and
	/// forward lines are then set up in this order, because each line's first player index is
	/// computed from the previous line.
	/// </summary>
	public void configTeamFormation(int team, int _configuration_mode)
	{
		int i;
		
		players[11*team].setFormationData(11*team, -1, 0);
		
		configDefenseLines(team, _configuration_mode);
		configMidfieldLines(team, _configuration_mode);
		configForwardLines(team, _configuration_mode);
	}
	
	public void configDefenseLines(int team, int _configuration_mode)
	{
		configLastManLine(team, _configuration_mode);		
		configDefenseLine01(team, _configuration_mode);
	}
	
	public void configMidfieldLines(int team, int _configuration_mode)
	{
		configMidfieldLine01(team, _configuration_mode);
		configMidfieldLine02(team, _configuration_mode);
		configMidfieldLine03(team, _configuration_mode);
	}

	public void configForwardLines(int team, int _configuration_mode)
	{
		configForwardLine01(team, _configuration_mode);
		configForwardLine02(team, _configuration_mode);
	}
	
	public void configLastManLine(int team, int _configuration_mode)
	{
		dist_lineaY[7*team] = 0;
				
		if(getTeamFormationData(team, FormationData.INFO_FORMATION_DF, _configuration_mode) == FormationData.FORMATION_DF_ULTIMO_HOMBRE)			
		{
			prev_linea[7*team] = -1;
			next_linea[7*team] = 7*team + 1;
			
			first_line_player[7*team] = 11*team + 1;
			
			num_jugadores_linea[7*team] = 1;
			
			calcBaseDistBetweenPlayersForLine(7*team);
			setFormationDataForPlayersOnLinea(team, 0);
		
			prev_linea[7*team+1] = 7*team;
			first_line_player[7*team+1] = 11*team + 2;
		}
		else
		{
			prev_linea[7*team] = -1;
			next_linea[7*team] = 7*team + 1;
			
			first_line_player[7*team] = -1;
			
			num_jugadores_linea[7*team] = 0;
			
			prev_linea[7*team+1] = -1;
			first_line_player[7*team+1] = 11*team + 1;
		}
	}

	public void configDefenseLine01(int team, int _configuration_mode)
	{
		int i;
		
		dist_lineaY[7*team+1] = 6*(1-2*team);
		
		if( getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_ROMBO || getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_X) next_linea[7*team+1] = 7*team + 2;
		else if(getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) != FormationData.FORMATION_MF_LINEA) next_linea[7*team+1] = 7*team + 3;
		else next_linea[7*team+1] = 7*team + 4;
		
		
		// Three defenders for 3-4-3 and 3-5-2, four otherwise, and one fewer when the last-man
		// line holds a player. Example: 4-4-2 with a last man gives 3 here plus 1 behind.
		if(getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_3_4_3 || getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_3_5_2)  num_jugadores_linea[7*team+1] = 3;
		else num_jugadores_linea[7*team+1] = 4;
		
		if(num_jugadores_linea[7*team]==1) num_jugadores_linea[7*team+1]--;
   		
		calcBaseDistBetweenPlayersForLine(7*team+1);
		setFormationDataForPlayersOnLinea(team, 1);
	}
	
	public void configMidfieldLine01(int team, int _configuration_mode)
	{
		int i;

		if(getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_ROMBO || getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_X)
		{
			prev_linea[7*team+2] = 7*team+1;
			next_linea[7*team+2] = 7*team+3;
			
			first_line_player[7*team+2] = first_line_player[7*team+1] + num_jugadores_linea[7*team+1];

			if(getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_ROMBO) num_jugadores_linea[7*team+2]  = 1;
			else num_jugadores_linea[7*team+2]  = 2;		
			
			dist_lineaY[7*team+2] = 14.5f*(1-2*team);
		}
		else
		{
			dist_lineaY[7*team+2] = 6*(1-2*team);
			
			prev_linea[7*team+2] = 7*team+1;
			
			if(getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_LINEA) next_linea[7*team+2] = 7*team+4;
			else next_linea[7*team+2] = 7*team+3;

			first_line_player[7*team+2] = -1;

			num_jugadores_linea[7*team+2]  = 0;		
		}
		
		calcBaseDistBetweenPlayersForLine(7*team+2);
		
		setFormationDataForPlayersOnLinea(team, 2);
	}

	public void configMidfieldLine02(int team, int _configuration_mode)
	{
		int i;

		if(getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) != FormationData.FORMATION_MF_LINEA)
		{
			if(getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) ==  FormationData.FORMATION_MF_ROMBO || getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_X)
			{
				prev_linea[7*team+3] = 7*team+2;
				next_linea[7*team+3] = 7*team+4;
				
				if(getTeamFormationData(team, FormationData.INFO_FORMATION_FW, _configuration_mode) == FormationData.FORMATION_FW_LINEA) dist_lineaY[7*team+3] = 23*(1-2*team);
				else dist_lineaY[7*team+3] = 20.2f*(1-2*team);
			}
			else
			{
				prev_linea[7*team+3] = 7*team+1;
				next_linea[7*team+3] = 7*team+4;
				
				if(getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_SWEEPER) dist_lineaY[7*team+3] = 14.4f*(1-2*team);
				else dist_lineaY[7*team+3] = 17.4f*(1-2*team);
			}
			
			first_line_player[7*team+3] = first_line_player[prev_linea[7*team+3]] + num_jugadores_linea[prev_linea[7*team+3]];

			// Player counts by midfield style: diamond has 3 with 3-5-2 or 4-5-1, else 2; SWEEPER
			// and X have 1; A has 2 with 4-3-3, else 3; V has 1 with 4-3-3, else 2; LINEA_2 has 2.
			if(getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_ROMBO)
			{
				if(getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_3_5_2 || getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_4_5_1) num_jugadores_linea[7*team+3]  = 3;
				else num_jugadores_linea[7*team+3]  = 2;
			}
			else if(getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_SWEEPER || getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_X) num_jugadores_linea[7*team+3]  = 1;
			else if(getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_A)
			{												
				if(getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_4_3_3) num_jugadores_linea[7*team+3]  = 2;
				else num_jugadores_linea[7*team+3]  = 3;
			}
			else if(getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_V)
			{
				if(getTeamFormationData(team, FormationData.INFO_FORMATION_GENERAL, _configuration_mode) == FormationData.FORMATION_GENERAL_4_3_3) num_jugadores_linea[7*team+3]  = 1;
				else num_jugadores_linea[7*team+3]  = 2;
			}
			else if(getTeamFormationData(team, FormationData.INFO_FORMATION_MF, _configuration_mode) == FormationData.FORMATION_MF_LINEA_2)
			{											
				num_jugadores_linea[7*team+3]  = 2;
			}									
		}
		else
		{
			prev_linea[7*team+3] = 7*team+1;
			next_linea[7*team+3] = 7*team+4;			
			dist_lineaY[7*team+3] = 6*(1-2*team);

			first_line_player[7*team+3] = -1;

			num_jugadores_linea[7*team+3]  = 0;		
		}
		
		calcBaseDistBetweenPlayersForLine(7*team+3);		
		setFormationDataForPlayersOnLinea(team, 3);
	}
}

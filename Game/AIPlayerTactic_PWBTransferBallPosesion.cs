/*
 * Chooses the receiver for a defensive pass. If the team strategy finds a default transport
 * target, that player is used. Otherwise start gathers candidates near the controlled player into
 * the player control's possible_target_players_list, puts a line-1 player first and a next-line
 * player last, and lets the player control's scoring routines pick the default target.
 * getBestReceptorPlayerListIndex reads the less-blocked list those routines fill.
 */
using System;
using UnityEngine;

[Serializable]
public class AIPlayerTactic_PWBTransferBallPosesion : AIPlayerTactic_PWBQuickpassDefensiveInmediate
{
    public AIPlayerTactic_PWBTransferBallPosesion(MatchControl _matchControl, int _team, int _id) : base(_matchControl, _team, _id)
    {
    }

    public override void start()
    {
        Rect rect = default(Rect);
        int except_list_index = default(int);
        int linea_global_default = default(int);
        int except_list_pos = default(int);

        this.updateAiControlledPlayer();
        this.getPlayerControlObject().possible_target_player_data_default.setUpdated(true);
        this.getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);
        // Tratamos de encontrar directamente el target por defecto
        if (this.matchControl.playerAI[(int) this.team].ai_strategy.findDefaultTransportPassTarget())
        {
            // With a default target the pass goes out at once and the state becomes STATE_DONE, so
            // the candidate search is skipped.
            this.receptor_player_index = this.getPlayerControlObject().ai_strategy.target_player_control.index;
            this.sendDefensiveQuickPass();
            this.setState(AIPlayerTactic.STATE_DONE);
        }
        else
        {
            // Generamos targets si no hay target default
            this.getPlayerControlObject().possible_target_player_data_translated.setUpdated(false);

            // The rectangle is centred on the passer, 0.8 half-widths to each side and 0.3
            // half-heights up and down. With half sizes 30 and 50 and the passer at (0, 0), it
            // spans x -24..24 and y -15..15.
            rect = new Rect(this.ai_controlled_player.posX() - 0.8f * (float)MatchControl.getFIELD_HALF_WIDTH(), this.ai_controlled_player.posY() - 0.3f * (float)MatchControl.getFIELD_HALF_HEIGHT(), 1.6f * (float)MatchControl.getFIELD_HALF_WIDTH(), 0.6f * (float)MatchControl.getFIELD_HALF_HEIGHT());
            this.matchControl.clearExceptList();
            this.matchControl.except_list[(0)] = this.ai_controlled_player.index;
            // Slots 0 and 1 keep the passer and its own index 11*team out of the rectangle search.
            this.matchControl.except_list[(1)] = (11 * (int) this.team);//Porteria
            
            linea_global_default = this.matchControl.first_line_player[this.matchControl.getLineaGlobalIndex((int) this.team, 1)];
            // The line-1 player is taken from the end of the line on the passer's side: the first
            // when x*team_sign <= 0, otherwise the last. With first index 2 and 4 players, this
            // gives 2 or 5.
            if (!(this.ai_controlled_player.posX() * (float) (int) this.team_sign <= 0))
            {
                linea_global_default = linea_global_default + (this.matchControl.num_jugadores_linea[this.matchControl.getLineaGlobalIndex((int) this.team, 1)] - 1);
            } 
						//S'ha buscat els players de la meva defensa que no estiguin expulsats i que no estiguin a la zona de penal del porter rival
						//      - Si el player no es jugador controlat i se li ha assignat una defensa, 
						//      - es busca el primer player de la zon de la defensa per a afegir a la llista de defensa a trastejar quan el player controlat passi la pilota
                        
            except_list_pos = 2;
            // The else binds to the inner if. A red-carded player is neither excluded nor reset
            // and is dropped later by the card check. A passer within GOAL_AREA_SIZE_Y + 5 of the
            // rival end line resets the choice to -1. When the player is excluded here, the search
            // cannot return it before it is inserted at the front.
            if (this.matchControl.players[linea_global_default].card != PlayerControl.RED_CARD)
                if (!(this.ai_controlled_player.posY() * (float) (int) this.team_sign >= (float) MatchControl.getFIELD_HALF_HEIGHT() - (float) MatchControl.GOAL_AREA_SIZE_Y - (float) 5))
                {
                    this.matchControl.except_list[(except_list_pos)] = linea_global_default;
                    except_list_pos++;
                }
                else {
                    linea_global_default = -1;
                }
            
            except_list_index = -1;
            // The next line's player is chosen by the same side rule. It takes the current
            // exclusion slot without advancing it, since nothing is written after it.
            if (this.ai_controlled_player.linea_global != -1 && this.matchControl.next_linea[(int) this.ai_controlled_player.linea_global] != -1)
            {
                except_list_index = this.matchControl.first_line_player[this.matchControl.next_linea[(int) this.ai_controlled_player.linea_global]];
                if (!(this.ai_controlled_player.posX() * (float) (int) this.team_sign <= 0))
                {
                    except_list_index = except_list_index + (this.matchControl.num_jugadores_linea[this.matchControl.next_linea[(int) this.ai_controlled_player.linea_global]] - 1);
                }
                if (this.matchControl.players[except_list_index].card != PlayerControl.RED_CARD)
                    this.matchControl.except_list[(except_list_pos)] = except_list_index;
            }
            
            this.getPlayerControlObject().possible_target_players_count = GameUtils.getPlayersInsideRect_Controls(this.matchControl, (int) this.team, rect, true, this.matchControl.except_list, this.getPlayerControlObject().possible_target_players_list);
            // With two or fewer candidates, the rectangle is stretched to 0.6 half-heights each
            // way at the same width, and the search reruns with the same exclusions, overwriting
            // the first result.
            if ((int) this.getPlayerControlObject().possible_target_players_count <= 2)
            {
                rect.y = this.ai_controlled_player.posY() - 0.6f * (float)MatchControl.getFIELD_HALF_HEIGHT();
                rect.height = 1.2f * (float)MatchControl.getFIELD_HALF_HEIGHT();
                this.getPlayerControlObject().possible_target_players_count = GameUtils.getPlayersInsideRect_Controls(this.matchControl, (int) this.team, rect, true, this.matchControl.except_list, this.getPlayerControlObject().possible_target_players_list);
            }
            // Añadimos el defensa a los posibles si existe
            if (linea_global_default != -1 && this.matchControl.players[linea_global_default].card != PlayerControl.RED_CARD)
            {
                // Every entry shifts up one from the end so the line-1 player can go at index 0,
                // which needs room for count + 1 entries.
                except_list_pos = (int) this.getPlayerControlObject().possible_target_players_count;
                for (; except_list_pos > (0); except_list_pos--)
                {
                    this.getPlayerControlObject().possible_target_players_list[(except_list_pos)] = this.getPlayerControlObject().possible_target_players_list[(int) (except_list_pos - 1)];
                }
                this.getPlayerControlObject().possible_target_players_list[(0)] = this.matchControl.players[linea_global_default];
                this.getPlayerControlObject().possible_target_players_count = (int) ((int) this.getPlayerControlObject().possible_target_players_count + 1);
            }
            // Añadimos la otra línea las posibles si existen
            if (except_list_index != -1 && this.matchControl.players[except_list_index].card != PlayerControl.RED_CARD)
            {
                this.getPlayerControlObject().possible_target_players_list[(int) this.getPlayerControlObject().possible_target_players_count] = this.matchControl.players[except_list_index];
                this.getPlayerControlObject().possible_target_players_count = (int) ((int) this.getPlayerControlObject().possible_target_players_count + 1);
            }
            // Si no hay ningún posible target
            if ((int) this.getPlayerControlObject().possible_target_players_count == 0)
            {
                // With no candidate, the passer's position goes to handlePossibleTargets_NotFound,
                // and receptor_player_index is left unchanged.
                this.ai_controlled_player.posXYToTemp();
                this.handlePossibleTargets_NotFound(this.ai_controlled_player.temp_pos_xy);
            }
            else {
                // Candidates become target data and their chances are lowered by several rules
                // before ranking by blocking. The best less-blocked entry, preferring non-DF
                // players, becomes the default and supplies the receiver index.
                this.getPlayerControlObject().buildPossibleTargetPlayersData();
                this.getPlayerControlObject().dimishBackGlobitoTargetsChanceIfNeeded();
                this.getPlayerControlObject().dimishNotMFTargetsChanceIfNeeded();
                this.getPlayerControlObject().dimishTargetsByAILane();
                this.getPlayerControlObject().buildLessBlockedTargetPlayersData();
                this.getPlayerControlObject().setDefaultTargetPlayerDataFromBestLestBlocked(this.getPlayerControlObject().getBestLessBlockedTargetPlayerDataIndex_PreferNotDF());
                this.receptor_player_index = this.getPlayerControlObject().possible_target_player_data_default.receptor_player_control.index;
            } 
        }
    }
	
	/// <summary>
	/// Walks back from the last less-blocked entry through the run sharing its linea and returns
	/// the index of the receiver farthest from the passer in x. min_diff holds that running
	/// maximum. The list needs at least one entry, because index starts at count - 1.
	/// </summary>
	public virtual int getBestReceptorPlayerListIndex()
	{
		int index = default(int);
		System.Object linea_max = null;
		PlayerControl player_target_control = (PlayerControl) null;
		int result = default(int);
		float min_diff = default(float);
		float target_diff_x = default(float);
		index = (int) ((int) this.getPlayerControlObject().less_blocked_target_players_data_count - 1);
		linea_max = (System.Object) this.getPlayerControlObject().less_blocked_target_players_data_list[(int) index].receptor_player_control.linea;
		// The linea values are boxed and compared with Boo's EqualityOperator. The walk stops at
		// the first entry whose linea differs from the last entry's.
		for (; (int) index >= (0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object)this.getPlayerControlObject().less_blocked_target_players_data_list[(int) index].receptor_player_control.linea, (object)linea_max); index--)
		{
			player_target_control = this.getPlayerControlObject().less_blocked_target_players_data_list[(int) index].receptor_player_control;
			target_diff_x = Mathf.Abs(player_target_control.posX() - this.ai_controlled_player.posX());
			// Only a strictly larger gap replaces the result, so gaps 2, 4 and 1, walked from the
			// end, return the entry with 4. If every gap is 0, result keeps its default of 0,
			// which may lie outside the walked run.
			if (!(target_diff_x <= (float) min_diff))
			{
				min_diff = (float) target_diff_x;
				result = (int) index;
			}
		}
		return (int) result;
	}
}

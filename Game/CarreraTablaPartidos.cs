/*
 * Draws the career screen's fixture panel as seven-column rows, each pairing the user's team
 * against one rival with the two scores between them. With no active tournament the panel is only
 * a clickable background with a prompt. Otherwise Start loads logos and scores for either the
 * group phase or the elimination phase, builds the title and row rects, and then shrinks the row
 * spacing until the rows fit. OnGUI draws nothing until Start has set `started`. Every click on
 * the panel goes to `on_carrera_tabla_partidos_clic`.
 */
using System;
[Serializable]
public class CarreraTablaPartidos : Latam2015TablaPartidos
{
	public UnityEngine.Rect team_score_draw_rect;
	
	public float table_column_width;
	
	public UnityEngine.Texture2D user_team_logo;
	
	public UnityEngine.Rect full_table_draw_rect;
	
	public UnityEngine.Texture no_competition_background_texture;
	
	public bool tournament_is_unlocked;
	
	public string table_title;
	
	public UnityEngine.GUIStyle msg_style;
	
	protected UnityEngine.GUIStyle table_background_style;
	
	/// <summary>
	/// Order matters here: `buildDrawRects` sets `title_draw_rect`, and the panel rect and
	/// `checkTableSizeLimit` both read it. `loadMatchesData` must run before the size check, which
	/// reads `matches.Length`.
	/// </summary>
	public override void  Start()
	{
		msg_style = new UnityEngine.GUIStyle();
		msg_style.font = matchControl.default_white_center_style_wrap.font;
		msg_style.clipping = UnityEngine.TextClipping.Overflow;
		msg_style.normal.textColor = UnityEngine.Color.white;
		msg_style.wordWrap = true;
		if (matchControl.gameControl.has_active_tournament)
		{
			// A tournament already in the won list shows every rival; see `rivalIsUnknown`.
			tournament_is_unlocked = matchControl.carrera.isTournamentIdInWonList(matchControl.carrera.current_competition.id);
			loadTeamLogos();
			loadMatchesData();
			buildDrawRects();
			// The title has up to three lines: the season heading with the id's thousands plus one
			// (id 2005 gives 2005/1000+1 = 3), then the competition name, then the phase line for
			// group-elimination tournaments.
			table_title = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(LanguageHandler.CarreraTituloTabla_Temporada, matchControl.carrera.current_competition.id / 1000 + 1), "\n"), matchControl.carrera.current_competition.nombre);
			if (matchControl.carrera.current_competition.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION)
			{
				if (needToShowGroupPhase())
				{
					table_title = Boo.Lang.Runtime.RuntimeServices.op_Addition(table_title, Boo.Lang.Runtime.RuntimeServices.op_Addition("\n", LanguageHandler.CarreraTituloTabla_Grupos));
				}
				else
				{
					table_title = Boo.Lang.Runtime.RuntimeServices.op_Addition(table_title, Boo.Lang.Runtime.RuntimeServices.op_Addition("\n", LanguageHandler.CarreraTituloTabla_Eliminacion));
				}
			}
			// With a tournament the prompt sits at the bottom of the panel, below the rows.
			// Without one it is centred in the empty panel.
			msg_style.alignment = UnityEngine.TextAnchor.LowerCenter;
		}
		else
		{
			msg_style.alignment = UnityEngine.TextAnchor.MiddleCenter;
		}
		// The panel's left edge is at the horizontal centre of the screen, and its top is one
		// spacing below the title.
		full_table_draw_rect = new UnityEngine.Rect(UnityEngine.Screen.width / 2.0F, title_draw_rect.bottom + scaled_interline_y_dist, 0, 0);
		if (!matchControl.gameControl.has_active_tournament)
		{
			// With no tournament the title rect is never built, so the panel is placed 30 scaled
			// units under the XP bar instead.
			full_table_draw_rect.y = ((CarreraPlayerStats)matchControl.gameControl.carrera_menu.GetComponent(typeof(CarreraPlayerStats))).xp_bar_draw_rect.bottom + (30 * matchControl.gameControl.getScreenScale());
		}
		full_table_draw_rect.width = 580 * matchControl.gameControl.getScreenScale();
		// The height is chosen so the panel's bottom lands 220 scaled units below the screen's
		// vertical centre. For example, with a screen height of 720, scale 1 and y 200, the height
		// is 360 + 220 - 200 = 380.
		full_table_draw_rect.height = (UnityEngine.Screen.height / 2.0F) + (220 * matchControl.gameControl.getScreenScale()) - full_table_draw_rect.y;
		table_background_style = new UnityEngine.GUIStyle();
		table_background_style.normal.background = (UnityEngine.Texture2D) no_competition_background_texture;
		checkTableSizeLimit();
		started = true;
	}
	
	public override void  checkTableSizeLimit()
	{
		// Needed height = title bottom + n row heights + (n-1) gaps. Each pass cuts the gap to 75%
		// and never lets it go below 1, so the loop ends at a gap of 1 even when the rows still
		// overflow. For example, a gap of 20 becomes 15, then 11.25, and so on.
		while (( !((title_draw_rect.bottom + (table_row_draw_rect.height * matches.Length) + (scaled_interline_y_dist * (matches.Length - 1))) <= full_table_draw_rect.bottom) ) && (scaled_interline_y_dist > 1))
		{
			scaled_interline_y_dist *= 0.75F;
			if (scaled_interline_y_dist < 1)
			{
				scaled_interline_y_dist = 1;
			}
		}
	}
	
	public override void  loadTeamLogos()
	{
		int i;
		i = 0;
		if (!matchControl.gameControl.has_active_tournament)
		{
			return;
		}
		user_team_logo = matchControl.gameControl.carrera_info_container.user_team_logo;
		if (needToShowGroupPhase())
		{
			// The logo array has one slot per rival in the phase being shown, so it lines up with
			// the rows built by `loadMatchesData`.
			team_logos = new UnityEngine.Texture2D[matchControl.carrera.current_competition.group_rival_teams.Length];
		}
		else
		{
			team_logos = new UnityEngine.Texture2D[matchControl.carrera.current_competition.elimination_teams.Length];
		}
		{
			// Logos are copied by position from the info container, so container index i must hold
			// the logo of row i's rival.
			for (i = 0; i < team_logos.Length; i++)
			{
				team_logos[i] = matchControl.gameControl.carrera_info_container.team_logos[i];
			}
		}
	}
	
	public override void  loadMatchesData()
	{
		int i;
		i = 0;
		SimpleVector tmp_match_tuple;
		tmp_match_tuple = null;
		if (!matchControl.gameControl.has_active_tournament)
		{
			return;
		}
		if (needToShowGroupPhase())
		{
			loadMatchesDataFromRivalsList(matchControl.carrera.current_competition.group_rival_teams, matchControl.carrera.current_competition.group_scores, matchControl.carrera.current_competition.current_group_match);
			// `current_match_index` selects the highlighted row in `writeMatchTableRow`.
			current_match_index = matchControl.carrera.current_competition.current_group_match;
		}
		else
		{
			loadMatchesDataFromRivalsList(matchControl.carrera.current_competition.elimination_teams, matchControl.carrera.current_competition.elimination_scores, matchControl.carrera.current_competition.current_elimination_match);
			current_match_index = matchControl.carrera.current_competition.current_elimination_match;
		}
	}
	
	public override void loadMatchesDataFromRivalsList(int[] _rivals_list, SimpleVector[] _scores_list, int _current_match)
	{
		int i;
		i = 0;
		// Each entry holds the user's team in x and the rival's team in y, both stored as floats.
		// Row drawing casts y back to an index into `team_short_names`.
		matches = new SimpleVector[_rivals_list.Length];
		{
			for (i = 0; i < matches.Length; i++)
			{
				matches[i] = new SimpleVector(((float) matchControl.user_character.team), ((float) _rivals_list[i]));
			}
		}
		// The first half holds the user's goals and the second half the rival's, both indexed by
		// row. For example, with 3 matches and a current match of 1, only [0] and [3] get real
		// scores and the other four slots get `EMPTY_SCORE_STRING`.
		matches_scores_str = new string[2 * matches.Length];
		{
			for (i = 0; i < matches.Length; i++)
			{
				// Matches before the current one count as played and show their stored scores. The
				// current match and later ones show the empty marker.
				if (i < _current_match)
				{
					matches_scores_str[i] = _scores_list[i].x.ToString();
					matches_scores_str[i + matches.Length] = _scores_list[i].y.ToString();
				}
				else
				{
					matches_scores_str[i] = Latam2015TablaPartidos.EMPTY_SCORE_STRING;
					matches_scores_str[i + matches.Length] = Latam2015TablaPartidos.EMPTY_SCORE_STRING;
				}
			}
		}
	}
	
	/// <summary>
	/// Group data is shown for pure group tournaments, and for group-elimination tournaments while
	/// they are still in the group phase. Every other case uses the elimination lists.
	/// </summary>
	public override bool needToShowGroupPhase()
	{
		bool task_result;
		task_result = (matchControl.carrera.current_competition.estructura == Competicion.ESTRUCTURA_GRUPO);
		if (!task_result)
		{
			task_result = (((matchControl.carrera.current_competition.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION)) && ((matchControl.carrera.current_competition.phase == Competicion.PHASE_GRUPOS)));
		}
		return task_result;
	}
	
	/// <summary>
	/// The rival is hidden only when all of these hold: the structure has an elimination stage, the
	/// tournament is in that phase, it is not in the won list, `hide_rivals_on_elimination` is set,
	/// and the row comes after the current match. Because the test is `&gt;`, the current opponent
	/// is always shown.
	/// </summary>
	public override bool rivalIsUnknown(Competicion tournament, int i)
	{
		bool task_result;
		task_result = (tournament.estructura == Competicion.ESTRUCTURA_ELIMINACION);
		if (!task_result)
		{
			task_result = (tournament.estructura == Competicion.ESTRUCTURA_GRUPO_ELIMINACION);
		}
		if (task_result)
		{
			task_result = (tournament.phase == Competicion.PHASE_ELIMINACION);
		}
		if (task_result)
		{
			task_result = (!tournament_is_unlocked);
		}
		if (task_result)
		{
			task_result = tournament.hide_rivals_on_elimination;
		}
		if (task_result)
		{
			task_result = (i > tournament.current_elimination_match);
		}
		return task_result;
	}
	
	public override void buildDrawRects()
	{
		// `calcScaledParams` runs first because the row height and `scaled_interline_y_dist` used
		// below come from it.
		calcScaledParams();
		table_row_draw_rect = new UnityEngine.Rect(UnityEngine.Screen.width / 2.0F, 0, 580 * matchControl.gameControl.getScreenScale(), scaled_table_row_height);
		table_column_width = table_row_draw_rect.width / 7;
		UnityEngine.Vector2 small_rect_dims;
		small_rect_dims = new UnityEngine.Vector2();
		string short_team_name_test;
		short_team_name_test = "XXXX";
		string goal_test;
		goal_test = "XXX";
		scaled_team_logo_margin = team_logo_margin * matchControl.gameControl.getScreenScale();
		// The logo is a square that fills the row height minus a margin on top and bottom.
		team_logo_draw_rect = new UnityEngine.Rect(0, 0, table_row_draw_rect.height - (2 * scaled_team_logo_margin), table_row_draw_rect.height - (2 * scaled_team_logo_margin));
		// The name and score slots are sized from the sample strings "XXXX" and "XXX", so short
		// names up to about four characters fit.
		small_rect_dims = matchControl.ingame_emphasis_style.CalcSize(new UnityEngine.GUIContent(short_team_name_test));
		team_name_draw_rect = new UnityEngine.Rect(0, 0, small_rect_dims.x, table_row_draw_rect.height);
		team_score_draw_rect = new UnityEngine.Rect(0, 0, matchControl.ingame_emphasis_style.CalcSize(new UnityEngine.GUIContent(goal_test)).x, table_row_draw_rect.height);
		// The title is three sample-line heights tall, one for each possible title line.
		title_draw_rect = new UnityEngine.Rect(table_row_draw_rect.x, 0, table_row_draw_rect.width, 3 * small_rect_dims.y);
		title_draw_rect.y = ((CarreraPlayerStats)matchControl.gameControl.carrera_menu.GetComponent(typeof(CarreraPlayerStats))).xp_bar_draw_rect.bottom + scaled_interline_y_dist;
	}
	
	public override void  OnGUI()
	{
		if (!started)
		{
			return ;
		}
		if (!matchControl.gameControl.has_active_tournament)
		{
			drawEmptyTable();
		}
		else
		{
			drawFullTable();
		}
	}
	
	public override void  drawEmptyTable()
	{
		if (UnityEngine.GUI.Button(full_table_draw_rect, "", table_background_style))
		{
			matchControl.gameControl.on_carrera_tabla_partidos_clic();
		}
		UnityEngine.GUI.Label(full_table_draw_rect, "No estás participando en ninguna competición\nToca aquí para iniciar", msg_style);
	}
	
	public override void  drawFullTable()
	{
		int i;
		i = 0;
		int next_row_y;
		next_row_y = 0;
		// The background button is drawn first so that a click anywhere in the panel, including
		// over the rows, triggers the handler.
		if (UnityEngine.GUI.Button(full_table_draw_rect, "", table_background_style))
		{
			matchControl.gameControl.on_carrera_tabla_partidos_clic();
		}
		UnityEngine.GUI.DrawTexture(title_draw_rect, table_title_background);
		UnityEngine.GUI.Label(title_draw_rect, table_title, matchControl.default_black_center_style);
		next_row_y = ((int) title_draw_rect.bottom);
		{
			for (i = 0; i < matches.Length; i++)
			{
				writeMatchTableRow(i, next_row_y);
				// The cast to int truncates on each step, so rows can drift by a fraction of a
				// pixel per row.
				next_row_y = ((int) (next_row_y + (table_row_draw_rect.height + scaled_interline_y_dist)));
			}
		}
		UnityEngine.GUI.Label(full_table_draw_rect, "Toca para ver mas detalles", msg_style);
	}
	
	public override void  writeMatchTableRow(int _row, int _y)
	{
		int first_rival_index;
		first_rival_index = 0;
		int second_rival_index;
		second_rival_index = 0;
		int i;
		i = 0;
		int j;
		j = 0;
		UnityEngine.Texture tmp_bkg;
		tmp_bkg = null;
		// `table_row_draw_rect` is shared by all rows and repositioned on every call, so only its
		// y changes between rows.
		table_row_draw_rect.y = _y;
		if (current_match_index == _row)
		{
			tmp_bkg = table_row_highlighted_background;
		}
		else
		{
			tmp_bkg = table_row_background;
		}
		UnityEngine.GUI.DrawTexture(table_row_draw_rect, tmp_bkg);
		// Each x is the column line minus half the element's width, which centres the element on
		// that line.
		team_logo_draw_rect.x = table_row_draw_rect.x + (1 * table_column_width) - (0.5F * team_logo_draw_rect.width);
		team_logo_draw_rect.y = _y + scaled_team_logo_margin;
		UnityEngine.GUI.DrawTexture(team_logo_draw_rect, user_team_logo);
		team_name_draw_rect.x = table_row_draw_rect.x + (2 * table_column_width) - (0.5F * team_name_draw_rect.width);
		team_name_draw_rect.y = _y;
		UnityEngine.GUI.Label(team_name_draw_rect, Teams.team_short_names[matchControl.user_character.team], matchControl.default_black_center_style);
		team_score_draw_rect.x = table_row_draw_rect.x + (3 * table_column_width) - (0.5F * team_score_draw_rect.width);
		team_score_draw_rect.y = _y;
		// The user's score is at index `_row` and the rival's score at `_row + matches.Length`,
		// following the layout built in `loadMatchesDataFromRivalsList`.
		UnityEngine.GUI.Label(team_score_draw_rect, matches_scores_str[_row], matchControl.default_black_center_style);
		team_score_draw_rect.x = table_row_draw_rect.x + (4 * table_column_width) - (0.5F * team_score_draw_rect.width);
		team_score_draw_rect.y = _y;
		UnityEngine.GUI.Label(team_score_draw_rect, matches_scores_str[_row + matches.Length], matchControl.default_black_center_style);
		team_name_draw_rect.x = table_row_draw_rect.x + (5 * table_column_width) - (0.5F * team_name_draw_rect.width);
		team_name_draw_rect.y = _y;
		if (rivalIsUnknown(matchControl.carrera.current_competition, _row))
		{
			UnityEngine.GUI.Label(team_name_draw_rect, "---", matchControl.default_black_center_style);
		}
		else
		{
			UnityEngine.GUI.Label(team_name_draw_rect, Teams.team_short_names[((int) matches[_row].y)], matchControl.default_black_center_style);
		}
		team_logo_draw_rect.x = table_row_draw_rect.x + (6 * table_column_width) - (0.5F * team_logo_draw_rect.width);
		team_logo_draw_rect.y = _y + scaled_team_logo_margin;
		UnityEngine.GUI.DrawTexture(team_logo_draw_rect, team_logos[_row]);
	}
}

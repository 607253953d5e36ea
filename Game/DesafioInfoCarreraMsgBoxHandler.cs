/*
 * Extends the challenge info box with a list of up to four sub-goals, each drawn as a description,
 * a progress bar and a "current / target" text. setChallenge runs the base setup and then
 * buildSubChallengesStrings. That method fills three parallel arrays in one fixed order: general
 * stat 01, then special stats 01, 02 and 03, skipping any stat whose target is -1. Start widens
 * the box and prepares the row rects, and renderGui walks the arrays row by row, moving those
 * rects down as it draws. renderGui depends on setChallenge having filled the arrays first.
 */
using UnityEngine;
using System;

//
//	This message box extends specifically challenge info msgboxes
//	to add details for each sub challenge
//
[System.Serializable]
public class DesafioInfoCarreraMsgBoxHandler:DesafioInfoMsgBoxHandler{

	/// <summary>
	/// These row rects are reused for every sub-goal. renderGui rewrites their y and the fill width
	/// on each pass, so only the x, width and height set in Start persist.
	/// </summary>
	public Rect sub_challenge_desc_draw_rect;
	public string[] sub_challenge_desc_str;
	public Rect sub_challenge_progressbar_backg_draw_rect;
	public Rect sub_challenge_progressbar_fill_draw_rect;
	/// <summary>
	/// Each entry is in 0..1 and scales the fill bar width. All three arrays share one index per
	/// sub-goal.
	/// </summary>
	public float[] sub_challenge_progress_percent;
	public string[] sub_challenge_progress_str;
	public Texture progressbar_fill_texture;
	public Texture progressbar_background_texture;


	/// <summary>
	/// Runs after the base layout so it can adjust rects the base already placed. All heights here
	/// come from one measured line of test text.
	/// </summary>
	public override void Start(){
		base.Start();
		Vector2 test_text_dims = matchControl.default_white_center_style.CalcSize( new GUIContent( LanguageHandler.GeneralTestString ) );
		// Widens the box to 90% of the screen and re-centres it, e.g. a 1000 px screen gives a 900
		// px box at x = 50.
		img_width = 0.9f * Screen.width;
		background_rect.width = img_width;
		background_rect.x = 0.5f * Screen.width - 0.5f * background_rect.width;
		// The title moves up two text lines and the reward title down half a line, leaving room
		// for the sub-goal rows.
		challenge_title_draw_rect.y = challenge_title_draw_rect.y - 2 * test_text_dims.y;
		reward_title_draw_rect.y = reward_title_draw_rect.y + 0.5f * test_text_dims.y;
		sub_challenge_desc_draw_rect = new Rect(0.5f * Screen.width, 0, 0, test_text_dims.y );
		// The bar background is 75% of the box width and centred: x = centre - 0.375 * img_width.
		// The fill starts at the same x with zero width until renderGui sets it.
		sub_challenge_progressbar_backg_draw_rect = new Rect(0.5f * Screen.width - 0.375f * img_width, 0, 0.75f*img_width, test_text_dims.y);
		sub_challenge_progressbar_fill_draw_rect = new Rect( sub_challenge_progressbar_backg_draw_rect.x,
												0, 
												0, 
												sub_challenge_progressbar_backg_draw_rect.height );
	}

	/// <summary>
	/// Base fields (title, reward, message) are built first, then the sub-goal arrays for the same
	/// challenge.
	/// </summary>
	public override void setChallenge(ChallengeData _challenge){
		base.setChallenge(_challenge);
		buildSubChallengesStrings(_challenge);
	}

	/// <summary>
	/// Makes three passes over the same four checks, one pass per array, each restarting sub_idx at
	/// 0. The checks must match getSubChallengesCount in order and condition, so that each row
	/// pairs a description with its own progress.
	/// </summary>
	public virtual void buildSubChallengesStrings(ChallengeData _challenge){
		sub_challenge_desc_str = new string[ getSubChallengesCount(_challenge) ];
		sub_challenge_progress_percent = new float[ sub_challenge_desc_str.Length ];
		sub_challenge_progress_str = new string[ sub_challenge_desc_str.Length ];

		int sub_idx = 0;
		// A target of -1 marks a stat this challenge does not use. The general target is read from
		// a table indexed by the challenge's offset from CHLLG_CARRERA_01.
		if( ChallengeData.chllg_carrera_genstat01[_challenge.id - ChallengeData.CHLLG_CARRERA_01] != -1 ){
				// The argument pairs (0,0), (1,0), (1,1), (1,2) line up with the four checks, in
				// that order.
				sub_challenge_desc_str[sub_idx] = _challenge.getCarreraChallengeDescription( 0, 0, matchControl );
				sub_idx++;
		}//...if general stat 01
		if( ChallengeData.getCarreraChallengeSpecStat01( matchControl, _challenge.id ) != -1 ){
				sub_challenge_desc_str[sub_idx] = _challenge.getCarreraChallengeDescription( 1, 0, matchControl );
				sub_idx++;
		}//...if special stat 01
		if( ChallengeData.getCarreraChallengeSpecStat02( matchControl, _challenge.id ) != -1 ){
				sub_challenge_desc_str[sub_idx] = _challenge.getCarreraChallengeDescription( 1, 1, matchControl );
				sub_idx++;
		}//...if special stat 02
		if( ChallengeData.getCarreraChallengeSpecStat03( matchControl, _challenge.id ) != -1 ){
				sub_challenge_desc_str[sub_idx] = _challenge.getCarreraChallengeDescription( 1, 2, matchControl );
				sub_idx++;
		}//...if special stat 03

		//Setting sub challenge progress data
		sub_idx = 0;
		// Progress is the player's stat over the target, capped at 1. For example, 30 of 50 gives
		// 0.6, and 70 of 50 gives 1.
		if( ChallengeData.chllg_carrera_genstat01[_challenge.id - ChallengeData.CHLLG_CARRERA_01] != -1 ){
				// Once the active challenge index has moved past this challenge's offset, the
				// challenge counts as finished and the bar is full regardless of current stats.
				if( matchControl.carrera.current_active_challenge_index > _challenge.id - ChallengeData.CHLLG_CARRERA_01 )
						sub_challenge_progress_percent[sub_idx] = 1.0f;
				else
						sub_challenge_progress_percent[sub_idx] = Mathf.Min(( 1.0f * matchControl.user_character.getGeneralStat01() ) 
										/ ( 1.0f * ChallengeData.chllg_carrera_genstat01[_challenge.id-ChallengeData.CHLLG_CARRERA_01] ), 1.0f);
				sub_idx++;
		}//...if general stat 01
		if( ChallengeData.getCarreraChallengeSpecStat01( matchControl, _challenge.id ) != -1 ){
				if( matchControl.carrera.current_active_challenge_index > _challenge.id - ChallengeData.CHLLG_CARRERA_01 )
						sub_challenge_progress_percent[sub_idx] = 1.0f;
				else
						sub_challenge_progress_percent[sub_idx] = Mathf.Min(( 1.0f * matchControl.user_character.getSpecStat01() )
										/ ( 1.0f * ChallengeData.getCarreraChallengeSpecStat01( matchControl, _challenge.id ) ), 1.0f);
				sub_idx++;
		}//...if special stat 01
		if( ChallengeData.getCarreraChallengeSpecStat02( matchControl, _challenge.id ) != -1 ){
				if( matchControl.carrera.current_active_challenge_index > _challenge.id - ChallengeData.CHLLG_CARRERA_01 )
						sub_challenge_progress_percent[sub_idx] = 1.0f;
				else
						sub_challenge_progress_percent[sub_idx] = Mathf.Min( ( 1.0f * matchControl.user_character.getSpecStat02() ) 
										/ ( 1.0f * ChallengeData.getCarreraChallengeSpecStat02( matchControl, _challenge.id ) ), 1.0f);
				sub_idx++;
		}//...if special stat 02
		if( ChallengeData.getCarreraChallengeSpecStat03( matchControl, _challenge.id ) != -1 ){
				if( matchControl.carrera.current_active_challenge_index > _challenge.id - ChallengeData.CHLLG_CARRERA_01 )
						sub_challenge_progress_percent[sub_idx] = 1.0f;
				else
						sub_challenge_progress_percent[sub_idx] = Mathf.Min( (1.0f * matchControl.user_character.getSpecStat03() ) 
										/ ( 1.0f * ChallengeData.getCarreraChallengeSpecStat03( matchControl, _challenge.id ) ), 1.0f);
				sub_idx++;
		}//...if special stat 03


		//Setting sub challenge progress data strings
		sub_idx = 0;
		// The text is "current / target" with current capped at the target, e.g. "30 / 50", or "50
		// / 50" for 70 of 50. A finished challenge shows the target on both sides.
		if( ChallengeData.chllg_carrera_genstat01[_challenge.id - ChallengeData.CHLLG_CARRERA_01] != -1 ){
				if( matchControl.carrera.current_active_challenge_index > _challenge.id - ChallengeData.CHLLG_CARRERA_01 )
						sub_challenge_progress_str[sub_idx] = ChallengeData.chllg_carrera_genstat01[_challenge.id - ChallengeData.CHLLG_CARRERA_01] + " / " + ChallengeData.chllg_carrera_genstat01[_challenge.id - ChallengeData.CHLLG_CARRERA_01];
				else
						sub_challenge_progress_str[sub_idx] = Mathf.Min( matchControl.user_character.getGeneralStat01(), ChallengeData.chllg_carrera_genstat01[_challenge.id-ChallengeData.CHLLG_CARRERA_01] ) 
										+ " / " 
										+ ChallengeData.chllg_carrera_genstat01[_challenge.id - ChallengeData.CHLLG_CARRERA_01];
				sub_idx++;
		}//...if general stat 01
		if( ChallengeData.getCarreraChallengeSpecStat01( matchControl, _challenge.id ) != -1 ){
				if( matchControl.carrera.current_active_challenge_index > _challenge.id - ChallengeData.CHLLG_CARRERA_01 )
						sub_challenge_progress_str[sub_idx] = ChallengeData.getCarreraChallengeSpecStat01( matchControl, _challenge.id ) + " / " + ChallengeData.getCarreraChallengeSpecStat01( matchControl, _challenge.id );
				else
						sub_challenge_progress_str[sub_idx] = Mathf.Min( matchControl.user_character.getSpecStat01(), 
																			ChallengeData.getCarreraChallengeSpecStat01( matchControl, _challenge.id ) ) 
										+ " / " 
										+ ChallengeData.getCarreraChallengeSpecStat01( matchControl, _challenge.id );
				sub_idx++;
		}//...if special stat 01
		if( ChallengeData.getCarreraChallengeSpecStat02( matchControl, _challenge.id ) != -1 ){
				if( matchControl.carrera.current_active_challenge_index > _challenge.id - ChallengeData.CHLLG_CARRERA_01 )
						sub_challenge_progress_str[sub_idx] = ChallengeData.getCarreraChallengeSpecStat02( matchControl, _challenge.id ) + " / " + ChallengeData.getCarreraChallengeSpecStat02( matchControl, _challenge.id );
				else
						sub_challenge_progress_str[sub_idx] = Mathf.Min( matchControl.user_character.getSpecStat02(),
																			ChallengeData.getCarreraChallengeSpecStat02( matchControl, _challenge.id ) ) 
										+ " / " 
										+ ChallengeData.getCarreraChallengeSpecStat02( matchControl, _challenge.id );
				sub_idx++;
		}//...if special stat 02
		if( ChallengeData.getCarreraChallengeSpecStat03( matchControl, _challenge.id ) != -1 ){
				if( matchControl.carrera.current_active_challenge_index > _challenge.id - ChallengeData.CHLLG_CARRERA_01 )
						sub_challenge_progress_str[sub_idx] = ChallengeData.getCarreraChallengeSpecStat03( matchControl, _challenge.id ) + " / " + ChallengeData.getCarreraChallengeSpecStat03( matchControl, _challenge.id );
				else
						sub_challenge_progress_str[sub_idx] =  Mathf.Min( matchControl.user_character.getSpecStat03(),
																			ChallengeData.getCarreraChallengeSpecStat03( matchControl, _challenge.id ) ) 
										+ " / " 
										+ ChallengeData.getCarreraChallengeSpecStat03( matchControl, _challenge.id );
				sub_idx++;
		}//...if special stat 03

	}//...buildSubChallengesStrings

	/// <summary>
	/// Counts the used sub-goals (0 to 4) with the same four -1 checks. The result sizes all three
	/// arrays.
	/// </summary>
	public virtual int getSubChallengesCount(ChallengeData _challenge){
		int count = 0;
		if( ChallengeData.chllg_carrera_genstat01[_challenge.id - ChallengeData.CHLLG_CARRERA_01] != -1 )
				count++;
		if( ChallengeData.getCarreraChallengeSpecStat01( matchControl, _challenge.id ) != -1 )
				count++;
		if( ChallengeData.getCarreraChallengeSpecStat02( matchControl, _challenge.id ) != -1 )
				count++;
		if( ChallengeData.getCarreraChallengeSpecStat03( matchControl, _challenge.id ) != -1 )
				count++;

		return count;
	}//...getSubChallengesCount


	/// <summary>
	/// Rows start two line heights below the title. Each row takes 2.8 line heights: 1.2 after the
	/// label and 1.6 after the bar.
	/// </summary>
	public override void renderGui(){
		base.renderGui();
		sub_challenge_desc_draw_rect.y = challenge_title_draw_rect.y + 2 * sub_challenge_desc_draw_rect.height;
		
		for( int sub_i = 0; sub_i < sub_challenge_desc_str.Length; sub_i++ ){
			// The bar y is taken from the label rect before that rect advances, which places the
			// bar 0.3 of its height below the label.
			sub_challenge_progressbar_backg_draw_rect.y = sub_challenge_desc_draw_rect.yMax + 0.3f * sub_challenge_progressbar_backg_draw_rect.height;
			sub_challenge_progressbar_fill_draw_rect.y = sub_challenge_progressbar_backg_draw_rect.y;
			// Fill width = percent * background width, e.g. 0.6 of a 600 px bar gives 360 px.
			sub_challenge_progressbar_fill_draw_rect.width = sub_challenge_progress_percent[sub_i] * sub_challenge_progressbar_backg_draw_rect.width;

			GUI.Label( sub_challenge_desc_draw_rect, sub_challenge_desc_str[sub_i], matchControl.default_white_center_style );
			sub_challenge_desc_draw_rect.y += 1.2f * sub_challenge_desc_draw_rect.height;
			GUI.DrawTexture( sub_challenge_progressbar_backg_draw_rect, progressbar_background_texture, ScaleMode.StretchToFill );
			// The fill is drawn after the background so it sits on top. The progress text is drawn
			// last, over both, in the black style.
			GUI.DrawTexture( sub_challenge_progressbar_fill_draw_rect, progressbar_fill_texture, ScaleMode.StretchToFill );
			sub_challenge_desc_draw_rect.y += 1.6f * sub_challenge_desc_draw_rect.height;
			GUI.Label( sub_challenge_progressbar_backg_draw_rect, sub_challenge_progress_str[sub_i], matchControl.default_black_center_style );
		}//...for each sub challenge
	}//...renderGui
}//...class DesafioInfoCarreraMsgBoxHandler

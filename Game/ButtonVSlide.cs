/*
 * Lays out a vertical column of menu buttons that snaps to fixed scroll positions, overriding the
 * horizontal slider's hooks. addButton records each button's scaled vertical extent.
 * setViewDimensions turns that span into the gap between buttons and the visible window size.
 * calcScrollSteps then uses that gap to build view_y_steps, so the two must run in that order.
 * Dragging moves view_scroll.y directly; on release or an arrow press a target step is chosen, and
 * handleUserNotScrolling eases view_scroll.y toward it each frame by halving the remaining offset.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class ButtonVSlide : ButtonHSlide
{
	// Configuration values
	public float interbutton_space_height = 0.0F;
	
	// "Private" variables
	public float min_button_pos_y = 0;
	/// <summary>
	/// Both bounds start at 0 and addButton only widens them with Min and Max, so the tracked span
	/// always includes 0.
	/// </summary>
	public float max_button_pos_y = 0;
	
	/// <summary>
	/// Scroll offsets the view snaps to, one per button, built in ascending order by
	/// calcScrollSteps.
	/// </summary>
	public float[] view_y_steps;
	
	public float scroll_y_limit = 0.0F;
	
	public float animation_target_y_pos = 0.0F;
	/// <summary>
	/// Signed offset added to the target while animating; it is halved each frame until it drops
	/// below 1 pixel.
	/// </summary>
	public float animation_y_translation = 0.0F;
	
	// DEBUG
	public float debug_view_size0;
	/// <summary>
	/// Written in setViewDimensions with the view height before gaps are added and the screen scale
	/// it used.
	/// </summary>
	public float debug_screen_scale0;
	 
	public override void  Start (){
		base.Start();
		// Starts scrolled to the first snap position when steps already exist.
		if (this.view_y_steps.Length > 0) this.view_scroll.y = this.view_y_steps[0];	
	}

	public override void  addButton (MainMenuButton _button_to_add){		
		// Places the button centre 0.65 button widths from the left, which centres it in the
		// 1.3-width view from getViewWidth.
		_button_to_add.pos_x = 0.5f*_button_to_add.button_width + 0.15f*_button_to_add.button_width;
		this.temp_button_list.Add(_button_to_add);
		this.min_button_pos_y = Mathf.Min(this.min_button_pos_y, _button_to_add.getUnscaledRenderStartPosY() * this.gameControl.getScreenScale());
		this.max_button_pos_y = Mathf.Max(this.max_button_pos_y, _button_to_add.getUnscaledRenderEndPosY() * this.gameControl.getScreenScale());
	}

	public override void  setViewDimensions (){
		if(button_list.Length == 0) return;

		float view_pos_x = getViewPosX();
		float view_width = getViewWidth();
		
		float view_height=0;
		
		// Free space is the scaled span minus the total button height, spread over the gaps. For
		// example, three 100-pixel buttons spanning 0 to 340 at scale 1 leave 40, so each gap is
		// 20.
		this.interbutton_space_height = (max_button_pos_y-min_button_pos_y) - (button_list[0].button_height * this.gameControl.getScreenScale()*button_list.Length);
		this.interbutton_space_height /= (button_list.Length-1);

		// Calculo el view height
		view_height = this.NUM_VISIBLE_BUTTONS * button_list[0].button_height * this.gameControl.getScreenScale();
		debug_view_size0 = view_height;
		debug_screen_scale0 = this.gameControl.getScreenScale();
		
		// Continuing that example with NUM_VISIBLE_BUTTONS of 2: 200 plus one gap of 20 gives a
		// view 220 pixels tall.
		if (button_list.Length > 1) view_height += ((this.NUM_VISIBLE_BUTTONS-1)* this.interbutton_space_height);
		
		
		// A fifth of a button height; calcScrollSteps also adds this field to scroll_y_limit.
		first_button_additional_margin = 0.2f * button_list[0].button_height * this.gameControl.getScreenScale();
		float margin = first_button_additional_margin;
		float list_height = margin + max_button_pos_y-min_button_pos_y + button_list[0].button_height * this.gameControl.getScreenScale();
		
		// The view is centred vertically on the screen.
		view_size = new Rect(view_pos_x, 0.5F*Screen.height-0.5F*view_height, view_width, view_height);
		view_inner_size = new Rect(0, - button_list[0].button_height * this.gameControl.getScreenScale() , button_list[0].button_width * this.gameControl.getScreenScale(), list_height); 
	}
	
	public override void  buildArrowRects (){
		// Arrows are 128 by 64 scaled pixels, centred over the view; the up arrow ends 30 scaled
		// pixels above the view top and the down arrow starts 30 below its bottom.
		arrow_rect_a = new Rect(view_size.x + 0.5f*view_size.width-64* this.gameControl.getScreenScale(), view_size.y-94* this.gameControl.getScreenScale(), 128* this.gameControl.getScreenScale(), 64* this.gameControl.getScreenScale());
		arrow_rect_b = new Rect(arrow_rect_a.x, view_size.y + view_size.height+30* this.gameControl.getScreenScale(), 128* this.gameControl.getScreenScale(), 64* this.gameControl.getScreenScale());
	}

	public override void  drawArrowRects (){
		temp_gui_style.normal.background = (Texture2D)this.matchControl.img_slide_arrow_U;
		// Up moves one step back from the nearest step, and down moves one step forward.
		if ( GUI.Button(arrow_rect_a, string.Empty, temp_gui_style) ) this.moveScrollStep(-1);

		temp_gui_style.normal.background = (Texture2D)this.matchControl.img_slide_arrow_D;
		if ( GUI.Button(arrow_rect_b, string.Empty, temp_gui_style) ) this.moveScrollStep(1);
	}

	public override void  moveScrollStep (int _side){
		// We get the closer step
		int closer_step_index = this.getCloserStepIndex();
		
		int target_step_index = closer_step_index + _side;
		
		// Targets past either end are ignored, so an arrow press at the first or last step does
		// nothing.
		if( target_step_index >= 0 && target_step_index<view_y_steps.Length){
			this.animation_target_y_pos = view_y_steps[target_step_index];
			// Stored as current minus target, so on the first animated frame adding it to the
			// target reproduces the current position.
			this.animation_y_translation = -(this.animation_target_y_pos - this.view_scroll.y);
			this.animating = true;
			this.user_is_scrolling = false;
		}
	}

	public override void  calcScrollSteps (){
		if(button_list.Length == 0) return;
		
		// Calculate all the scroll Y steps
		view_y_steps = new float[button_list.Length];
		view_y_steps[0] = 0.5f * button_list[0].button_height * this.gameControl.getScreenScale();
		// Each step is one scaled button height plus the gap past the previous one. With height
		// 100 and gap 20 the steps are 50, 170 and 290, and the limit becomes 290 plus the margin.
		for(int i=1; i<button_list.Length; i++) view_y_steps[i] = view_y_steps[i-1] + (button_list[0].button_height * this.gameControl.getScreenScale()) + this.interbutton_space_height;
		
		this.scroll_y_limit = view_y_steps[view_y_steps.Length-1]+first_button_additional_margin;
	}

	public override void  startUserScroll (){
		// Scroll only if theres more than one button and we are inside the margins
		if(button_list.Length > 1 && (ClicHandler.getMousePosition().x > view_size.x && ClicHandler.getMousePosition().x < view_size.xMax ) ){
			// Remembers where both the view and the pointer started, so doUserScroll applies only
			// the pointer's displacement.
			this.view_scrolling_start_pos = view_scroll.y;
			this.mouse_scrolling_start_pos = ClicHandler.getMousePosition().y;
			this.user_is_scrolling = true;	
		}
	}

	public override void  doUserScroll (){
		if(this.user_is_scrolling){
			// If the pointer moves up by 10 pixels, view_scroll.y drops by 10; the value is not
			// clamped while dragging.
			this.view_scroll.y = this.view_scrolling_start_pos - (this.mouse_scrolling_start_pos - ClicHandler.getMousePosition().y);
			
			// We check if the movement is enough to avoid the buttons actions
			if(Mathf.Abs(ClicHandler.getMousePosition().y-this.mouse_scrolling_start_pos)>50*gameControl.getScreenScale() ) this.setButtonsActive(false);
		}
	}

	public override void  finishUserScroll (){
		// Snaps to whichever step is nearest to where the drag ended.
		int target_step_index = getCloserStepIndex();

		// We set the values to animate the scope translation until this y view
		this.animation_target_y_pos = this.view_y_steps[target_step_index];
		this.animation_y_translation = -(this.animation_target_y_pos - this.view_scroll.y);
		this.animating = true;

		this.user_is_scrolling = false;
	}

	public override int getCloserStepIndex (){
		// We check wich is the closer y step
		int index_of_closer_step = 0;
		float closer_step = this.getScrollDistToStep(0);
		float next_step = 0;
		// Stops at the first step that is farther away. This finds the nearest step because the
		// steps ascend, so the distance shrinks and then grows.
		for(int i=1; i<this.view_y_steps.Length; i++){
			next_step = this.getScrollDistToStep(i);
			if(next_step < closer_step ){
				index_of_closer_step = i;
				closer_step = next_step;
			}else break;
		}
		return index_of_closer_step;
	}

	public override void  handleUserNotScrolling (){
		// Buttons are re-enabled from slide_active every frame, which undoes the disabling done
		// during a long drag.
		this.setButtonsActive(this.slide_active);
		
		// Animation of the slider returning if necessary
		if(this.animating){
			this.view_scroll.y = this.animation_target_y_pos + this.animation_y_translation;
			// Example: starting 40 pixels from the target, the view is drawn 40, 20, 10, 5 and 2.5
			// away. On the sixth frame the offset halves from 1.25 to 0.625 and the view lands on
			// the target.
			this.animation_y_translation *= 0.5F;
			
			if( Mathf.Abs(this.animation_y_translation) < 1 ) {
				this.view_scroll.y = this.animation_target_y_pos;
				this.animating = false;
			}
		}
	}

	public override float getScrollDistToStep (int _step_index){
		return Mathf.Abs(view_scroll.y - this.view_y_steps[_step_index]);
	}

	public override float getViewWidth (){
		return 1.3f*button_list[0].button_width*this.gameControl.getScreenScale();
	}

	/// <summary>
	/// Left edge of a view 1.3 button widths wide, centred on the screen.
	/// </summary>
	public override float getViewPosX (){
		return 0.5f*Screen.width - (0.5f*button_list[0].button_width+0.15f*button_list[0].button_width) * this.gameControl.getScreenScale();
	}
}

/*
 * A message box that shows one toggle button per training option, laid out as a centred row inside
 * the box background. The first button comes from the first child and the others are cloned from
 * it, so any resizing applied to it carries over. Each button gets its option, a cost label and an
 * affordability flag from the player's earned TP. The first button is then clicked so that one
 * option starts selected.
 */
using System;
[Serializable]
public class ConfirmTrainingMsgBoxHandler : NoTrainingAvailableMsgBoxHandler
{
	protected PlayerControl selected_player_control;
	
	public SelectTrainingToggleButton[] training_buttons;
	
	public int selected_training_id;
	
	public float interbutton_spacing;
	
	public StatsTrainingData[] training_options;
	
	public override  void setTrainingOptions(StatsTrainingData[] _options)
	{
		// Start reads this array, so the options need to be assigned before Start runs.
		training_options = _options;
	}
	
	public override  void Start()
	{
		int i;
		i = 0;
		int j;
		j = 0;
		float buttons_spacing;
		buttons_spacing = 0;
		int first_button_xpos;
		first_button_xpos = 0;
		// The button layout below reads `background_rect`, `img_width` and `img_height`, so the
		// base setup runs first.
		base.Start();
		// With no options, no buttons are created and nothing is selected.
		if (training_options.Length > 0)
		{
			training_buttons = new SelectTrainingToggleButton[training_options.Length];
			buttons_spacing = interbutton_spacing * matchControl.gameControl.getScreenScale();
			{
				for (j = 0; j < training_buttons.Length; j++)
				{
					if (j == 0)
					{
						training_buttons[0] = ((SelectTrainingToggleButton) transform.GetChild(0).gameObject.GetComponent(typeof(SelectTrainingToggleButton)));
						training_buttons[0].confirm_training_msgbox = this;
						if (training_buttons.Length >= 5)
						{
							// With five or more buttons, the template is cut to 70% before
							// cloning, so every clone is also shrunk.
							training_buttons[0].button_width = ((int) (training_buttons[0].button_width * 0.7F));
							training_buttons[0].button_height = ((int) (training_buttons[0].button_height * 0.7F));
							training_buttons[0].button_bright_margin = training_buttons[0].button_bright_margin * 0.7F;
						}
						// Button positions are stored in unscaled units, which is why the scaled
						// rect values are divided by the screen scale.
						training_buttons[0].pos_y = (background_rect.y / matchControl.gameControl.getScreenScale()) + (0.4F * (img_height / matchControl.gameControl.getScreenScale()));
					}
					else
					{
						training_buttons[j] = ((SelectTrainingToggleButton) UnityEngine.Object.Instantiate(training_buttons[j - 1]));
						training_buttons[j].transform.parent = transform;
					}
					training_buttons[j].pos_x = (background_rect.x / matchControl.gameControl.getScreenScale()) + (0.5F * (img_width / matchControl.gameControl.getScreenScale()));
					if (training_buttons.Length > 1)
					{
						// This shifts the row left by half its span so that it is centred. For
						// example, 3 buttons 100 wide with spacing 20 start at centre - 120, and
						// land at -120, 0 and +120.
						training_buttons[j].pos_x = training_buttons[j].pos_x - (0.5F * (((training_buttons.Length - 1) * training_buttons[j].button_width) + ((training_buttons.Length - 1) * buttons_spacing)));
					}
					training_buttons[j].pos_x = training_buttons[j].pos_x + (j * (training_buttons[j].button_width + buttons_spacing));
					training_buttons[j].button_msg = Boo.Lang.Runtime.RuntimeServices.op_Addition(": ", training_options[j].cost);
					training_buttons[j].setStatsTrainingData(training_options[j]);
					// The cost is compared with the TP earned in `qualifiers2018`.
					if (training_options[j].cost <= matchControl.qualifiers2018.getTotalEarnedTP())
					{
						training_buttons[j].is_affordable = true;
					}
					else
					{
						training_buttons[j].is_affordable = false;
					}
					// `Awake` is called by hand after the fields are set, so the button can use
					// them.
					training_buttons[j].Awake();
				}
			}
			training_buttons[0].onClick();
		}
	}
	
	public override  void buildLabelRect()
	{
		// The label sits 80 scaled units below the box's top and spans the box width. Its height
		// is one line of the emphasis style.
		label1_rect = new UnityEngine.Rect(background_rect.x, background_rect.y + (80 * matchControl.gameControl.getScreenScale()), img_width, matchControl.ingame_emphasis_style.CalcSize(new UnityEngine.GUIContent(LanguageHandler.ClockTestString)).y);
	}
	
	public override  bool isSelectedTrainingAffordable()
	{
		int i;
		i = 0;
		{
			// Buttons were built in the same order as the options, so the option index also finds
			// the button. An id with no match returns false.
			for (i = 0; i < training_options.Length; i++)
			{
				if (training_options[i].id == selected_training_id)
				{
					return training_buttons[i].is_affordable;
				}
			}
		}
		return false;
	}
}

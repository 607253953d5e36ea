/*
 * Turns one team's controls into intent flags for the match: setup attaches and configures a
 * UserInput component and selects the team's first player, and updateInputData copies the current
 * direction, run, player-change and tackle state into public fields, from the on-screen joystick
 * and buttons or from mapped buttons and the mouse. For an AI-controlled team it only clears the
 * button flags.
 */
using UnityEngine;

[System.Serializable]
public class UserInterface
{
    public bool debug = false;
    public MatchControl matchControl;
    public int controlled_by;
    public static int CONTROL_AI = 0;
    public static int CONTROL_USER1 = 1;
    public static int CONTROL_USER2 = 2;
    public static int CONTROL_HUMAN = CONTROL_USER1;
    public static int TEAM_HOME = 0;
    public static int TEAM_AWAY = 1;
    public UserInput user_input;
    public int team = 0;
    public int intentionX = 0;
    public int intentionY = 0;
    public bool dirJustPressed = false;
    public bool changePlayerPressed = false;
    public bool changePlayerJustPressed = false;
    public bool changePlayerAvailable;
    public bool runPressed = false;
    public bool actionPressed;
    public bool actionJustPressed;
    public bool is_trying_to_tackle = false;
    public int lastIntentionX = 0;
    public int lastIntentionY = 0;
    public int controlled_player = 0;
    public bool onscreen_joystick = false;
    public int debug_flag = 0;





    public virtual void  setup(int _team, MatchControl _matchControl)
    {
        team = _team;
        matchControl = _matchControl;
        // With 11 players per team in matchControl's numbering, team 1 starts at player 11.
        controlled_player = 11 * team;
        user_input = (UserInput)matchControl.gameObject.AddComponent(typeof(UserInput));
        user_input.Configure();
        // Setup always turns the on-screen joystick on, so the button-and-mouse branch of
        // updateInputData runs only if this field is cleared later.
        onscreen_joystick = true;
    }
    
    public virtual void  setControlledPlayer(int _player)
    {
        controlled_player = _player;
    }
    
    public virtual PlayerControl getControlledPlayerControl()
    {
        return matchControl.getPlayer(controlled_player);
    }
    
    public virtual void  updateInputData(int _team_with_ball)
    {
        // AI control clears run, action and player-change flags but leaves the intention axes and
        // just-pressed flags with their last values.
        if(controlled_by == CONTROL_AI)
        {
            runPressed = false;
            actionPressed = false;
            changePlayerPressed = false;
        }
        else
        {
            user_input.updateInputData();

            // Thrust values are cast to int, which truncates toward zero.
            intentionX = ((int)(user_input.getHTrust()));
            intentionY = ((int)(user_input.getVTrust()));

            if(onscreen_joystick)
            {
                // Running starts only when the joystick is pushed beyond the walk limit; a push at
                // or below it walks.
                if(user_input.getTouchJoystickScript().joystick_element[0].getAxisForce() <= MatchControl.ONSCREEN_JOYSTICK_WALK_FORCE_LIMIT)
                    runPressed = false;
                else
                    runPressed = true;
                changePlayerPressed = user_input.button1Pressed();
                changePlayerJustPressed = user_input.button1JustPressed();
                dirJustPressed = user_input.getTouchJoystickScript().joystick_element[0].axis_just_pressed;
                is_trying_to_tackle = user_input.direction_pressed;
            }
            else
            {
                // Mouse button 1 is the secondary button, so it also makes the player run.
                runPressed = Input.GetButton(user_input.buttonLowString()) || Input.GetMouseButton(1);
                changePlayerJustPressed = Input.GetButtonDown(user_input.buttonShootString());
                changePlayerPressed = Input.GetButton(user_input.buttonShootString());
                dirJustPressed = user_input.new_direction_pressed;
                is_trying_to_tackle = user_input.direction_pressed;
            }
            if(matchControl.gameControl.game_mode == GameControl.GAME_MODE_TUTORIAL)
            {
                // In the tutorial, tackling stays off until the match control allows it.
                if(!matchControl.tutorial_flag_tackle_allowed)
                    is_trying_to_tackle = false;
            }
        }
    }





    public virtual int getTeam()
    {
        return team;
    }
    
    public virtual int teamSign()
    {
        // Team 0 gives +1 and team 1 gives -1, for flipping directions by side.
        return (1 - 2 * team);
    }
    
    public virtual SimpleVector getIntentionXY()
    {
        return new SimpleVector(intentionX, intentionY);
    }
    
    
}

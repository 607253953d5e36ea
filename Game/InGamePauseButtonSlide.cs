using UnityEngine;
using System;

//class used for managing the pause menu button transform and fetching button positions and sizes
[System.Serializable]
public class InGamePauseButtonSlide : ButtonHSlide{

    /// <summary>
    /// Adds the six pause buttons by index, 0 to 5.
    /// </summary>
    public override void fillButtonList(){
            addButton(0);
            addButton(1);
            addButton(2);
            addButton(3);
            addButton(4);
            addButton(5);
    }//...fillButtonList
    
	//BECAUSE WE ARE CREATING THE BUTTONS ON RUNTIME IN-GAME
	//asigning the buttons on start would cause a null pointer
	//so I substituted it with the addButton() interface
	//to make the asignment after creation
    public override void addButton( MainMenuButton _button_to_add ){
            base.addButton(_button_to_add);
            // The size is computed right after the button is added, since these buttons are
            // created at runtime.
            _button_to_add.calcSize();
    }//...addButton
    
    public override float getViewPosY(){
            // The buttons start a quarter of the way down the screen.
            return 0.25f*Screen.height;
    }//...getViewPosY

}//...class InGamePauseButtonSlide

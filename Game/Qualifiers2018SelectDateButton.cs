using UnityEngine;

// Boton de una fecha del calendario: GameControl.on_select_match_date juega la fecha date
[System.Serializable]
public class Qualifiers2018SelectDateButton : MainMenuButton{

	/// <summary>
	/// Zero-based, so the first date of the calendar is 0.
	/// </summary>
	public int date;		// fecha (index of Qualifiers2018Data.group_calendar)
	public bool is_locked;	// fecha not yet playable

}

/*
 * After base start-up, sets menu_msg to LanguageHandler.PuedesDesbloquear added to the current
 * competition's team_offers through the Boo runtime.
 */
using UnityEngine;

[System.Serializable]
public class CarreraEndgamePuedesDesbloquearMsgBox : NarrowMsgBoxHandler
{
    public override void Start()
    {
        base.Start();
        menu_msg = Boo.Lang.Runtime.RuntimeServices.op_Addition(LanguageHandler.PuedesDesbloquear, matchControl.carrera.current_competition.team_offers);
    }
}

/// <summary>
/// Drives a shot. start lets subclasses fill shoot_target_pos_xh and shoot_level through
/// fillParams, and the first action call configures targeting and shoot data, guarded by
/// configured. Later calls react only to a deflected ball.
/// </summary>
[System.Serializable]
public class AIPlayerTactic_STUBShoot : AIPlayerTactic
{
	public SimpleVector shoot_target_pos_xh;
	public int shoot_level;
	
	protected bool configured;
	
	public AIPlayerTactic_STUBShoot(MatchControl _matchControl, int _team, int _id):base(_matchControl, _team, _id)
	{
	}
	
	public override void start()
	{
		fillParams();
	}
	
	public virtual void configure()
	{
		// In a set piece, the ball holder becomes the controlled player first, so targeting starts
		// on that player.
		if(matchControl.cobro != 0)
			matchControl.setControlledPlayer(team, matchControl.player_with_ball);
		
		matchControl.shoot_target_control.startShootTargetingRealTime(matchControl.getTeamControlledPlayer(team));
		matchControl.shoot_target_control.moveTo_ShootMode(shoot_target_pos_xh);
		
		matchControl.startShootData(team);
		configured = true;
	}
	
	public override void action()
	{
		if(!configured)
			configure();
		
		if(matchControl.ball_control.deflected || matchControl.ball_control.shoot_deflected)
		{
			updateAiControlledPlayer();
			
			if(matchControl.pointIsInsideTeamGoalArea(matchControl.ball_control.trayectory_data.fall_pos, 1-team))
			{
				if(getPlayerControlObject().playerIsAboutToCatchPass((ai_controlled_player)))
				{
					// On easy or higher difficulty the same tactic is forced again; below that,
					// the team tactic's handler takes over.
					if(matchControl.game_difficulty >= MatchControl.DIFFICULTY_EASY)
						getPlayerControlObject().setAITactic(id, true);
					else
						getTeamControlObject().selected_tactic.handleNoDFBlockingPWBPath();
				}
			}
			else
			{
				if(getPlayerControlObject().playerIsAboutToCatchPass((ai_controlled_player)))
					getTeamControlObject().setAiPhase(AITeamControl.PHASE_PRE_FINALIZATION);
			}
		}
	}
	
	public virtual void fillParams()
	{
	}
}

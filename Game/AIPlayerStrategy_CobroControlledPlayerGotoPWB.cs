/*
 * Set-piece strategy that sends the controlled player to the ball. start aims the transport target
 * at the ball position, passing 64f. For a throw-in (COBRO_SAQUE_DE_BANDA) it moves the target in
 * from the ball, keeps it inside the field and re-applies it with 4f. It then selects XY target
 * mode and finishes with the DONE tactic.
 */
using UnityEngine;

[System.Serializable]
public class AIPlayerStrategy_CobroControlledPlayerGotoPWB:AIPlayerStrategy_PWBGotoAndDo
{

	public AIPlayerStrategy_CobroControlledPlayerGotoPWB (MatchControl _matchControl,int _team,int _id):base(_matchControl,_team,_id)
	{

	}


	public override void start ()
	{
		base.start ();
		Debug.Log ("COBRO GOTO PWB:");
		setTransportTargetPos (matchControl.ball_control.posXY (), 64f);

		if (matchControl.cobro == MatchControl.COBRO_SAQUE_DE_BANDA) {
			// Pulls x 4 to 8 units toward x = 0 and jitters y by up to 6 either way; e.g. ball at
			// x = 30 with Random.value 0.5 gives x = 30 - 6 = 24.
			transport_target_pos.Set (transport_target_pos.x - (4 + 4 * Random.value) * Mathf.Sign (transport_target_pos.x), transport_target_pos.y + Random.Range (-6f, 6f));

			// Keeps y within ±(half height − 4) so the y jitter cannot push the target beyond
			// either end of the field.
			if (transport_target_pos.y > MatchControl.getFIELD_HALF_HEIGHT () - 4) {
				transport_target_pos.y = MatchControl.getFIELD_HALF_HEIGHT () - 4;
			} else if (transport_target_pos.y < -MatchControl.getFIELD_HALF_HEIGHT () + 4) {
				transport_target_pos.y = -MatchControl.getFIELD_HALF_HEIGHT () + 4;
			}

			Debug.Log ("CORRIGIENDO SAQUE DE BANDA");
			setTransportTargetPos (transport_target_pos,4f);
		}

		setTransportTargetMode (TRANSPORT_TARGET_MODE_XY);
		setAfterTransportTactic (AIPlayerTactic.DONE);

	}

}

/*
 * Placeholder behaviour whose Start and Update do nothing and can be overridden.
 */
using UnityEngine;

[System.Serializable]
public class EquipoCambiarLeaveCompetitionAlertMsgBoxHandler : MonoBehaviour{
	
	public virtual void Start(){}
	
	public virtual void Update(){}

}//...class EquipoCambiarLeaveCompetitionAlertMsgBoxHandler

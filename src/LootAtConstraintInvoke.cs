using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The on-demand form of LookAtConstraint: it does nothing by itself, and each Updater() call
/// turns the object once so that its Z axis points at the last node of lookAtNodeList.
/// </summary>
public class LootAtConstraintInvoke : MonoBehaviour
{
	public List<Transform> lookAtNodeList		= new List<Transform>();

	public void Updater () {
		if(lookAtNodeList.Count == 0 || lookAtNodeList[lookAtNodeList.Count - 1] == null){
			return;
		}
		Vector3 vLook = lookAtNodeList[lookAtNodeList.Count - 1].position - transform.position;
		if(vLook.sqrMagnitude < 0.0000001f){
			return;
		}
		transform.rotation = Quaternion.LookRotation(vLook, transform.up);
	}
}

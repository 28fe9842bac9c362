using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The project's own look-at constraint (not Unity's). While enabled it turns its object every
/// frame so that lookAtAxis points at the node (away from it when lookAtFilp is set); when an
/// upNode is given, the object is then turned about that axis so that sourceAxis leans toward
/// upNode. Callers that want one orientation only enable it, call Update() once and disable it.
/// The node aimed at is the last one in lookAtNodeList, the one a caller added last.
/// </summary>
public class LookAtConstraint : MonoBehaviour
{
	public enum lookType { Nodes }
	public enum axisType { X, Y, Z }
	public enum upType { Node }
	/// <summary>
	/// Spelled so (LootAt) by every caller.
	/// </summary>
	public enum upCtrType { LootAt }

	public lookType lookAtType					= lookType.Nodes;
	public List<Transform> lookAtNodeList		= new List<Transform>();
	public axisType lookAtAxis					= axisType.Z;
	public bool lookAtFilp						= false;
	public upType upAxisType					= upType.Node;
	public Transform upNode;
	public upCtrType upControl					= upCtrType.LootAt;
	public axisType sourceAxis					= axisType.Y;

	public void Update () {
		if(lookAtType != lookType.Nodes || lookAtNodeList.Count == 0){
			return;
		}
		Transform node = lookAtNodeList[lookAtNodeList.Count - 1];
		if(node == null){
			return;
		}
		Vector3 vLook = node.position - transform.position;
		if(lookAtFilp){
			vLook = -vLook;
		}
		if(vLook.sqrMagnitude < 0.0000001f){
			return;
		}
		Vector3 localLook = GetAxis(lookAtAxis);
		// Without an up node the object turns the shortest way, so its roll about the look axis
		// stays as it was.
		Quaternion newRotation = Quaternion.FromToRotation(transform.rotation * localLook, vLook) * transform.rotation;

		if(upAxisType == upType.Node && upControl == upCtrType.LootAt && upNode != null && sourceAxis != lookAtAxis){
			Vector3 vUp = upNode.position - transform.position;
			// An up node on the look line gives no direction to lean to.
			if(Vector3.Cross(vLook, vUp).sqrMagnitude > 0.0000001f){
				// LookRotation(vLook, vUp) sends local Z to vLook and local Y toward vUp; the
				// inverse of LookRotation(localLook, localUp) first sends lookAtAxis to Z and
				// sourceAxis to Y.
				Vector3 localUp = GetAxis(sourceAxis);
				newRotation = Quaternion.LookRotation(vLook, vUp) * Quaternion.Inverse(Quaternion.LookRotation(localLook, localUp));
			}
		}
		transform.rotation = newRotation;
	}

	private Vector3 GetAxis (axisType axis) {
		if(axis == axisType.X){
			return Vector3.right;
		}else if(axis == axisType.Y){
			return Vector3.up;
		}else{
			return Vector3.forward;
		}
	}
}

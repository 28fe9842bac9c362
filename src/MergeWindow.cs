/*
 * Moves the window to its local origin and spawns a window effect on each later open and on close;
 * it never subscribes to OpenWindowEvent.
 */
using UnityEngine;

public class MergeWindow : MonoBehaviour 
{
	private Administrator Admin;
	
	private bool first = true;
	
	void Start()
	{
		
	}
	void OnEnable()
	{
		if(first) //처음만 실행 초기화
		{
			first = false;
			Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		}
		else //그 후부터는 실제 실행 
		{
			gameObject.transform.localPosition = Vector3.zero;
			Admin.SpawnWindowEffect(gameObject.transform.position);
		}
	}
	void OnDisable()
	{
		Admin.SpawnWindowEffect(gameObject.transform.position);
	}
}

/*
 * After the first enable caches the Administrator, each later open broadcasts the open event,
 * subscribes CloseIW, moves the window to (0, 40, 0) and spawns the effect.
 */
using UnityEngine;

public class IntelligenceWindow : MonoBehaviour 
{
	private Administrator Admin;
	
	private bool first = true;
	
	void OnEnable()
	{
		if(first) //처음만 실행 초기화
		{
			first = false;
			Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		}
		else //그 후부터는 실제 실행 
		{
			Admin.DoOpenWindowEvent();
			Admin.OpenWindowEvent += CloseIW;
			
			gameObject.transform.localPosition = new Vector3(0, 40, 0);
			
			// Runs after the move, so the effect appears at the new position.
			Admin.SpawnWindowEffect(gameObject.transform.position);
		}
	}
	void OnDisable()
	{
		Admin.OpenWindowEvent -= CloseIW;
		Admin.SpawnWindowEffect(gameObject.transform.position);
	}
	
	void CloseIW()
	{
		gameObject.SetActive(false);
	}
}

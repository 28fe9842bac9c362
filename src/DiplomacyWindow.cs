/*
 * After the first enable caches the tagged Administrator, each later open moves the window to (0,
 * 50, 0), broadcasts the open event, subscribes CloseDW and refreshes the friendship criterion
 * country name.
 */
using UnityEngine;

public class DiplomacyWindow : MonoBehaviour 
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
			gameObject.transform.localPosition = new Vector3(0, 50, 0);
			
			// The broadcast is made before CloseDW is added, so this window does not close itself.
			Admin.DoOpenWindowEvent();
			Admin.OpenWindowEvent += CloseDW;
			
			Admin.UpdateFriendshipCriterionCountryName();
		}
	}
	void OnDisable()
	{
		Admin.OpenWindowEvent -= CloseDW;
		Admin.SpawnWindowEffect(gameObject.transform.position);
	}
	
	void CloseDW()
	{
		gameObject.SetActive(false);
	}
}

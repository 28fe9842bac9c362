using UnityEngine;

/// <summary>
/// Help panel that other windows close. It never calls DoOpenWindowEvent, so opening it closes
/// nothing.
/// </summary>
public class DiplomacyHelpPanel : MonoBehaviour 
{
	private Administrator Admin;
	
	private bool first = true;//최초에만 true -> 그 후에는 false
	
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
			Admin.OpenWindowEvent += CloseHP;
		}
	}
	void OnDisable()
	{
		Admin.OpenWindowEvent -= CloseHP;
	}
	
	void CloseHP()
	{
		gameObject.SetActive(false);
	}
}

using UnityEngine;

/// <summary>
/// Closed by other windows, but opening it leaves them open, since DoOpenWindowEvent is not called.
/// </summary>
public class MilitaryHelpPanel : MonoBehaviour 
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
			Admin.OpenWindowEvent += CloseMHP;
		}
	}
	void OnDisable()
	{
		Admin.OpenWindowEvent -= CloseMHP;
	}
	
	void CloseMHP()
	{
		gameObject.SetActive(false);
	}
}

using UnityEngine;

/// <summary>
/// The notice window. NoticeButton opens and closes it and the Administrator fills its labels;
/// the window closes the others when it opens and is closed by the next one opened.
/// </summary>
public class NoticeWindow : MonoBehaviour 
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
			// Called before CloseNoticeW is subscribed so that this window survives its own
			// broadcast.
			Admin.DoOpenWindowEvent();
			Admin.OpenWindowEvent += CloseNoticeW;
		}
	}
	void OnDisable()
	{
		Admin.OpenWindowEvent -= CloseNoticeW;
		Admin.SpawnWindowEffect(gameObject.transform.position);
	}
	
	void CloseNoticeW()
	{
		gameObject.SetActive(false);
	}
}

using UnityEngine;

/// <summary>
/// The news window is never deactivated: it is opened by moving it to the origin
/// (NewsWindowOpenButton) and closed by parking it below the screen.
/// </summary>
public class NewsWindow : MonoBehaviour 
{
	private Administrator Admin;
	
	void Start()
	{
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	
	/// <summary>
	/// Parks the window at y -1500, where InitNews first puts it, and removes one subscription of
	/// this handler from OpenWindowEvent.
	/// </summary>
	public void CloseNW()
	{
		gameObject.transform.localPosition = new Vector3(0, -1500, 0);
		Admin.OpenWindowEvent -= CloseNW;
	}
}

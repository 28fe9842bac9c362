using UnityEngine;
using System.Collections;

public class MergeGetPanel : MonoBehaviour 
{
	private int count = 0;
	
	private bool first = true;//최초에만 true -> 그 후에는 false	
	
	void OnEnable()
	{
		if(first) //처음만 실행 초기화
		{
			first = false;
		}
		else //그 후부터는 실제 실행 
		{
			StartCoroutine(AutoFalse());
		}
	}
	
	void Start()
	{
		
	}
	
	IEnumerator AutoFalse()
	{
		// Each activation takes a new number. Only the coroutine from the latest activation plays
		// the exit animation and hides the panel.
		count++;
		int tempCount = count;
		yield return new WaitForSeconds(3.0f);
		if(tempCount == count)
		{
			animation.Play("AchievementOut");
		}
		
		// The panel is hidden 3.5 seconds after it was shown.
		yield return new WaitForSeconds(0.5f);
		if(tempCount == count)
		{
			gameObject.SetActive(false);
		}
	}
}

using UnityEngine;

/// <summary>
/// The military window (produce, manage, investment, sell and technology tabs). The first enable
/// only caches references; every later enable closes the other windows and shows the production
/// level.
/// </summary>
public class MilitaryWindow : MonoBehaviour 
{
	private Administrator Admin;
	private UILabel L_ProductionLevel;
	
	private bool first = true;
	
	void OnEnable()
	{
		if(first) //처음만 실행 초기화
		{
			first = false;
			Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
			L_ProductionLevel = GameObject.Find("MProductionLevelNum").GetComponent<UILabel>();
		}
		else //그 후부터는 실제 실행 
		{
			// Raised before CloseMW is subscribed, so the broadcast closes the other windows but
			// not this one. The selling window raises it in turn and so closes this one.
			Admin.DoOpenWindowEvent();
			Admin.OpenWindowEvent += CloseMW;
			UpdateProductionLevel();
		}
	}
	void OnDisable()
	{
		Admin.OpenWindowEvent -= CloseMW;
		Admin.SpawnWindowEffect(gameObject.transform.position);
	}
	
	void CloseMW()
	{
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Shows the technology production level and its speed factor, for example "Lv.3 (x4)".
	/// </summary>
	public void UpdateProductionLevel()
	{
		L_ProductionLevel.text = "Lv." + Admin.current_production_level + " (x" + Admin.listUpgrade_production_data[Admin.current_production_level] + ")";
	}
}

/*
 * Shows an achievement list whose completion marks come from PlayerPrefs keys. The first OnEnable
 * only caches MainManager and the counter label. Start must run after it because it uses MM: it
 * fills the name-to-slot map, asks MainManager to localize, and hides every item and mark. Each
 * later enable recentres the panel and runs AchieveAutoTrue, which marks the saved keys and then
 * reveals the items one by one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AchievementPanel : MonoBehaviour {

	private MainManager MM;	
	private UILabel L_AchieveCounter;
	private int completeCount;

	/// <summary>
	/// Slots 1 to 11 are used and slot 0 stays empty, so each slot number matches the "Achieve_"
	/// name suffix.
	/// </summary>
	[System.NonSerialized]
	private GameObject[] OBJachieve = new GameObject[12];
	[System.NonSerialized]
	private GameObject[] OBJcompleteCheck = new GameObject[12];

	private Dictionary<string, int> dicAchieveCode = new Dictionary<string, int>();
	
	private bool first = true;
	
	
	private void OnEnable()
	{
		if (first)
		{
			first = false;	
			MM = GameObject.FindWithTag("MainManager").GetComponent<MainManager>();	
			L_AchieveCounter = GameObject.Find("AchieveCount").GetComponent<UILabel>();
		}
		else
		{
			this.gameObject.transform.localPosition = Vector3.zero;
			StartCoroutine(AchieveAutoTrue());
		}
	}
	
	// Use this for initialization
	void Start () {		
		
		InitAchievement();
		
	}
	
	private void CheckAchievement()
	{
		// A key counts if it exists, whatever its value. Marks are only switched on here, never
		// off, so this relies on InitAchievement having hidden them first.
		completeCount = 0;
		
		if (PlayerPrefs.HasKey("Beginner"))
		{
			completeCount++;
			OBJcompleteCheck[GetAchieveCode("Beginner")].SetActive(true);
		}
		
		if (PlayerPrefs.HasKey("General"))
		{
			completeCount++;
			OBJcompleteCheck[GetAchieveCode("General")].SetActive(true);
		}
		
		if (PlayerPrefs.HasKey("Conqueror"))
		{
			completeCount++;
			OBJcompleteCheck[GetAchieveCode("Conqueror")].SetActive(true);
		}
		
		if (PlayerPrefs.HasKey("Emperor"))
		{
			completeCount++;
			OBJcompleteCheck[GetAchieveCode("Emperor")].SetActive(true);
		}
		
		if (PlayerPrefs.HasKey("Destroyer"))
		{
			completeCount++;
			OBJcompleteCheck[GetAchieveCode("Destroyer")].SetActive(true);
		}
		
		if (PlayerPrefs.HasKey("Leader"))
		{
			completeCount++;
			OBJcompleteCheck[GetAchieveCode("Leader")].SetActive(true);
		}
		
		if (PlayerPrefs.HasKey("Wise Leader"))
		{
			completeCount++;
			OBJcompleteCheck[GetAchieveCode("Wise Leader")].SetActive(true);
		}
		
		if (PlayerPrefs.HasKey("Strategist"))
		{
			completeCount++;
			OBJcompleteCheck[GetAchieveCode("Strategist")].SetActive(true);
		}
		
		if (PlayerPrefs.HasKey("Dictator"))
		{
			completeCount++;
			OBJcompleteCheck[GetAchieveCode("Dictator")].SetActive(true);
		}
		
		if (PlayerPrefs.HasKey("Onlooker"))
		{
			completeCount++;
			OBJcompleteCheck[GetAchieveCode("Onlooker")].SetActive(true);
		}
		
		if (PlayerPrefs.HasKey("Butcherer"))
		{
			completeCount++;
			OBJcompleteCheck[GetAchieveCode("Butcherer")].SetActive(true);
		}

		// For example, saved keys "Beginner" and "Leader" give a count of 2, mark slots 1 and 6,
		// and set the label to "2 / 10".
		L_AchieveCounter.text = completeCount.ToString() + " / 10";
	}
	
	private void InitAchievement()
	{	
		// Add throws on a repeated key, so this must run only once, as it does from Start.
		dicAchieveCode.Add("Beginner", 1);
		dicAchieveCode.Add("General", 2);
		dicAchieveCode.Add("Conqueror", 3);
		dicAchieveCode.Add("Emperor", 4);
		dicAchieveCode.Add("Destroyer", 5);
		dicAchieveCode.Add("Leader", 6);
		dicAchieveCode.Add("Wise Leader", 7);
		dicAchieveCode.Add("Strategist", 8);
		dicAchieveCode.Add("Dictator", 9);
		dicAchieveCode.Add("Onlooker", 10);
		dicAchieveCode.Add("Butcherer", 11);		
		
		MM.Localize_Achievment();
		
		for (int i = 1; i < 12; i++)
		{
			// GameObject.Find only finds active objects, so these must be active when Start runs;
			// they are hidden just below.
			OBJachieve[i] = GameObject.Find("Achieve_" + i.ToString());
			OBJcompleteCheck[i] = GameObject.Find("Achieve_" + i.ToString() + "_C");

			OBJcompleteCheck[i].SetActive(false);
			OBJachieve[i].SetActive(false);
		}
	}
	
	private int GetAchieveCode(string achieveName)
	{
		return dicAchieveCode[achieveName];
	}

	/// <summary>
	/// Marks are refreshed first, then items 1 to 11 appear one every 0.02 s.
	/// </summary>
	private IEnumerator AchieveAutoTrue()
	{
		CheckAchievement();
		
		for (int i = 1; i < 12; i++)
		{
			// The wait comes before each activation, so the first item appears after 0.02 s and
			// the eleventh after about 0.22 s.
			yield return new WaitForSeconds(0.02f);
			OBJachieve[i].SetActive(true);
		}
	}
}

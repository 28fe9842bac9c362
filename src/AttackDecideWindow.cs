/*
 * Confirmation window that asks whether to attack a target's capital city, with the text and flag
 * filled in by SetMessage. The first OnEnable only caches the Administrator, label and flag
 * sprite. Later enables reset the position and subscribe CloseADW to OpenWindowEvent, so opening
 * another window hides this one. Likewise, the first OnDisable skips cleanup. Later ones hide the
 * attack waypoint and unsubscribe, and every disable spawns a window effect at this position.
 */
using UnityEngine;

public class AttackDecideWindow : MonoBehaviour {
	private Administrator Admin;
	private UILabel L_cityCountry;
	private UISprite L_Flag;

	private bool first = true;
	
	void OnEnable () {
		if(first)
		{
			first = false;
			Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
			L_cityCountry = GameObject.Find("AttackDecideMessage").GetComponent<UILabel>();
			L_Flag = GameObject.Find ("AttackDecideFlag").GetComponent<UISprite>();
		}
		else
		{
			this.gameObject.transform.localPosition = new Vector3(-440,0,0);
			Admin.OpenWindowEvent += CloseADW;
		}
	}

	private bool first2 = true;

	void OnDisable () {
		if(first2)
		{
			first2 = false;
		}
		else
		{
			if(Admin.OBJwayPointAttack.activeInHierarchy)
			{
				Admin.OBJwayPointAttack.SetActive(false);
			}
			
			Admin.OpenWindowEvent -= CloseADW;
		}
		Admin.SpawnWindowEffect(this.gameObject.transform.position);
	}

	// Use this for initialization
	void Start () {
		
	}
	void CloseADW()
	{
		this.gameObject.SetActive(false);
	}
	public void SetMessage(int targetCode)
	{
		// Status 0 takes the country name and flag from targetCode itself. Any other status takes
		// them from GetGroupCode(targetCode), while the city name always comes from targetCode.
		if(Admin.GetCountryStatus(targetCode) == 0)
		{
			if(Application.systemLanguage==SystemLanguage.Korean)
			{
				L_cityCountry.text = "정말로 [ffdd00]'"+Admin.GetCountryName(targetCode)+"'[-]의 [ffdd00]"+Admin.GetCapitalCityName(targetCode)+ "[-]를 공격하시겠습니까?";
			}
			else
			{
				L_cityCountry.text = "Do you really want to attack on City [ffdd00]'" +Admin.GetCapitalCityName(targetCode)+"'[-] of [ffdd00]'"+Admin.GetCountryName(targetCode)+ "'[-] ?";
			}
			
			L_Flag.spriteName = targetCode.ToString();
		}
		else
		{
			if(Application.systemLanguage==SystemLanguage.Korean)
			{
				L_cityCountry.text = "정말로 [ffdd00]'"+Admin.GetCountryName(Admin.GetGroupCode(targetCode))+"'[-]의 [ffdd00]"+Admin.GetCapitalCityName(targetCode)+ "[-]를 공격하시겠습니까?";
			}
			else
			{
				L_cityCountry.text = "Do you really want to attack on City [ffdd00]'" +Admin.GetCapitalCityName(targetCode)+"'[-] of [ffdd00]'"+Admin.GetCountryName(Admin.GetGroupCode(targetCode))+ "'[-] ?";
			}
			
			L_Flag.spriteName = Admin.GetGroupCode(targetCode).ToString();
		}
	}
}

/*
 * Shows one country's statistics in ten labels and keeps them current while the window is open.
 * The first OnEnable only looks up the tagged Administrator and the labels by scene object name.
 * Every later enable places the window, fills the labels for Admin.selectedCountryCode and
 * subscribes to three Administrator events, which OnDisable removes again. Every value comes from
 * an Administrator getter keyed by country code, and status 1 redirects every field to the code
 * returned by GetGroupCode.
 */
using UnityEngine;

public class CountryInformationWindow : MonoBehaviour 
{
	private Administrator Admin;
	
	/// <summary>
	/// Bound in order to CI_ListLabel1 through CI_ListLabel10; if any of those names is missing
	/// from the scene, GameObject.Find returns null and the first enable throws.
	/// </summary>
	private UILabel L_CountryName;
	private UILabel L_CapitalCity;
	private UILabel L_GDP;
	private UILabel L_GDPPC;
	private UILabel L_GDPGrowRate;
	private UILabel L_Population;
	private UILabel L_PopulationGrowthRate;
	private UILabel L_StandardInerestRate;
	private UILabel L_LandArea;
	private UILabel L_Status;
	
	/// <summary>
	/// True only until the first OnEnable, which caches references but neither displays data nor
	/// subscribes to events.
	/// </summary>
	private bool first = true;
	
	void OnEnable()
	{
		if(first)
		{
			first = false;
			Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
			
			L_CountryName = GameObject.Find("CI_ListLabel1").GetComponent<UILabel>();
			L_CapitalCity = GameObject.Find("CI_ListLabel2").GetComponent<UILabel>();
			L_GDP = GameObject.Find("CI_ListLabel3").GetComponent<UILabel>();
			L_GDPPC = GameObject.Find("CI_ListLabel4").GetComponent<UILabel>();
			L_GDPGrowRate = GameObject.Find("CI_ListLabel5").GetComponent<UILabel>();
			L_Population = GameObject.Find("CI_ListLabel6").GetComponent<UILabel>();
			L_PopulationGrowthRate = GameObject.Find("CI_ListLabel7").GetComponent<UILabel>();
			L_StandardInerestRate = GameObject.Find("CI_ListLabel8").GetComponent<UILabel>();
			L_LandArea = GameObject.Find("CI_ListLabel9").GetComponent<UILabel>();
			L_Status = GameObject.Find("CI_ListLabel10").GetComponent<UILabel>();
		}
		else //그 후부터는 실제 실행 
		{
			// The local position is reset on every open, so any earlier placement of the window is
			// discarded.
			transform.localPosition = new Vector3(530, 20, 0);
			
			UpdateCountryInformation(Admin.selectedCountryCode);
			// The broadcast is made before CloseCI is added, so this window is not among the
			// handlers present at that call.
			Admin.DoOpenWindowEvent();
			// These three handlers are added on every enable; OnDisable must remove the same
			// three, or a reopened window would have each handler registered twice.
			Admin.OpenWindowEvent += CloseCI;
			Admin.UpdateOnUI += UpdateCountryInformation;
			Admin.ClickedCountryEvent += UpdateCountryInformationWhenClick;
		}
	}
	void OnDisable()
	{
		Admin.OpenWindowEvent -= CloseCI;
		Admin.UpdateOnUI -= UpdateCountryInformation;
		Admin.ClickedCountryEvent -= UpdateCountryInformationWhenClick;
		// Spawns the window effect at the closing position after the handlers have been detached.
		Admin.SpawnWindowEffect(gameObject.transform.position);
	}
	
	void CloseCI()
	{
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Plays beepSound and then closes through CloseCI, so the deactivation runs OnDisable's
	/// cleanup.
	/// </summary>
	void OnClick()
	{
		//강제종료
		Admin.beepSound.Play();
		CloseCI();
	}
	
	/// <summary>
	/// Status 0 or 2 fills the labels from cCode itself, and status 1 fills them from
	/// GetGroupCode(cCode). Any other status leaves every label with its previous text.
	/// </summary>
	void UpdateCountryInformation(int cCode)
	{
		if((Admin.GetCountryStatus(cCode) == 0) || (Admin.GetCountryStatus(cCode) == 2))
		{
			L_CountryName.text = Admin.GetCountryName(cCode);
			L_CapitalCity.text = Admin.GetCapitalCityName(cCode);
			// The "##,#" format adds group separators, so 1234567 becomes "1,234,567" in a culture
			// that uses commas; a value of 0 formats as an empty string, leaving only " $".
			L_GDP.text = Admin.GetEconomySize(cCode).ToString("##,#") + " $";
			L_GDPPC.text = Admin.GetCountryGDPPC(cCode).ToString("##,#") + " $";
			// N2 rounds to two decimals, so 3.456 becomes "3.46%".
			L_GDPGrowRate.text = Admin.GetGDPGrowthRate(cCode).ToString("N2") + "%";
			L_Population.text = Admin.GetCountryPopulation(cCode).ToString("##,#");
			L_PopulationGrowthRate.text = Admin.GetPopulationGrowthRate(cCode).ToString("N2") + "%";
			L_StandardInerestRate.text = Admin.GetStandardInterestRate(cCode).ToString("N2") + "%";
			L_LandArea.text = Admin.GetLandArea(cCode).ToString("##,#") + "km²";
			// Status 2 shows the colony text and status 0 the normal text, in Korean when the
			// system language is Korean and in English otherwise.
			if(Admin.GetCountryStatus(cCode) == 2)
			{
				if(Application.systemLanguage == SystemLanguage.Korean)
					L_Status.text = "식민지";
				else
					L_Status.text = "Colony";
			}
			else
			{
				if(Application.systemLanguage == SystemLanguage.Korean)
					L_Status.text = "일반";
				else
					L_Status.text = "Normal";
			}
		}
		else if(Admin.GetCountryStatus(cCode) == 1)
		{
			// Every field below, including the status text, is read from the group's code, not
			// from the clicked or selected cCode.
			int code = Admin.GetGroupCode(cCode);
			L_CountryName.text = Admin.GetCountryName(code);
			L_CapitalCity.text = Admin.GetCapitalCityName(code);
			L_GDP.text = Admin.GetEconomySize(code).ToString("##,#") + " $";
			L_GDPPC.text = Admin.GetCountryGDPPC(code).ToString("##,#") + " $";
			L_GDPGrowRate.text = Admin.GetGDPGrowthRate(code).ToString("N2") + "%";
			L_Population.text = Admin.GetCountryPopulation(code).ToString("##,#");
			L_PopulationGrowthRate.text = Admin.GetPopulationGrowthRate(code).ToString("N2") + "%";
			L_StandardInerestRate.text = Admin.GetStandardInterestRate(code).ToString("N2") + "%";
			L_LandArea.text = Admin.GetLandArea(code).ToString("##,#") + "km²";
			
			if(Admin.GetCountryStatus(code) == 2)
			{
				if(Application.systemLanguage == SystemLanguage.Korean)
					L_Status.text = "식민지";
				else
					L_Status.text = "Colony";
			}
			else
			{
				if(Application.systemLanguage == SystemLanguage.Korean)
					L_Status.text = "일반";
				else
					L_Status.text = "Normal";
			}
		}
	}
	
	/// <summary>
	/// Has the same body as UpdateCountryInformation but is wired to ClickedCountryEvent, not
	/// UpdateOnUI, so any change to the display rules must be made in both.
	/// </summary>
	void UpdateCountryInformationWhenClick(int cCode)
	{
		if((Admin.GetCountryStatus(cCode) == 0) || (Admin.GetCountryStatus(cCode) == 2))
		{
			L_CountryName.text = Admin.GetCountryName(cCode);
			L_CapitalCity.text = Admin.GetCapitalCityName(cCode);
			L_GDP.text = Admin.GetEconomySize(cCode).ToString("##,#") + " $";
			L_GDPPC.text = Admin.GetCountryGDPPC(cCode).ToString("##,#") + " $";
			L_GDPGrowRate.text = Admin.GetGDPGrowthRate(cCode).ToString("N2") + "%";
			L_Population.text = Admin.GetCountryPopulation(cCode).ToString("##,#");
			L_PopulationGrowthRate.text = Admin.GetPopulationGrowthRate(cCode).ToString("N2") + "%";
			L_StandardInerestRate.text = Admin.GetStandardInterestRate(cCode).ToString("N2") + "%";
			L_LandArea.text = Admin.GetLandArea(cCode).ToString("##,#") + "km²";
			if(Admin.GetCountryStatus(cCode) == 2)
			{
				if(Application.systemLanguage == SystemLanguage.Korean)
					L_Status.text = "식민지";
				else
					L_Status.text = "Colony";
			}
			else
			{
				if(Application.systemLanguage == SystemLanguage.Korean)
					L_Status.text = "일반";
				else
					L_Status.text = "Normal";
			}
		}
		else if(Admin.GetCountryStatus(cCode) == 1)
		{
			int code = Admin.GetGroupCode(cCode);
			L_CountryName.text = Admin.GetCountryName(code);
			L_CapitalCity.text = Admin.GetCapitalCityName(code);
			L_GDP.text = Admin.GetEconomySize(code).ToString("##,#") + " $";
			L_GDPPC.text = Admin.GetCountryGDPPC(code).ToString("##,#") + " $";
			L_GDPGrowRate.text = Admin.GetGDPGrowthRate(code).ToString("N2") + "%";
			L_Population.text = Admin.GetCountryPopulation(code).ToString("##,#");
			L_PopulationGrowthRate.text = Admin.GetPopulationGrowthRate(code).ToString("N2") + "%";
			L_StandardInerestRate.text = Admin.GetStandardInterestRate(code).ToString("N2") + "%";
			L_LandArea.text = Admin.GetLandArea(code).ToString("##,#") + "km²";
			
			if(Admin.GetCountryStatus(code) == 2)
			{
				if(Application.systemLanguage == SystemLanguage.Korean)
					L_Status.text = "식민지";
				else
					L_Status.text = "Colony";
			}
			else
			{
				if(Application.systemLanguage == SystemLanguage.Korean)
					L_Status.text = "일반";
				else
					L_Status.text = "Normal";
			}
		}
	}
}

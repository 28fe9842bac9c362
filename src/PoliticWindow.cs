using UnityEngine;

/// <summary>
/// The politics window with three tabs: economy (income tax, VAT and interest rate), social laws
/// and science laws. The first enable only caches references, while every tab is still active;
/// each later enable opens the economy tab with the selected country's rates.
/// </summary>
public class PoliticWindow : MonoBehaviour 
{
	private Administrator Admin;
	
	// Tab 1 is economy, tab 2 social and tab 3 science, as the tab labels are numbered.
	private UILabel L_TabEconomy;
	private UILabel L_TabSocial;
	private UILabel L_TabScience;
	private GameObject OBJcontentEconomy;
	private GameObject OBJcontentSocial;
	private GameObject OBJcontentScience;
	
	private UILabel L_IncomeTax;
	private UILabel L_VAT;
	private UILabel L_StandardInterestRate;
	
	private Color TabColorOn = Color.white;
	private Color TabColorOff = new Color(0.6f, 0.6f, 0.6f);
	
	private bool first = true;
	
	void OnEnable()
	{
		if(first) //처음만 실행 초기화
		{
			first = false;
			Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
			
			L_TabEconomy = GameObject.Find("P_ContentTab1L").GetComponent<UILabel>();
			L_TabSocial = GameObject.Find("P_ContentTab2L").GetComponent<UILabel>();
			L_TabScience = GameObject.Find("P_ContentTab3L").GetComponent<UILabel>();
			// The social and science tabs are not hidden here: Localize_PoliticsWindow finds
			// their labels in the Administrator's Start.
			OBJcontentEconomy = GameObject.Find("P_Content1");
			OBJcontentSocial = GameObject.Find("P_Content2");
			OBJcontentScience = GameObject.Find("P_Content3");
			
			L_IncomeTax = GameObject.Find("P_E_IncomeTaxV").GetComponent<UILabel>();
			L_VAT = GameObject.Find("P_E_VATV").GetComponent<UILabel>();
			L_StandardInterestRate = GameObject.Find("P_E_SIRV").GetComponent<UILabel>();
			
			Admin.InitPoliticsHelp();
		}
		else //그 후부터는 실제 실행 
		{
			SelectEconomy();
			UpdatePolitics(Admin.selectedCountryCode);
			// Raised before ClosePW is subscribed, so this window does not close itself.
			Admin.DoOpenWindowEvent();
			Admin.OpenWindowEvent += ClosePW;
			Admin.ClickedCountryEvent += UpdatePolitics;
		}
	}
	void OnDisable()
	{
		Admin.OpenWindowEvent -= ClosePW;
		Admin.ClickedCountryEvent -= UpdatePolitics;
		Admin.SpawnWindowEffect(gameObject.transform.position);
	}
	
	void ClosePW()
	{
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Income tax and VAT are kept as fractions and shown as whole percents (0.15 shows "15%");
	/// the interest rate is kept in percent.
	/// </summary>
	void UpdatePolitics(int cCode)
	{
		L_IncomeTax.text = (Admin.GetIncomeTaxRate(cCode) * 100).ToString("N0") + "%";
		L_VAT.text = (Admin.GetVAT(cCode) * 100).ToString("N0") + "%";
		L_StandardInterestRate.text = Admin.GetStandardInterestRate(cCode).ToString("N2") + "%";
	}
	
	#region Tabs
	public void SelectEconomy()
	{
		SelectTab(L_TabEconomy, OBJcontentEconomy);
	}
	public void SelectSocial()
	{
		SelectTab(L_TabSocial, OBJcontentSocial);
	}
	public void SelectScience()
	{
		SelectTab(L_TabScience, OBJcontentScience);
	}
	/// <summary>
	/// Every tab is set each time, so switching works from any prior tab state.
	/// </summary>
	void SelectTab(UILabel tab, GameObject content)
	{
		L_TabEconomy.color = TabColorOff;
		L_TabSocial.color = TabColorOff;
		L_TabScience.color = TabColorOff;
		OBJcontentEconomy.SetActive(false);
		OBJcontentSocial.SetActive(false);
		OBJcontentScience.SetActive(false);
		tab.color = TabColorOn;
		content.SetActive(true);
	}
	#endregion
	
	#region Economy
	// A tax moves by one percent point and stays between 0% and 100%; the interest rate moves by
	// 0.25, the step its starting values are drawn in, and may go below zero as they do.
	public void IncomeTaxUp(int cCode)
	{
		if(Admin.GetIncomeTaxRate(cCode) < 0.995f)
			Admin.AddIncomeTaxRate(cCode, 0.01f);
		UpdatePolitics(cCode);
	}
	public void IncomeTaxDown(int cCode)
	{
		if(Admin.GetIncomeTaxRate(cCode) > 0.005f)
			Admin.SubIncomeTaxRate(cCode, 0.01f);
		UpdatePolitics(cCode);
	}
	public void VATUp(int cCode)
	{
		if(Admin.GetVAT(cCode) < 0.995f)
			Admin.AddVAT(cCode, 0.01f);
		UpdatePolitics(cCode);
	}
	public void VATDown(int cCode)
	{
		if(Admin.GetVAT(cCode) > 0.005f)
			Admin.SubVAT(cCode, 0.01f);
		UpdatePolitics(cCode);
	}
	public void StandardInterestRateUp(int cCode)
	{
		Admin.AddStandardInterestRate(cCode, 0.25f);
		UpdatePolitics(cCode);
	}
	public void StandardInterestRateDown(int cCode)
	{
		Admin.SubStandardInterestRate(cCode, 0.25f);
		UpdatePolitics(cCode);
	}
	#endregion
	
	#region Laws
	// lawCode is an Administrator.LawCode value; the economy loop reads the law back from dicLawTF.
	public void MakeLegal(int lawCode)
	{
		Admin.SetLawTF(Admin.myCountryCode, lawCode, true);
	}
	public void MakeIlegal(int lawCode)
	{
		Admin.SetLawTF(Admin.myCountryCode, lawCode, false);
	}
	#endregion
}

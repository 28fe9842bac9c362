using UnityEngine;

/// <summary>
/// The window that puts one stocked missile up for sale. Administrator.SellMissileOpener writes
/// the missile's index, order and labels and then opens it; SellingDecideButton reads the typed
/// count and unit price back.
/// </summary>
public class SellingMissilesWindow : MonoBehaviour 
{
	private Administrator Admin;
	
	public int sellingIndex;
	public int sellingOrder;
	
	public UILabel L_sellingMissileName;
	public UILabel L_sellingMaxCount;
	public UILabel L_sellingProductionExpenses;
	public UILabel L_sellingCount;
	public UILabel L_sellingPrice1;
	
	private bool first = true;
	
	/// <summary>
	/// The labels are found here and not on the first enable: the Administrator hides this window
	/// in its Start and writes the labels before the window is next shown.
	/// </summary>
	void Awake()
	{
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		L_sellingMissileName = GameObject.Find("SellingMissileNameL").GetComponent<UILabel>();
		L_sellingMaxCount = GameObject.Find("SellingMaxCountL").GetComponent<UILabel>();
		L_sellingProductionExpenses = GameObject.Find("SellingProductionExpensesL").GetComponent<UILabel>();
		L_sellingCount = GameObject.Find("SellingCountL").GetComponent<UILabel>();
		L_sellingPrice1 = GameObject.Find("SellingPrice1L").GetComponent<UILabel>();
	}
	
	void OnEnable()
	{
		if(first)
		{
			first = false;
		}
		else //그 후부터는 실제 실행 
		{
			// Closes the other windows, the military window among them; SellingDecideButton
			// opens that one again, which closes this one in turn.
			Admin.DoOpenWindowEvent();
			Admin.OpenWindowEvent += CloseSW;
		}
	}
	void OnDisable()
	{
		Admin.OpenWindowEvent -= CloseSW;
		Admin.SpawnWindowEffect(gameObject.transform.position);
	}
	
	void CloseSW()
	{
		gameObject.SetActive(false);
	}
	
	public void CloseButtonClicked()
	{
		CloseSW();
	}
}

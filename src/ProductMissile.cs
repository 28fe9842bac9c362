/*
 * A row for one missile product. It caches its child labels on first enable, hands its index and
 * order to Administrator for selecting, selling, swapping or using, and formats figures into its
 * labels.
 */
using UnityEngine;

public class ProductMissile : MonoBehaviour {

	private Administrator Admin;
	public bool imOn;
	private bool first = true;

	public int myN;
	public int myIndex;
	public int myOrder;


	private MilitaryWindow MW;
	private UILabel L_priority;
	public UILabel L_ProdName, L_ProdCount, L_ED1, L_EDA, L_KP1, L_KPA;
	// Use this for initialization
	void OnEnable() 
	{

		// imOn is set only on later enables, so on the first enable it keeps its Inspector value.
		if(first)
		{
			first = false;
			Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator> ();
			MW = GameObject.Find ("MilitaryWindow").GetComponent<MilitaryWindow> ();
			// The labels depend on fixed child positions: 0 is priority, 1 is name, 3 to 6 are
			// figures and 7 is count.
			L_priority = transform.GetChild (0).GetComponent<UILabel> ();
			L_ProdName = transform.GetChild (1).GetComponent<UILabel> ();
			L_ED1 = transform.GetChild (3).GetComponent<UILabel> ();
			L_EDA = transform.GetChild (4).GetComponent<UILabel> ();
			L_KP1 = transform.GetChild (5).GetComponent<UILabel> ();
			L_KPA = transform.GetChild (6).GetComponent<UILabel> ();
			L_ProdCount = transform.GetChild (7).GetComponent<UILabel> ();

		}
		else
		{
			imOn = true;
		}
	}
	void OnDisable()
	{
		imOn = false;
	}
	void Start () 
	{

	}
	void OnClick()
	{
		Admin.popSound.Play ();
		Admin.selectedIndex = myIndex;
		Admin.selectedOrder = myOrder;
		Admin.OBJproductMissileEmphasizer.transform.localPosition = this.gameObject.transform.localPosition;
		Admin.OBJproductMissileEmphasizer.SetActive (true);
	}

	public void AddMyNumberIntoList()
	{
		// myN, not myIndex, is the value added to this list.
		Admin.listMissileLabelFalse.Add (myN);
	}
	public void SetIndex(int index)
	{
		myIndex = index;
	}
	public void SetOrder(int order)
	{
		myOrder = order;
	}

	public void SellThisMisile()
	{
		Admin.popSound.Play ();
		Admin.SellMissileOpener (myIndex, myOrder);
	}


	void SendInfoToAdmin()
	{
		// These fields are kept apart from selectedIndex and selectedOrder.
		Admin.indexTempForSwap = myIndex;
		Admin.orderTempForSwap = myOrder;
	}
	public void SendInfoToAdminForUse()
	{
		Admin.tempIndexForUsing = myIndex;
		Admin.tempOrderForUsing = myOrder;
	}

	public void UpdatePriorityLabel(int priority)
	{
		L_priority.text = priority.ToString();
	}


	public void UpdateMissileLabelData(int i)
	{
		Admin.UpdateMissileDataAdmin (i, myIndex);
	}

	public void UpdateLabelDirectly(string pName, int pCount, int ed1, double eda, int kp1, double kpa)
	{
		L_ProdName.text = pName;
		// "##,#" groups thousands, so 1234567 gives "1,234,567" with a culture separator. Zero
		// gives an empty string.
		L_ProdCount.text = pCount.ToString("##,#");
		L_ED1.text = ed1.ToString("##,#");
		// eda 25600 gives 25, shown as "25K". Anything below 1000 shows only "K".
		L_EDA.text = ((int)(eda/1000)).ToString("##,#")+"K";
		L_KP1.text = kp1.ToString("##,#");
		// The double is rounded to a whole number before grouping.
		L_KPA.text = kpa.ToString("##,#");
	}
}

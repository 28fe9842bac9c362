using UnityEngine;

/// <summary>
/// One row of the news window. myOrder is its place from the bottom (1 is the newest), and on is
/// true while the row is in use.
/// </summary>
public class NewsLabelGroup : MonoBehaviour {

	Administrator Admin;
	public int myN;
	public int myOrder;
	public bool on;

	// Use this for initialization
	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
	}
	/// <summary>
	/// Frees the row once it has moved past the top: AddNews takes its next row from
	/// listNewsLabelGroupFalse.
	/// </summary>
	public void SetFalse()
	{
		on = false;
		Admin.listNewsLabelGroupFalse.Add(myN);
		gameObject.SetActive(false);
	}
}

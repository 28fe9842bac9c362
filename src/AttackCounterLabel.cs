using UnityEngine;

public class AttackCounterLabel : MonoBehaviour
{
	private int intValue;
	private UILabel myLabel;
	private UIInput inputScript;

	void Start ()
	{
		myLabel = gameObject.transform.GetChild(0).GetComponent<UILabel>();
		inputScript = gameObject.GetComponent<UIInput>();
	}
	
	/// <summary>
	/// Commas are stripped before parsing; a non-numeric value throws.
	/// </summary>
	public void UpdateLabel()
	{
		intValue = int.Parse(inputScript.value.Replace(",", string.Empty));
		// Zero is special-cased because the "##,#" format prints an empty string for zero.
		if(intValue == 0)
		{
			myLabel.text = "0";
		}
		else
		{
			myLabel.text = intValue.ToString("##,#");
		}
	}
}

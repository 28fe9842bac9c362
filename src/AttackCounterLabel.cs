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
	/// Commas are stripped before parsing; a value that cannot be parsed is treated as zero.
	/// </summary>
	public void UpdateLabel()
	{
		if(!int.TryParse(inputScript.value.Replace(",", string.Empty), out intValue))
		{
			intValue = 0;
		}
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

/*
 * Raises the attack counter box by amount on each click, with a pop sound, treating unreadable
 * text as zero.
 */
using UnityEngine;

public class UnitCounterPlusButton : MonoBehaviour
{
	private Administrator Admin;
	public int amount;
	private UIInput attackCounterInput;

	void Start () {
		Admin = GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
		attackCounterInput = GameObject.Find("AttackCounterBox").GetComponent<UIInput>();
	}
	
	void OnClick()
	{
		int intValue;
		Admin.popSound.Play();
		if(!int.TryParse(attackCounterInput.value.Replace(",", string.Empty), out intValue))
		{
			intValue = 0;
		}
		intValue += amount;
		// "##,#" adds group separators: 999 plus 1 shows as 1,000.
		attackCounterInput.value = intValue.ToString("##,#");
	}
}

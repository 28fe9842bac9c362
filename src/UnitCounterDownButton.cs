/*
 * Lowers the attack counter box by amount on each click, with a pop sound; unreadable text counts
 * as zero.
 */
using UnityEngine;

public class UnitCounterDownButton : MonoBehaviour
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
		intValue -= amount;
		// Results of zero or below leave the box unchanged: "1,000" with amount 1000 stays
		// "1,000".
		if(intValue>0)
		{
			attackCounterInput.value = intValue.ToString("##,#");
		}
	}
}

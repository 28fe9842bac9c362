// Stand-in for NGUI's UIInput: keeps the typed value (also read as text); shows no keyboard.
using UnityEngine;

public class UIInput : MonoBehaviour {
	public string value = "";

	public string text {
		get { return value; }
		set { this.value = value; }
	}
}

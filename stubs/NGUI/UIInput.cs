// Stand-in for NGUI's UIInput: keeps the typed value (also read as text); shows no keyboard. Setting the
// value shows it on the input's label and calls its onChange, as the scene wires them.
using UnityEngine;

public class UIInput : MonoBehaviour {
	public UILabel label;
	public System.Action onChange;
	string current = "";

	public string value {
		get { return current; }
		set {
			current = value;
			if (label != null) label.text = value;
			if (onChange != null) onChange ();
		}
	}

	public string text {
		get { return value; }
		set { this.value = value; }
	}
}

// Stand-in for NGUI's UIWidget, the base of its labels and sprites: keeps the colour, alpha and size
// that the scripts set; draws nothing.
using UnityEngine;

public class UIWidget : MonoBehaviour {
	public Color color = Color.white;
	public int width = 100;
	public int height = 100;

	public float alpha {
		get { return color.a; }
		set { color.a = value; }
	}
}

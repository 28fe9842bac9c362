// Stand-in for NGUI's UISlider: keeps the value (0 to 1) that the scripts or the player set; draws nothing.
using UnityEngine;

public class UISlider : MonoBehaviour {
	public float value;
}

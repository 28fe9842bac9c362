// Stand-in for NGUI's UICamera: holds the object under the finger, which the start sets when it passes on
// a touch.
using UnityEngine;

public class UICamera : MonoBehaviour {
	public static GameObject hoveredObject;
}

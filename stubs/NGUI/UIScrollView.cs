// Stand-in for NGUI's UIScrollView: no scrolling content is drawn, so going back to the top of the list
// has nothing to move.
using UnityEngine;

public class UIScrollView : MonoBehaviour {
	public void ResetPosition () {
	}
}

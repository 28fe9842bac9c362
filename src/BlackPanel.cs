/*
 * Hides itself at startup; each later enable recenters the panel and asynchronously loads the
 * InGame scene, filling the LB sprite with load progress while Update keeps it pinned at the
 * centre.
 */
using UnityEngine;
using System.Collections;

public class BlackPanel : MonoBehaviour {

	private UISprite LB;
	private bool first = true;

	private void OnEnable() {

		// The first enable comes before Start hides the panel, so it only caches LB; every later
		// enable starts the load.
		if(first) {
			first = false;
			LB = GameObject.Find("LB").GetComponent<UISprite>();
		} else {
			transform.localPosition = Vector3.zero;
			StartCoroutine(ToInGame());
		}

	}


	private void Start() {
		gameObject.SetActive(false);
	}

	private IEnumerator ToInGame() {

		yield return new WaitForSeconds(0.5f);
	
		AsyncOperation async = Application.LoadLevelAsync("InGame");
		
		while(!async.isDone){
			LB.fillAmount = async.progress;
			yield return null;
		}
	}
	
	void Update() {
		transform.localPosition = Vector3.zero;
	}

}

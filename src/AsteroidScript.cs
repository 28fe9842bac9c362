/*
 * Moves the object toward the world origin in small steps, starting only when it is enabled again
 * after its first enable.
 */
using UnityEngine;
using System.Collections;

public class AsteroidScript : MonoBehaviour {

	private bool first=true;

	 public AsteroidScript() {
	}

	void OnEnable(){
		if(first){
			first=false;
		}else{
			StartCoroutine(AutoMover());
		}
	}

	void Start () {
	
	}

	IEnumerator AutoMover(){ 
		Vector3 initialLocation = -(this.gameObject.transform.position).normalized;
		// The step is the unit direction to the origin divided by 150, so from (300,0,0) each
		// 0.02-second tick moves it by about (-0.0067,0,0).
		initialLocation = new Vector3(initialLocation.x/150f,initialLocation.y/150f,initialLocation.z/150f); 
		for(;;){
			transform.Translate(initialLocation, Space.World);
			yield return new WaitForSeconds(0.02f);
		}

	}
}

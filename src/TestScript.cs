/*
 * Places marker cubes between two scene cubes and swings a missile around a computed pivot. Start
 * finds CubeOri, CubeDest and Zero by name and runs Co. Co builds a midpoint cube and a pivot cube
 * beyond it, aims them with LookAtConstraint, and parents a missile clone under the pivot. Rott
 * then turns the pivot without end.
 */
using UnityEngine;
using System.Collections;

public class TestScript : MonoBehaviour {

	private GameObject OBJori;
	private GameObject OBJdest;
	private GameObject OBJzero;

	public GameObject PREF;
	public GameObject OBJmissile;

	private Vector3 posOri;
	private Vector3 posDest;


	// Use this for initialization
	void Start () {
		OBJori = GameObject.Find("CubeOri");
		OBJdest = GameObject.Find("CubeDest");
		OBJzero = GameObject.Find("Zero");
		Coo ();
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}

	void Coo()
	{
		StartCoroutine(Co());		
	}
	
	IEnumerator Co()
	{
		posOri = OBJori.transform.position;
		posDest = OBJdest.transform.position;
		
		Vector3 ODcenter = new Vector3((posOri.x+posDest.x)/2,(posOri.y+posDest.y)/2,(posOri.z+posDest.z)/2);
		
		
		Instantiate(PREF,ODcenter,Quaternion.Euler(0,0,0));
		// The clone is found again by its default name. Renaming it at once means the next
		// Cube(Clone) lookup reaches the next clone instead of this one.
		GameObject OBJODcenter = GameObject.Find("Cube(Clone)");		
		OBJODcenter.name="CubeODcenter";		
		OBJODcenter.AddComponent<LookAtConstraint>();
		LookAtConstraint laod = OBJODcenter.GetComponent<LookAtConstraint>();
		laod.lookAtType = LookAtConstraint.lookType.Nodes;
		laod.lookAtNodeList.Add(OBJdest.transform);
		laod.lookAtAxis = LookAtConstraint.axisType.X;
		// One manual Update applies the aim at once; disabling the constraint then stops its
		// per-frame updates, so the orientation stays fixed.
		laod.Update();
		laod.enabled=false;
		
		//컴포넌트 lookAt추가후 lookAtType을 Nodes로 변경 오브젝트이름CubeODcenter로변경
		
	
		
		float distance = Mathf.Pow(Mathf.Pow(posOri.x-posDest.x,2)+Mathf.Pow(posOri.y-posDest.y,2)+Mathf.Pow(posOri.z-posDest.z,2),1/2f);
		float ODcenterLength = Mathf.Pow(Mathf.Pow(ODcenter.x,2)+Mathf.Pow(ODcenter.y,2)+Mathf.Pow(ODcenter.z,2),1/2f);	
		// cCenter moves the midpoint away from the world origin by √3/6 of the ori–dest distance.
		// With distance 6 and midpoint length 3, multiplier is about 0.577, so the pivot lands
		// about 1.73 units further out.
		float multiplier = (Mathf.Pow(3,1/2f)/6)*distance/ODcenterLength;
	
	
		Vector3 cCenter = new Vector3(ODcenter.x+ODcenter.x*multiplier,
		                              ODcenter.y+ODcenter.y*multiplier,
		                              ODcenter.z+ODcenter.z*multiplier);
		
		Instantiate(PREF,cCenter,Quaternion.Euler(0,0,0));
		GameObject OBJcCenter = GameObject.Find("Cube(Clone)");		
		OBJcCenter.name="CircleCenter";
		Vector3 direcVec = new Vector3(posDest.x-posOri.x,posDest.y-posOri.y,posDest.z-posOri.z);
		Instantiate(PREF,direcVec,Quaternion.Euler(0,0,0));
		GameObject OBJdirection = GameObject.Find("Cube(Clone)");		
		OBJdirection.name="DirectionCube";
		
		OBJcCenter.AddComponent<LookAtConstraint>();
		LookAtConstraint la = OBJcCenter.GetComponent<LookAtConstraint>();
		
		la.lookAtType = LookAtConstraint.lookType.Nodes;
		la.lookAtNodeList.Add(OBJzero.transform);
		la.lookAtAxis = LookAtConstraint.axisType.Y;
		la.lookAtFilp = true;
		
		
		
		la.upAxisType = LookAtConstraint.upType.Node;
		la.upNode = OBJODcenter.transform;
		la.sourceAxis = LookAtConstraint.axisType.X;
		la.Update();
		la.enabled=false;
	

		
		Instantiate( OBJmissile,OBJori.transform.position,Quaternion.Euler(0,0,0));
		GameObject OBJOri2 = GameObject.Find("Missile3(Clone)");		
		OBJOri2.name="Missile";
		// Parenting under the pivot lets Rott's rotation of the pivot carry the missile along an
		// arc.
		OBJOri2.transform.parent = OBJcCenter.transform;
		OBJOri2.transform.localScale = new Vector3(10,10,10);

		OBJOri2.AddComponent<LookAtConstraint>();
		LookAtConstraint lam = OBJOri2.GetComponent<LookAtConstraint>();
	
		
		lam.lookAtType = LookAtConstraint.lookType.Nodes;
		lam.lookAtNodeList.Add(OBJzero.transform);
		lam.lookAtAxis = LookAtConstraint.axisType.Y;
		lam.lookAtFilp = true;
		lam.upAxisType = LookAtConstraint.upType.Node;
		lam.Update();
		lam.enabled=false;
		

		StartCoroutine(Rott(OBJcCenter));
		
		yield return new WaitForSeconds(0.1f);
		
		
	}
	
	IEnumerator Rott(GameObject OBJ)
	{
		while(true)
		{
			// One degree per wait of 0.02 seconds gives at most about 50 degrees per second.
			yield return new WaitForSeconds(0.02f);
			
			// Spin direction depends on x only: dest left of ori turns +1, and anything else,
			// including equal x, turns -1.
			if(OBJdest.transform.position.x<OBJori.transform.position.x)
			{
				OBJ.transform.Rotate(1,0,0,Space.Self);

			}
			else
			{
				
				OBJ.transform.Rotate(-1,0,0,Space.Self);
			}
			
			
			
		}
		
	}
	
	
	
	
	
	
}

/*
 * Routes a region tab click to the MainManager handler chosen by groupCode: 0–4 go to the Asia
 * handlers, 5–8 to Europe, 9–13 to Africa, 14–16 to America and 17 to Oceania2. Any other code
 * does nothing. MainManager is found by object name, not by tag.
 */
using UnityEngine;

public class InnerTabButton : MonoBehaviour {

	private MainManager MM;

	public int groupCode;

	private void Start () {
	
		MM = GameObject.Find("MainManager").GetComponent<MainManager>();
	}

	private void OnClick () {

		switch(groupCode) {
			
		case 0 : MM.WestAsiaClicked(); 		break;
		case 1 : MM.SouthAsiaClicked(); 		break;
		case 2 : MM.CentralAsiaClicked(); 		break;
		case 3 : MM.EastAsiaClicked(); 		break;
		case 4 : MM.SouthEastAsiaClicked(); 	break;
			
		case 5 : MM.NorthernEuropeClicked(); 	break;
		case 6 : MM.WesternEuropeClicked(); 	break;
		case 7 : MM.EasternEuropeClicked(); 	break;
		case 8 : MM.SouthernEuroupeClicked(); 	break;
			
		case 9 : MM.NorthAfricaClicked(); 	break;
		case 10: MM.WestAfricaClicked(); 		break;
		case 11: MM.CentralAfricaClicked(); 	break;
		case 12: MM.EastAfricaClicked(); 		break;
		case 13: MM.SouthAfricaClicked(); 	break;
			
		case 14: MM.NorthAmericaClicked(); 	break;
		case 15: MM.CentralAmericaClicked(); 	break;
		case 16: MM.SouthAmericaClicked(); 	break;
		case 17: MM.Oceania2Clicked(); 	break;
		}
	}
}

/*
 * Confirm button of the attack window. On its first enable it caches the administrator, its own
 * sprite and the counter label. It darkens while pressed. On click it checks the typed missile
 * count against the player's stock and then starts the attack.
 */
using UnityEngine;

public class AttackDecideYesButton : MonoBehaviour {

	Administrator Admin;
	private UISprite mySprite;
	private UILabel L_Counter;
	private	bool first=true;
	public AttackDecideYesButton() {
		}

	void OnEnable(){
		// Only the first enable looks up references, so later enables reuse them.
		if(first){
			first=false;
			Admin=GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
			mySprite=gameObject.GetComponent<UISprite>();
			L_Counter = GameObject.Find("AttackCounterL").GetComponent<UILabel>();
		}else{
		}
	}
	
	void Start () {
	
	}
	
	void OnPress (bool isPressed){
		if(isPressed==true){
			mySprite.color=new Color(0.8f,0.8f,0.8f);
		}else{
			mySprite.color=new Color(1f,1f,1f);
		}
	}
	
	void OnClick (){
		if(Admin.tempSelectedCountryCodeAttack!=Admin.myCountryCode){ //만약 선택된 국가가, 본인 국가가 아닐 때
			Admin.popSound.Play(); //소리
			// The label shows thousands separators, so commas are removed before parsing.
			int inputValue = int.Parse(L_Counter.text.Replace(",",string.Empty)); //입력값 파악
			int totalMissiles=Admin.GetTotalProductMissileCount(Admin.myCountryCode); //보유 미사일 파악
			// Zero or a count above the stock is ignored silently; for example, 5 typed with 3
			// missiles held does nothing.
			if(inputValue>0 && inputValue<=totalMissiles){
				Admin.AttackSetting(inputValue); //공격시작 함수 호출
				Admin.OBJattackDecideWindow.SetActive(false); //공격창 끄기
			}
		}else{
			Admin.wrongSound.Play(); //잘못된 조작
		}
		
	}
}

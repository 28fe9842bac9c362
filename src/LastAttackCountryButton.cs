/*
 * Button that launches attacks from the player's country at the selected target once the
 * administrator's last-attack flag is on. It turns the typed missile count into one to three
 * SetAttack calls, then calls DoPincerMovement and closes the attack window. It caches references
 * and tints on press in the same way as the confirm button, and the pop sound plays on every click
 * before any check.
 */
using UnityEngine;

public class LastAttackCountryButton : MonoBehaviour {

	Administrator Admin;
	private UISprite mySprite;
	private UILabel L_Counter;
	private	bool first=true;
	public LastAttackCountryButton() {
		}

	void OnEnable(){
		if(first){
			first=false;
			Admin=GameObject.FindWithTag("Administrator").GetComponent<Administrator>();
			mySprite=gameObject.GetComponent<UISprite>();
			L_Counter = GameObject.Find("AttackCounterL").GetComponent<UILabel>();
		}else{
		}
	}
	
	void OnPress (bool isPressed){
		if(isPressed==true){
			mySprite.color=new Color32 (160,200,235,255);
		}else{
			mySprite.color=new Color32 (182,216,255,255);
		}
	}
	
	void OnClick (){
		Admin.popSound.Play();
		// Game mode 99 blocks this button and only shows a message.
		if(PlayerInformation.gameMode==99){
			Admin.LastAttackButtonBlockedMessage();
		}else if (Admin.tempSelectedCountryCodeAttack!=Admin.myCountryCode){
			// Requires the last-attack flag and a stored last-attacked code below 196.
			if(Admin.lastAttackButtonOn==true && Admin.lastAttackedCountryCode<196){
				int inputValue = int.Parse(L_Counter.text.Replace(",",string.Empty)); //입력값 파악
				int totalMissiles=Admin.GetTotalProductMissileCount(Admin.myCountryCode); //보유 미사일 파악
				// An empty stock or a count above it gives the error; for example, 4 typed with 3
				// held.
				if(totalMissiles==0 || totalMissiles<inputValue){
					Admin.ErrorMoreMissile(); //초과 에러 비프
				}else{
					if(Admin.inGameDebug){
						Debug.Log("GetTotalProductMissileCount ; " + Admin.GetTotalProductMissileCount(Admin.myCountryCode));
					}
					// This check also excludes zero or negative input, which passes the error
					// check above.
					if(inputValue>0 && inputValue<=totalMissiles){
					// Only the first call passes true, and any count above two still makes three
					// calls, so typing 10 sends three.
					if(inputValue==1){
						Admin.SetAttack(Admin.myCountryCode, Admin.tempSelectedCountryCodeAttack, true);
					}else if(inputValue==2){
						Admin.SetAttack(Admin.myCountryCode, Admin.tempSelectedCountryCodeAttack, true);
						Admin.SetAttack(Admin.myCountryCode, Admin.tempSelectedCountryCodeAttack, false);
					}else{
						Admin.SetAttack(Admin.myCountryCode, Admin.tempSelectedCountryCodeAttack, true);
						Admin.SetAttack(Admin.myCountryCode, Admin.tempSelectedCountryCodeAttack, false);
						Admin.SetAttack(Admin.myCountryCode, Admin.tempSelectedCountryCodeAttack, false);
						}
						Admin.DoPincerMovement();
						Admin.OBJattackDecideWindow.SetActive(false); //공격창 끄기
					}
				}
			}
		}
		
	}
}

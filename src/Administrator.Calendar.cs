/*
 * Runs the in-game calendar and a warning popup for the Administrator class. UpdateCountry starts
 * the recurring game coroutines, among them CalendarCo, which adds one day to a counter every two
 * seconds and rewrites the date label, taking the month text from CalenderWhatMonthEnglish.
 * ErrorMoreMissileCo fades a warning label in, holds it, then fades it out and hides it. Label
 * text depends on whether the system language is Korean.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Administrator : CustomStructure {
	
	/// <summary>
	/// The label shows for about 1.8 seconds: the fade-in runs during the 1.5 s wait, then the
	/// fade-out gets 0.3 s before the label is hidden.
	/// </summary>
	IEnumerator ErrorMoreMissileCo(){
		OBJerrorMoreMissileLabel.SetActive(true);
		OBJerrorMoreMissileLabel.animation.Play("TerrorError");
		if(Application.systemLanguage == SystemLanguage.Korean){
			L_ErrorMoreMissileLabel.text = "미사일 재고량보다 입력된 값이 큽니다";
		}
		else{
			L_ErrorMoreMissileLabel.text = "Produce More Missiles";
		}
		// A zero-length tween to alpha 0 resets the label, so the fade-in starts from invisible
		// even if the popup was already showing.
		TweenAlpha ta1 = TweenAlpha.Begin(OBJerrorMoreMissileLabel, 0.0f,0.0f); ta1.ignoreTimeScale = false;
		TweenAlpha ta2 = TweenAlpha.Begin(OBJerrorMoreMissileLabel, 0.3f,1.0f);	ta2.ignoreTimeScale = false;
		
		yield return new WaitForSeconds(1.5f);
		
		TweenAlpha ta3 = TweenAlpha.Begin(OBJerrorMoreMissileLabel, 0.3f,0.0f);	ta3.ignoreTimeScale = false;
		
		yield return new WaitForSeconds(0.3f);
		
		OBJerrorMoreMissileLabel.SetActive(false);
	}
	
	void UpdateCountry(){
		StartCoroutine(CalendarCo());
		
		StartCoroutine(UpdateCountryCo());
		                          
		StartCoroutine(PeaceTreaty());
		
		StartSellingUpdate();
		
		StartCoroutine(AutoTerrorUpdate());
		
		StartCoroutine(AutoBudgetCheck());
		
		StartCoroutine(AutoDangerCheck());

		EndCondition();

		StartCoroutine(AutoPlayerStabilityUpdate());

		StartCoroutine(AutoAchievementLawCheck());
	}
	
	//달력
	IEnumerator CalendarCo(){
		// Loaded games resume from the counter saved in the first slot.
		if(PlayerInformation.isLoadedGame){
			CalenderCount = listCurrentSlot[0].CalenderCount;
		}
		while(true){
			yield return new WaitForSeconds(2.0f);
			// CalenderCount counts days past CalenderDate, so if CalenderDate is January 1, a
			// count of 31 shows February 1.
			CalenderCount++;
			if(Application.systemLanguage == SystemLanguage.Korean){
				// Korean shows year / numeric month / day; other languages show day / short month
				// name / year.
				L_DATELabel.text = CalenderDate.AddDays(CalenderCount).Year.ToString() + " / " + CalenderWhatMonthEnglish(CalenderCount) + " / " + CalenderDate.AddDays(CalenderCount).Day.ToString();
			}
			else{
				L_DATELabel.text = CalenderDate.AddDays(CalenderCount).Day.ToString() + " / " + CalenderWhatMonthEnglish(CalenderCount) + " / " + CalenderDate.AddDays(CalenderCount).Year.ToString();
			}
			
		}
		
	}
	
	string CalenderWhatMonthEnglish(int cCount){
		string ReturnValue = string.Empty;
		if(Application.systemLanguage == SystemLanguage.Korean){
			ReturnValue = CalenderDate.AddDays(cCount).Month.ToString();
		}
		else{
			switch(CalenderDate.AddDays(cCount).Month){
			case 1:
				ReturnValue = "Jan";
				break;
			case 2:
				ReturnValue = "Feb";
				break;
			case 3:
				ReturnValue = "Mar";
				break;
			case 4:
				ReturnValue = "Apr";
				break;
			case 5:
				ReturnValue = "May";
				break;
			case 6:
				ReturnValue = "Jun";
				break;
			case 7:
				ReturnValue = "Jul";
				break;
			case 8:
				ReturnValue = "Aug";
				break;
			case 9:
				ReturnValue = "Sep";
				break;
			case 10:
				ReturnValue = "Oct";
				break;
			case 11:
				ReturnValue = "Nov";
				break;
			case 12:
				ReturnValue = "Dec";
				break;
			// DateTime.Month is always 1 to 12, so this case is never reached.
			default:
				ReturnValue = "Jan";
				break;
			}
		}

		return ReturnValue;
	}
	
}

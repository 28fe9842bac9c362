/*
 * Keeps a per-country table of law flags in dicLawTF, sorts law numbers into three stability
 * groups, and runs a paged help panel for the politics screen. Each flag key is a country index
 * and a law number joined by "_", e.g. "12_30". InitLawTF either rolls new random flags for every
 * country index or, for a loaded game, takes the table from the first save slot. SetLawTF then
 * overwrites single entries. The help handlers share listPoliticsHelpText and
 * politicHelpCurrentPage, so InitPoliticsHelp must run before any of them, since they index that
 * list and use the panel and label it looks up.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class Administrator : CustomStructure
{
	// dicLawTF init
	void InitLawTF()
	{
		// if it is not loaded
		if (PlayerInformation.isLoadedGame == false)
		{
			// The key uses the loop index, not the value stored in listCountryCode. Dictionary.Add
			// throws on an existing key, so this branch needs dicLawTF to hold none of these keys
			// yet.
			for (int code = 0; code < listCountryCode.Count; code++)
			{
				// Random.Range(int, int) excludes its upper bound, so Range(0,n)==0 has a 1-in-n
				// chance. Most laws here start true unless that hit occurs. For example, law 4
				// with n=10 is true 90% of the time, and law 6 with n=70 is false about 1.4% of
				// the time.
				dicLawTF.Add(code+"_"+4, (Random.Range(0,10) == 0)?false:true);
				dicLawTF.Add(code+"_"+5, (Random.Range(0,8) == 0)?false:true);
				dicLawTF.Add(code+"_"+6, (Random.Range(0,70) == 0)?false:true);
				dicLawTF.Add(code+"_"+7, (Random.Range(0,70) == 0)?false:true);
				dicLawTF.Add(code+"_"+8, (Random.Range(0,70) == 0)?false:true);
				dicLawTF.Add(code+"_"+9, (Random.Range(0,30) == 0)?false:true);
				dicLawTF.Add(code+"_"+10, (Random.Range(0,30) == 0)?false:true);
				dicLawTF.Add(code+"_"+11, (Random.Range(0,50) == 0)?false:true);
				dicLawTF.Add(code+"_"+12, (Random.Range(0,20) == 0)?false:true);
				dicLawTF.Add(code+"_"+13, (Random.Range(0,70) == 0)?false:true);
				dicLawTF.Add(code+"_"+14, (Random.Range(0,30) == 0)?false:true);
				dicLawTF.Add(code+"_"+15, (Random.Range(0,70) == 0)?false:true);
				dicLawTF.Add(code+"_"+16, (Random.Range(0,70) == 0)?false:true);
				dicLawTF.Add(code+"_"+17, (Random.Range(0,30) == 0)?false:true);
				dicLawTF.Add(code+"_"+18, (Random.Range(0,20) == 0)?false:true);
				dicLawTF.Add(code+"_"+19, (Random.Range(0,20) == 0)?false:true);
				dicLawTF.Add(code+"_"+20, (Random.Range(0,20) == 0)?false:true);
				dicLawTF.Add(code+"_"+21, (Random.Range(0,70) == 0)?false:true);
				dicLawTF.Add(code+"_"+22, (Random.Range(0,30) == 0)?false:true);
				dicLawTF.Add(code+"_"+23, (Random.Range(0,30) == 0)?false:true);
				dicLawTF.Add(code+"_"+24, (Random.Range(0,30) == 0)?false:true);
				dicLawTF.Add(code+"_"+25, (Random.Range(0,30) == 0)?false:true);
				dicLawTF.Add(code+"_"+26, (Random.Range(0,30) == 0)?false:true);
				dicLawTF.Add(code+"_"+27, (Random.Range(0,30) == 0)?false:true);
				// The result is inverted for law 28: it starts true only on a 1-in-90 roll and is
				// false otherwise.
				dicLawTF.Add(code+"_"+28, (Random.Range(0,90) == 0)?true:false);
				dicLawTF.Add(code+"_"+29, (Random.Range(0,20) == 0)?false:true);
				// Law 30 is also inverted: it is true only on a 1-in-50 roll.
				dicLawTF.Add(code+"_"+30, (Random.Range(0,50) == 0)?true:false);
				dicLawTF.Add(code+"_"+31, (Random.Range(0,70) == 0)?false:true);
				dicLawTF.Add(code+"_"+32, (Random.Range(0,70) == 0)?false:true);
				dicLawTF.Add(code+"_"+33, (Random.Range(0,70) == 0)?false:true);
				dicLawTF.Add(code+"_"+34, (Random.Range(0,70) == 0)?false:true);
				dicLawTF.Add(code+"_"+35, (Random.Range(0,70) == 0)?false:true);
				dicLawTF.Add(code+"_"+36, (Random.Range(0,50) == 0)?false:true);
				dicLawTF.Add(code+"_"+37, (Random.Range(0,40) == 0)?false:true);
				dicLawTF.Add(code+"_"+38, (Random.Range(0,100) == 0)?false:true);
				dicLawTF.Add(code+"_"+39, (Random.Range(0,100) == 0)?false:true);
				dicLawTF.Add(code+"_"+40, (Random.Range(0,100) == 0)?false:true);
				dicLawTF.Add(code+"_"+41, (Random.Range(0,100) == 0)?false:true);
				dicLawTF.Add(code+"_"+42, (Random.Range(0,10) == 0)?false:true);
				dicLawTF.Add(code+"_"+43, (Random.Range(0,20) == 0)?false:true);
				dicLawTF.Add(code+"_"+44, (Random.Range(0,100) == 0)?false:true);
				dicLawTF.Add(code+"_"+45, (Random.Range(0,100) == 0)?false:true);
				dicLawTF.Add(code+"_"+46, (Random.Range(0,20) == 0)?false:true);
				dicLawTF.Add(code+"_"+47, (Random.Range(0,100) == 0)?false:true);
				dicLawTF.Add(code+"_"+48, (Random.Range(0,50) == 0)?false:true);
				// With n=3, law 49 starts false about one time in three. The next line gives law
				// 52 an even 50/50 split with n=2.
				dicLawTF.Add(code+"_"+49, (Random.Range(0,3) == 0)?false:true);
				dicLawTF.Add(code+"_"+50, (Random.Range(0,100) == 0)?false:true);
				dicLawTF.Add(code+"_"+51, (Random.Range(0,100) == 0)?false:true);
				dicLawTF.Add(code+"_"+52, (Random.Range(0,2) == 0)?false:true);
				// Law 53 is not random. It is true only for the country indexes listed below and
				// false for every other index.
				switch (code)
				{
				case 6:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 7:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 16:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 23:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 25:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 31:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 36:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 46:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 60:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 61:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 65:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 75:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 77:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 79:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 85:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 91:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 113:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 124:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 131:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 142:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 143:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 147:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 158:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 161:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 163:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 168:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 169:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 182:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 184:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				case 185:
					dicLawTF.Add(code+"_"+53, true);
					break;
					
				// Any index not in the case list, including indexes past the highest listed case,
				// gets law 53 as false.
				default:
					dicLawTF.Add(code+"_"+53, false);
					break;
				}
				// Laws 55, 54 and 56 each start false with a 1-in-5 chance. The insertion order
				// does not matter for lookups. (54).ToString() builds the same "54" text as plain
				// concatenation.
				dicLawTF.Add(code+"_"+55, (Random.Range(0,5) == 0)?false:true);
				dicLawTF.Add(code+"_"+(54).ToString(), (Random.Range(0,5) == 0)?false:true);
				dicLawTF.Add(code+"_"+(56).ToString(), (Random.Range(0,5) == 0)?false:true);
				// Law 57 always starts false on a new game.
				dicLawTF.Add(code+"_"+(57).ToString(), false);
			}
		}
		else
		{
			// The slot's dictionary object itself is assigned, not copied entry by entry. Later
			// SetLawTF calls therefore change the same object that listCurrentSlot[0] holds.
			dicLawTF = listCurrentSlot[0].dicLawTF;
		}

		// 국가 안정도에 긍정적인 법률들의 list 추가
		listLawPositiveStability.Add(4);
		// These lists are filled on both the new and loaded paths. They are appended to, not
		// cleared, so each call to InitLawTF adds its numbers again. Together with the two lists
		// below, they are disjoint and cover laws 4 to 57, except 26, 33, 35 and 37, which are in
		// no list.
		listLawPositiveStability.Add(5);
		listLawPositiveStability.Add(6);
		listLawPositiveStability.Add(7);
		listLawPositiveStability.Add(8);
		listLawPositiveStability.Add(11);
		listLawPositiveStability.Add(12);
		listLawPositiveStability.Add(13);
		listLawPositiveStability.Add(14);
		listLawPositiveStability.Add(15);
		listLawPositiveStability.Add(16);
		listLawPositiveStability.Add(21);
		listLawPositiveStability.Add(29);
		listLawPositiveStability.Add(32);
		listLawPositiveStability.Add(38);
		listLawPositiveStability.Add(44);
		listLawPositiveStability.Add(52);
		listLawPositiveStability.Add(54);
		listLawPositiveStability.Add(55);
		listLawPositiveStability.Add(56);
		
		// 국가 안정도에 부정적인 법률들의 list 추가
		listLawNegativeStability.Add(9);
		// This group includes laws 28 and 30, which usually start false, law 53, which is true
		// only for the listed indexes, and law 57, which always starts false.
		listLawNegativeStability.Add(10);
		listLawNegativeStability.Add(17);
		listLawNegativeStability.Add(18);
		listLawNegativeStability.Add(19);
		listLawNegativeStability.Add(20);
		listLawNegativeStability.Add(22);
		listLawNegativeStability.Add(23);
		listLawNegativeStability.Add(24);
		listLawNegativeStability.Add(28);
		listLawNegativeStability.Add(30);
		listLawNegativeStability.Add(42);
		listLawNegativeStability.Add(49);
		listLawNegativeStability.Add(50);
		listLawNegativeStability.Add(51);
		listLawNegativeStability.Add(53);
		listLawNegativeStability.Add(57);

		// 국가 안정도에 상관없는 법률들의 list 추가
		listLawNothingStability.Add(25);
		// These law numbers are grouped as having no stability effect. Their flags are still
		// rolled and stored like all the others.
		listLawNothingStability.Add(27);
		listLawNothingStability.Add(31);
		listLawNothingStability.Add(34);
		listLawNothingStability.Add(36);
		listLawNothingStability.Add(39);
		listLawNothingStability.Add(40);
		listLawNothingStability.Add(41);
		listLawNothingStability.Add(43);
		listLawNothingStability.Add(45);
		listLawNothingStability.Add(46);
		listLawNothingStability.Add(47);
		listLawNothingStability.Add(48);
	}

	void InitLawNum()
	{
	}

	public void GrowthRate(int nCode)
	{
	}

	void InsertReasonsToDie()
	{
	}

	// True/False를 적용
	public void SetLawTF(int cCode, int lawNum, bool tf)
	{
		// Remove returns false without throwing when the key is absent, so this pair both inserts
		// new keys and overwrites existing ones. For example, SetLawTF(3, 9, false) leaves "3_9"
		// mapped to false either way. Neither cCode nor lawNum is range-checked.
		dicLawTF.Remove(cCode+"_"+lawNum);
		dicLawTF.Add(cCode+"_"+lawNum ,tf);
	}

	public void InitPoliticsHelp()
	{
		// GameObject.Find only returns active objects, so both lookups have to happen while the
		// panel is still active. That is why the panel is hidden only after the label has been
		// found.
		OBJpoliticHelpPanel = GameObject.Find("PolHelpPanel");
		L_PoliticHelpText = GameObject.Find("PolHelpText").GetComponent<UILabel>();

		OBJpoliticHelpPanel.SetActive(false);

		// set Helper texts in korean and english
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			// A Korean system language gets the Korean pages, and every other language gets the
			// English pages. Either way two pages are appended, and repeated calls append them
			// again.
			listPoliticsHelpText.Add("법률들은 합법 또는 불법으로 설정 될 수 있습니다.\n법률은 <경제성장률>, <인구증가율>, <국가안정도>에 영향을 미칩니다. 일반적으로, 좋은 법은 이롭고, 나쁜 법은 해롭습니다.");
			listPoliticsHelpText.Add("모든 법이 합법 상태일지라도 <국가안정도>가 감소할 수 있습니다. 그것은 바로, 사람들이 자유를 얻을수록 국가는 불안정해지기 때문입니다.\n때때로, 당신의 권력을 위해서 법을 통하여 사람들의 자유를 제한할 필요가 있습니다.");
		}
		else
		{
			listPoliticsHelpText.Add("Laws can be changed to Legal/Illegal.\nLaws influence <GDP Grouth Rate>, <Population Growth Rate>, <Country's Stability>. Generally, Positive Laws makes better, Negative Laws makes worse.");
			listPoliticsHelpText.Add("The most important thing is that <Country's Stability> may decrease although the laws have set positive. That's because generally, the more people get free, the more country unstable.\nSometimes, you might need to limit people's freedom to keep your power.");
		}
	}

	public void PoliticHelpButtonClicked()
	{
		beepSound.Play();
		// Each opening restarts at the first page, whatever page was showing when the panel was
		// last closed.
		politicHelpCurrentPage = 0;
		L_PoliticHelpText.text = listPoliticsHelpText[0];
		OBJpoliticHelpPanel.SetActive(true);
	}
	
	public void PoliticHelpNextButton()
	{
		beepSound.Play();
		// The index stays within 0..Count-1. On the last page the beep still plays, but the text
		// stays the same.
		if(politicHelpCurrentPage < listPoliticsHelpText.Count - 1)
		{
			politicHelpCurrentPage++;
			L_PoliticHelpText.text = listPoliticsHelpText[politicHelpCurrentPage];
		}
	}
	public void PoliticHelpPrevButton()
	{
		beepSound.Play();
		// On page 0 the beep plays and nothing else changes, so the index never goes below zero.
		if(politicHelpCurrentPage > 0)
		{
			politicHelpCurrentPage--;
			L_PoliticHelpText.text = listPoliticsHelpText[politicHelpCurrentPage];
		}
	}
	
	public void PoliticHelpCloseButton()
	{
		beepSound.Play();
		// Closing only hides the panel. The page index and text are kept until
		// PoliticHelpButtonClicked resets them.
		OBJpoliticHelpPanel.SetActive(false);
	}

}

/*
 * Sets up the paged intro dialog and swaps the English text of many UI labels for Korean ones when
 * the device's system language is Korean. InitIntro finds the intro panels and fills
 * listIntroMessages with one message per page. The Next and Prev handlers then move
 * currentIntroPage within that list, and IntroStartClicked hides the panels and sets
 * Time.timeScale to 1. Each Localize_ method finds labels by their scene object name with
 * GameObject.Find, so it must run while those objects are active. A missing or inactive name makes
 * Find return null, and the GetComponent call on it then throws.
 */
using UnityEngine;
using System;

public partial class Administrator : CustomStructure
{
	#region [ Intro ]
	/// <summary>
	/// Caches the intro panels and the message label in fields, which IntroStartClicked and the
	/// page handlers use later. It then adds five page strings to listIntroMessages and shows page
	/// 0. Every message is added to the list rather than replacing earlier entries, so each call
	/// grows the list by five.
	/// </summary>
	void InitIntro()
	{
		// GameObject.Find returns only active objects, so these panels must be active when this
		// runs, or later SetActive calls will hit a null field.
		OBJintroGrayerPanel = GameObject.Find("IntroGrayerPanel");
		OBJintroPanel = GameObject.Find("IntroPanel");
		L_IntroMessage = GameObject.Find("IntroMessage").GetComponent<UILabel>();
		
		// The language is read from Application.systemLanguage at call time, with no stored
		// setting; Korean picks the Korean title and pages, and every other language falls to the
		// English branch.
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("IntroTitle").GetComponent<UILabel>().text = "환영합니다!";
			// Both branches add the same number of pages, five, so the page handlers behave alike
			// in either language.
			listIntroMessages.Add("당신은 대통령으로 선출되었습니다.\n\n" +
				"시민들은 당신의 정치를 기대하고 있습니다.\n\n처음 플레이하는 것이라면, 다음 페이지들을 읽어보는 것을 권장합니다.");
			
			listIntroMessages.Add("이 게임은 실시간 전략 시뮬레이션입니다. 당신은 원하는 국가를 누구든 공격할 수 있습니다.\n\n" +
				"미사일을 발사하기 전에, '군사' 창에서 미사일을 생산해야합니다.\n\n몇 국가들은 시작시에 이미 몇개의 미사일을 가지고 있지만 그렇지 않은 곳도 있습니다.");
			
			listIntroMessages.Add("국가들 사이에는 '우호도'라는 것이 있습니다. " + 
				"당신이 그들중 하나를 공격한다면, 그 대상과 당신의 국가간의 우호도가 감소하게 될 것입니다.\n\n"+
				"공격은 대상 국가와 그 주변국에게도 영향을 미칩니다. 당신의 국가의 안전을 위해서는 많은 적을 만들지 않는 것이 좋을 것 입니다.");
			
			listIntroMessages.Add("모든 국가는 각각의 '국가안정도'를 가지고 있습니다. 이것은 다른 국가를 점령할 때에도 중요합니다.\n\n"+
				"국가안정도는 설정된 법률에 따라 증가하거나 감소합니다.\n\n"+
				"법률들은 가끔 잘못된 방향으로 흘러갈 수 있기때문에, 당신은 계속해서 관리해주어야 합니다.");
			
			listIntroMessages.Add("당신의 국가의 안정도는 왼쪽 하단에 있는 구부러진 빨간색/녹색 '게이지'로 확인할 수 있습니다. \n\n"+
				"그 색깔은 증가상태에서는 녹색으로, 감소 상태에선 빨간색으로 나타납니다.\n\n"+
				"마지막으로, 궁금한 점이 있다면, 해당 창의 '?' 아이콘을 눌러보세요.");
		}
		else 
		{
			// The intro title is written through a direct Find call and not cached, since no later
			// method in this class touches it again.
			GameObject.Find("IntroTitle").GetComponent<UILabel>().text = "Welcome";
			
			listIntroMessages.Add("You have just selected as The President of your country.\n\nCitizens are expecting your politics.\n\n" +
				"if you never played yet, Reading Next pages is recommended.");
			
			listIntroMessages.Add("This is real-time strategy game. you can attack on whoever you want.\n\nBefore shoot missiles, you must produce them at the Military Window.\n\n"+
			                      "Most Countries already have several missiles but some of them don't have.");
			
			listIntroMessages.Add("There is 'Friendship' between both countries. if you attack on one of them, the friendship between you and the target country will decrease.\n\n"+
			                      "it would influence other countries around the target as well. Making a lot of enemies may be not good for your country's safety.");
			
			listIntroMessages.Add("All the countries have 'Stability'. That is important to merging another country.\n\n"+
			                      "It changes following policies which you can see at Politics Window.\n\n"+
			                      "As they often changes into wrong direction, you need to watch them continuously.");
			
			listIntroMessages.Add("Your country's Stability is located bottom-left side. the curved bar is that.\n\nIts colour changes itself by if it is getiing increase or decrease.\n\n"+
			                      "Last, When you have a question, find '?' button on each window.");
		}
		
		// Displays the first page; this index is valid because both branches above have just added
		// at least one message.
		L_IntroMessage.text = listIntroMessages[0];
	
	}
	
	/// <summary>
	/// Advances one page, stopping at the last one. With five messages the last index is 4; at page
	/// 4 the test is 4 &lt; 4, which is false, so nothing changes. Page 3 moves to 4 and shows that
	/// message.
	/// </summary>
	public void IntroNextClicked()
	{
		// Counting against Count - 1 keeps the index inside the list, so the lookup below cannot
		// run past its end.
		if(currentIntroPage < listIntroMessages.Count -1)
		{
			++currentIntroPage;
			L_IntroMessage.text = listIntroMessages[currentIntroPage];
		}
	}
		
	/// <summary>
	/// Steps back one page, stopping at page 0. From page 1 it goes to 0; a further click sees 0
	/// &gt; 0 false and leaves the label as it is.
	/// </summary>
	public void IntroPrevClicked()
	{
		if(currentIntroPage > 0)
		{
			--currentIntroPage;
			L_IntroMessage.text = listIntroMessages[currentIntroPage];
		}
		
	}
	
	/// <summary>
	/// Closes the intro: plays the beep, hides the dimming panel and the intro panel, spawns the
	/// window effect and sets game time to normal speed.
	/// </summary>
	public void IntroStartClicked()
	{
		beepSound.Play();
		OBJintroGrayerPanel.SetActive(false);
		OBJintroPanel.SetActive(false);
		// The effect position is read after the panel is deactivated; a transform's position can
		// still be read on an inactive object, so the order does not matter here.
		SpawnWindowEffect(OBJintroPanel.transform.position);
		// A timeScale of 1 makes Unity's scaled time, and so anything driven by Time.deltaTime,
		// run at normal speed from this point on.
		Time.timeScale = 1.0f;
	}
	#endregion

	#region [ Localization ]
	/// <summary>
	/// Writes Korean captions into the country-information window labels. For any other language it
	/// returns without touching them, so the labels keep the text they already have.
	/// </summary>
	void Localize_CountryInformation()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("CITabLabel").GetComponent<UILabel>().text = "국가 정보";
			GameObject.Find("CI_List1").GetComponent<UILabel>().text = "국가 이름";
			GameObject.Find("CI_List2").GetComponent<UILabel>().text = "수도";
			GameObject.Find("CI_List3").GetComponent<UILabel>().text = "국내총생산";
			GameObject.Find("CI_List4").GetComponent<UILabel>().text = "일인당총생산";
			GameObject.Find("CI_List5").GetComponent<UILabel>().text = "경제성장률";
			GameObject.Find("CI_List6").GetComponent<UILabel>().text = "인구";
			GameObject.Find("CI_List7").GetComponent<UILabel>().text = "인구증가율";
			GameObject.Find("CI_List8").GetComponent<UILabel>().text = "기준금리";
			GameObject.Find("CI_List9").GetComponent<UILabel>().text = "영토";
			GameObject.Find("CI_List10").GetComponent<UILabel>().text = "상태";
			GameObject.Find("CI_ListButtonLabel").GetComponent<UILabel>().text = "도시 보기";
			
			GameObject.Find("CI_IntelLabel").GetComponent<UILabel>().text = "첩보";
		}
	}
	
	/// <summary>
	/// Relabels the politics window's tab titles, column headers and each law row for Korean.
	/// Labels are looked up by exact object name, so renaming any of these objects in the scene
	/// makes this method throw at that line.
	/// </summary>
	void Localize_PoliticsWindow()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{

			UILabel PoliticTabLabel = GameObject.Find("PoliticTabLabel").GetComponent<UILabel>();
			UILabel P_ContentTab1L = GameObject.Find("P_ContentTab1L").GetComponent<UILabel>();
			UILabel P_ContentTab2L = GameObject.Find("P_ContentTab2L").GetComponent<UILabel>();
			UILabel P_ContentTab3L = GameObject.Find("P_ContentTab3L").GetComponent<UILabel>();
			
			PoliticTabLabel.text = "정치";
			P_ContentTab1L.text = "경제";
			P_ContentTab2L.text = "사회";
			P_ContentTab3L.text = "과학";
			
			UILabel P_E_LawT = GameObject.Find("P_E_LawT").GetComponent<UILabel>();
			UILabel P_E_LawT2 = GameObject.Find("P_E_LawT2").GetComponent<UILabel>();
			UILabel P_E_ValueT = GameObject.Find("P_E_ValueT").GetComponent<UILabel>();
			UILabel P_E_ValueT2 = GameObject.Find("P_E_ValueT2").GetComponent<UILabel>();
			
			// The two law headers and the two value headers are paired because the economy tab
			// shows two columns of laws, each with its own header.
			P_E_LawT.text = "법률"; P_E_LawT2.text = "법률"; P_E_ValueT.text = "수치"; P_E_ValueT2.text = "수치";
			
			UILabel P_E_IncomeTaxT = GameObject.Find("P_E_IncomeTaxT").GetComponent<UILabel>();
			UILabel P_E_VATT = GameObject.Find("P_E_VATT").GetComponent<UILabel>();
			UILabel P_E_SIRT = GameObject.Find("P_E_SIRT").GetComponent<UILabel>();
			UILabel P_E_CDuty = GameObject.Find("P_E_CDuty").GetComponent<UILabel>();
			
			P_E_IncomeTaxT.text = "소득세"; P_E_VATT.text = "부가세"; P_E_SIRT.text = "금리"; P_E_CDuty.text = "관세";
			
			UILabel P_So_LawT = GameObject.Find("P_So_LawT").GetComponent<UILabel>();
			UILabel P_So_LawT2 = GameObject.Find("P_So_LawT2").GetComponent<UILabel>();
			UILabel P_So_LegalT = GameObject.Find("P_So_LegalT").GetComponent<UILabel>();
			UILabel P_So_IllegalT = GameObject.Find("P_So_IllegalT").GetComponent<UILabel>();
			UILabel P_So_LegalT2 = GameObject.Find("P_So_LegalT2").GetComponent<UILabel>();
			UILabel P_So_IllegalT2 = GameObject.Find("P_So_IllegalT2").GetComponent<UILabel>();
			
			// The social tab has two columns too, so each of the law, legal and illegal headers is
			// set twice with the same text.
			P_So_LawT.text = "법률"; P_So_LawT2.text = "법률"; P_So_LegalT.text = "합법"; P_So_LegalT2.text = "합법"; P_So_IllegalT.text = "불법"; P_So_IllegalT2.text = "불법";
			
			// Every social-law row label is named with this prefix plus a short key, so the row
			// name is built by string concatenation.
			string _t1 = "P_So_";
			GameObject.Find(_t1 + "PrivatePropT").GetComponent<UILabel>().text = "사유재산";
			GameObject.Find(_t1 + "MiniWageT").GetComponent<UILabel>().text = "최저임금";
			GameObject.Find(_t1 + "CopyrightT").GetComponent<UILabel>().text = "저작권";
			GameObject.Find(_t1 + "PatentT").GetComponent<UILabel>().text = "특허";
			GameObject.Find(_t1 + "MarketMonoT").GetComponent<UILabel>().text = "시장독점";
			GameObject.Find(_t1 + "StockMarketT").GetComponent<UILabel>().text = "주식시장";
			GameObject.Find(_t1 + "LotteryT").GetComponent<UILabel>().text = "복권";
			GameObject.Find(_t1 + "PensionT").GetComponent<UILabel>().text = "연금";
			GameObject.Find(_t1 + "GamblingT").GetComponent<UILabel>().text = "도박";
			
			GameObject.Find(_t1 + "MarriageT").GetComponent<UILabel>().text = "결혼";
			GameObject.Find(_t1 + "CohabitationT").GetComponent<UILabel>().text = "동거";
			GameObject.Find(_t1 + "AdoptionT").GetComponent<UILabel>().text = "입양";
			GameObject.Find(_t1 + "SchoolT").GetComponent<UILabel>().text = "학교";			
			GameObject.Find(_t1 + "FreeReligT").GetComponent<UILabel>().text = "종교의자유";
			GameObject.Find(_t1 + "FreeSpeechT").GetComponent<UILabel>().text = "언론의자유";
			GameObject.Find(_t1 + "FreeAssemT").GetComponent<UILabel>().text = "집회의자유";
			GameObject.Find(_t1 + "FreeResiT").GetComponent<UILabel>().text = "주거의자유";
			GameObject.Find(_t1 + "PublishingT").GetComponent<UILabel>().text = "출판";
			GameObject.Find(_t1 + "PublicPerT").GetComponent<UILabel>().text = "공연";
			
			GameObject.Find(_t1 + "ChildLaborT").GetComponent<UILabel>().text = "미성년자노동";
			GameObject.Find(_t1 + "InternetT").GetComponent<UILabel>().text = "인터넷";
			GameObject.Find(_t1 + "ComputerGT").GetComponent<UILabel>().text = "컴퓨터게임";
			GameObject.Find(_t1 + "PornoT").GetComponent<UILabel>().text = "음란물";
			GameObject.Find(_t1 + "ProstitutionT").GetComponent<UILabel>().text = "성매매";
			GameObject.Find(_t1 + "RapeT").GetComponent<UILabel>().text = "강간";
			GameObject.Find(_t1 + "LiquorT").GetComponent<UILabel>().text = "음주";
			GameObject.Find(_t1 + "DrugT").GetComponent<UILabel>().text = "마약";
			
			GameObject.Find(_t1 + "BicycleT").GetComponent<UILabel>().text = "자전거";
			GameObject.Find(_t1 + "CarT").GetComponent<UILabel>().text = "자동차";
			GameObject.Find(_t1 + "MotorcycleT").GetComponent<UILabel>().text = "오토바이";
			GameObject.Find(_t1 + "AirplaneT").GetComponent<UILabel>().text = "비행기";
			GameObject.Find(_t1 + "PublicToiletT").GetComponent<UILabel>().text = "공중화장실";
			GameObject.Find(_t1 + "DepartStoreT").GetComponent<UILabel>().text = "백화점";
			GameObject.Find(_t1 + "CoffeeT").GetComponent<UILabel>().text = "커피";
			GameObject.Find(_t1 + "FootballT").GetComponent<UILabel>().text = "축구";
			GameObject.Find(_t1 + "BaseballT").GetComponent<UILabel>().text = "야구";
			GameObject.Find(_t1 + "BasketballT").GetComponent<UILabel>().text = "농구";
			GameObject.Find(_t1 + "AFootballT").GetComponent<UILabel>().text = "미식축구";


			GameObject.Find(_t1 + "PossessionOAT").GetComponent<UILabel>().text = "총기소지";
			GameObject.Find(_t1 + "PoachingT").GetComponent<UILabel>().text = "사냥";
			GameObject.Find(_t1 + "RecyclingT").GetComponent<UILabel>().text = "재활용";
			GameObject.Find(_t1 + "PetT").GetComponent<UILabel>().text = "애완동물";
			GameObject.Find(_t1 + "CampingT").GetComponent<UILabel>().text = "캠핑";
			GameObject.Find(_t1 + "FastfoodT").GetComponent<UILabel>().text = "패스트푸드";
			GameObject.Find(_t1 + "LuxuriesT").GetComponent<UILabel>().text = "사치품";
			GameObject.Find(_t1 + "ConscriptionT").GetComponent<UILabel>().text = "징병제";
			GameObject.Find(_t1 + "HumanTrafficT").GetComponent<UILabel>().text = "인신매매";
			GameObject.Find(_t1 + "HumanOTT").GetComponent<UILabel>().text = "장기매매";
			GameObject.Find(_t1 + "CapitalPunishT").GetComponent<UILabel>().text = "사형제도";
			
			// Prefix for the science-tab rows. The six header labels just below spell the same
			// prefix out in full instead of using _t2, so both forms name the same objects.
			string _t2 = "P_Sc_";
			GameObject.Find("P_Sc_LawT").GetComponent<UILabel>().text = "법률";
			GameObject.Find("P_Sc_LawT2").GetComponent<UILabel>().text = "법률";
			GameObject.Find("P_Sc_LegalT").GetComponent<UILabel>().text = "합법";
			GameObject.Find("P_Sc_IllegalT").GetComponent<UILabel>().text = "불법";
			GameObject.Find("P_Sc_LegalT2").GetComponent<UILabel>().text = "합법";
			GameObject.Find("P_Sc_IllegalT2").GetComponent<UILabel>().text = "불법";
			
			// Only these five science rows get Korean text; any other row under the P_Sc_ prefix
			// keeps its current caption.
			GameObject.Find(_t2 + "NuclearT").GetComponent<UILabel>().text = "원자력발전";
			GameObject.Find(_t2 + "WindT").GetComponent<UILabel>().text = "풍력발전";
			GameObject.Find(_t2 + "WaterT").GetComponent<UILabel>().text = "수력발전";
			GameObject.Find(_t2 + "ThermalT").GetComponent<UILabel>().text = "화력발전";
			GameObject.Find(_t2 + "HumanCT").GetComponent<UILabel>().text = "인간복제";
	
		}
	}
	
	void Localize_FindWindow()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("FindTabLabel").GetComponent<UILabel>().text = "국가 파인더";
			GameObject.Find("FavoriteTabLabel").GetComponent<UILabel>().text = "즐겨찾기";
			
			GameObject.Find("F_M_SelectedCL").GetComponent<UILabel>().text = "선택된 국가로 이동";
		}
	}
	
	/// <summary>
	/// Relabels the military window's tabs, the production list, the missile manager and the tech
	/// tree. Unlike the other Localize_ methods, it has no language check and runs its assignments
	/// whatever the system language is.
	/// </summary>
	void Localize_Military()
	{
		GameObject.Find("MilitaryTabLabel").GetComponent<UILabel>().text = "군사";
		
		GameObject.Find("MProduceTabLabel").GetComponent<UILabel>().text = "생산";
		GameObject.Find("MManageTabLabel").GetComponent<UILabel>().text = "관리";
		// MTechTabLabel is written again further down; the later assignment is the one that stays.
		GameObject.Find("MTechTabLabel").GetComponent<UILabel>().text = "테크트리";
		
		GameObject.Find("ProduceTabLabel").GetComponent<UILabel>().text = "미사일 생산";
		GameObject.Find("MBudgetLabel").GetComponent<UILabel>().text = "국방 예산";
		GameObject.Find("MCostLabel").GetComponent<UILabel>().text = "가격";
		GameObject.Find("MNameLabel").GetComponent<UILabel>().text = "마사일 이름";
		GameObject.Find("MScienceLabel").GetComponent<UILabel>().text = "생산 레벨";
		GameObject.Find("StartProduceButtonLabel").GetComponent<UILabel>().text = "생산";
		GameObject.Find("MCountLabel").GetComponent<UILabel>().text = "생산 갯수";
		
		GameObject.Find("MESeriesTitle").GetComponent<UILabel>().text = "E-시리즈";
		GameObject.Find("MKSeriesTitle").GetComponent<UILabel>().text = "K-시리즈";
		
		// The produce-list header is set with a zero count, so it reads zero until other code
		// writes the real count.
		GameObject.Find("ProduceListTabLabel").GetComponent<UILabel>().text = "생산중인 목록 :: 0 / 5";
		GameObject.Find("PLegendName").GetComponent<UILabel>().text = "이름";
		GameObject.Find("PLegendSeries").GetComponent<UILabel>().text = "시리즈";
		GameObject.Find("PLegendPEDam").GetComponent<UILabel>().text = "E-데미지(1)";
		GameObject.Find("PLegendPEDamAll").GetComponent<UILabel>().text = "E-데미지(A)";
		GameObject.Find("PLegendPKP").GetComponent<UILabel>().text = "살상력(1)";
		GameObject.Find("PLegendPKPA").GetComponent<UILabel>().text = "살상력(A)";
		GameObject.Find("PLegendPCount").GetComponent<UILabel>().text = "수량";
		GameObject.Find("PLegendPProgress").GetComponent<UILabel>().text = "진행도";
		GameObject.Find("PLegendCancel").GetComponent<UILabel>().text = "취소";
		
		UILabel MManagerTabLabel = GameObject.Find("MManagerTabLabel").GetComponent<UILabel>();
		MManagerTabLabel.text = "미사일 매니저";
		// Lowers the font size relative to its current value rather than setting a fixed size, so
		// every extra call makes the label two points smaller again.
		MManagerTabLabel.fontSize -= 2;
		GameObject.Find("MMPriorityTitle").GetComponent<UILabel>().text = "우선순위";
		GameObject.Find("MMNameTitle").GetComponent<UILabel>().text = "이름";
		GameObject.Find("MMSeriesTitle").GetComponent<UILabel>().text = "시리즈";
		GameObject.Find("MMED1Title").GetComponent<UILabel>().text = "E-데미지(1)";
		GameObject.Find("MMEDATitle").GetComponent<UILabel>().text = "E-데미지(A)";
		GameObject.Find("MMKP1Title").GetComponent<UILabel>().text = "살상력(1)";
		GameObject.Find("MMKPATitle").GetComponent<UILabel>().text = "살상력(A)";
		GameObject.Find("MMCountTitle").GetComponent<UILabel>().text = "수량";
		// The slot and maintenance labels get zero-valued starting text here; the real numbers
		// must come from code that rewrites these labels later.
		GameObject.Find("MMTotalNumLabel").GetComponent<UILabel>().text = "미사일 슬롯 : 0 / 50";
		GameObject.Find("MMMaintNumLabel").GetComponent<UILabel>().text = "유지비용 : 0 M$(2.5일당)";
		
		GameObject.Find("MTechTabLabel").GetComponent<UILabel>().text = "테크놀로지";
		GameObject.Find("Tech_BonusTech").GetComponent<UILabel>().text = "보너스 기술 포인트 : 0";
		GameObject.Find("Tech_AvTech").GetComponent<UILabel>().text = "사용가능한 기술 포인트 : 0";
		GameObject.Find("Tech_RemainTech").GetComponent<UILabel>().text = "0 일 뒤에 포인트 1 상승";
		
		
		// The tech-tree labels are numbered from 1. This loop visits names 1 to 10, the damage
		// loop also visits 10 names, and the speed loop visits 11 (1 to 11). Each numbered object
		// must exist and be active, or Find returns null and the loop throws.
		for(int i = 1;i<11;i++)
		{
			UILabel label = GameObject.Find("Tech_MDName"+i.ToString()).GetComponent<UILabel>();
			// Replace swaps only the English word and keeps any other text already in the label. A
			// second run changes nothing, because the English word is gone after the first.
			label.text = label.text.Replace("System","시스템");
		}
		
		for(int i = 1;i<11;i++)
		{
			UILabel label = GameObject.Find("Tech_DamageName"+i.ToString()).GetComponent<UILabel>();
			label.text = label.text.Replace("Damage","화력");
		}
		
		// The upper bound here is 12, not 11, so the speed list is one label longer than the
		// system and damage lists.
		for(int i = 1;i<12;i++)
		{
			UILabel label = GameObject.Find("Tech_SpeedName"+i.ToString()).GetComponent<UILabel>();
			label.text = label.text.Replace("Production","생산속도");
		}
	}
	
	/// <summary>
	/// Sets the Korean captions for the target prompt and for the attack count controls. The
	/// last-attack button text names no country, so it shows the no-selection state until other
	/// code updates it.
	/// </summary>
	void Localize_AttackWindow()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("TargetSelectMessage").GetComponent<UILabel>().text = "지구상에 있는 타겟을 선택하세요";
			GameObject.Find("LastAttackButtonL").GetComponent<UILabel>().text = ">> 마지막에 선택한 국가를 공격 : 없음 <<";
			GameObject.Find("AttackCounterTitleLabel").GetComponent<UILabel>().text = "사용량";
			GameObject.Find("AttackMaxButtonLabel").GetComponent<UILabel>().text = "최대";
			GameObject.Find("AttackCancelButtonLabel").GetComponent<UILabel>().text = "취소";
		}
	}
	
	/// <summary>
	/// Korean captions for the confirm and cancel buttons of the attack confirmation window.
	/// </summary>
	void Localize_AttackDecideWindow()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("AttackDecideWindowTabLabel").GetComponent<UILabel>().text = "공격 확인";
			GameObject.Find("AttackDecideYesButtonLabel").GetComponent<UILabel>().text = "공격";
			GameObject.Find("AttackDecideNoButtonLabel").GetComponent<UILabel>().text = "취소";
		}
	}
	
	/// <summary>
	/// Relabels the diplomacy window. The friendship and spy tables each repeat their column
	/// headers across numbered labels, which all receive the same text.
	/// </summary>
	void Localize_Diplomacy()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("DiplomacyTabLabel").GetComponent<UILabel>().text = "외교";
			GameObject.Find("DFShipTabButtonLabel").GetComponent<UILabel>().text = "우호도";
			GameObject.Find("DSpyTabButtonLabel").GetComponent<UILabel>().text = "스파이";
			GameObject.Find("DSpyTabLabel").GetComponent<UILabel>().text = "스파이&첩보";
			GameObject.Find("DFShipTabLabel").GetComponent<UILabel>().text = "우호도";
			GameObject.Find("DFShipName1").GetComponent<UILabel>().text = "이름";
			GameObject.Find("DFShipName2").GetComponent<UILabel>().text = "이름";
			GameObject.Find("DFShipName3").GetComponent<UILabel>().text = "이름";
			GameObject.Find("DSpyName1T").GetComponent<UILabel>().text = "이름";
			GameObject.Find("DSpyName2T").GetComponent<UILabel>().text = "이름";
			GameObject.Find("DSpyStatus1T").GetComponent<UILabel>().text = "상태";
			GameObject.Find("DSpyStatus2T").GetComponent<UILabel>().text = "상태";
			GameObject.Find("DSpyDate1T").GetComponent<UILabel>().text = "날짜";
			GameObject.Find("DSpyDate2T").GetComponent<UILabel>().text = "날짜";
			GameObject.Find("DFShipSetCritButtonLabel").GetComponent<UILabel>().text = "기준으로 설정";
			// The criterion title ends with a trailing space, so text appended after it stays
			// separated from the caption.
			GameObject.Find("DFShipCriterionTitle").GetComponent<UILabel>().text = "기준 국가 : ";
		}
	}
	
	/// <summary>
	/// Korean captions for the assistance dialog: target country, its GDP, aid amount, friendship
	/// before and after, and the confirm and cancel buttons.
	/// </summary>
	void Localize_Assisatance()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("AssistanceTabLabel").GetComponent<UILabel>().text = "원조";
			GameObject.Find("ASSWCountryTitle").GetComponent<UILabel>().text = "대상 국가";
			GameObject.Find("ASSWGDPTitle").GetComponent<UILabel>().text = "대상의 GDP";
			GameObject.Find("ASSAATitle").GetComponent<UILabel>().text = "원조 금액";
			GameObject.Find("ASSFPreviousTitle").GetComponent<UILabel>().text = "이전 우호도";
			GameObject.Find("ASSFAfterTitle").GetComponent<UILabel>().text = "적용 우호도";
			GameObject.Find("AssistanceConfirmButtonLabel").GetComponent<UILabel>().text = "확인";
			GameObject.Find("AssistanceCancelButtonLabel").GetComponent<UILabel>().text = "취소";
		}
	}
	
	/// <summary>
	/// Relabels the intelligence window. Several titles end in ": " or a newline, so values added
	/// after them by other code appear after the caption.
	/// </summary>
	void Localize_IntelligenceWinwdow()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("IntelligenceTabLabel").GetComponent<UILabel>().text = "첩보";
			GameObject.Find("IntelReportDateTitle").GetComponent<UILabel>().text = "보고된 날짜 : ";
			GameObject.Find("IntelStability").GetComponent<UILabel>().text = "국가 안정도 : ";
			
			GameObject.Find("IntelListTabLabel").GetComponent<UILabel>().text = "미사일";
			GameObject.Find("IntelListName").GetComponent<UILabel>().text= "이름";
			GameObject.Find("IntelListEDamage").GetComponent<UILabel>().text = "E-데미지(A)";
			GameObject.Find("IntelListKPA").GetComponent<UILabel>().text = "살상력";
			GameObject.Find("IntelListCount").GetComponent<UILabel>().text = "수량";
			// The total-count caption ends in a newline, so whatever is appended lands on the next
			// line of the label.
			GameObject.Find("IntelTotalCountL").GetComponent<UILabel>().text = "전체 수량\n";
			GameObject.Find("IntelCloseButtonLabel").GetComponent<UILabel>().text = "닫기";
			GameObject.Find("IntelProgressL").GetComponent<UILabel>().text = "작업중...";
			
			UILabel IntelSendSpyButtonLabel = GameObject.Find("IntelSendSpyButtonLabel").GetComponent<UILabel>();
			IntelSendSpyButtonLabel.text = "스파이 보내기";
			// The font size is set to a fixed 20 rather than changed relative to the current size,
			// so repeating this method gives the same result.
			IntelSendSpyButtonLabel.fontSize = 20;
		}
	}
	
	/// <summary>
	/// Korean captions for the news window title, its delete button and its alarm checkbox.
	/// </summary>
	void Localize_NewsWindow()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("NoticeTabLabel").GetComponent<UILabel>().text = "국내 뉴스";
			GameObject.Find("NoticeDelButtonLabel").GetComponent<UILabel>().text = "삭제";
			GameObject.Find("NoticeAlarmCheckLabel").GetComponent<UILabel>().text = "알람";
		}
	}
	
	/// <summary>
	/// Korean captions for the merge choice prompt and its three options: merge, colonize and
	/// abandon.
	/// </summary>
	void Localize_MergeWindow()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("MergeMessage2").GetComponent<UILabel>().text = "셋 중하나를 선택하세요.";
			GameObject.Find("MergeButtonLabel").GetComponent<UILabel>().text = "합병";
			GameObject.Find("ColonizeButtonLabel").GetComponent<UILabel>().text = "식민지화";
			GameObject.Find("AbandonButtonLabel").GetComponent<UILabel>().text = "포기";
		}
	}
	
	/// <summary>
	/// Korean captions for the city window's title and close button.
	/// </summary>
	void Localize_ShowCityWindow()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("ShowCityWindowTabLabel").GetComponent<UILabel>().text = "도시";
			GameObject.Find("ShowCityCloseButtonLabel").GetComponent<UILabel>().text = "닫기";
		}
	}
	
	/// <summary>
	/// Korean captions for the two buttons of the war-end prompt: end the war or continue.
	/// </summary>
	void Localize_WarEndWindow()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("WarEndYesButtonLabel").GetComponent<UILabel>().text = "전쟁종료";
			GameObject.Find("WarEndNoButtonLabel").GetComponent<UILabel>().text = "계속하기";
		}
	}
	
	/// <summary>
	/// Relabels the save and exit prompt. The exit question and its three buttons are each set to a
	/// fixed font size of 35 along with the new text.
	/// </summary>
	void Localize_SaveWindow()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("SaveAsk").GetComponent<UILabel>().text = "저장하기";
			
			UILabel ExitAsk = GameObject.Find("ExitAsk").GetComponent<UILabel>();
			ExitAsk.text = "게임을 종료하시겠습니까?";
			ExitAsk.fontSize = 35;
			
			UILabel ExitYesLabel = GameObject.Find("ExitYesLabel").GetComponent<UILabel>();
			ExitYesLabel.text = "나가기";
			ExitYesLabel.fontSize = 35;
			UILabel MainYesLabel = GameObject.Find("MainYesLabel").GetComponent<UILabel>();
			MainYesLabel.text = "메인으로";
			MainYesLabel.fontSize = 35;
			UILabel ExitNoLabel = GameObject.Find("ExitNoLabel").GetComponent<UILabel>();
			ExitNoLabel.text = "취소";
			ExitNoLabel.fontSize = 35;
		}
	}
	
	/// <summary>
	/// Korean caption for the achievement-unlocked panel message.
	/// </summary>
	void Localize_AchievementGetPanel()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("AGMessage").GetComponent<UILabel>().text = "업적 잠금해제 !";
		}
	}
	
	/// <summary>
	/// Korean captions for the option window: its tab, the touch sensitivity, sound effect and
	/// music settings, and the close button.
	/// </summary>
	void Localize_OptionWindow()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("OptionTabLabel").GetComponent<UILabel>().text = "옵션";
			GameObject.Find("Op_Sensitivity").GetComponent<UILabel>().text = "터치 감도";
			GameObject.Find("Op_SFX").GetComponent<UILabel>().text = "효과음";
			GameObject.Find("Op_BGM").GetComponent<UILabel>().text = "배경음악";
			GameObject.Find("OptionCloseButtonLabel").GetComponent<UILabel>().text = "닫기";
		}
	}
	
	/// <summary>
	/// Korean title, description and button captions for the terror action panel. The description
	/// ends in two newlines, so any text appended after it starts one blank line further down.
	/// </summary>
	void Localize_Terror()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("TerrorTitle").GetComponent<UILabel>().text = "테러";
			GameObject.Find("TerrorText").GetComponent<UILabel>().text = "대상 국가의 안정도를 효과적으로 감소시킵니다.\n\n";
			GameObject.Find("TerrorYesButtonLabel").GetComponent<UILabel>().text = "수행하기";
			GameObject.Find("TerrorNoButtonLabel").GetComponent<UILabel>().text = "취소";
		}
	}
	
	/// <summary>
	/// Korean captions for the upgrade panel's confirm and cancel buttons.
	/// </summary>
	void Localize_UpgradePanel()
	{
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			GameObject.Find("UpgradeYesButtonLabel").GetComponent<UILabel>().text = "업그레이드";
			GameObject.Find("UpgradeNoButtonLabel").GetComponent<UILabel>().text = "취소";
		}
	}
	#endregion
}

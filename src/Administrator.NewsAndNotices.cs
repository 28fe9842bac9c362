/*
 * Runs the in-game news feed, the paged notice window, the random world-news generators and the
 * sound and camera-sensitivity options. MakeNews only queues a country code and a text.
 * AutoNewsShower takes one queued item every 0.25 s and passes it to AddNews. AddNews shifts the
 * visible rows of the news window up, fills a free pooled row, and slides the same item into the
 * bottom news bar. The pools and the free-index lists that AddNews reads are built by InitNews, so
 * InitNews has to run before the first AddNews. The notice window pages through two parallel
 * lists, one of texts and one of day offsets, using the 1-based currentNewsPage.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using System.Security.Cryptography;
using System.Net.NetworkInformation;

public partial class Administrator : CustomStructure 
{
	//------- New System ------------
	//News
		private void InitNews(){
			//News Bar
			OBJnewsBarPanel = GameObject.Find ("NewsBarPanel");
			// Each bar group is made at x 20000 and then found by its "(Clone)" name. It is
			// renamed at once, so the next pass's Find reaches the next fresh clone and not this
			// one. Its index goes into listBottomNewsGroupFalse, the free list that AddNews takes
			// from.
			for (int j = 0; j < OBJnewsBarGroup.Length; j++) {
				Instantiate (PREFbottomNewsLabel, new Vector3 (20000, 0, 0), Quaternion.Euler (0, 0, 0));
				OBJnewsBarGroup [j] = GameObject.Find ("NewsBarGroup(Clone)");
				OBJnewsBarGroup [j].name = "NewsBarGroup_" + j;
				OBJnewsBarGroup [j].transform.parent = OBJnewsBarPanel.transform;
				OBJnewsBarGroup [j].transform.localScale = new Vector3 (1, 1, 1);
				newsBarGroupScript [j] = OBJnewsBarGroup [j].GetComponent<NewsBarGroup> ();
				newsBarGroupScript [j].myN = j;
				// The flag and the label are renamed with the index for the same reason, so the
				// next Find by the plain name returns the new clone's child.
				newsBarFlag [j] = GameObject.Find ("NewsBarFlag").GetComponent<UISprite> ();
				newsBarFlag [j].gameObject.name = "NewsBarFlag_" + j;
				L_NewsBarContent [j] = GameObject.Find ("NewsBarLabel").GetComponent<UILabel> ();
				L_NewsBarContent [j].gameObject.name = "NewsBarLabel_" + j;
				listBottomNewsGroupFalse.Add (j);
				OBJnewsBarGroup [j].SetActive (false);
			}
			//News Window
			OBJnewsScrollView = GameObject.Find ("NewsScrollView");
			for (int i = 0; i < OBJnewsLabelGroup.Length; i++) {
				// Row i starts at local y = -210 + 60*i, so row 0 is at -210 and row 7 at 210. The
				// row is then hidden, and its index is put on listNewsLabelGroupFalse.
				if (i < 8) {
					Instantiate (PREFnewsGroup, new Vector3 (20000, 0, 0), Quaternion.Euler (0, 0, 0));
					OBJnewsLabelGroup [i] = GameObject.Find ("NewsGroup(Clone)");
					OBJnewsLabelGroup [i].name = "NewsGroup_" + i;
					OBJnewsLabelGroup [i].transform.parent = OBJnewsScrollView.transform;
					OBJnewsLabelGroup [i].transform.localPosition = new Vector3 (0, -210 + 60 * i, 0);
					OBJnewsLabelGroup [i].transform.localScale = new Vector3 (1, 1, 1);
					newsLabelGroupScript [i] = OBJnewsLabelGroup [i].GetComponent<NewsLabelGroup> ();
					newsLabelGroupScript [i].myN = i;

					newsFlagSprite [i] = GameObject.Find ("NewsFlag").GetComponent<UISprite> ();
					newsFlagSprite [i].gameObject.name = "NewsFlag_" + i;

					L_NewsCountryName [i] = GameObject.Find ("NewsCountry").GetComponent<UILabel> ();
					L_NewsCountryName [i].gameObject.name = "NewsCountry_" + i;
					L_NewsContents [i] = GameObject.Find ("NewsContent").GetComponent<UILabel> ();
					L_NewsContents [i].gameObject.name = "NewsContent_" + i;
					OBJnewsLabelGroup [i].SetActive (false);
					listNewsLabelGroupFalse.Add (i);
				} else {
					Instantiate (PREFnewsGroup, new Vector3 (20000, 0, 0), Quaternion.Euler (0, 0, 0));
					OBJnewsLabelGroup [i] = GameObject.Find ("NewsGroup(Clone)");
					OBJnewsLabelGroup [i].name = "NewsGroup_" + i;
					OBJnewsLabelGroup [i].transform.parent = OBJnewsScrollView.transform;
					OBJnewsLabelGroup [i].transform.localPosition = new Vector3 (0, -210 + 60 * i, 0);
					OBJnewsLabelGroup [i].transform.localScale = new Vector3 (1, 1, 1);
					newsLabelGroupScript [i] = OBJnewsLabelGroup [i].GetComponent<NewsLabelGroup> ();
					newsLabelGroupScript [i].myN = i;

					newsFlagSprite [i] = GameObject.Find ("NewsFlag").GetComponent<UISprite> ();
					newsFlagSprite [i].gameObject.name = "NewsFlag_" + i;

					L_NewsCountryName [i] = GameObject.Find ("NewsCountry").GetComponent<UILabel> ();
					L_NewsCountryName [i].gameObject.name = "NewsCountry_" + i;
					L_NewsContents [i] = GameObject.Find ("NewsContent").GetComponent<UILabel> ();
					L_NewsContents [i].gameObject.name = "NewsContent_" + i;
					OBJnewsLabelGroup [i].SetActive (false);
					listNewsLabelGroupFalse.Add (i);
				}
			}
			// Parks the news window at y -1500 and unsubscribes CloseNW from OpenWindowEvent.
			// Removing a handler that was never added leaves a C# event unchanged.
			OBJnewsWindow.transform.localPosition = new Vector3 (0, -1500, 0);
			OpenWindowEvent -= newsWindowScript.CloseNW;
		}
		/// <summary>
		/// Nothing is shown here. The code and the text are appended at the same index of the two
		/// temp lists, so AutoNewsShower can read them as a pair in arrival order.
		/// </summary>
		public void MakeNews(int cCode, string content){
			listNewsShowContextTemp.Add (content);
			listNewsShowCodeTemp.Add (cCode);
		}
		/// <summary>
		/// myOrder is a row's slot from the bottom. On each new item, every row that is on moves up
		/// one slot. Slots 1 to 7 move 60 units; slot 0 and slot 8 move 90. A row leaving slot 8
		/// reaches order 9 and is hidden. The new item takes listNewsLabelGroupFalse[0], so that
		/// list must not be empty, or the indexing throws ArgumentOutOfRangeException. Example: a
		/// row at order 1, y -210, goes to -150 and becomes order 2.
		/// </summary>
		public void AddNews(int cCode, string content){
			// While the window is visible, each move is a 0.2 s TweenPosition. The else branch
			// applies the same offsets at once, so rows hidden from view still end up in their
			// slots.
			if (OBJnewsWindow.activeInHierarchy) {
				for(int k=0; k<OBJnewsLabelGroup.Length; k++){
					if (newsLabelGroupScript [k].on == true) {
						if (newsLabelGroupScript [k].myOrder != 0 && newsLabelGroupScript [k].myOrder < 8) {
							TweenPosition.Begin (OBJnewsLabelGroup [k], .2f, OBJnewsLabelGroup [k].transform.localPosition + new Vector3 (0, 60, 0), false);
							newsLabelGroupScript [k].myOrder += 1;
						} else if (newsLabelGroupScript [k].myOrder == 0) {
							TweenPosition.Begin (OBJnewsLabelGroup [k], .2f, OBJnewsLabelGroup [k].transform.localPosition + new Vector3 (0, 90, 0), false);
							newsLabelGroupScript [k].myOrder += 1;
						} else if (newsLabelGroupScript [k].myOrder == 8) {
							TweenPosition.Begin (OBJnewsLabelGroup [k], .2f, OBJnewsLabelGroup [k].transform.localPosition + new Vector3 (0, 90, 0), false);
							newsLabelGroupScript [k].myOrder += 1;
							StartCoroutine (NewsLabelAutoFalse (k));
						}
					}
				}
				// The free row starts at y -300, below the first slot, and is tweened up to -210
				// as order 1.
				OBJnewsLabelGroup [listNewsLabelGroupFalse [0]].transform.localPosition = new Vector3 (0, -300, 0);
				OBJnewsLabelGroup [listNewsLabelGroupFalse [0]].SetActive (true);
				// The flag sprite is picked by the country code as text; code 42, for example,
				// selects sprite "42".
				newsFlagSprite [listNewsLabelGroupFalse [0]].spriteName = cCode + "";
				L_NewsCountryName [listNewsLabelGroupFalse [0]].text = GetCountryName (cCode);
				L_NewsContents [listNewsLabelGroupFalse [0]].text = content;
				TweenPosition.Begin (OBJnewsLabelGroup [listNewsLabelGroupFalse [0]], .2f, new Vector3 (0, -210, 0), false);
				newsLabelGroupScript [listNewsLabelGroupFalse [0]].myOrder = 1;
				newsLabelGroupScript [listNewsLabelGroupFalse [0]].on = true;
				// The row's index leaves the free list here. AddNews itself never adds an index
				// back.
				listNewsLabelGroupFalse.RemoveAt (0);
			} else {
				for(int k=0; k<OBJnewsLabelGroup.Length; k++){
					if (newsLabelGroupScript [k].on == true) {
						if (newsLabelGroupScript [k].myOrder != 0 && newsLabelGroupScript [k].myOrder < 8) {
							OBJnewsLabelGroup [k].transform.localPosition += new Vector3 (0, 60, 0);
							newsLabelGroupScript [k].myOrder += 1;
						} else if (newsLabelGroupScript [k].myOrder == 0) {
							OBJnewsLabelGroup [k].transform.localPosition += new Vector3 (0, 90, 0);
							newsLabelGroupScript [k].myOrder += 1;
						} else if (newsLabelGroupScript [k].myOrder == 8) {
							OBJnewsLabelGroup [k].transform.localPosition += new Vector3 (0, 90, 0);
							newsLabelGroupScript [k].myOrder += 1;
							StartCoroutine (NewsLabelAutoFalse (k));
						}
					}
				}
				// The free row is placed at -300 and then set straight to -210 a few lines down,
				// with no tween, because the window is not active.
				OBJnewsLabelGroup [listNewsLabelGroupFalse [0]].transform.localPosition = new Vector3 (0, -300, 0);
				OBJnewsLabelGroup [listNewsLabelGroupFalse [0]].SetActive (true);
				newsFlagSprite [listNewsLabelGroupFalse [0]].spriteName = cCode + "";
				L_NewsCountryName [listNewsLabelGroupFalse [0]].text = GetCountryName (cCode);
				L_NewsContents [listNewsLabelGroupFalse [0]].text = content;
				OBJnewsLabelGroup [listNewsLabelGroupFalse [0]].transform.localPosition = new Vector3 (0, -210, 0);
				newsLabelGroupScript [listNewsLabelGroupFalse [0]].myOrder = 1;
				newsLabelGroupScript [listNewsLabelGroupFalse [0]].on = true;
				listNewsLabelGroupFalse.RemoveAt (0);
			}

			// The bar shows one item at a time, and only while its panel is active; otherwise no
			// bar group is used. OBJnewsBarTemp is the bar on screen. It is tweened to y 60 and
			// sent SetFalse after 0.2 s, while the new bar rises from -60 to 0 and becomes
			// OBJnewsBarTemp.
			if (OBJnewsBarPanel.activeInHierarchy) {
				if (OBJnewsBarTemp != null) {
					TweenPosition.Begin (OBJnewsBarTemp, .2f, new Vector3 (0, 60, 0), false);
					StartCoroutine (BottomNewsAutoFalse (OBJnewsBarTemp));
				}
				OBJnewsBarGroup [listBottomNewsGroupFalse [0]].SetActive (true);
				OBJnewsBarGroup [listBottomNewsGroupFalse [0]].transform.localPosition = new Vector3 (0, -60, 0);
				newsBarFlag [listBottomNewsGroupFalse [0]].spriteName = cCode + "";
				L_NewsBarContent [listBottomNewsGroupFalse [0]].text = content;
				TweenPosition.Begin (OBJnewsBarGroup [listBottomNewsGroupFalse [0]], .2f, new Vector3 (0, 0, 0), false);
				OBJnewsBarTemp = OBJnewsBarGroup [listBottomNewsGroupFalse [0]];
				listBottomNewsGroupFalse.RemoveAt (0);
			}
		}
		/// <summary>
		/// Waits the same 0.2 s as the tweens, so the row is hidden after its last move.
		/// </summary>
		IEnumerator NewsLabelAutoFalse(int i){
			yield return new WaitForSeconds (.2f);
			newsLabelGroupScript [i].SetFalse ();
		}
		/// <summary>
		/// SendMessage calls SetFalse on the components of obj that define it. With the default
		/// options, Unity logs an error if none does.
		/// </summary>
		IEnumerator BottomNewsAutoFalse(GameObject obj){
			yield return new WaitForSeconds (.2f);
			obj.SendMessage ("SetFalse");
		}
		/// <summary>
		/// Loops for as long as the coroutine runs and shows at most one queued item per 0.25 s, so
		/// a burst of MakeNews calls is spread out. Four queued items, for example, appear over
		/// about one second. Index 0 is removed only after AddNews returns, so items come out in
		/// arrival order.
		/// </summary>
		IEnumerator AutoNewsShower(){
			while(true){
				yield return new WaitForSeconds(0.25f);
				if(listNewsShowContextTemp.Count > 0){
					AddNews(listNewsShowCodeTemp[0], listNewsShowContextTemp[0]);
					listNewsShowCodeTemp.RemoveAt(0);
					listNewsShowContextTemp.RemoveAt(0);
				}
			}
		}
		/// <summary>
		/// GDP above 1,000,000 is divided by a million and labelled "M$". For example, 2,340,000
		/// becomes 2.34, which prints as "2". The "##,#" format adds group separators from the
		/// current culture and drops decimals, so 12345 people prints as "12,345". A GDP of exactly
		/// 1,000,000 stays in plain dollars.
		/// </summary>
		public void DamageNews(int cCode, double people, double gdp){
			double tempGDP = gdp;
			if(tempGDP > 1000000){
				tempGDP = tempGDP/1000000;
				if(Application.systemLanguage == SystemLanguage.Korean)
				{
					MakeNews (cCode, people.ToString ("##,#")+ " 명이 사망하고, 국내총생산이 " + tempGDP.ToString("##,#")+ " M$ 만큼 감소했습니다.");
				}
				else
				{
					MakeNews (cCode,people.ToString ("##,#")+" people were killed, GDP "+tempGDP.ToString("##,#")+" M$ decreased.");
				}
			}
			else
			{
				if(Application.systemLanguage == SystemLanguage.Korean)
				{
					MakeNews (cCode, people.ToString ("##,#")+ " 명이 사망하고, 국내총생산이 " + tempGDP.ToString("##,#")+ " $ 만큼 감소했습니다.");
				}
				else
				{
					MakeNews (cCode,people.ToString ("##,#")+" people were killed, GDP "+tempGDP.ToString("##,#")+" $ decreased.");
				}
			}
		}
	//Notice Window
		void InitNotice(){
			// Looks up the notice UI by object name, clears the labels to the "No News." state,
			// and hides the window. The other notice methods use these references.
			OBJnoticeWindow = GameObject.Find ("NoticeWindow");
			NW = OBJnoticeWindow.GetComponent<NoticeWindow> ();
			L_NoticeCount = GameObject.Find ("NoticeCount").GetComponent<UILabel>();
			L_NoticeDate = GameObject.Find ("NoticeDateLabel").GetComponent<UILabel> ();
			L_NoticeContext = GameObject.Find ("NoticeContext").GetComponent<UILabel> ();
			OBJnoticeCheck = GameObject.Find ("NoticeAlarmCheck");
			S_NoticeIcon = GameObject.Find ("FindNoticeButtonIcon").GetComponent<UISprite> ();

			L_NoticeCount.text = string.Empty;
			L_NoticeDate.text = string.Empty;
			L_NoticeContext.text = "No News.";
			OBJnoticeWindow.SetActive (false);
		}
		/// <summary>
		/// Clears noticeDoing so that a later NoticeNewsAdd, made while the window is closed, can
		/// start a new flash. The window opens on the newest notice. With 3 notices it shows "3 /
		/// 3" and list index 2. The date is CalenderDate plus the stored day offset. Korean shows
		/// year, month, day; other languages show day, month, year.
		/// </summary>
		public void NoticeWindowOpened(){
			noticeDoing = false;
			if (listNoticeContext.Count > 0) {
				currentNewsPage = listNoticeContext.Count;
				L_NoticeCount.text = currentNewsPage.ToString () + " / " + listNoticeContext.Count.ToString ();
				if(Application.systemLanguage == SystemLanguage.Korean)
				{
					L_NoticeDate.text = CalenderDate.AddDays(listCalenerCounter[currentNewsPage-1]).Year.ToString ()+". "+CalenderWhatMonthEnglish(listCalenerCounter[currentNewsPage-1])+". "+CalenderDate.AddDays(listCalenerCounter[currentNewsPage-1]).Day.ToString ();
				}
				else
				{
					L_NoticeDate.text = CalenderDate.AddDays(listCalenerCounter[currentNewsPage-1]).Day.ToString ()+". "+CalenderWhatMonthEnglish(listCalenerCounter[currentNewsPage-1])+". "+CalenderDate.AddDays(listCalenerCounter[currentNewsPage-1]).Year.ToString ();
				}
				L_NoticeContext.text = listNoticeContext[currentNewsPage-1];
			} else {
				currentNewsPage = 1;
				L_NoticeCount.text = string.Empty;
				L_NoticeDate.text = string.Empty;
				L_NoticeContext.text = "No News.";
			}
		}
		/// <summary>
		/// Moves back one page and stops at page 1. Page n always reads index n-1 of both lists.
		/// </summary>
		public void NoticeLeftArrowClicked(){
			if (currentNewsPage > 1) {
				currentNewsPage--;
				L_NoticeCount.text = (currentNewsPage).ToString () + " / " + listNoticeContext.Count.ToString ();
				L_NoticeDate.text = CalenderDate.AddDays(listCalenerCounter[currentNewsPage-1]).Day.ToString ()+". "+CalenderWhatMonthEnglish(listCalenerCounter[currentNewsPage-1])+". "+CalenderDate.AddDays(listCalenerCounter[currentNewsPage-1]).Year.ToString ();
				L_NoticeContext.text = listNoticeContext[currentNewsPage-1];
			}
		}
		/// <summary>
		/// Moves forward one page and stops at the last page, where currentNewsPage equals the list
		/// count.
		/// </summary>
		public void NoticeRightArrowClicked(){
			if (currentNewsPage < (listNoticeContext.Count)) {
				currentNewsPage++;
				L_NoticeCount.text = (currentNewsPage).ToString () + " / " + listNoticeContext.Count.ToString ();
				L_NoticeDate.text = CalenderDate.AddDays(listCalenerCounter[currentNewsPage-1]).Day.ToString ()+". "+CalenderWhatMonthEnglish(listCalenerCounter[currentNewsPage-1])+". "+CalenderDate.AddDays(listCalenerCounter[currentNewsPage-1]).Year.ToString ();
				L_NoticeContext.text = listNoticeContext[currentNewsPage-1];
			}
		}
		/// <summary>
		/// Appends to both lists together, so a text and its day offset share one index. If the
		/// window is open, only the "page / count" total changes and the same page stays shown. If
		/// it is closed, the icon flash starts only when noticeOn is set and noticeDoing shows that
		/// no flash is running, which keeps to one NoticeFlash at a time.
		/// </summary>
		public void NoticeNewsAdd(int calenderCount, string context){
			listNoticeContext.Add (context);
			listCalenerCounter.Add (calenderCount);
			if (OBJnoticeWindow.activeInHierarchy) {
				L_NoticeCount.text = currentNewsPage.ToString () + " / " + listNoticeContext.Count.ToString ();
				L_NoticeDate.text = CalenderDate.AddDays(listCalenerCounter[currentNewsPage-1]).Day.ToString ()+". "+CalenderWhatMonthEnglish(listCalenerCounter[currentNewsPage-1])+". "+CalenderDate.AddDays(listCalenerCounter[currentNewsPage-1]).Year.ToString ();
				L_NoticeContext.text = listNoticeContext [currentNewsPage - 1];
			} else {
				if (noticeOn && noticeDoing == false) {
					noticeDoing = true;
					StartCoroutine (NoticeFlash ());
				}
			}
		}
		/// <summary>
		/// Deletes the notice on the current page. Page 1: the next notice moves into index 0 and
		/// is shown. A middle page: the same page number now shows the notice that followed. The
		/// last page: the page steps back one, so 3 notices on page 3 leave "2 / 2". Page 1 is
		/// tested first, so the step back never reaches page 0.
		/// </summary>
		public void NoticeDeleteClicked(){
			beepSound.Play ();
			if (listNoticeContext.Count == 0) {
				L_NoticeCount.text = string.Empty;
				L_NoticeDate.text = string.Empty;
				if(Application.systemLanguage == SystemLanguage.Korean)
				{
					L_NoticeContext.text = "뉴스 없음.";
				}
				else
				{
					L_NoticeContext.text = "No News.";
				}
			} else {
				if (currentNewsPage == 1) {
					listNoticeContext.RemoveAt (currentNewsPage - 1);
					listCalenerCounter.RemoveAt (currentNewsPage - 1);
					if (listNoticeContext.Count > 0) {
						L_NoticeCount.text = currentNewsPage.ToString () + " / " + listNoticeContext.Count.ToString ();
						L_NoticeDate.text = CalenderDate.AddDays(listCalenerCounter[currentNewsPage-1]).Day.ToString ()+". "+CalenderWhatMonthEnglish(listCalenerCounter[currentNewsPage-1])+". "+CalenderDate.AddDays(listCalenerCounter[currentNewsPage-1]).Year.ToString ();
						L_NoticeContext.text = listNoticeContext [currentNewsPage - 1];
					} else {
						L_NoticeCount.text = string.Empty;
						L_NoticeDate.text = string.Empty;
						if(Application.systemLanguage == SystemLanguage.Korean)
						{
							L_NoticeContext.text = "뉴스 없음.";
						}
						else
						{
							L_NoticeContext.text = "No News.";
						}
					}
				} else if (currentNewsPage < listNoticeContext.Count) {
					listNoticeContext.RemoveAt (currentNewsPage - 1);
					listCalenerCounter.RemoveAt (currentNewsPage - 1);
					L_NoticeCount.text = currentNewsPage.ToString () + " / " + listNoticeContext.Count.ToString ();
					L_NoticeDate.text = CalenderDate.AddDays(listCalenerCounter[currentNewsPage-1]).Day.ToString ()+". "+CalenderWhatMonthEnglish(listCalenerCounter[currentNewsPage-1])+". "+CalenderDate.AddDays(listCalenerCounter[currentNewsPage-1]).Year.ToString ();
					L_NoticeContext.text = listNoticeContext [currentNewsPage - 1];
				} else if (currentNewsPage == listNoticeContext.Count) {
					listNoticeContext.RemoveAt (currentNewsPage - 1);
					listCalenerCounter.RemoveAt (currentNewsPage - 1);
					currentNewsPage--;
					L_NoticeCount.text = currentNewsPage.ToString () + " / " + listNoticeContext.Count.ToString ();
					L_NoticeDate.text = CalenderDate.AddDays(listCalenerCounter[currentNewsPage-1]).Day.ToString ()+". "+CalenderWhatMonthEnglish(listCalenerCounter[currentNewsPage-1])+". "+CalenderDate.AddDays(listCalenerCounter[currentNewsPage-1]).Year.ToString ();
					L_NoticeContext.text = listNoticeContext [currentNewsPage - 1];
				}
			}
		}
		/// <summary>
		/// Takes a snapshot of noticeClickCount and blinks the icon between 0.8 grey and white
		/// every 0.5 s until the count no longer matches the snapshot. The check runs once per full
		/// cycle, so the flash can last up to a second after the change. The icon is always left
		/// white.
		/// </summary>
		IEnumerator NoticeFlash(){
			int savedCount = noticeClickCount;
			while (savedCount == noticeClickCount) {
				S_NoticeIcon.color = new Color (.8f, .8f, .8f);
				yield return new WaitForSeconds (.5f);
				S_NoticeIcon.color = new Color (1f, 1f, 1f);
				yield return new WaitForSeconds (.5f);
			}
			S_NoticeIcon.color = new Color (1f, 1f, 1f);
		}
	//World News
		void InitWorldNews_Social_Science(){
			// Fills listWorldNews with fixed headlines in Korean or English, chosen by system
			// language. ShowWorldNews_Social_Science uses them up.
			if(Application.systemLanguage == SystemLanguage.Korean)
			{
				listWorldNews.Add("한 애완동물이 세계 최대 부자 100순위 안에 들었습니다.");
				listWorldNews.Add("한 경제학자가 말했습니다. \"세계 경제는 2020년에 붕괴할 것이다!\"");
				listWorldNews.Add("새로운 종류의 비트코인이 개발되었지만 아무도 사용하지 않았습니다.");
				listWorldNews.Add("한 정치인이 수업료를 0으로 만들겠다고 선언했습니다.");
				listWorldNews.Add("mePhone이 개발되었습니다.");
				listWorldNews.Add("윈도우즈 20이 개발되었습니다.");
				listWorldNews.Add("한 자동차 회사가 10미터/L 효율의 차를 선보였습니다.");
				listWorldNews.Add ("10대 소년이 국회의원으로 당선되었습니다.");
				listWorldNews.Add ("한 연구에 따르면, 사람은 언젠가 죽습니다.");
				listWorldNews.Add ("연륜이 있는 정치인이 말했습니다. \"UFO는 존재한다!\"");
				listWorldNews.Add ("어떤 회사가 '신선한 공기'를 판매하기 시작했습니다.");
				listWorldNews.Add ("1000대의 자동차가 연관된 대형 교통사고가 있었습니다.");
				listWorldNews.Add ("MissileWar Simulator 가 GOTY를 수상하였습니다.");
				listWorldNews.Add ("컴퓨터 바이러스를 잡는 컴퓨터 바이러스가 발견되었습니다.");
				listWorldNews.Add ("어느 학교에서 성교육 체험학습을 도입하였습니다.");
				listWorldNews.Add ("어떤 곳에서 방사능 요리 대회가 열렸습니다.");
				listWorldNews.Add ("어떤 뉴스 아나운서가 말했습니다. \"저는 두 명의 아내가 있습니다.\"");
				listWorldNews.Add ("어떤 남자가 자동차와 결혼했습니다.");
				listWorldNews.Add ("'바퀴벌레' 종교가 창시되었습니다.");
				listWorldNews.Add ("몇 운동선수가 승부조작으로 기소되었습니다.");
				listWorldNews.Add ("몇 명의 죄수가 탈옥에 성공했습니다.");
				listWorldNews.Add ("가장 악명높은 지명수배자가 검거되었습니다.");
				listWorldNews.Add ("세계 최고의 부자가 전재산을 기부하였습니다.");
				listWorldNews.Add ("모나리자의 후속작이 발견되었습니다.");
				listWorldNews.Add ("에이즈 백신이 개발되었습니다.");
				listWorldNews.Add ("암이 정복되었습니다.");
				listWorldNews.Add ("한 우주비행사가 달에 국가를 선포했습니다.");
				listWorldNews.Add ("스타크래프트3 리그가 개최되었습니다.");
				listWorldNews.Add ("새로운 종류의 에이즈 바이러스가 발견되었습니다.");
				listWorldNews.Add ("아옵번째 태양계 행성이 발견되었습니다.");
				listWorldNews.Add ("워크래프트4 리그가 개최되었습니다.");
				listWorldNews.Add ("메이저 생명과학기업에서 공룡 복제에 성공하였습니다.");
				listWorldNews.Add ("핵융합 기술 개발에 성공했습니다.");
			}
			else
			{
				listWorldNews.Add("A Pet has been selected in World Rich Top 100.");
				listWorldNews.Add("An Economist said \"The World Economy will collapse in 2020\".");
				listWorldNews.Add("New BitCoin was developed but nobody uses.");
				listWorldNews.Add("A politician has declared he would make Tuition to Zero.");
				listWorldNews.Add("mePhone has been developed.");
				listWorldNews.Add("Windows 20 has been developed.");
				listWorldNews.Add("An Automobile company introduced 10m/L fuel effiency car.");
				listWorldNews.Add ("A teenager boy has been elected politician.");
				listWorldNews.Add ("According to a research, A person die someday.");
				listWorldNews.Add ("A Senior politician said \"UFO is real!\".");
				listWorldNews.Add ("A Company has just started to sell 'Fresh Air'.");
				listWorldNews.Add ("An Accident which 1000 cars are involved was occurred.");
				listWorldNews.Add ("MissileWar Simulator 3D was awarded GOTY.");
				listWorldNews.Add ("A computer virus which removes computer virus has found.");
				listWorldNews.Add ("Sex Education was introduced as study trip in some country.");
				listWorldNews.Add ("An radioactive cooking contest was held somewhere.");
				listWorldNews.Add ("A news announcer said \"I have two wives\".");
				listWorldNews.Add ("A man married a Car");
				listWorldNews.Add ("Religion 'Cockroaches' was newly founded.");
				listWorldNews.Add ("Some athletes have been accused of manipulating the game.");
				listWorldNews.Add ("Some prisoners escaped from a prison successfully.");
				listWorldNews.Add ("The most notorious wanted men in the world, has been arrested.");
				listWorldNews.Add ("The World's Leading Rich donated his entire property.");
				listWorldNews.Add ("Mona Lisa 2 was found.");
				listWorldNews.Add ("Vaccines for all AIDS has been developed.");
				listWorldNews.Add ("Cancer has been conquered.");
				listWorldNews.Add ("An astronaut has declared country in the moon.");
				listWorldNews.Add ("Starcraft 3 League was held.");
				listWorldNews.Add ("New type of AIDS has been found.");
				listWorldNews.Add ("9th planet has been found.");
				listWorldNews.Add ("Warcraft 4 League was held.");
				listWorldNews.Add ("A major life science company succeeded in Dinosaur Cloning.");
				listWorldNews.Add ("Fusion Power technology has been developed.");
			}
		}
		void WorldNews_Natural(int cCode,int people){
			// Writes text only while GetCountryStatus(myCountryCode) returns 0. temp picks the
			// disaster wording, and the count is formatted with "##,#" as in DamageNews.
			if (GetCountryStatus (myCountryCode) == 0) {
				int temp = UnityEngine.Random.Range (0, 8);
				if(Application.systemLanguage == SystemLanguage.Korean)
				{
					switch (temp) {
					case 0:
						MakeNews (cCode, people.ToString ("##,#")+" 명이 태풍에 의해 사망했습니다.");
						break;
					case 1:
						MakeNews (cCode, people.ToString ("##,#")+" 명이 지진에 의해 사망했습니다.");
						break;
					case 2:
						MakeNews (cCode, people.ToString ("##,#")+" 명이 홍수에 의해 사망했습니다.");
						break;
					case 3:
						MakeNews (cCode, people.ToString ("##,#")+" 명이 전염병에 의해 사망했습니다.");
						break;
					case 4:
						MakeNews (cCode, people.ToString ("##,#")+" 명이 우박에 의해 사망했습니다.");
						break;
					case 5:
						MakeNews (cCode, people.ToString ("##,#")+" 명이 폭설에 의해 사망했습니다.");
						break;
					case 6:
						MakeNews (cCode, people.ToString ("##,#")+" 명이 가뭄에 의해 사망했습니다.");
						break;
					case 7:
						MakeNews (cCode, people.ToString ("##,#")+" 명이 허리케인에 의해 사망했습니다.");
						break;
					case 8:
						MakeNews (cCode, people.ToString ("##,#")+" 명이 열사병으로 사망해였습니다.");
						break;
					}
				}
				else
				{
					switch (temp) {
					case 0:
						MakeNews (cCode, people.ToString ("##,#")+" people were killed by the typhoon.");
						break;
					case 1:
						MakeNews (cCode, people.ToString ("##,#")+" people were killed by the earthquake.");
						break;
					case 2:
						MakeNews (cCode, people.ToString ("##,#")+" people were killed by the flood.");
						break;
					case 3:
						MakeNews (cCode, people.ToString ("##,#")+" people were killed by the communicable diseases.");
						break;
					case 4:
						MakeNews (cCode, people.ToString ("##,#")+" people were killed by the hail.");
						break;
					case 5:
						MakeNews (cCode, people.ToString ("##,#")+" people were killed by the heavy snow.");
						break;
					case 6:
						MakeNews (cCode, people.ToString ("##,#")+" people were killed by the drought.");
						break;
					case 7:
						MakeNews (cCode, people.ToString ("##,#")+" people were killed by the hurricane.");
						break;
					case 8:
						MakeNews (cCode, people.ToString ("##,#")+" people were killed by the heat wave.");
						break;
					}
				}
			}
		}
		/// <summary>
		/// Every 180 s, picks a random remaining headline and shows it under a random code from 0
		/// to 194; the int overload of Random.Range excludes its max. The headline is then removed,
		/// so none repeats, and the loop ends once the list is empty. r is recorded as an index
		/// into the list as it stood at that moment.
		/// </summary>
		IEnumerator ShowWorldNews_Social_Science(){
			while (listWorldNews.Count > 0) {
				yield return new WaitForSeconds (180);
				int r = UnityEngine.Random.Range (0, listWorldNews.Count);
				MakeNews (UnityEngine.Random.Range (0, 195), listWorldNews [r]);
				listUsedWorldNewsCodes.Add (r);
				listWorldNews.RemoveAt (r);
			}
		}
		/// <summary>
		/// Every 5 to 20 s, picks a code from 0 to 194 and a toll from 5 to 119. AddAmountDamagePop
		/// applies the toll first, even when WorldNews_Natural writes no text because the status
		/// check fails.
		/// </summary>
		IEnumerator ShowWorldNews_Natural(){
			while (true) {
				yield return new WaitForSeconds (UnityEngine.Random.Range (5f, 20f));
				int c = UnityEngine.Random.Range (0, 195);
				int pop = UnityEngine.Random.Range (5, 120);
				AddAmountDamagePop (c, pop);
				WorldNews_Natural (c, pop);
			}
		}
	//--------------------------Sound---------------------------
		public void SoundEffectOff(bool on){
			// on = true restores each clip's volume from its original_val_* field, and false sets
			// every clip to 0. option_sfx records the choice.
			option_sfx = on;
			if (on) {
				checkSound.volume = original_val_checkSound;
				normalButtonSound.volume = original_val_normalButtonSound;
				popSound.volume = original_val_popSound;
				beepSound.volume = original_val_beepSound;
				wrongSound.volume = original_val_wrongSound;
				slideSound.volume = original_val_slideSound;
				upgradeSound.volume = original_val_upgradeSound;
				explosionSound.volume = original_val_explosionSound;
				winSound.volume = original_val_winSound;
				loseSound.volume = original_val_loseSound;
			} else {
				checkSound.volume = 0;
				normalButtonSound.volume = 0;
				popSound.volume = 0;
				beepSound.volume = 0;
				wrongSound.volume = 0;
				slideSound.volume = 0;
				upgradeSound.volume = 0;
				explosionSound.volume = 0;
				winSound.volume = 0;
				loseSound.volume = 0;
			}
		}
		public void BGMOff(bool on){
			// Same scheme for the one music source: the stored original volume when on, 0 when
			// off.
			option_bgm = on;
			if (on) {
				urbanChillstep.volume = original_val_urbanChillstep;
			} else {
				urbanChillstep.volume = 0;
			}
		}
		public void Sensitivity(float value){
			// The camera gets twice the stored value; 0.5, for example, becomes 1.0.
			option_sensitivity = value;
			CamPivotScript.sensitivity = value * 2;
		}
}

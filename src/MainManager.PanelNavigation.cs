/*
 * Drives the main menu: sliding between the start, country-select, edit, mode, trial and load
 * panels, locking or unlocking the African, American and Oceanian region lists by purchase
 * records, filling the edit panel with the picked country's figures, and handing the chosen
 * country, mode or save slot to PlayerInformation before the black panel takes over. Every
 * navigation handler is gated by onChange, which PanelOnChange holds true for one second while the
 * slide animations run. Outgoing panels are switched off by their matching one-second coroutine,
 * so the animation finishes first. The selected country lives in clickedCountryCode, and
 * clickedCount greater than zero marks that one has been picked.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class MainManager : CustomStructure {
	/// <summary>
	/// Index of the currently picked country into listCountryPos, listCountryPopulation,
	/// listCountryGDPPC, listLandArea, listLocationCode and the dicCountryName keys; it stays 0
	/// until a country is picked.
	/// </summary>
	public int clickedCountryCode = 0;

	// Select Pop up Start
	public void CentralAfricaClicked(){
		// The cover goes up before any check, so the list is blocked unless a record below proves
		// the purchase; when none of the three keys exists the whole check is skipped and the
		// cover stays on.
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		beepSound.Play ();
		EuropeSVOff ();
		AsiaSVOff ();
		AmericaSVOff ();
		AfricaSVOff ();
		OceaniaSVOff ();
		// Clears the other African sub-tab highlights and buy buttons so only this sub-region
		// appears selected.
		AfricaSubTabOff();
		S_CentralAfrica.color = ColorSelected;
		OBJceAfricaSV.SetActive(true);
		AfricaBuyButtonOff();
		OBJbuyCentralAfricaButton.SetActive(true);
		bool pack_check = false;
		if(PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_400") || PlayerPrefs.HasKey("subpack_11")){
			// pack_check is still false here; the same guard on each later block skips the
			// remaining keys once one has matched.
			if(!pack_check){
				if(PlayerPrefs.HasKey("pack_1000")){
					try{
						// Example: if the stored "pack_1000" value decrypts to "pack_1000",
						// pack_check becomes true and the "pack_400" and "subpack_11" blocks are
						// passed over.
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJceAfricaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJceAfricaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				if(PlayerPrefs.HasKey("pack_400")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_400"), GID_Converter()) == "pack_400"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJceAfricaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJceAfricaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				if(PlayerPrefs.HasKey("subpack_11")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_11"), GID_Converter()) == "subpack_11"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJceAfricaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJceAfricaLock.SetActive(true);
					}
				}
			}
			// Reached when keys exist but none decrypted to its own name, so the region stays
			// locked.
			if(!pack_check){
				OBJSelectScrollCover.SetActive(true);
				OBJceAfricaLock.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Same check as CentralAfricaClicked for East Africa, with "subpack_12" as its own record
	/// after the shared "pack_1000" and "pack_400".
	/// </summary>
	public void EastAfricaClicked(){
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		beepSound.Play ();
		EuropeSVOff ();
		AsiaSVOff ();
		AmericaSVOff ();
		AfricaSVOff ();
		OceaniaSVOff ();
		AfricaSubTabOff();
		S_EastAfrica.color = ColorSelected;
		OBJeaAfricaSV.SetActive(true);
		AfricaBuyButtonOff();
		OBJbuyEastAfricaButton.SetActive(true);
		bool pack_check = false;
		if(PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_400") || PlayerPrefs.HasKey("subpack_12")){
			if(!pack_check){
				if(PlayerPrefs.HasKey("pack_1000")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJeaAfricaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJeaAfricaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				if(PlayerPrefs.HasKey("pack_400")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_400"), GID_Converter()) == "pack_400"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJeaAfricaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJeaAfricaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				if(PlayerPrefs.HasKey("subpack_12")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_12"), GID_Converter()) == "subpack_12"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJeaAfricaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJeaAfricaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				OBJSelectScrollCover.SetActive(true);
				OBJeaAfricaLock.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Same check as CentralAfricaClicked for South Africa, with "subpack_13" as its own record
	/// after "pack_1000" and "pack_400".
	/// </summary>
	public void SouthAfricaClicked(){
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		beepSound.Play ();
		EuropeSVOff ();
		AsiaSVOff ();
		AmericaSVOff ();
		AfricaSVOff ();
		OceaniaSVOff ();
		AfricaSubTabOff();
		S_SouthAfrica.color = ColorSelected;
		OBJsoAfricaSV.SetActive(true);
		AfricaBuyButtonOff();
		OBJbuySouthAfricaButton.SetActive(true);
		bool pack_check = false;
		if(PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_400") || PlayerPrefs.HasKey("subpack_13")){
			if(!pack_check){
				if(PlayerPrefs.HasKey("pack_1000")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJsoAfricaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJsoAfricaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				if(PlayerPrefs.HasKey("pack_400")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_400"), GID_Converter()) == "pack_400"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJsoAfricaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJsoAfricaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				if(PlayerPrefs.HasKey("subpack_13")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_13"), GID_Converter()) == "subpack_13"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJsoAfricaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJsoAfricaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				OBJSelectScrollCover.SetActive(true);
				OBJsoAfricaLock.SetActive(true);
			}
		}
	}
	/// <summary>
	/// American sub-regions are covered by "pack_1000", "pack_300" and their own record, here
	/// "subpack_14"; otherwise the flow matches CentralAfricaClicked, with the American sub-tabs
	/// and buy buttons cleared instead.
	/// </summary>
	public void NorthAmericaClicked(){
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		beepSound.Play ();
		EuropeSVOff ();
		AsiaSVOff ();
		AmericaSVOff ();
		AfricaSVOff ();
		OceaniaSVOff ();
		AmericaSubTabOff();
		S_NorthAmerica.color = ColorSelected;
		OBJnoAmericaSV.SetActive(true);
		AmericaBuyButtonOff();
		OBJbuyNorthAmericaButton.SetActive(true);
		bool pack_check = false;
		// If none of these keys is stored, the block is skipped, the scroll cover set above stays
		// shown, and the North America lock keeps whatever state it already had.
		if(PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_300") || PlayerPrefs.HasKey("subpack_14")){
			if(!pack_check){
				if(PlayerPrefs.HasKey("pack_1000")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJnoAmericaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJnoAmericaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				if(PlayerPrefs.HasKey("pack_300")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_300"), GID_Converter()) == "pack_300"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJnoAmericaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJnoAmericaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				if(PlayerPrefs.HasKey("subpack_14")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_14"), GID_Converter()) == "subpack_14"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJnoAmericaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJnoAmericaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				OBJSelectScrollCover.SetActive(true);
				OBJnoAmericaLock.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Central America variant of NorthAmericaClicked, unlocked by "pack_1000", "pack_300" or
	/// "subpack_15".
	/// </summary>
	public void CentralAmericaClicked(){
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		beepSound.Play ();
		EuropeSVOff ();
		AsiaSVOff ();
		AmericaSVOff ();
		AfricaSVOff ();
		OceaniaSVOff ();
		AmericaSubTabOff();
		S_CentralAmerica.color = ColorSelected;
		OBJceAmericaSV.SetActive(true);
		AmericaBuyButtonOff();
		OBJbuyCentralAmericaButton.SetActive(true);
		bool pack_check = false;
		if(PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_300") || PlayerPrefs.HasKey("subpack_15")){
			if(!pack_check){
				if(PlayerPrefs.HasKey("pack_1000")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJceAmericaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJceAmericaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				if(PlayerPrefs.HasKey("pack_300")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_300"), GID_Converter()) == "pack_300"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJceAmericaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJceAmericaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				if(PlayerPrefs.HasKey("subpack_15")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_15"), GID_Converter()) == "subpack_15"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJceAmericaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJceAmericaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				OBJSelectScrollCover.SetActive(true);
				OBJceAmericaLock.SetActive(true);
			}
		}
	}
	/// <summary>
	/// South America variant of NorthAmericaClicked, unlocked by "pack_1000", "pack_300" or
	/// "subpack_16".
	/// </summary>
	public void SouthAmericaClicked(){
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		beepSound.Play ();
		EuropeSVOff ();
		AsiaSVOff ();
		AmericaSVOff ();
		AfricaSVOff ();
		OceaniaSVOff ();
		AmericaSubTabOff();
		S_SouthAmerica.color = ColorSelected;
		OBJsoAmericaSV.SetActive(true);
		AmericaBuyButtonOff();
		OBJbuySouthAmericaButton.SetActive(true);
		bool pack_check = false;
		if(PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_300") || PlayerPrefs.HasKey("subpack_16")){
			if(!pack_check){
				if(PlayerPrefs.HasKey("pack_1000")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJsoAmericaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJsoAmericaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				if(PlayerPrefs.HasKey("pack_300")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_300"), GID_Converter()) == "pack_300"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJsoAmericaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJsoAmericaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				if(PlayerPrefs.HasKey("subpack_16")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_16"), GID_Converter()) == "subpack_16"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJsoAmericaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJsoAmericaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				OBJSelectScrollCover.SetActive(true);
				OBJsoAmericaLock.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Oceania has a single list with no sub-tabs or buy buttons, so only the list is shown; it is
	/// unlocked by "pack_1000" or "subpack_17", checked in that order with the same
	/// decrypt-and-compare rule as the other regions.
	/// </summary>
	public void Oceania2Clicked(){
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		beepSound.Play ();
		EuropeSVOff ();
		AsiaSVOff ();
		AmericaSVOff ();
		AfricaSVOff ();
		OceaniaSVOff ();
		OBJOceaniaSV.SetActive(true);
		bool pack_check = false;
		if(PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("subpack_17")){
			if(!pack_check){
				if(PlayerPrefs.HasKey("pack_1000")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJoceaniaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJoceaniaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				if(PlayerPrefs.HasKey("subpack_17")){
					try{
						if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_17"), GID_Converter()) == "subpack_17"){
							pack_check = true;
							OBJSelectScrollCover.SetActive(false);
							OBJoceaniaLock.SetActive(false);
						}
					}catch{
						pack_check = false;
						OBJSelectScrollCover.SetActive(true);
						OBJoceaniaLock.SetActive(true);
					}
				}
			}
			if(!pack_check){
				OBJSelectScrollCover.SetActive(true);
				OBJoceaniaLock.SetActive(true);
			}
		}
	}

	// Select Pop up End

	public void GameStartButtonClicked () {
		// Ignored while a transition is running, which stops double taps from starting overlapping
		// slides.
		if(!onChange) {
			// Resets the globe camera's rotation so the select panel opens from a known
			// orientation.
			GlobeCamScript.gameObject.transform.localRotation = Quaternion.Euler (0, 0, 0);
            // The gate starts before the animations so any click within the next second is
            // dropped.
            StartCoroutine(PanelOnChange());
            OBJstartPanel.animation.Play("PanelOutToLeft");
            StartCoroutine (StartPanelOff ());
            // The panel is activated before its animation is played so the come-in animation can
            // run on it.
            OBJselectPanel.SetActive(true);
            OBJselectPanel.animation.Play("PanelComeFromRight");
            GlobeCome ();
			// Returning to the select panel after a country was already picked: the camera flies
			// back to that country and the outline and waypoint star are restored. clickedCount is
			// also bumped, which tells a pending EditErrorSpawn to leave its message alone.
			if (clickedCount > 0) {
				clickedCount ++;
				Vector3 Dest_pos = listCountryPos [clickedCountryCode];
				OBJcountryOuliner.SetActive (true);
				GlobeCamScript.StartAutoMove (Dest_pos);
				// The star sits 2% farther from the origin than the country's position along the
				// same direction, e.g. (0, 0, 50) becomes (0, 0, 51).
				SetWayPointStar (new Vector3 (Dest_pos.x * 1.02f, Dest_pos.y * 1.02f, Dest_pos.z * 1.02f));
			}
		}
	} 
	/// <summary>
	/// Opens the trial panel in place of the select panel; unlike GameStartButtonClicked it does
	/// not move the camera to a previously picked country.
	/// </summary>
	public void TrialStartButtonClicked () {
		if(!onChange) {
			GlobeCamScript.gameObject.transform.localRotation = Quaternion.Euler (0, 0, 0);
            StartCoroutine(PanelOnChange());
            OBJstartPanel.animation.Play("PanelOutToLeft");
            StartCoroutine (StartPanelOff ());
            OBJtrialPanel.SetActive(true);
            OBJtrialPanel.animation.Play("PanelComeFromRight");
            GlobeCome ();
		}
	} 

	/// <summary>
	/// Waits for the one-second slide-out before hiding the start panel; the other *PanelOff
	/// coroutines do the same for their panels.
	/// </summary>
	IEnumerator StartPanelOff () {
		yield return new WaitForSeconds (1f);
		OBJstartPanel.SetActive (false);
	}

	IEnumerator SelectPanelOff () {
		yield return new WaitForSeconds (1f);
		OBJselectPanel.SetActive (false);
	}

	IEnumerator EditPanelOff () {
		yield return new WaitForSeconds (1f);
		OBJeditPanel.SetActive (false);
	}

	IEnumerator ModePanelOff () {
		yield return new WaitForSeconds (1f);
		OBJmodePanel.SetActive (false);
	}

	IEnumerator TrialPanelOff () {
		yield return new WaitForSeconds (1f);
		OBJtrialPanel.SetActive (false);
	}

	IEnumerator LoadPanelOff () {
		yield return new WaitForSeconds (1f);
		OBJloadPanel.SetActive (false);
	}

	/// <summary>
	/// Shared transition lock: while onChange is true every navigation handler and StartNewGame or
	/// LoadSlotClicked does nothing. The one-second wait matches the panel-off delays.
	/// </summary>
	IEnumerator PanelOnChange () {
		onChange = true;
		yield return new WaitForSeconds (1f);
		onChange = false;
	}

	/// <summary>
	/// Only makes the globe visible; callers hide it again with OBJglobe.SetActive(false) when
	/// leaving the globe panels.
	/// </summary>
	void GlobeCome () {
		OBJglobe.SetActive (true);
	}

	#region SelectBtn Methods
	/// <summary>
	/// Back from country select to the start panel; the globe is hidden at once while the panels
	/// slide.
	/// </summary>
	public void CountrySelectLeftArrowClicked () {
		if(!onChange) {
			beepSound.Play ();
			slideSound.Play ();
			StartCoroutine(PanelOnChange());
            OBJstartPanel.SetActive(true);
            OBJstartPanel.animation.Play("PanelComeFromLeft");
            OBJselectPanel.animation.Play("PanelOutToRight");
			StartCoroutine (SelectPanelOff ());
			OBJglobe.SetActive (false);
		}
	}
	public void CountrySelectRightArrowClicked () {
		// Moving on to the edit panel needs a picked country (clickedCount > 0); otherwise the
		// click is ignored with no sound.
		if(!onChange && clickedCount > 0) {
			beepSound.Play ();
			slideSound.Play ();
            StartCoroutine(PanelOnChange());
            OBJeditPanel.SetActive(true);
            OBJeditPanel.animation.Play("PanelComeFromRight");
            OBJselectPanel.animation.Play("PanelOutToLeft");
			StartCoroutine (SelectPanelOff ());
			// Fills the edit panel from clickedCountryCode before it finishes sliding in.
			InsertCountryInfoIntoEditWindow ();
		}
	}
	#endregion

	#region StartBtn Methods
	public void MainLoadButtonClicked () {
		if(!onChange) {
			beepSound.Play ();
			slideSound.Play ();
            StartCoroutine(PanelOnChange());
            OBJloadPanel.SetActive(true);
            OBJloadPanel.animation.Play("PanelComeFromRight");
            OBJstartPanel.animation.Play("PanelOutToLeft");
			StartCoroutine (StartPanelOff ());
		}
	}
	#endregion

	#region editBtn Methods
	/// <summary>
	/// Copies the picked country's data into the edit labels. The "##,#" format gives thousands
	/// separators with no decimals, e.g. 51234567 shows as "51,234,567"; a value of 0 renders as an
	/// empty string with this pattern.
	/// </summary>
	private void InsertCountryInfoIntoEditWindow () {
		// Names are keyed by country code and language joined with an underscore, so code 5 looks
		// up "5_" followed by the language value.
		L_ECountryName.text = dicCountryName [clickedCountryCode + "_" + language];
		L_EPopulation.text = (listCountryPopulation [clickedCountryCode]).ToString ("##,#");
		L_EGDPPC.text = (listCountryGDPPC [clickedCountryCode]).ToString ("##,#") + " $";
		// GDP in millions of dollars: population × GDP per capita × 0.000001, taken in double
		// precision. Example: 50,000,000 × 30,000 = 1.5e12, times 1e-6 gives "1,500,000 M$".
		L_EGDP.text = ((double)listCountryPopulation [clickedCountryCode] * (double)listCountryGDPPC [clickedCountryCode] * 0.000001d).ToString ("##,#") + " M$";
		L_ELocation.text = GetCountryLocationString (clickedCountryCode);
		L_ELandArea.text = (listLandArea [clickedCountryCode]).ToString ("##,#") + " " + "km²";
	}

	/// <summary>
	/// Maps a country's location code (0–17) to a region name. The Korean or English choice follows
	/// the device's system language, not the language value used for the country name. Any code
	/// outside 0–17 falls through both switches and yields an empty string.
	/// </summary>
	private string GetCountryLocationString (int cCode) {
		if (Application.systemLanguage == SystemLanguage.Korean) {
			switch (listLocationCode [cCode]) {
			case 0:
				return "서아시아";
			case 1:
				return "남아시아";
			case 2:
				return "중앙아시아";
			case 3:
				return "동아시아";
			case 4:
				return "동남아시아";
			case 5:
				return "북유럽";
			case 6:
				return "서유럽";
			case 7:
				return "남유럽";
			case 8:
				return "동유럽";
			case 9:
				return "북아프리카";
			case 10:
				return "서아프리카";
			case 11:
				return "중앙아프리카";
			case 12:
				return "동아프리카";
			case 13:
				return "남아프리카";
			case 14:
				return "북아메리카";
			case 15:
				return "중앙아메리카";
			case 16:
				return "남아메리카";
			case 17:
				return "오세아니아";
			}
		}
		else {
			switch (listLocationCode [cCode]) {
			case 0:
				return "West Asia";
			case 1:
				return "South Asia";
			case 2:
				return "Central Asia";
			case 3:
				return "East Asia";
			case 4:
				return "SouthEast Asia";
			case 5:
				return "Northern Europe";
			case 6:
				return "Western Europe";
			case 7:
				return "Southern Europe";
			case 8:
				return "Eastern Europe";
			case 9:
				return "North Africa";
			case 10:
				return "West Africa";
			case 11:
				return "Central Africa";
			case 12:
				return "East Africa";
			case 13:
				return "South Africa";
			case 14:
				return "North America";
			case 15:
				return "Central America";
			case 16:
				return "South America";
			case 17:
				return "Oceania";
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// Back to country select: the camera flies back to the picked country and the outline and
	/// waypoint star are shown again.
	/// </summary>
	public void EditWindowLeftArrowClicked () {
		if(!onChange) {
			beepSound.Play ();
			slideSound.Play ();
            StartCoroutine(PanelOnChange());
            OBJselectPanel.SetActive(true);
            OBJselectPanel.animation.Play("PanelComeFromLeft");
            OBJeditPanel.animation.Play("PanelOutToRight");
			StartCoroutine (EditPanelOff ());
			Vector3 Dest_pos = listCountryPos [clickedCountryCode];
			OBJcountryOuliner.SetActive (true);
			GlobeCamScript.StartAutoMove (Dest_pos);
			SetWayPointStar (new Vector3 (Dest_pos.x * 1.02f, Dest_pos.y * 1.02f, Dest_pos.z * 1.02f));
		}
	}
	public void EditWindowRightArrowClicked () {
		if(!onChange) {
			beepSound.Play ();
			// An empty country name blocks the move to the mode panel; no transition lock is
			// started, so the player can fix the name and retry straight away.
			if (L_ECountryName.text == null || L_ECountryName.text == string.Empty)
				StartCoroutine (EditErrorSpawn ("Country Name is Empty"));
			else {
				slideSound.Play ();
                StartCoroutine(PanelOnChange());
                OBJeditPanel.animation.Play("PanelOutToLeft");
				StartCoroutine (EditPanelOff ());
                // The globe is hidden on the mode panel; ModeWindowLeftArrowClicked shows it
                // again.
                OBJmodePanel.SetActive(true);
                OBJmodePanel.animation.Play("PanelComeFromRight");
				OBJglobe.SetActive (false);
			}
		}
	}
	/// <summary>
	/// Fades the error text in over 0.3 s, holds it, then fades it out and hides it. clickedCount
	/// is captured first, and the fade-out and hide are skipped if it has changed meanwhile, so a
	/// newer interaction is not disturbed by this one finishing.
	/// </summary>
	IEnumerator EditErrorSpawn (string e) {
		int savedClickCount = clickedCount;
		L_EErrorMSG.gameObject.SetActive (true);
		// Snaps alpha to 0 immediately so the fade-in starts from invisible even if a previous
		// message was still showing.
		TweenAlpha.Begin (L_EErrorMSG.gameObject, 0f, 0f);
		L_EErrorMSG.text = e;
		TweenAlpha.Begin (L_EErrorMSG.gameObject, 0.3f, 1f);
		yield return new WaitForSeconds (0.8f);
		if (savedClickCount == clickedCount) {
			TweenAlpha.Begin (L_EErrorMSG.gameObject, 0.3f, 0f);
		}
		yield return new WaitForSeconds (0.3f);
		if (savedClickCount == clickedCount)
			L_EErrorMSG.gameObject.SetActive (false);
	}
	#endregion

	#region modeBtn Methods
	/// <summary>
	/// Back to the edit panel: the globe hidden on the way into the mode panel is shown again and
	/// the camera returns to the picked country.
	/// </summary>
	public void ModeWindowLeftArrowClicked () {
		if(!onChange) {
			slideSound.Play ();
			beepSound.Play ();
            StartCoroutine(PanelOnChange());
            OBJeditPanel.SetActive(true);
            OBJeditPanel.animation.Play("PanelComeFromLeft");
            OBJmodePanel.animation.Play("PanelOutToRight");
			StartCoroutine (ModePanelOff ());
			OBJglobe.SetActive (true);
			Vector3 Dest_pos = listCountryPos [clickedCountryCode];
			GlobeCamScript.StartAutoMove (Dest_pos);
			SetWayPointStar (new Vector3 (Dest_pos.x * 1.02f, Dest_pos.y * 1.02f, Dest_pos.z * 1.02f));
		}
	}

	/// <summary>
	/// Back from the trial panel to the start panel, hiding the globe as the start panel does not
	/// use it.
	/// </summary>
	public void TrialWindowLeftArrowClicked () {
		if(!onChange) {
			slideSound.Play ();
			beepSound.Play ();
            StartCoroutine(PanelOnChange());
            OBJstartPanel.SetActive(true);
            OBJstartPanel.animation.Play("PanelComeFromLeft");
            OBJtrialPanel.animation.Play("PanelOutToRight");
			StartCoroutine (TrialPanelOff ());
			OBJglobe.SetActive (false);
		}
	}

	// Each mode button passes its mode: 0 normal, 1 SP, 2 asteroid. The buttons sit on the mode
	// panel, which only a picked and named country reaches; the country takes the edit panel's name.
	public void ModeButtonClicked (int mode) {
		// Guards against the call arriving while the mode panel is not showing.
		if (OBJmodePanel.activeSelf) {
			PlayerInformation.newCountryName = L_ECountryName.text;
			StartNewGame (clickedCountryCode, mode);
		}
	}

	// The trial starts only once one of its countries has been picked, which shows its outliner.
	public void TrialConfirmClicked () {
		// Trial games use their own picked code, clickedTrialCountryCode, and mode 99.
		if (OBJtrialOuliner.activeSelf)
			StartNewGame (clickedTrialCountryCode, 99);
	}

	/// <summary>
	/// Records the chosen country and mode in PlayerInformation and marks the game as new rather
	/// than loaded, then shows the black panel. Nothing happens while a transition is running, so a
	/// second tap cannot start the game twice.
	/// </summary>
	void StartNewGame (int cCode, int mode) {
		if(!onChange) {
			beepSound.Play ();
			StartCoroutine(PanelOnChange());
			PlayerInformation.decidedCountryCode = cCode;
			PlayerInformation.gameMode = mode;
			PlayerInformation.isLoadedGame = false;
			// The black panel's second OnEnable loads "InGame".
			OBJblackPanel.SetActive (true);
		}
	}
	#endregion

	#region LoadBtn Methods
	/// <summary>
	/// Back from the load panel to the start panel, hiding the globe.
	/// </summary>
	public void LoadPanelLeftArrowClicked () {
		if(!onChange) {
			beepSound.Play ();
			slideSound.Play ();
            StartCoroutine(PanelOnChange());
            OBJstartPanel.SetActive(true);
            OBJstartPanel.animation.Play("PanelComeFromLeft");
            OBJloadPanel.animation.Play("PanelOutToRight");
			StartCoroutine (LoadPanelOff ());
			OBJglobe.SetActive (false);
		}
	}

	// The slot's country (savedCountryCodeInSlot) was read with its summary in Start.
	public void LoadSlotClicked (int slotNum) {
		// Only the slot number and the loaded flag are set here; decidedCountryCode and gameMode
		// are left as they are for a loaded game.
		if(!onChange) {
			beepSound.Play ();
			StartCoroutine(PanelOnChange());
			PlayerInformation.loadedSlotNum = slotNum;
			PlayerInformation.isLoadedGame = true;
			OBJblackPanel.SetActive (true);
		}
	}
	#endregion
}

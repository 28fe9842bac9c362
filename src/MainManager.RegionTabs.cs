/*
 * Drives the region-selection screen. Each public click handler plays a beep, hides every regional
 * scroll view through the ...SVOff helpers, highlights one tab label, and shows that region's
 * scroll view (plus, for sub-regions, its buy button). It then decides whether a cover and lock
 * overlay stays over the view. The decision reads purchase records from PlayerPrefs: a record
 * counts only if its stored string, decrypted with AES256Unified under the padded key from
 * GID_Converter, equals its own key name. Keys are tried in a fixed order, and an unlock flag
 * skips later checks once one passes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public partial class MainManager : CustomStructure {


	#region Europe, Asia, Africa, America, Oceania Tabs

	// ------------------------------------------------------
	// Oceania Tab (Oceania)
	//
	// ------------------------------------------------------
	public void OceaniaTabClicked () {
		// The overlay is shown first, so Oceania stays covered unless a check below clears it. If
		// neither pack_1000 nor subpack_17 exists, the outer if is skipped and the overlay
		// remains.
		OBJSelectScrollCover.SetActive(true);
		OBJoceaniaLock.SetActive(true);

		beepSound.Play();

		// The four other continent labels are reset so that only the Oceania label carries
		// ColorSelected.
		S_Europe.color = ColorDeselected;
		S_Asia.color = ColorDeselected;
		S_America.color = ColorDeselected;
		S_Africa.color = ColorDeselected;
		S_Oceania.color = ColorSelected;
		
		// Exactly one continent's tab group is left active after these five calls.
		OBJeuropeTabGroup.SetActive(false);
		OBJasiaTabGroup.SetActive(false);
		OBJamericaTabGroup.SetActive(false);
		OBJafricaTabGroup.SetActive(false);
		OBJoceaniaTabGroup.SetActive(true);
		
		// Every regional scroll view is hidden, Oceania's included, before Oceania's is switched
		// back on. This removes whatever view the previous selection left open, in any continent.
		EuropeSVOff();
		AsiaSVOff();
		AmericaSVOff();
		AfricaSVOff();
		OceaniaSVOff();
		
		
		OBJOceaniaSV.SetActive(true);
		
		//------------------
		// Checking Locks
		//------------------
		bool unlock = false;
		
		// pack all    or    pack Oceania
		if (PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("subpack_17")) {
			
			// pack_1000
			if(!unlock && PlayerPrefs.HasKey("pack_1000") && AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000") {
				
				// The stored value must decrypt, under the GID_Converter key, to exactly the key's
				// own name, so a value copied from another key fails. Setting the flag makes the
				// subpack_17 check below skip.
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJoceaniaLock.SetActive(false);
				
			}
			
			
			// subpack_17
			if(!unlock && PlayerPrefs.HasKey("subpack_17") && AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_17"), GID_Converter()) == "subpack_17") {
				
				// Reached only when pack_1000 was absent or did not decrypt to its name. No try
				// block surrounds Decrypt here, so if it throws, the exception leaves the handler
				// with the overlay still shown.
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJoceaniaLock.SetActive(false);
				
			} 
			
			
			// Keys exist but none decrypted to its own name, for example a subpack_17 entry whose
			// value decrypts to "pack_1000". The overlay is stated as shown once more.
			if(!unlock) {
				
				OBJSelectScrollCover.SetActive(true);
				OBJoceaniaLock.SetActive(true);
				
			} 
		} 
	}
	

	/// <summary>
	/// Hides the four Europe scroll views only. Europe label colors and buy buttons are reset
	/// separately by EuropeSubTabOff and EuropeBuyButtonOff.
	/// </summary>
	void EuropeSVOff () {
		OBJnoEuropeSV.SetActive(false);
		OBJweEuropeSV.SetActive(false);
		OBJsoEuropeSV.SetActive(false);
		OBJeaEuropeSV.SetActive(false);
	}
	
	
	/// <summary>
	/// Hides the five Asia scroll views. Every click handler calls all five ...SVOff helpers, so a
	/// regional view not listed in one of them would stay visible after switching.
	/// </summary>
	void AsiaSVOff () {
		OBJweAsiaSV.SetActive(false);
		OBJceAsiaSV.SetActive(false);
		OBJeaAsiaSV.SetActive(false);
		OBJsoAsiaSV.SetActive(false);
		OBJseAsiaSV.SetActive(false);
	}
	
	
	/// <summary>
	/// Hides the three America scroll views.
	/// </summary>
	void AmericaSVOff () {
		OBJnoAmericaSV.SetActive(false);
		OBJceAmericaSV.SetActive(false);
		OBJsoAmericaSV.SetActive(false);
	}
	
	
	/// <summary>
	/// Hides the five Africa scroll views.
	/// </summary>
	void AfricaSVOff () {
		OBJnoAfricaSV.SetActive(false);
		OBJceAfricaSV.SetActive(false);
		OBJweAfricaSV.SetActive(false);
		OBJeaAfricaSV.SetActive(false);
		OBJsoAfricaSV.SetActive(false);
	}
	
	
	/// <summary>
	/// Oceania has a single scroll view and no sub-tab or buy-button helper, so this is its only
	/// reset.
	/// </summary>
	void OceaniaSVOff () {
		OBJOceaniaSV.SetActive(false);
	}


	/// <summary>
	/// Resets only the Europe label colors. The Europe handlers call it just before coloring their
	/// own label, so one Europe label ends up selected.
	/// </summary>
	void EuropeSubTabOff () {
		S_NorthernEurope.color = ColorDeselected;
		S_EasternEurope.color = ColorDeselected;
		S_WesternEurope.color = ColorDeselected;
		S_SouthernEurope.color = ColorDeselected;
	}
	
	
	/// <summary>
	/// Resets the five Asia labels; each Asia handler then recolors its own label.
	/// </summary>
	void AsiaSubTabOff () {
		S_WestAsia.color = ColorDeselected;
		S_SouthAsia.color = ColorDeselected;
		S_EastAsia.color = ColorDeselected;
		S_CentralAsia.color = ColorDeselected;
		S_SouthEastAsia.color = ColorDeselected;
	}
	
	
	/// <summary>
	/// Resets the five Africa labels before an Africa handler highlights one.
	/// </summary>
	void AfricaSubTabOff () {
		S_NorthAfrica.color = ColorDeselected;
		S_WestAfrica.color = ColorDeselected;
		S_CentralAfrica.color = ColorDeselected;
		S_EastAfrica.color = ColorDeselected;
		S_SouthAfrica.color= ColorDeselected;
	}
	
	
	/// <summary>
	/// Resets the three America labels.
	/// </summary>
	void AmericaSubTabOff () {		
		S_NorthAmerica.color = ColorDeselected;
		S_CentralAmerica.color = ColorDeselected;
		S_SouthAmerica.color = ColorDeselected;
	}
	
	
	/// <summary>
	/// Hides all four Europe buy buttons so a handler can then show only the one for its region.
	/// </summary>
	void EuropeBuyButtonOff () {
		OBJbuyNorthernEuropeButton.SetActive (false);
		OBJbuyWesternEuropeButton.SetActive (false);
		OBJbuyEasternEuropeButton.SetActive (false);
		OBJbuySouthEuropeButton.SetActive (false); 
	}
	
	
	/// <summary>
	/// Hides all five Asia buy buttons ahead of an Asia handler enabling one.
	/// </summary>
	void AsiaBuyButtonOff () {
		OBJbuyWestAsiaButton.SetActive (false);
		OBJbuySouthAsiaButton.SetActive (false);
		OBJbuyCentralAsiaButton.SetActive (false);
		OBJbuyEastAsiaButton.SetActive (false);
		OBJbuySouthEastAsiaButton.SetActive (false);
	}
	
	
	/// <summary>
	/// Hides all five Africa buy buttons ahead of an Africa handler enabling one.
	/// </summary>
	void AfricaBuyButtonOff () { 
		OBJbuyNorthAfricaButton.SetActive (false);
		OBJbuyWestAfricaButton.SetActive (false);
		OBJbuyCentralAfricaButton.SetActive (false);
		OBJbuyEastAfricaButton.SetActive (false);
		OBJbuySouthAfricaButton.SetActive (false);
	}
	
	
	/// <summary>
	/// Hides the three America buy buttons.
	/// </summary>
	void AmericaBuyButtonOff () { 	
		OBJbuyNorthAmericaButton.SetActive (false);
		OBJbuyCentralAmericaButton.SetActive (false);
		OBJbuySouthAmericaButton.SetActive (false);
	}

	#endregion Europe, Asia, Africa, America, Oceania Tabs





	#region Google ID for Encryption and Decryption

	// ------------------------------------------------------
	// Restricting Google ID to have 32 characters
	//
	// ------------------------------------------------------
	string GID_Converter ()
	{
		// Builds the decryption key from the player's Google ID. A shorter ID is right-padded with
		// '*' up to 32 characters, so a 21-character ID gains 11 asterisks. An ID of 32 characters
		// or more is returned unchanged, so a 40-character ID stays at 40. googleID must be
		// non-null, because reading Length on null throws.
		string GID_temp = PlayerInformation.googleID;
		// Each pass appends one character, so the loop runs 32 minus the starting length times, or
		// not at all.
		while(GID_temp.Length < 32){
			GID_temp = GID_temp + "*";
		}
		// The key is rebuilt for every Decrypt call below. Whichever Google ID is current at click
		// time decides which stored values decrypt to their own names.
		return GID_temp;
	}
	
	#endregion Google ID for Encryption and Decryption





	#region Selecting Scroll Views


	// ------------------------------------------------------
	// West Asia (Asia)
	//
	// ------------------------------------------------------
	public void WestAsiaClicked () {
		// The overlay goes up before anything else, so West Asia is covered by default and cleared
		// only when a purchase key validates.
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		
		beepSound.Play();
		// All continents' views are hidden, not just Asia's, because the previous selection may
		// belong to any continent.
		EuropeSVOff();
		AsiaSVOff();
		AmericaSVOff();
		AfricaSVOff();
		OceaniaSVOff();
		// Only Asia labels are reset, and then ColorSelected goes to West Asia alone.
		AsiaSubTabOff();
		
		S_WestAsia.color = ColorSelected;
		OBJweAsiaSV.SetActive(true);
		
		// Hiding every Asia buy button first leaves West Asia's as the only one visible.
		AsiaBuyButtonOff();
		OBJbuyWestAsiaButton. SetActive(true);

		
		//------------------
		// Checking Locks
		//------------------
		bool unlock = false;
		
		// pack all    or    pack West Asia
		if (PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_200") || PlayerPrefs.HasKey("subpack_0")) {
			
			// pack_1000
			if(!unlock && PlayerPrefs.HasKey("pack_1000") && AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000") {
				
				// Keys are tried in the order pack_1000, pack_200, subpack_0, and the flag
				// short-circuits the rest. With a valid pack_1000, only one Decrypt call runs.
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJweAsiaLock.SetActive(false);
				
			} 
			
			
			// pack_200
			if(!unlock && PlayerPrefs.HasKey("pack_200") && AES256Unified.Decrypt(PlayerPrefs.GetString("pack_200"), GID_Converter()) == "pack_200") {
				
				// Tried only if pack_1000 was absent or mismatched. Each of the five Asia handlers
				// also checks pack_200, so one valid pack_200 entry uncovers any Asia region the
				// player clicks.
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJweAsiaLock.SetActive(false);
				
			} 
			
			
			// subpack_0
			if(!unlock && PlayerPrefs.HasKey("subpack_0") && AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_0"), GID_Converter()) == "subpack_0") {
				
				// subpack_0 is checked only by this handler; the other Asia handlers use subpack_1
				// to subpack_4.
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJweAsiaLock.SetActive(false);
				
			}  
			
			
			// At least one key existed but none decrypted to its own name, so the overlay is shown
			// again.
			if(!unlock) {
				
				OBJSelectScrollCover.SetActive(true);
				OBJweAsiaLock.SetActive(true);
				
			}  
			
		}

	}

		
	// ------------------------------------------------------
	// South Asia (Asia)
	//
	// ------------------------------------------------------
	public void SouthAsiaClicked () {
		
		
		
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		
		
		// The beep and the full reset happen before any lock check, so the view switches even when
		// it ends up covered.
		beepSound.Play();
		EuropeSVOff();
		AsiaSVOff();
		AmericaSVOff();
		AfricaSVOff();
		OceaniaSVOff();
		AsiaSubTabOff();
		
		// South Asia's label is recolored after AsiaSubTabOff, so exactly one Asia label reads as
		// selected.
		S_SouthAsia.color = ColorSelected;
		OBJsoAsiaSV.SetActive(true);
		
		AsiaBuyButtonOff();
		// Only South Asia's buy button stays visible after AsiaBuyButtonOff.
		OBJbuySouthAsiaButton. SetActive(true);

		
		//------------------
		// Checking Locks
		//------------------
		bool unlock = false;
		
		// pack all    or    pack South Asia
		if (PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_200") || PlayerPrefs.HasKey("subpack_1")) {
			
			// pack_1000
			if(!unlock && PlayerPrefs.HasKey("pack_1000") && AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000") {
				
				// Decrypt is not wrapped in try in the Asia handlers. An exception from it ends
				// the handler before the remaining keys are tried.
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJsoAsiaLock.SetActive(false);
				
			} 
			
			
			// pack_200
			if(!unlock && PlayerPrefs.HasKey("pack_200") && AES256Unified.Decrypt(PlayerPrefs.GetString("pack_200"), GID_Converter()) == "pack_200") {
				
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJsoAsiaLock.SetActive(false);
				
			} 
			
			
			// subpack_1
			if(!unlock && PlayerPrefs.HasKey("subpack_1") && AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_1"), GID_Converter()) == "subpack_1") {
				
				// subpack_1 is checked only here, after both pack_1000 and pack_200 have failed or
				// are absent.
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJsoAsiaLock.SetActive(false);
				
			}  
			
			
			// Shows the cover and the South Asia lock when keys were present but none validated.
			if(!unlock) {
				
				OBJSelectScrollCover.SetActive(true);
				OBJsoAsiaLock.SetActive(true);
				
			}  
			
		}
		
	}
	

	// ------------------------------------------------------
	// Central Asia (Asia)
	//
	// ------------------------------------------------------
	public void CentralAsiaClicked () {
		
		
		
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		
		
		// The same reset sequence as the other Asia handlers: hide all views, then reset the Asia
		// labels.
		beepSound.Play();
		EuropeSVOff();
		AsiaSVOff();
		AmericaSVOff();
		AfricaSVOff();
		OceaniaSVOff();
		AsiaSubTabOff();
		
		// The Central Asia label and its scroll view are switched on together.
		S_CentralAsia.color = ColorSelected;
		OBJceAsiaSV.SetActive(true);
		
		AsiaBuyButtonOff();
		OBJbuyCentralAsiaButton. SetActive(true);

		
		//------------------
		// Checking Locks
		//------------------
		bool unlock = false;
		
		// pack all    or    pack Central Asia
		if (PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_200") || PlayerPrefs.HasKey("subpack_2")) {
			
			// pack_1000
			if(!unlock && PlayerPrefs.HasKey("pack_1000") && AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000") {
				
				// A valid pack_1000 clears the cover and this region's lock, and skips the later
				// checks.
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJceAsiaLock.SetActive(false);
				
			} 
			
			
			// pack_200
			if(!unlock && PlayerPrefs.HasKey("pack_200") && AES256Unified.Decrypt(PlayerPrefs.GetString("pack_200"), GID_Converter()) == "pack_200") {
				
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJceAsiaLock.SetActive(false);
				
			} 
			
			
			// subpack_2
			if(!unlock && PlayerPrefs.HasKey("subpack_2") && AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_2"), GID_Converter()) == "subpack_2") {
				
				// subpack_2 is this handler's own key and is tried last.
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJceAsiaLock.SetActive(false);
				
			}  
			
			
			// Reached when keys exist but none passed; the overlay stays shown.
			if(!unlock) {
				
				OBJSelectScrollCover.SetActive(true);
				OBJceAsiaLock.SetActive(true);
				
			}  
			
		}
		
	}
	

	// ------------------------------------------------------
	// East Asia (Asia)
	//
	// ------------------------------------------------------
	public void EastAsiaClicked () {
		
		
		
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		
		
		// All regional views are hidden first so only East Asia's remains after the next steps.
		beepSound.Play();
		EuropeSVOff();
		AsiaSVOff();
		AmericaSVOff();
		AfricaSVOff();
		OceaniaSVOff();
		AsiaSubTabOff();
		
		// East Asia gets ColorSelected only after every Asia label was reset.
		S_EastAsia.color = ColorSelected;
		OBJeaAsiaSV.SetActive(true);
		
		
		AsiaBuyButtonOff();
		OBJbuyEastAsiaButton. SetActive(true);

		
		//------------------
		// Checking Locks
		//------------------
		bool unlock = false;
		
		// pack all    or    pack East Asia
		if (PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_200") || PlayerPrefs.HasKey("subpack_3")) {
			
			// pack_1000
			if(!unlock && PlayerPrefs.HasKey("pack_1000") && AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000") {
				
				// A valid pack_1000 uncovers East Asia and skips the pack_200 and subpack_3
				// checks.
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJeaAsiaLock.SetActive(false);
				
			} 
			
			
			// pack_200
			if(!unlock && PlayerPrefs.HasKey("pack_200") && AES256Unified.Decrypt(PlayerPrefs.GetString("pack_200"), GID_Converter()) == "pack_200") {
				
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJeaAsiaLock.SetActive(false);
				
			} 
			
			
			// subpack_3
			if(!unlock && PlayerPrefs.HasKey("subpack_3") && AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_3"), GID_Converter()) == "subpack_3") {
				
				// subpack_3 is tried only when both shared keys failed or were absent.
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJeaAsiaLock.SetActive(false);
				
			}  
			
			
			// No check passed, so East Asia stays covered.
			if(!unlock) {
				
				OBJSelectScrollCover.SetActive(true);
				OBJeaAsiaLock.SetActive(true);
				
			}  
			
		}

	}
	
	
	// ------------------------------------------------------
	// South-East Asia (Asia)
	//
	// ------------------------------------------------------
	public void SouthEastAsiaClicked () {
		
		
		
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		
		
		// The beep plays before the reset and lock checks, so every click is audible whether or
		// not the region is locked.
		beepSound.Play();
		
		EuropeSVOff();
		AsiaSVOff();
		AmericaSVOff();
		AfricaSVOff();
		OceaniaSVOff();
		
		AsiaSubTabOff();
		
		// South-East Asia's label and scroll view are enabled after all Asia labels and views were
		// cleared.
		S_SouthEastAsia.color = ColorSelected;
		OBJseAsiaSV.SetActive(true);
		
		
		// Leaves only South-East Asia's buy button active.
		AsiaBuyButtonOff();
		OBJbuySouthEastAsiaButton. SetActive(true);

		
		//------------------
		// Checking Locks
		//------------------
		bool unlock = false;
		
		// pack all    or    pack South-East Asia
		if (PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_200") || PlayerPrefs.HasKey("subpack_4")) {
			
			// pack_1000
			if(!unlock && PlayerPrefs.HasKey("pack_1000") && AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000") {
				
				// A valid pack_1000 clears this region's lock and short-circuits the remaining
				// checks.
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJseAsiaLock.SetActive(false);
				
			} 
			
			
			// pack_200
			if(!unlock && PlayerPrefs.HasKey("pack_200") && AES256Unified.Decrypt(PlayerPrefs.GetString("pack_200"), GID_Converter()) == "pack_200") {
				
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJseAsiaLock.SetActive(false);
				
			} 
			
			
			// subpack_4
			if(!unlock && PlayerPrefs.HasKey("subpack_4") && AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_4"), GID_Converter()) == "subpack_4") {
				
				// subpack_4 is the last Asia-specific key, checked only by this handler.
				unlock = true;
				OBJSelectScrollCover.SetActive(false);
				OBJseAsiaLock.SetActive(false);
				
			}  
			
			
			// Restores the cover and lock when keys exist but none decrypted correctly.
			if(!unlock) {
				
				OBJSelectScrollCover.SetActive(true);
				OBJseAsiaLock.SetActive(true);

			}  
			
		}
		
	}


	
	// ------------------------------------------------------
	// North Europe (Europe)
	//
	// ------------------------------------------------------
	public void NorthernEuropeClicked () {

		
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		
		
		// Hides every view across all continents before showing Northern Europe's.
		beepSound.Play();
		EuropeSVOff();
		AsiaSVOff();
		AmericaSVOff();
		AfricaSVOff();
		OceaniaSVOff();
		// Only Europe labels are reset here; labels of other continents keep their current colors.
		EuropeSubTabOff();
		
		S_NorthernEurope.color = ColorSelected;
		OBJnoEuropeSV.SetActive(true);
		
		EuropeBuyButtonOff();
		OBJbuyNorthernEuropeButton. SetActive(true);

		
		//------------------
		// Checking Locks
		//------------------
		bool unlock = false;
		
		// pack all    or    pack Northern Europe
		if (PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_100") || PlayerPrefs.HasKey("subpack_5")) {
			
			// pack_1000
			if(!unlock && PlayerPrefs.HasKey("pack_1000")) {
				// In the Europe and Africa handlers, Decrypt is wrapped in try. If it throws for
				// any reason, the catch keeps the region locked and control continues to the next
				// key instead of leaving the handler.
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJnoEuropeLock.SetActive(false);
						
					}
				} catch {
					// unlock stays false, so the next key is still tried. A pack_1000 entry that
					// makes Decrypt throw does not stop a valid pack_100 or subpack_5 from
					// unlocking.
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJnoEuropeLock.SetActive(true);
				}
			} 
			
			
			// pack_100
			if(!unlock && PlayerPrefs.HasKey("pack_100")) {
				// pack_100 is checked by all four Europe handlers, so one valid entry uncovers any
				// Europe region the player clicks.
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_100"), GID_Converter()) == "pack_100") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJnoEuropeLock.SetActive(false);
						
					}
				} catch {
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJnoEuropeLock.SetActive(true);
				}
			} 
			
			
			// subpack_5
			if(!unlock && PlayerPrefs.HasKey("subpack_5")) {
				// subpack_5 is checked only by the Northern Europe handler.
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_5"), GID_Converter()) == "subpack_5") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJnoEuropeLock.SetActive(false);
						
					}
				} catch {
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJnoEuropeLock.SetActive(true);
				}
			} 
			
			
			// Reached when at least one key existed and every check mismatched or threw. The
			// overlay is shown again.
			if(!unlock) {
				
				OBJSelectScrollCover.SetActive(true);
				OBJnoEuropeLock.SetActive(true);
			
			}  
			
		}
		
	}
	
	// ------------------------------------------------------
	// West Europe (Europe)
	//
	// ------------------------------------------------------
	public void WesternEuropeClicked () {
		
		
		
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		
		
		// Same reset order as the other handlers: hide every continent's views, then the Europe
		// labels.
		beepSound.Play();
		EuropeSVOff();
		AsiaSVOff();
		AmericaSVOff();
		AfricaSVOff();
		OceaniaSVOff();
		EuropeSubTabOff();
		
		// Western Europe's label and view come on only after the resets, so no other Europe view
		// stays visible.
		S_WesternEurope.color = ColorSelected;
		OBJweEuropeSV.SetActive(true);
		
		EuropeBuyButtonOff();
		OBJbuyWesternEuropeButton. SetActive(true);

		
		//------------------
		// Checking Locks
		//------------------
		bool unlock = false;
		
		// pack all    or    pack Western Europe
		if (PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_100") || PlayerPrefs.HasKey("subpack_6")) {
			
			// pack_1000
			if(!unlock && PlayerPrefs.HasKey("pack_1000")) {
				// If Decrypt throws on pack_1000, the catch leaves unlock false and the pack_100
				// check still runs.
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJweEuropeLock.SetActive(false);
						
					}
				} catch {
					// The catch reapplies the locked state, which a later valid key can still
					// clear.
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJweEuropeLock.SetActive(true);
				}
			} 
			
			
			// pack_100
			if(!unlock && PlayerPrefs.HasKey("pack_100")) {
				// The shared Europe key, tried only when pack_1000 did not validate.
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_100"), GID_Converter()) == "pack_100") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJweEuropeLock.SetActive(false);
						
					}
				} catch {
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJweEuropeLock.SetActive(true);
				}
			} 
			
			
			// subpack_6
			if(!unlock && PlayerPrefs.HasKey("subpack_6")) {
				// subpack_6 is Western Europe's own key.
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_6"), GID_Converter()) == "subpack_6") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJweEuropeLock.SetActive(false);
						
					}
				} catch {
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJweEuropeLock.SetActive(true);
				}
			} 
			
			
			// None of the three keys validated, so Western Europe stays covered.
			if(!unlock) {
				
				OBJSelectScrollCover.SetActive(true);
				OBJweEuropeLock.SetActive(true);
				
			}  
			
		}
		
	}
	
	// ------------------------------------------------------
	// Southern Europe (Europe)
	//
	// ------------------------------------------------------
	public void SouthernEuroupeClicked () {
		
		
		
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		
		
		// Clears views on every continent before Southern Europe's is shown.
		beepSound.Play();
		EuropeSVOff();
		AsiaSVOff();
		AmericaSVOff();
		AfricaSVOff();
		OceaniaSVOff();
		EuropeSubTabOff();
		
		// Southern Europe's label is highlighted after EuropeSubTabOff reset all four.
		S_SouthernEurope.color = ColorSelected;
		OBJsoEuropeSV.SetActive(true);
		
		EuropeBuyButtonOff();
		OBJbuySouthEuropeButton. SetActive(true); 

		
		//------------------
		// Checking Locks
		//------------------
		bool unlock = false;
		
		// pack all    or    pack Southern Europe
		if (PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_100") || PlayerPrefs.HasKey("subpack_8")) {
			
			// pack_1000
			if(!unlock && PlayerPrefs.HasKey("pack_1000")) {
				// A throwing Decrypt is caught, so a bad stored pack_1000 does not prevent the
				// later checks.
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJsoEuropeLock.SetActive(false);
						
					}
				} catch {
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJsoEuropeLock.SetActive(true);
				}
			} 
			
			
			// pack_100
			if(!unlock && PlayerPrefs.HasKey("pack_100")) {
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_100"), GID_Converter()) == "pack_100") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJsoEuropeLock.SetActive(false);
						
					}
				} catch {
					// Keeps Southern Europe covered after a throw; the subpack_8 check can still
					// unlock it.
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJsoEuropeLock.SetActive(true);
				}
			} 
			
			
			// subpack_8
			if(!unlock && PlayerPrefs.HasKey("subpack_8")) {
				// This handler checks subpack_8, while the Eastern Europe handler checks
				// subpack_7.
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_8"), GID_Converter()) == "subpack_8") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJsoEuropeLock.SetActive(false);
						
					}
				} catch {
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJsoEuropeLock.SetActive(true);
				}
			} 
			
			
			// Keys existed but all failed or threw, so the overlay stays.
			if(!unlock) {
				
				OBJSelectScrollCover.SetActive(true);
				OBJsoEuropeLock.SetActive(true);
				
			}  
			
		}
		
	}
	
	// ------------------------------------------------------
	// East Europe (Europe)
	//
	// ------------------------------------------------------
	public void EasternEuropeClicked () {
		
		
		
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		
		
		// Every continent's views are hidden before Eastern Europe's is switched on.
		beepSound.Play();
		EuropeSVOff();
		AsiaSVOff();
		AmericaSVOff();
		AfricaSVOff();
		OceaniaSVOff();
		EuropeSubTabOff();
		
		// Eastern Europe becomes the only Europe label with ColorSelected.
		S_EasternEurope.color = ColorSelected;
		OBJeaEuropeSV.SetActive(true);
		
		EuropeBuyButtonOff();
		OBJbuyEasternEuropeButton. SetActive(true);

		
		//------------------
		// Checking Locks
		//------------------
		bool unlock = false;
		
		// pack all    or    pack Eastern Europe
		if (PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_100") || PlayerPrefs.HasKey("subpack_7")) {
			
			// pack_1000
			if(!unlock && PlayerPrefs.HasKey("pack_1000")) {
				// Caught exceptions leave unlock false, so pack_100 and subpack_7 are still
				// checked.
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJeaEuropeLock.SetActive(false);
						
					}
				} catch {
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJeaEuropeLock.SetActive(true);
				}
			} 
			
			
			// pack_100
			if(!unlock && PlayerPrefs.HasKey("pack_100")) {
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_100"), GID_Converter()) == "pack_100") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJeaEuropeLock.SetActive(false);
						
					}
				} catch {
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJeaEuropeLock.SetActive(true);
				}
			} 
			
			
			// subpack_7
			if(!unlock && PlayerPrefs.HasKey("subpack_7")) {
				// subpack_7 is Eastern Europe's own key, tried last.
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_7"), GID_Converter()) == "subpack_7") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJeaEuropeLock.SetActive(false);
						
					}
				} catch {
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJeaEuropeLock.SetActive(true);
				}
			} 
			
			
			// Restores the Eastern Europe overlay when no key validated.
			if(!unlock) {
				
				OBJSelectScrollCover.SetActive(true);
				OBJeaEuropeLock.SetActive(true);
				
			}  
			
		}
		
	}
	
	// ------------------------------------------------------
	// North Africa (Africa)
	//
	// ------------------------------------------------------
	public void NorthAfricaClicked () {
		
		
		
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		
		
		// Hides the views of all continents so only North Africa's is left on after the next
		// steps.
		beepSound.Play();
		EuropeSVOff();
		AsiaSVOff();
		AmericaSVOff();
		AfricaSVOff();
		OceaniaSVOff();
		// Only Africa labels are reset; North Africa's is then recolored.
		AfricaSubTabOff();
		
		S_NorthAfrica.color = ColorSelected;
		OBJnoAfricaSV .SetActive(true);
		
		
		AfricaBuyButtonOff();
		OBJbuyNorthAfricaButton. SetActive(true);

		
		//------------------
		// Checking Locks
		//------------------
		bool unlock = false;
		
		// pack all    or    pack North Africa
		if (PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_400") || PlayerPrefs.HasKey("subpack_9")) {
			
			// pack_1000
			if(!unlock && PlayerPrefs.HasKey("pack_1000")) {
				// Wrapped in try like the Europe checks. A throw keeps the region locked and falls
				// through to the pack_400 check.
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJnoAfricaLock.SetActive(false);
						
					}
				} catch {
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJnoAfricaLock.SetActive(true);
				}
			} 
			
			
			// pack_400
			if(!unlock && PlayerPrefs.HasKey("pack_400")) {
				// Both Africa handlers shown check pack_400, so one valid entry uncovers either
				// region.
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_400"), GID_Converter()) == "pack_400") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJnoAfricaLock.SetActive(false);
						
					}
				} catch {
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJnoAfricaLock.SetActive(true);
				}
			} 
			
			
			// subpack_9
			if(!unlock && PlayerPrefs.HasKey("subpack_9")) {
				// subpack_9 is North Africa's own key, checked only after both shared keys failed.
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_9"), GID_Converter()) == "subpack_9") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJnoAfricaLock.SetActive(false);
						
					}
				} catch {
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJnoAfricaLock.SetActive(true);
				}
			} 
			
			
			// Keys existed but none validated, so North Africa stays covered.
			if(!unlock) {
				
				OBJSelectScrollCover.SetActive(true);
				OBJnoAfricaLock.SetActive(true);
				
			}  
			
		}
		
	}
	
	// ------------------------------------------------------
	// West Africa (Africa)
	//
	// ------------------------------------------------------
	public void WestAfricaClicked () {
		
		
		
		OBJSelectScrollCover.SetActive(true);
		OBJweAsiaLock.SetActive(true);
		
		
		// The beep and full view reset run before any lock decision.
		beepSound.Play();
		EuropeSVOff();
		AsiaSVOff();
		AmericaSVOff();
		AfricaSVOff();
		OceaniaSVOff();
		
		// Africa labels are reset so only West Africa's is highlighted next.
		AfricaSubTabOff();
		
		// West Africa's label and scroll view are switched on together.
		S_WestAfrica.color = ColorSelected;
		OBJweAfricaSV.SetActive(true);
		

		AfricaBuyButtonOff();
		OBJbuyWestAfricaButton. SetActive(true);
		
		
		//------------------
		// Checking Locks
		//------------------
		bool unlock = false;
		
		// pack all    or    pack West Africa
		if (PlayerPrefs.HasKey("pack_1000") || PlayerPrefs.HasKey("pack_400") || PlayerPrefs.HasKey("subpack_10")) {
			
			// pack_1000
			if(!unlock && PlayerPrefs.HasKey("pack_1000")) {
				// A valid pack_1000 unlocks West Africa and skips the two later checks. A throw is
				// caught and leaves it locked.
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_1000"), GID_Converter()) == "pack_1000") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJweAfricaLock.SetActive(false);
						
					}
				} catch {
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJweAfricaLock.SetActive(true);
				}
			} 
			
			
			// pack_400
			if(!unlock && PlayerPrefs.HasKey("pack_400")) {
				// Tried only if pack_1000 was absent, mismatched or threw.
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("pack_400"), GID_Converter()) == "pack_400") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJweAfricaLock.SetActive(false);
						
					}
				} catch {
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJweAfricaLock.SetActive(true);
				}
			} 
			
			
			// subpack_10
			if(!unlock && PlayerPrefs.HasKey("subpack_10")) {
				// subpack_10 is West Africa's own key and the final check.
				try {
					if(AES256Unified.Decrypt(PlayerPrefs.GetString("subpack_10"), GID_Converter()) == "subpack_10") {
						
						unlock = true;
						OBJSelectScrollCover.SetActive(false);
						OBJweAfricaLock.SetActive(false);
						
					}
				} catch {
					unlock = false;
					OBJSelectScrollCover.SetActive(true);
					OBJweAfricaLock.SetActive(true);
				}
			} 
			
			
			// All present keys failed or threw, so the overlay is restored.
			if(!unlock) {
				
				OBJSelectScrollCover.SetActive(true);
				OBJweAfricaLock.SetActive(true);
				
			}  
			
		}
		
	}
	
	
	#endregion
}

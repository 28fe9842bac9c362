using UnityEngine;

/// <summary>
/// What the player chose in the main menu, carried into the "InGame" level. The values are static,
/// so they live across the level load, where every scene object of the menu is destroyed.
/// The structs that the save slots hold sit in this class too (IntelligenceStruct.cs,
/// listHaveCountryStruct.cs): their names are part of the save format.
/// </summary>
public static partial class PlayerInformation
{
	/// <summary>
	/// true when the game continues from a save slot (loadedSlotNum), false for a new game in
	/// decidedCountryCode.
	/// </summary>
	public static bool isLoadedGame				= false;
	public static int decidedCountryCode		= 0;
	public static int loadedSlotNum				= 0;
	/// <summary>
	/// The country played in each of the three save slots, indexed by slot number.
	/// </summary>
	public static int[] savedCountryCodeInSlot	= new int[3];
	/// <summary>
	/// 0 normal, 1, 2 asteroid, 99 trial. A loaded game takes the mode stored in its slot.
	/// </summary>
	public static int gameMode					= 0;
	/// <summary>
	/// The name the player gave a new country; shown instead of the country's own name.
	/// </summary>
	public static string newCountryName			= "";
	/// <summary>
	/// The signed-in account's id; the purchase records are keyed on it (MainManager.GID_Converter).
	/// </summary>
	public static string googleID				= "";

	public static GameObject OBJpurchaseSuccessPanel;
	public static GameObject OBJwaitPanel;
}

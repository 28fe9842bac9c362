using System;
using System.Collections.Generic;

public static partial class PlayerInformation
{
	/// <summary>
	/// The country codes one country holds as colonies and by merging, kept in the save slot
	/// (SaveSlot.listHaveCountry). The struct's and fields' names are the save format: keep them
	/// as they are.
	/// </summary>
	[Serializable]
	public struct listHaveCountryStruct
	{
		public List<int> listHaveColony;
		public List<int> listHaveMergence;
	}
}

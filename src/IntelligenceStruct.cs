using System;
using System.Collections.Generic;

public static partial class PlayerInformation
{
	/// <summary>
	/// One country's last spy report, kept in the save slot (SaveSlot.listIntelligence). The
	/// struct's and fields' names are the save format: keep them as they are.
	/// </summary>
	[Serializable]
	public struct IntelligenceStruct
	{
		/// <summary>
		/// The game date of the report; the report shows dt plus dt_Count days.
		/// </summary>
		public DateTime dt;
		public int dt_Count;
		public float countryStability;

		/// <summary>
		/// The country's missile stock when the spy came back. Index i of the four lists is the
		/// same missile.
		/// </summary>
		public List<string> listMissileName;
		public List<double> listMissileEDamage;
		public List<double> listMissileKPA;
		public List<int> listMissileCount;
	}
}

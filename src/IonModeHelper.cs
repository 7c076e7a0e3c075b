using System;
using System.Data;
using System.Windows;
using System.Resources;
using MassSpectrometerClassLibrary;

namespace CompoundDatabaseClassLibrary
{
	/// Manages ionmodedataset and related IonMode utility
	/// including ionmode map
	public class IonModeHelper : IDisposable
	{
		private IonModeDataset ionModeDS;
		
		private MSIonModeMap ionModeMap = new MSIonModeMap();
		private System.Collections.Generic.Dictionary<IonModeData, int> mapIonModeDataToIonModeID = new System.Collections.Generic.Dictionary<IonModeData, int>();

		/// <summary>
		/// The map is built at once, so the constructor throws if any stored mode name is missing
		/// from MSIonModeMap.
		/// </summary>
		public IonModeHelper(IonModeDataset ionModeDS)
		{
			this.ionModeDS = ionModeDS;
			CreateMap();
		}

		/// <summary>
		/// Clearing also empties the dictionary of the dataset that was passed in, which the caller
		/// shares.
		/// </summary>
		public virtual void Dispose()
		{
			ClearMaps();
		}

		private void ClearMaps()
		{
			if (ionModeDS != null)
			{
				ionModeDS.Dic.Clear();
			}
			mapIonModeDataToIonModeID.Clear();
		}

		private void CreateMap()
		{
			//Map IonModeID from Database to IonModeData from ionModeMap
			//Used to validate Ion Modes
			//Throws Exceptions if the database IonModeID does not match a value in the ionModeMap

			foreach (System.Collections.Generic.KeyValuePair<int, DataRow> de in ionModeDS.Dic)
			{
				IonModeDataRow imdr = de.Value as IonModeDataRow;
				IonModeData imd = ionModeMap.FindIonModeData(imdr.Name, true);
				if (imd == null)
					throw new Exception("Error: Cannot Find IonMode [" + imdr.Name + "] in map");
				else if (!mapIonModeDataToIonModeID.ContainsKey(imd))
					mapIonModeDataToIonModeID.Add(imd, imdr.IonModeID);
			}
		}

		/// <summary>
		/// Gets a main ionmode based on id; Ie [,default]
		/// </summary>
		/// <param name="ionModeID"></param>
		/// <returns></returns>
		public string GetIonMode(int ionModeID)
		{
			IonModeDataRow imdr = GetIonModeDataRow(ionModeID);
			if (imdr != null)
			{
				return imdr.Name;
			}
			// Returned when the ID is absent. A lookup of this text in the map gives the result of
			// GetIonModeData for an unknown ID.
			return "Unknown";
		}

		/// <summary>
		/// Gets a Database IonModeDataRow object using the database IonModeID
		/// (Requires Existing Database; Not Testable)
		/// </summary>
		/// <param name="ionModeID"></param>
		/// <returns></returns>
		public IonModeDataRow GetIonModeDataRow(int ionModeID)
		{
			if (ionModeDS.Contains(ionModeID))
				return ionModeDS.Dic[ionModeID] as IonModeDataRow;
			else
				return null;
		}

		/// <summary>
		/// Gets an IonModeData object from our standard map using the iondmode name description
		/// </summary>
		/// <param name="ionModeID"></param>
		/// <returns></returns>
		public IonModeData GetIonModeData(int ionModeID)
		{
			string im = GetIonMode(ionModeID);
			return ionModeMap.FindIonModeData(im, true);
		}
		
		/// <summary>
		/// (Requires Existing Database; Not Testable)
		/// </summary>
		/// <param name="matchIonMode"></param>
		/// <param name="matchPolarity"></param>
		/// <returns></returns>
		public int GetIonModeID(MSDefinitions.InstrumentIonMode matchIonMode, MSDefinitions.Polarity matchPolarity)
		{
			IonModeData imd = ionModeMap.FindIonMode(matchIonMode, matchPolarity, true);
			if (imd == null)
				return -1;
			int ionModeID = -1;
			// TryGetValue sets ionModeID to 0 on a miss, so a mode found in the map but not in the
			// database returns 0, not -1.
			mapIonModeDataToIonModeID.TryGetValue(imd, out ionModeID);
			return ionModeID;
		}
		/// <summary>
		/// Gets the ionmodeID from a string (requires db)
		/// </summary>
		/// <param name="ionModeStr"></param>
		/// <returns></returns>
		public int GetIonModeID(string ionModeStr)
		{
			foreach (System.Collections.Generic.KeyValuePair<int, DataRow> de in ionModeDS.Dic)
			{
				IonModeDataRow imdr = de.Value as IonModeDataRow;
				// Only the argument is trimmed and the comparison is case-sensitive; a null
				// argument throws.
				if (imdr.Name.Equals(ionModeStr.Trim()))
				{
					return imdr.IonModeID;
				}
			}
			return -1;
		}

		/// <summary>
		/// Uses the ionModeIdMixesWith1 structure to determine if an list of iondmodes (ionModeIdsToAdd)
		/// are compatible with the existing iondmoes in the list (existing).
		/// returns false after finding one was incompatible, and sets a message (current always "IncompatibleIonMode"
		/// from ResourceMgr)
		/// </summary>
		/// <param name="ionModeIdsToAdd">Proposed list of IonModes to add</param>
		/// <param name="existingIonModeIds">Existing mixed ionModes</param>
		/// <param name="message"></param>
		/// <param name="incompatibleIonModes"></param>
		/// <returns></returns>
		public bool CheckIonModeCompatibility(
			System.Collections.Generic.List<int> ionModeIdsToAdd
			, System.Collections.Generic.List<int> existingIonModeIds
			, out string message
			, ref System.Collections.Generic.List<int> incompatibleIonModes
			)
		{
			//Check number of mixed ion modes
			bool okay = true;
			message = "";
			foreach (int id in ionModeIdsToAdd)
			{
				// IDs of 0 or below count as unset and are skipped.
				if (id > 0)
				{
					//Check the current selection
					foreach (int idMatch in ionModeIdsToAdd)
					{
						if ((idMatch > 0) && (id != idMatch))
						{
							// An ID absent from the dataset has no row and is skipped.
							IonModeDataRow imdr = GetIonModeDataRow(idMatch);
							if ((imdr != null) && !AreIonModesCompatible(id, imdr) )
							{
								okay = false;
								message = ResourceClassLibrary.ResourceMgr.GetString("IncompatibleIonMode");
								incompatibleIonModes.Add(id);
								incompatibleIonModes.Add(idMatch);
								// Ends only the inner loop; the check at the end of the outer loop
								// then stops it too.
								break;
							}
						}
					}

					//Check compatibility with existing ion modes
					if (okay)
					{
						foreach (int idMatch in existingIonModeIds)
						{
							IonModeDataRow imdr = GetIonModeDataRow(idMatch);
							// An unset ID (0) or one absent from the dataset has no row and is
							// skipped.
							if ((imdr != null) && (idMatch != id))
							{
								// An existing mode that has no first mix partner is treated as
								// incompatible with any other mode.
								if ((imdr.MixesWith1 <= 0) || !AreIonModesCompatible(id, imdr))
								{
									okay = false;
									message = ResourceClassLibrary.ResourceMgr.GetString("IncompatibleIonMode");
									incompatibleIonModes.Add(id);
									incompatibleIonModes.Add(idMatch);									
									break;
								}
							}
						}//end foreach match
					}

				}//end if id > 0

				if (!okay)
					break;

			}//end foreach current selection

			return okay;
		}
		/// <summary>
		/// Are ionmodes compatible determined by a single ionmode check  (could compare ionmode strings also see below)
		/// True if the ionModeID is the same or to mix with options.
		/// </summary>
		/// <param name="ionModeID"></param>
		/// <param name="imdr"></param>
		/// <returns></returns>
		private bool AreIonModesCompatible(int ionModeID, IonModeDataRow imdr)
		{
			if (ionModeID == imdr.IonModeID)
				return true;
			if (ionModeID == imdr.MixesWith1)
				return true;
			if (ionModeID == imdr.MixesWith2)
				return true;
			if (ionModeID == imdr.MixesWith3)
				return true;
			if (ionModeID == imdr.MixesWith4)
				return true;
			if (ionModeID == imdr.MixesWith5)
				return true;
			if (ionModeID == imdr.MixesWith6)
				return true;
			if (ionModeID == imdr.MixesWith7)
				return true;
			if (ionModeID == imdr.MixesWith8)
				return true;
			if (ionModeID == imdr.MixesWith9)
				return true;

			return false;
		}
		
		/// <summary>
		/// Are each iondmode in ionModeIDs compatible eachother
		/// </summary>
		/// <param name="ionModeIDs"></param>
		/// <param name="incompatibleIonModes"></param>
		/// <returns></returns>
		public bool AreIonModesCompatible(System.Collections.Generic.List<int> ionModeIDs, ref System.Collections.Generic.List<int> incompatibleIonModes)
		{
			string message = "";			
			// Passing the same list twice checks it both against itself and as the existing set,
			// so each pair is tested in both directions.
			return CheckIonModeCompatibility(ionModeIDs, ionModeIDs, out message, ref incompatibleIonModes);
		}

		/// <summary>
		/// Formats a list of ionModeIDs into a string equivalent; with a display character between them..(returns " | " : as ESI | APCI )
		/// </summary>
		/// <param name="ionModeList"></param>
		/// <param name="sDelimChar"></param>
		/// <returns></returns>
		public string Format(System.Collections.Generic.List<int> ionModeList, string sDelimChar)
		{
			string sIonMode = "";
			//Format the IonModes for Display
			//Used in AnalyteControl and DetailsDataRow
			foreach (int id in ionModeList)
			{
				IonModeDataRow imdr = GetIonModeDataRow(id);
				if (imdr != null)
				{
					sIonMode += imdr.Name + sDelimChar;
				}
			}

			//Remove last delim character
			if (sIonMode.Length >= sDelimChar.Length)
				sIonMode = sIonMode.Remove(sIonMode.Length - sDelimChar.Length);
			return sIonMode;
		}

		private void RunIonModeCompatibilityTests ()
		{
		}
	}
}

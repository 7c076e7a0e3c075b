// Stand-in for the outside MassSpectrometerClassLibrary, written from the library's callers in
// src/. It holds only the members src/ uses.

using System;
using System.Collections.Generic;

namespace MassSpectrometerClassLibrary
{
	public class MSDefinitions
	{
		public enum InstrumentIonMode
		{
			ES,
			API,
			APPI,
			LDI,
			EI,
			FI,
			CI,
			FAB,
			TSP,
			ICP,
			FD
		}

		public enum Polarity
		{
			POSITIVE,
			NEGATIVE
		}

		/// <summary>
		/// Stored as an integer in Analysis.IonExportMode.
		/// </summary>
		public enum IonExportMode
		{
			None = 0,
			Positive = 1,
			Negative = 2,
			Both = 3
		}
	}

	/// <summary>
	/// One ion mode: its name (as stored in IonMode.Name), instrument ion mode and polarity.
	/// Equality and hashing use the name only.
	/// </summary>
	public class IonModeData
	{
		public const string ES_POS = "ES_POS";
		public const string ES_NEG = "ES_NEG";
		public const string API_POS = "API_POS";
		public const string API_NEG = "API_NEG";
		public const string APPI_POS = "APPI_POS";
		public const string APPI_NEG = "APPI_NEG";
		public const string LDI_POS = "LDI_POS";
		public const string LDI_NEG = "LDI_NEG";
		public const string EI_POS = "EI_POS";
		public const string EI_NEG = "EI_NEG";
		public const string FI_POS = "FI_POS";
		public const string FI_NEG = "FI_NEG";
		public const string CI_POS = "CI_POS";
		public const string CI_NEG = "CI_NEG";
		public const string FAB_POS = "FAB_POS";
		public const string FAB_NEG = "FAB_NEG";
		public const string TSP_POS = "TSP_POS";
		public const string TSP_NEG = "TSP_NEG";
		public const string ICP_POS = "ICP_POS";
		public const string ICP_NEG = "ICP_NEG";
		public const string FD_POS = "FD_POS";
		public const string FD_NEG = "FD_NEG";

		public string Name { get; private set; }
		public MSDefinitions.InstrumentIonMode IonMode { get; private set; }
		public MSDefinitions.Polarity Polarity { get; private set; }

		public IonModeData(string name, MSDefinitions.InstrumentIonMode ionMode, MSDefinitions.Polarity polarity)
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}
			Name = name;
			IonMode = ionMode;
			Polarity = polarity;
		}

		public override bool Equals(object obj)
		{
			IonModeData other = obj as IonModeData;
			return other != null && other.Name == Name;
		}

		public override int GetHashCode()
		{
			return Name.GetHashCode();
		}

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>
	/// The 22 known ion modes, one per instrument ion mode and polarity, named like "ES_POS".
	/// </summary>
	public class MSIonModeMap
	{
		private readonly List<IonModeData> modes = new List<IonModeData>();

		public MSIonModeMap()
		{
			foreach (MSDefinitions.InstrumentIonMode ionMode in Enum.GetValues(typeof(MSDefinitions.InstrumentIonMode)))
			{
				modes.Add(new IonModeData(ionMode + "_POS", ionMode, MSDefinitions.Polarity.POSITIVE));
				modes.Add(new IonModeData(ionMode + "_NEG", ionMode, MSDefinitions.Polarity.NEGATIVE));
			}
		}

		/// <summary>
		/// The mode with this name, or null. ignoreCase makes the name comparison case-insensitive.
		/// </summary>
		public IonModeData FindIonModeData(string name, bool ignoreCase)
		{
			if (name == null)
			{
				return null;
			}
			StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
			foreach (IonModeData mode in modes)
			{
				if (string.Equals(mode.Name, name.Trim(), comparison))
				{
					return mode;
				}
			}
			return null;
		}

		/// <summary>
		/// The mode with this instrument ion mode and polarity, or null. When matchPolarity is false
		/// the polarity is ignored and the first mode (positive) for the instrument ion mode is
		/// returned.
		/// </summary>
		public IonModeData FindIonMode(MSDefinitions.InstrumentIonMode ionMode, MSDefinitions.Polarity polarity, bool matchPolarity)
		{
			foreach (IonModeData mode in modes)
			{
				if (mode.IonMode == ionMode && (!matchPolarity || mode.Polarity == polarity))
				{
					return mode;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// The instrument's settings.
	/// </summary>
	public static class InstrumentClass
	{
		/// <summary>
		/// IonMode IDs the instrument allows: ES_POS (1) and ES_NEG (2), the first two rows of the
		/// IonMode table as filled from CompoundDatabase.AllIonModes().
		/// </summary>
		public static int[] AllowedIonModes = new int[] { 1, 2 };
	}
}

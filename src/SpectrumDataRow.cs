/*
 * Holds a spectrum row whose numeric data is stored in the database as a single string, and keeps
 * a parsed two-dimensional array cached beside it. The string slot in dataEntries is the stored
 * form. The Spectrum and SpectrumString setters each update both forms, and the Spectrum getter
 * parses the string on first read.
 */
using System;
using System.Collections.Generic;
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary
{
	public class SpectrumDataRow : DataRow
	{
		private double[,] spectrum;

		#region Columns
		public static SpectrumIDToSource COL_ID = new SpectrumIDToSource(0, "SpectrumID", 0);
		public static SpectrumIDToSource COL_SPECTRUM = new SpectrumIDToSource(1, "Spectrum", "");
		#endregion

		#region Column Data Type
		public class SpectrumIDToSource : ColumnIDToSource<SpectrumIDToSource>
		{
			public SpectrumIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal)
			{
				columnBindings.Add(this);
			}
		}
		#endregion

		#region Data Recovery
		public static List<SpectrumIDToSource> ColumnBindings { get { return SpectrumDataRow.SpectrumIDToSource.ColumnBindings; } }
		#endregion

		#region Sql Select
		public static string GetSqlSelectColumns()
		{
			return GetSqlSelectColumns<SpectrumIDToSource>();
		}

		public static string GetOrderBy()
		{
			// An empty string adds no ORDER BY clause.
			return "";
		}
		#endregion

		#region Properties
		public int SpectrumID { get { return (int)dataEntries[COL_ID.ID]; } set { dataEntries[COL_ID.ID] = value; } }
		public double[,] Spectrum
		{
			get
			{
				if (spectrum == null)
				{
					spectrum = MZArray.ArrayFromString(dataEntries[COL_SPECTRUM.ID] as string);
				}
				return spectrum;
			}
			set
			{
				spectrum = value;
				dataEntries[COL_SPECTRUM.ID] = MZArray.StringFromArray(value);
			}
		}
		public string SpectrumString
		{
			get
			{
				return dataEntries[COL_SPECTRUM.ID] as string;
			}
			set
			{
				// A null or empty string clears both the slot and the cache, so the next Spectrum
				// read parses the null slot afresh.
				if (value == null || value.Length == 0)
				{
					dataEntries[COL_SPECTRUM.ID] = null;
					spectrum = null;
					return;
				}
				dataEntries[COL_SPECTRUM.ID] = value;
				spectrum = MZArray.ArrayFromString(value);
			}
		}
		public string TokenisedSpectrumString
		{
			get
			{
				string tempString = "";
				if (Spectrum != null)
				{
					for (int i = 0; i < Spectrum.GetLength(0); i++)
					{
						// Each array row becomes one line of its first and second values; for
						// example, rows {100, 5} and {200, 7} give 100,5 and 200,7, each ending in
						// a newline. The array needs at least two columns.
						tempString += string.Format("{0},{1}\n", Spectrum[i, 0], Spectrum[i, 1]);
					}
				}
				return tempString;
			}
		}
		#endregion

		#region Constructor
		public SpectrumDataRow() : base()
		{
		}
		#endregion

		protected override void CreateEntries()
		{
			CreateEntries<SpectrumIDToSource>();
		}

		public override int Reference()
		{
			return SpectrumID;
		}
	}
}

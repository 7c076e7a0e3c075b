/*
 * Maps one row of the Analysis table onto a DataRow whose value slots are indexed by the static
 * COL_* bindings. Each binding registers itself in a shared list when the class's statics run.
 * That list sets the entry array built by CreateEntries and the column text from
 * GetSqlSelectColumns. The typed properties read and write slots by their binding's ID, and
 * Reference returns AnalysisID as the row key.
 */
using System.Collections.Generic;
using MassSpectrometerClassLibrary;

namespace CompoundDatabaseClassLibrary
{
    public class AnalysesDataRow : DataRow
    {
		public class AnalysesIDToSource : ColumnIDToSource<AnalysesIDToSource>
		{
			public AnalysesIDToSource(int id, string source, object defaultVal)
				: base(id, source, defaultVal)
			{
				// Registering in the constructor makes the list order equal to the order in which
				// the COL_* fields below are initialized.
				columnBindings.Add(this);
			}
		}
		public static List<AnalysesIDToSource> ColumnBindings { get { return ColumnIDToSource<AnalysesIDToSource>.ColumnBindings; } }


		/// <summary>
		/// Each ID must equal the field's position in declaration order, because CreateEntries
		/// fills slots in list order while the properties look slots up by ID.
		/// </summary>
		public static AnalysesIDToSource COL_ANALYSIS_ID = new AnalysesIDToSource(0, "Analysis.AnalysisID", 0);
		public static AnalysesIDToSource COL_NAME = new AnalysesIDToSource(1, "Analysis.Name", "");
		public static AnalysesIDToSource COL_METHOD_ID = new AnalysesIDToSource(2, "Analysis.MethodID", 0);
		public static AnalysesIDToSource COL_INFO = new AnalysesIDToSource(3, "Analysis.Info", "");
		public static AnalysesIDToSource COL_SUMMARY = new AnalysesIDToSource(4, "Analysis.Summary", "");
		public static AnalysesIDToSource COL_ION_EXPORT_MODE = new AnalysesIDToSource(5, "Analysis.IonExportMode", 0);


		public static string GetSqlSelectColumns()
		{
			return DataRow.GetSqlSelectColumns<AnalysesIDToSource>();
		}
		public static string GetOrderBy()
		{
			return "ORDER BY UPPER(" + COL_NAME.SOURCE + ")";
		}


		public int AnalysisID
		{
			get { return (int)dataEntries[COL_ANALYSIS_ID.ID]; }
			set { dataEntries[COL_ANALYSIS_ID.ID] = value; }
		}
		public int MethodID
		{
			get { return (int)dataEntries[COL_METHOD_ID.ID]; }
			set { dataEntries[COL_METHOD_ID.ID] = value; }
		}

		public string Name
		{
			get { return dataEntries[COL_NAME.ID] as string; }
			set { dataEntries[COL_NAME.ID] = value; }
		}

		public string Info
		{
			get { return dataEntries[COL_INFO.ID] as string; }
			set { dataEntries[COL_INFO.ID] = value; }
		}

		public string Summary
		{
			get { return dataEntries[COL_SUMMARY.ID] as string; }
			set { dataEntries[COL_SUMMARY.ID] = value; }
		}

		public MSDefinitions.IonExportMode IonExportMode
		{
			get { return (MSDefinitions.IonExportMode)dataEntries[COL_ION_EXPORT_MODE.ID]; }
			set { dataEntries[COL_ION_EXPORT_MODE.ID] = value; }
		}


		public AnalysesDataRow() : base() {}


        protected override void CreateEntries()
        {
			base.CreateEntries<AnalysesIDToSource>();
		}

        public override int Reference()
        {
            return AnalysisID;
        }
    }
}

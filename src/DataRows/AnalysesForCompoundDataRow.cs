using System.Collections.Generic;
using CompoundDatabaseClassLibrary;

namespace CompoundDatabaseClassLibrary.DataRows
{
	public class AnalysesForCompoundDataRow : DataRow
	{
		/// <summary>
		/// Registers itself in its own list, separate from the Analyses bindings, even though some
		/// source names repeat.
		/// </summary>
		public class AnalysesForCompoundIDToSource : ColumnIDToSource<AnalysesForCompoundIDToSource>
		{
			public AnalysesForCompoundIDToSource(int id, string source, object defaultVal)
				: base(id, source, defaultVal)
			{
				columnBindings.Add(this);
			}
		}
		public static List<AnalysesForCompoundIDToSource> ColumnBindings { get { return ColumnIDToSource<AnalysesForCompoundIDToSource>.ColumnBindings; } }


		/// <summary>
		/// The first source is unqualified while the others are prefixed with Analysis.
		/// </summary>
		public static AnalysesForCompoundIDToSource COL_COMPOUNDINANALYSIS_ID = new AnalysesForCompoundIDToSource(0, "CompoundsInAnalysisID", 0);
		public static AnalysesForCompoundIDToSource COL_ANALYSIS_ID = new AnalysesForCompoundIDToSource(1, "Analysis.AnalysisID", 0);
		public static AnalysesForCompoundIDToSource COL_ANALYSIS_NAME = new AnalysesForCompoundIDToSource(2, "Analysis.Name", "");
		public static AnalysesForCompoundIDToSource COL_METHOD_ID = new AnalysesForCompoundIDToSource(3, "Analysis.MethodID", 0);


		public static string GetSqlSelectColumns()
		{
			return DataRow.GetSqlSelectColumns<AnalysesForCompoundIDToSource>();
		}

		/// <summary>
		/// This is coming from an Analysis Row
		/// 
		/// CompoundsInAnalysis.CompoundsInAnalysisID = this.ID
		/// </summary>
		public int	CompoundsInAnalysisID
		{
			get { return (int)dataEntries[COL_COMPOUNDINANALYSIS_ID.ID]; }
			set { dataEntries[COL_COMPOUNDINANALYSIS_ID.ID] = value; }
		}

		/// <summary>
		/// This is the analysis ID of the compound in the analysis
		/// 
		/// a link to the Analyses datatable analysisid
		/// </summary>
		public int AnalysisID
		{
			get { return (int)dataEntries[COL_ANALYSIS_ID.ID]; }
			set { dataEntries[COL_ANALYSIS_ID.ID] = value; }
		}

		/// <summary>
		/// This is the analysis name of the analysis containing connected compound
		/// 
		/// info only
		/// </summary>
		public string AnalysisName
		{
			// A direct cast, so a non-string value in the slot throws here, unlike the "as string"
			// getters on other rows.
			get { return (string)dataEntries[COL_ANALYSIS_NAME.ID]; }
			set { dataEntries[COL_ANALYSIS_NAME.ID] = value; }
		}


		/// <summary>
		/// The method in analysis uses
		/// 
		/// a link to the Methods datatable methodid
		/// </summary>
		public int MethodID
		{
			get { return (int)dataEntries[COL_METHOD_ID.ID]; }
			set { dataEntries[COL_METHOD_ID.ID] = value; }
		}



		public AnalysesForCompoundDataRow()
            : base()
        {
        }

		/// <summary>
		/// The copy keeps the source's ID and status mode.
		/// </summary>
		public AnalysesForCompoundDataRow(AnalysesForCompoundDataRow copy) : base(copy) { }


        protected override void CreateEntries()
		{
			base.CreateEntries<AnalysesForCompoundIDToSource>();
		}

		/// <summary>
		/// This gets the key value of the DataRow
		/// Traditionally the ID refers to the
		/// ?????.ID of any particular table
		/// </summary>
		public override int Reference()
		{
			return CompoundsInAnalysisID;
		}
    }
}

/*
 * Maps the link table that ties an analysis id to an ion-details id, where each link has its own
 * integer key. Three static column objects register in declaration order with IDs 0 to 2 and boxed
 * int defaults of 0. The properties unbox those slots in dataEntries, and Reference returns the
 * link's own key rather than either foreign id.
 */
using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
	public class CompoundsInAnalysesDataRow : DataRow
	{
		#region Columns
		public static CompoundsInAnalysesColumnIDToSource COL_COMPOUNDS_IN_ANALYSIS_ID = new CompoundsInAnalysesColumnIDToSource(0, "CompoundsInAnalysisID", 0);
		public static CompoundsInAnalysesColumnIDToSource COL_ANALYSIS_ID = new CompoundsInAnalysesColumnIDToSource(1, "AnalysisID", 0);
		public static CompoundsInAnalysesColumnIDToSource COL_IONDETAILS_ID = new CompoundsInAnalysesColumnIDToSource(2, "IonDetailsID", 0);
		#endregion

		#region Column Data Type
		public class CompoundsInAnalysesColumnIDToSource : ColumnIDToSource<CompoundsInAnalysesColumnIDToSource>
		{
			public CompoundsInAnalysesColumnIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal)
			{
				columnBindings.Add(this);
			}
		}
		#endregion

		#region Data Recovery

		public static List<CompoundsInAnalysesColumnIDToSource> ColumnBindings { get { return CompoundsInAnalysesDataRow.CompoundsInAnalysesColumnIDToSource.ColumnBindings; } }
		#endregion

		#region Sql Select String

		public static string GetSqlSelectColumns()
		{
			return GetSqlSelectColumns<CompoundsInAnalysesColumnIDToSource>();
		}

		/// <summary>
		/// Sorts by the analysis id as a number.
		/// </summary>
		public static string GetOrderBy()
		{
			// Sorting on AnalysisID groups the links of one analysis together; the order of links
			// inside one analysis is left to the database.
			return "ORDER BY " + COL_ANALYSIS_ID.SOURCE;
		}
		#endregion

		#region Properties
		public int CompoundsInAnalysisID { get { return (int)dataEntries[COL_COMPOUNDS_IN_ANALYSIS_ID.ID]; } set { dataEntries[COL_COMPOUNDS_IN_ANALYSIS_ID.ID] = value; } }
		/// <summary>
		/// The getter unboxes with (int), so the slot must hold a boxed int; a null or a value of
		/// another numeric type, such as a long, throws on read.
		/// </summary>
		public int AnalysisID { get { return (int)dataEntries[COL_ANALYSIS_ID.ID]; } set { dataEntries[COL_ANALYSIS_ID.ID] = value; } }
		public int IonDetailsID { get { return (int)dataEntries[COL_IONDETAILS_ID.ID]; } set { dataEntries[COL_IONDETAILS_ID.ID] = value; } }
		#endregion

		#region Constructor
		public CompoundsInAnalysesDataRow() : base()
		{
		}
		#endregion

		protected override void CreateEntries()
		{
			CreateEntries<CompoundsInAnalysesColumnIDToSource>();
		}

		public override int Reference()
		{
			return CompoundsInAnalysisID;
		}
	}
}

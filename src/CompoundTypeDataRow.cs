/*
 * Maps the compound-type table's two columns, an integer id and a name, onto a row object whose
 * values sit in the base class's dataEntries array, indexed by each column's ID. The static column
 * objects register themselves in declaration order, and the static helpers turn that list into
 * select and order-by text.
 */
using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
	public class CompoundTypeDataRow : DataRow
	{
		#region Columns
		/// <summary>
		/// Static initializers run in textual order, so the binding list holds COL_COMPOUNDTYPE_ID
		/// and then COL_NAME, the same order as their IDs 0 and 1.
		/// </summary>
		public static CompoundTypeIDToSource COL_COMPOUNDTYPE_ID = new CompoundTypeIDToSource(0, "CompoundTypeID", 0);
		public static CompoundTypeIDToSource COL_NAME = new CompoundTypeIDToSource(1, "Name", "");
		#endregion

		#region Column Data Type
		public class CompoundTypeIDToSource : ColumnIDToSource<CompoundTypeIDToSource>
		{
			public CompoundTypeIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal)
			{
				columnBindings.Add(this);
			}
		}
		#endregion

		#region Data Recovery
		public static List<CompoundTypeIDToSource> ColumnBindings { get { return CompoundTypeDataRow.CompoundTypeIDToSource.ColumnBindings; } }
		#endregion

		#region Sql Select
		public static string GetSqlSelectColumns()
		{
			return GetSqlSelectColumns<CompoundTypeIDToSource>();
		}

		/// <summary>
		/// Sorts on the name, ignoring case through UPPER.
		/// </summary>
		public static string GetOrderBy()
		{
			return "ORDER BY UPPER(" + COL_NAME.SOURCE + ")";
		}
		#endregion

		#region Properties
		public int CompoundTypeID { get { return (int)dataEntries[COL_COMPOUNDTYPE_ID.ID]; } set { dataEntries[COL_COMPOUNDTYPE_ID.ID] = value; } }
		public string Name { get { return dataEntries[COL_NAME.ID] as string; } set { dataEntries[COL_NAME.ID] = value; } }
		#endregion

		#region Constructor
		public CompoundTypeDataRow() : base()
		{
		}
		#endregion

		protected override void CreateEntries()
		{
			CreateEntries<CompoundTypeIDToSource>();
		}

		public override int Reference()
		{
			return CompoundTypeID;
		}
	}
}

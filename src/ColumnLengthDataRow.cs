/*
 * Holds one column-length record as an array of boxed values indexed by binding ID, with static
 * bindings for the ID, name and GC columns that add themselves to a shared list. Unlike the
 * sibling rows shown, it fills its own entries from that list.
 */
using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
	public class ColumnLengthDataRow : ColumnBaseDataRow
	{

		public static ColumnLengthIDToSource COL_COLUMN_LENGTH_ID = new ColumnLengthIDToSource(0, "ColumnLengthID", 0);
		public static ColumnLengthIDToSource COL_NAME = new ColumnLengthIDToSource(1, "Name","");
		public static ColumnLengthIDToSource COL_GC = new ColumnLengthIDToSource(2, "GC", false);


		public class ColumnLengthIDToSource : ColumnIDToSource<ColumnLengthIDToSource>
		{
			public ColumnLengthIDToSource(int id, string source, object defaultVal)
				: base(id, source, defaultVal) { columnBindings.Add(this); }
		}
		public static List<ColumnLengthIDToSource> ColumnBindings { get { return ColumnIDToSource<ColumnLengthIDToSource>.ColumnBindings; } }

		public static string GetSqlSelectColumns() { return DataRow.GetSqlSelectColumns<ColumnLengthIDToSource>(); }

		public static string GetOrderBy() { return "ORDER BY UPPER(" + COL_NAME.SOURCE + ")"; }

		public override int ID { get { return (int)dataEntries[COL_COLUMN_LENGTH_ID.ID]; } set { dataEntries[COL_COLUMN_LENGTH_ID.ID] = value; } }
		public override string Name { get { return dataEntries[COL_NAME.ID] as string; } set { dataEntries[COL_NAME.ID] = value; } }
		public override bool GC { get { return (bool)dataEntries[COL_GC.ID]; } set { dataEntries[COL_GC.ID] = value; } }

		public ColumnLengthDataRow() { }
		public ColumnLengthDataRow(ColumnLengthDataRow copy, int ID) : base(copy, ID) { }
		public ColumnLengthDataRow(ColumnLengthDataRow copy) : base(copy) { }

		/// <summary>
		/// Fills slots by list position, not by binding ID, so the bindings must be declared with
		/// IDs 0, 1, 2 in that order; for example COL_GC, third in the list, puts its default false
		/// in slot 2, where the GC property reads it.
		/// </summary>
		protected override void CreateEntries() { dataEntries = new object[ColumnBindings.Count];int i = 0; foreach (ColumnLengthIDToSource c in ColumnBindings) { dataEntries[i++] = c.DEFAULT; }; }
	
	}
}

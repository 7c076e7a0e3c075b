/*
 * Holds one column-chemistry record as an array of boxed values, with a static binding per
 * database column giving its ID, source name and default. Each binding adds itself to a shared
 * list as it is built, so the list follows declaration order.
 */
using System;

namespace CompoundDatabaseClassLibrary
{
	public class ColumnChemistryDataRow : ColumnBaseDataRow
	{
		public static ColumnChemistryIDToSource COL_COLUMN_CHEMISTRY_ID = new ColumnChemistryIDToSource(0,"ColumnChemistryID", 0);
		public static ColumnChemistryIDToSource COL_NAME = new ColumnChemistryIDToSource(1,"Name","");
		public static ColumnChemistryIDToSource COL_GC = new ColumnChemistryIDToSource(2,"GC", false);
		public class ColumnChemistryIDToSource : ColumnIDToSource<ColumnChemistryIDToSource>
		{
			public ColumnChemistryIDToSource(int id, string source, object defaultVal)
					: base(id, source, defaultVal)
			{
				columnBindings.Add(this);
			}
		}
		public static string GetSqlSelectColumns()
		{ return DataRow.GetSqlSelectColumns<ColumnChemistryIDToSource>(); }

		/// <summary>
		/// Wraps the name column in UPPER so names that differ only in case sort together.
		/// </summary>
		public static string GetOrderBy() { return "ORDER BY UPPER(" + COL_NAME.SOURCE + ")"; }

		/// <summary>
		/// The slot must hold a boxed int, since unboxing a long or null throws, whereas Name uses
		/// as and yields null for a non-string.
		/// </summary>
		public override int ID { get { return (int)dataEntries[COL_COLUMN_CHEMISTRY_ID.ID]; } set { dataEntries[COL_COLUMN_CHEMISTRY_ID.ID] = value; } }


		public override string Name { get { return dataEntries[COL_NAME.ID] as string; } set { dataEntries[COL_NAME.ID] = value; } }
		public override bool GC { get { return (bool)dataEntries[COL_GC.ID]; } set { dataEntries[COL_GC.ID] = value; } }


		public ColumnChemistryDataRow() { }
		public ColumnChemistryDataRow(ColumnChemistryDataRow copy, int ID) : base(copy, ID) { }
		public ColumnChemistryDataRow(ColumnChemistryDataRow copy) : base(copy) { }

		protected override void CreateEntries()
		{ base.CreateEntries<ColumnChemistryIDToSource>(); }
		
	}
}

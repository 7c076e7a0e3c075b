/*
 * Holds one column-diameter record laid out like the other column rows: three static bindings with
 * IDs 0 to 2, each added to a shared list when constructed, and typed properties over the slots of
 * dataEntries. The binding list is also exposed for callers that walk every column.
 */
using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
	public class ColumnDiameterDataRow : ColumnBaseDataRow
	{
		public static ColumnDiameterIDToSource COL_COLUMN_DIAMETER_ID = new ColumnDiameterIDToSource(0, "ColumnDiameterID", 0);
		public static ColumnDiameterIDToSource COL_NAME = new ColumnDiameterIDToSource(1, "Name", "");
		public static ColumnDiameterIDToSource COL_GC = new ColumnDiameterIDToSource(2, "GC",false);


		public class ColumnDiameterIDToSource : ColumnIDToSource<ColumnDiameterIDToSource>
		{
			public ColumnDiameterIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal) { columnBindings.Add(this);  }
		}
		/// <summary>
		/// Returns the list filled by the binding constructors, which holds the three COL_ fields
		/// in declaration order once their initializers have run.
		/// </summary>
		public static List<ColumnDiameterIDToSource> ColumnBindings { get { return ColumnIDToSource<ColumnDiameterIDToSource>.ColumnBindings; } }



		public static string GetSqlSelectColumns() {return DataRow.GetSqlSelectColumns<ColumnDiameterIDToSource>();}

		public static string GetOrderBy(){ return "ORDER BY UPPER(" + COL_NAME.SOURCE + ")";}

		public override int ID { get { return (int)dataEntries[COL_COLUMN_DIAMETER_ID.ID]; } set { dataEntries[COL_COLUMN_DIAMETER_ID.ID] = value; } }
		public override string Name { get { return dataEntries[COL_NAME.ID] as string; } set { dataEntries[COL_NAME.ID] = value; } }
		/// <summary>
		/// Unboxes directly, so a null or non-bool slot throws instead of reading as false.
		/// </summary>
		public override bool GC { get { return (bool)dataEntries[COL_GC.ID]; } set { dataEntries[COL_GC.ID] = value; } }
		
		
		public ColumnDiameterDataRow() { }
		public ColumnDiameterDataRow(ColumnDiameterDataRow copy, int ID) : base(copy, ID) { }
		public ColumnDiameterDataRow(ColumnDiameterDataRow copy) : base(copy) { }

		protected override void CreateEntries() { base.CreateEntries<ColumnDiameterIDToSource>(); }
		
	}
}

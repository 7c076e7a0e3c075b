/*
 * Maps the link table that places a compound in a group, with its own key plus compound and group
 * ids. Unlike most row types here, it fills its entries itself by walking the binding list in
 * order. It also offers two copy constructors, one of which gives the copy a new key.
 */
using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
	public class CompoundsInGroupDataRow : DataRow
	{
		#region Columns
		public static CompoundsInGroupColumnIDToSource COL_COMPOUNDS_IN_GROUP_ID = new CompoundsInGroupColumnIDToSource(0, "CompoundsInGroupID", 0);
		public static CompoundsInGroupColumnIDToSource COL_COMPOUND_ID = new CompoundsInGroupColumnIDToSource(1, "CompoundID", 0);
		public static CompoundsInGroupColumnIDToSource COL_GROUP_ID = new CompoundsInGroupColumnIDToSource(2, "GroupID", 0);
		#endregion

		#region Column Data Type
		public class CompoundsInGroupColumnIDToSource : ColumnIDToSource<CompoundsInGroupColumnIDToSource>
		{
			public CompoundsInGroupColumnIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal)
			{
				columnBindings.Add(this);
			}
		}
		#endregion

		#region Data Recovery
		public static List<CompoundsInGroupColumnIDToSource> ColumnBindings { get { return CompoundsInGroupDataRow.CompoundsInGroupColumnIDToSource.ColumnBindings; } }
		#endregion

		#region Sql Select
		public static string GetSqlSelectColumns()
		{
			return GetSqlSelectColumns<CompoundsInGroupColumnIDToSource>();
		}

		/// <summary>
		/// Sorts by compound id as a number.
		/// </summary>
		public static string GetOrderBy()
		{
			return "ORDER BY " + COL_COMPOUND_ID.SOURCE;
		}
		#endregion

		#region Properties
		public int CompoundsInGroupID { get { return (int)dataEntries[COL_COMPOUNDS_IN_GROUP_ID.ID]; } set { dataEntries[COL_COMPOUNDS_IN_GROUP_ID.ID] = value; } }
		public int CompoundID { get { return (int)dataEntries[COL_COMPOUND_ID.ID]; } set { dataEntries[COL_COMPOUND_ID.ID] = value; } }
		public int GroupID { get { return (int)dataEntries[COL_GROUP_ID.ID]; } set { dataEntries[COL_GROUP_ID.ID] = value; } }
		#endregion

		#region Constructor
		public CompoundsInGroupDataRow() : base()
		{
		}

		/// <summary>
		/// The base copy constructor runs first and the key is assigned afterwards, so whatever key
		/// the base constructor set is replaced by ID.
		/// </summary>
		public CompoundsInGroupDataRow(CompoundsInGroupDataRow copy, int ID) : base(copy)
		{
			CompoundsInGroupID = ID;
		}

		public CompoundsInGroupDataRow(CompoundsInGroupDataRow copy) : base(copy)
		{

		}
		#endregion

		protected override void CreateEntries()
		{
			// Each slot is filled by its position in ColumnBindings, not by the binding's ID, so a
			// property finds its default only while list order matches the IDs. Here registration
			// order gives list positions 0, 1 and 2 for IDs 0, 1 and 2.
			dataEntries = new object[ColumnBindings.Count];
			int i = 0;
			foreach (CompoundsInGroupColumnIDToSource binding in ColumnBindings)
			{
				dataEntries[i++] = binding.DEFAULT;
			}
		}

		public override int Reference()
		{
			return CompoundsInGroupID;
		}
	}
}

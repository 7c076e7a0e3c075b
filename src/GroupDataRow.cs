/*
 * Maps a group record of id, name and info onto a row object, with select and case-insensitive
 * order-by helpers and constructors that build a row from another row.
 */
using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
	public class GroupDataRow : DataRow
	{
		#region Columns
		/// <summary>
		/// The database column is named GroupsID here, while the link table's column is GroupID;
		/// SQL built from this binding uses GroupsID.
		/// </summary>
		public static GroupColumnIDToSource COL_GROUP_ID = new GroupColumnIDToSource(0, "GroupsID", 0);
		public static GroupColumnIDToSource COL_NAME = new GroupColumnIDToSource(1, "Name", "");
		public static GroupColumnIDToSource COL_INFO = new GroupColumnIDToSource(2, "Info", "");
		#endregion

		#region Data Type
		public class GroupColumnIDToSource : ColumnIDToSource<GroupColumnIDToSource>
		{
			public GroupColumnIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal)
			{
				columnBindings.Add(this);
			}
		}
		#endregion

		#region Data Recovery
		public static List<GroupColumnIDToSource> ColumnBindings { get { return GroupDataRow.GroupColumnIDToSource.ColumnBindings; } }
		#endregion

		#region Sql Select
		public static string GetSqlSelectColumns()
		{
			return GetSqlSelectColumns<GroupColumnIDToSource>();
		}

		public static string GetOrderBy()
		{
			// Applying UPPER to each value makes alpha and Beta sort as ALPHA before BETA, whereas
			// a plain byte-order sort would put Beta first.
			return "ORDER BY UPPER(" + COL_NAME.SOURCE + ")";
		}
		#endregion

		#region Properties
		public int GroupID { get { return (int)dataEntries[COL_GROUP_ID.ID]; } set { dataEntries[COL_GROUP_ID.ID] = value; } }
		public string Name { get { return dataEntries[COL_NAME.ID] as string; } set { dataEntries[COL_NAME.ID] = value; } }
		public string Info { get { return dataEntries[COL_INFO.ID] as string; } set { dataEntries[COL_INFO.ID] = value; } }
		#endregion

		#region Constructor
		public GroupDataRow() : base()
		{
		}

		public GroupDataRow(GroupDataRow copy, int ID) : base(copy)
		{
			GroupID = ID;
		}

		public GroupDataRow(GroupDataRow copy) : base(copy)
		{

		}
		#endregion

		protected override void CreateEntries()
		{
			CreateEntries<GroupColumnIDToSource>();
		}

		public override int Reference()
		{
			return GroupID;
		}
	}
}

/*
 * Maps a table of method blobs, each with its own id, an extension string, the id of the method it
 * belongs to, and the blob content held as a string. Four column objects register in declaration
 * order with IDs 0 to 3, and the properties read and write those slots of dataEntries. Rows are
 * identified and sorted by the blob id.
 */
using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
	public class MethodBlobsDataRow : DataRow
	{
		#region Columns
		public static MethodBlobColumnIDToSource COL_ID = new MethodBlobColumnIDToSource(0, "MethodBlobID", 0);
		public static MethodBlobColumnIDToSource COL_COLUMN_EXT = new MethodBlobColumnIDToSource(1, "Extension", "");
		public static MethodBlobColumnIDToSource COL_COLUMN_METHOD_ID = new MethodBlobColumnIDToSource(2, "MethodID", 0);
		/// <summary>
		/// Blob is read with as string, so a slot holding a byte array reads as null; content must
		/// be stored in this slot as text.
		/// </summary>
		public static MethodBlobColumnIDToSource COL_COLUMN_BLOB = new MethodBlobColumnIDToSource(3, "Blob", "");
		#endregion

		#region Data Type
		public class MethodBlobColumnIDToSource : ColumnIDToSource<MethodBlobColumnIDToSource>
		{
			public MethodBlobColumnIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal)
			{
				columnBindings.Add(this);
			}
		}
		#endregion

		#region Data Recovery
		public static List<MethodBlobColumnIDToSource> ColumnBindings { get { return MethodBlobsDataRow.MethodBlobColumnIDToSource.ColumnBindings; } }
		#endregion

		#region Sql Select
		public static string GetSqlSelectColumns()
		{
			return GetSqlSelectColumns<MethodBlobColumnIDToSource>();
		}

		/// <summary>
		/// Sorts on the id column as a number.
		/// </summary>
		public static string GetOrderBy()
		{
			return "ORDER BY " + COL_ID.SOURCE;
		}
		#endregion

		#region Properties
		public int MethodBlobID { get { return (int)dataEntries[COL_ID.ID]; } set { dataEntries[COL_ID.ID] = value; } }
		public string Extension { get { return dataEntries[COL_COLUMN_EXT.ID] as string; } set { dataEntries[COL_COLUMN_EXT.ID] = value; } }
		public int MethodID { get { return (int)dataEntries[COL_COLUMN_METHOD_ID.ID]; } set { dataEntries[COL_COLUMN_METHOD_ID.ID] = value; } }
		public string Blob { get { return dataEntries[COL_COLUMN_BLOB.ID] as string; } set { dataEntries[COL_COLUMN_BLOB.ID] = value; } }
		#endregion

		#region Constructor
		public MethodBlobsDataRow() : base()
		{
		}
		#endregion

		protected override void CreateEntries()
		{
			CreateEntries<MethodBlobColumnIDToSource>();
		}

		public override int Reference()
		{
			// Reference returns the blob's own id, not MethodID, so several blobs of one method
			// stay distinct.
			return MethodBlobID;
		}
	}
}

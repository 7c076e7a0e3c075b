/*
 * Maps a compound record keyed by its ion-details id, carrying the compound's id, name, mass,
 * formula, ion mode, CAS and info columns. The eight static column objects register in declaration
 * order with IDs 0 to 7, and the properties read and write the matching slots of dataEntries. It
 * defines no GetOrderBy, so callers get no sort text from this class.
 */
using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
	public class CompoundsRow : DataRow
	{
		#region Columns
		public static CompoundsColumnIDToSource COL_IONDETAILS_ID = new CompoundsColumnIDToSource(0, "IonDetailsID", 0);
		public static CompoundsColumnIDToSource COL_COMPOUND_ID = new CompoundsColumnIDToSource(1, "CompoundID", 0);
		public static CompoundsColumnIDToSource COL_NAME = new CompoundsColumnIDToSource(2, "Name", "");
		/// <summary>
		/// Mass defaults to a boxed float 0.0f and Formula to an empty string; neither has a typed
		/// property here, so they are reached through their column objects rather than through
		/// accessors.
		/// </summary>
		public static CompoundsColumnIDToSource COL_MASS = new CompoundsColumnIDToSource(3, "Mass", 0.0f);
		public static CompoundsColumnIDToSource COL_FORMULA = new CompoundsColumnIDToSource(4, "Formula", "");
		public static CompoundsColumnIDToSource COL_IONMODE = new CompoundsColumnIDToSource(5, "IonMode", "");
		public static CompoundsColumnIDToSource COL_CAS = new CompoundsColumnIDToSource(6, "CAS", "");
		public static CompoundsColumnIDToSource COL_INFO = new CompoundsColumnIDToSource(7, "Info", "");
		#endregion

		#region Column Data Type
		public class CompoundsColumnIDToSource : ColumnIDToSource<CompoundsColumnIDToSource>
		{
			public CompoundsColumnIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal)
			{
				columnBindings.Add(this);
			}
		}
		#endregion

		#region Data Recovery
		public static List<CompoundsColumnIDToSource> ColumnBindings { get { return CompoundsRow.CompoundsColumnIDToSource.ColumnBindings; } }
		#endregion

		#region Sql Select String
		public static string GetSqlSelectColumns()
		{
			return GetSqlSelectColumns<CompoundsColumnIDToSource>();
		}
		#endregion

		#region Properties
		public int IonDetailsID { get { return (int)dataEntries[COL_IONDETAILS_ID.ID]; } set { dataEntries[COL_IONDETAILS_ID.ID] = value; } }
		public int CompoundID { get { return (int)dataEntries[COL_COMPOUND_ID.ID]; } set { dataEntries[COL_COMPOUND_ID.ID] = value; } }
		/// <summary>
		/// The string getters use as string, so a slot holding null or a non-string yields null
		/// instead of throwing.
		/// </summary>
		public string Name { get { return dataEntries[COL_NAME.ID] as string; } set { dataEntries[COL_NAME.ID] = value; } }
		public string IonMode { get { return dataEntries[COL_IONMODE.ID] as string; } set { dataEntries[COL_IONMODE.ID] = value; } }
		public string CAS { get { return dataEntries[COL_CAS.ID] as string; } set { dataEntries[COL_CAS.ID] = value; } }
		public string Info { get { return dataEntries[COL_INFO.ID] as string; } set { dataEntries[COL_INFO.ID] = value; } }
		#endregion

		#region Constructor
		public CompoundsRow() : base()
		{
		}
		#endregion

		protected override void CreateEntries()
		{
			CreateEntries<CompoundsColumnIDToSource>();
		}

		/// <summary>
		/// The row is identified by its ion-details id in column 0, not by CompoundID.
		/// </summary>
		public override int Reference()
		{
			return IonDetailsID;
		}
	}
}

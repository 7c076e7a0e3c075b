/*
 * Maps nine columns onto a DataRow, reading and writing each typed property through the slot named
 * by its COL_* binding. The bindings register themselves in declaration order in a list shared
 * through ColumnIDToSource. That list sets the entry count, the default values and the SELECT
 * column text. ColumnID is the row key.
 */
using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
	public class ColumnDataRow : DataRow
	{
		public class ColumnColumnIDToSource : ColumnIDToSource<ColumnColumnIDToSource>
		{
			public ColumnColumnIDToSource(int id, string source, object defaultVal)
				: base(id, source, defaultVal)
			{
				// Each new binding appends itself, so the list holds the COL_* fields in the order
				// they are initialized.
				columnBindings.Add (this);
			}
		}
		public static List<ColumnColumnIDToSource> ColumnBindings { get { return ColumnIDToSource<ColumnColumnIDToSource>.ColumnBindings; } }

		/// <summary>
		/// IDs 0 to 8 must match declaration order: CreateEntries places the defaults in list
		/// order, and the properties below look slots up by ID.
		/// </summary>
		public static ColumnColumnIDToSource COL_COLUMN_ID = new ColumnColumnIDToSource(0, "ColumnsID", 0);
		public static ColumnColumnIDToSource COL_NAME = new ColumnColumnIDToSource(1, "Name", "");
		public static ColumnColumnIDToSource COL_CHEMISTRY_ID = new ColumnColumnIDToSource(2, "ChemistryID", 0);
		public static ColumnColumnIDToSource COL_LENGTH_ID = new ColumnColumnIDToSource(3, "LengthID", 0);
		public static ColumnColumnIDToSource COL_DIAMETER_ID = new ColumnColumnIDToSource(4, "DiameterID", 0);
		public static ColumnColumnIDToSource COL_PARTICLE_ID = new ColumnColumnIDToSource(5, "ParticleID", 0);
		/// <summary>
		/// The false default makes this slot a bool, so FillFromRow reads the column as true only
		/// for "1" or "true" in any letter case.
		/// </summary>
		public static ColumnColumnIDToSource COL_GC = new ColumnColumnIDToSource(6, "GC", false);
		public static ColumnColumnIDToSource COL_PART_NUMBER = new ColumnColumnIDToSource(7, "PartNo", "");
		public static ColumnColumnIDToSource COL_INFO = new ColumnColumnIDToSource(8, "Info", "");

		public static string GetSqlSelectColumns()
		{
			return DataRow.GetSqlSelectColumns<ColumnColumnIDToSource>();
		}
		public static string GetOrderBy()
		{
			// Orders by name, ignoring case through UPPER.
			return "ORDER BY UPPER(" + COL_NAME.SOURCE + ")";
		}



		public int ColumnID
		{
			// The int and bool getters use hard casts and throw if the slot holds another type,
			// whereas the string getters return null through as.
			get { return (int)dataEntries[COL_COLUMN_ID.ID]; }
			set { dataEntries[COL_COLUMN_ID.ID] = value; }
		}

		public string Name
		{
			get { return dataEntries[COL_NAME.ID] as string; }
			set { dataEntries[COL_NAME.ID] = value; }
		}

		public int ChemistryID
		{
			get { return (int)dataEntries[COL_CHEMISTRY_ID.ID]; }
			set { dataEntries[COL_CHEMISTRY_ID.ID] = value; }
		}

		public int LengthID
		{
			get { return (int)dataEntries[COL_LENGTH_ID.ID]; }
			set { dataEntries[COL_LENGTH_ID.ID] = value; }
		}

		public int DiameterID
		{
			get { return (int)dataEntries[COL_DIAMETER_ID.ID]; }
			set { dataEntries[COL_DIAMETER_ID.ID] = value; }
		}

		public int ParticleID
		{
			get { return (int)dataEntries[COL_PARTICLE_ID.ID]; }
			set { dataEntries[COL_PARTICLE_ID.ID] = value; }
		}

		public bool GC
		{
			get { return (bool)dataEntries[COL_GC.ID]; }
			set { dataEntries[COL_GC.ID] = value; }
		}

		public string PartNo
		{
			get { return dataEntries[COL_PART_NUMBER.ID] as string; }
			set { dataEntries[COL_PART_NUMBER.ID] = value; }
		}

		public string Info
		{
			get { return dataEntries[COL_INFO.ID] as string; }
			set { dataEntries[COL_INFO.ID] = value; }
		}

		public ColumnDataRow()
			: base()
		{
		}

		public ColumnDataRow(ColumnDataRow copy, int ID)
			: base(copy)
		{
			// The base constructor copies every slot first and ColumnID is then overwritten, so
			// the copy keeps all other values under the new key.
			this.ColumnID = ID;
		}

		public ColumnDataRow(ColumnDataRow copy) : base(copy) { }

		protected override void CreateEntries()
		{
			base.CreateEntries<ColumnColumnIDToSource>();
		}

		/// <summary>
		/// This gets the key value of the DataRow
		/// Traditionally the ID refers to the
		/// ColumnTable.ID column of the Column datatable
		/// </summary>
		public override int Reference()
		{
			return ColumnID;
		}

	}
}

/*
 * Maps the ion-mode table: an id, a name, nine integer mixes-with columns and a GC flag. The
 * twelve column objects register in declaration order with IDs 0 to 11, and the properties unbox
 * or store their slots in dataEntries. Rows are identified and sorted by the integer id.
 */
using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
	public class IonModeDataRow : DataRow
	{
		#region Columns
		public static IonModeIDToSource COL_IONMODE_ID = new IonModeIDToSource(0, "IonModeID", 0);
		public static IonModeIDToSource COL_NAME = new IonModeIDToSource(1, "Name", "");
		/// <summary>
		/// MixesWith1 to MixesWith9 are nine separate integer columns defaulting to 0, so a row
		/// holds at most nine such values, each read through its own property.
		/// </summary>
		public static IonModeIDToSource COL_MIXESWITH1 = new IonModeIDToSource(2, "MixesWith1", 0);
		public static IonModeIDToSource COL_MIXESWITH2 = new IonModeIDToSource(3, "MixesWith2", 0);
		public static IonModeIDToSource COL_MIXESWITH3 = new IonModeIDToSource(4, "MixesWith3", 0);
		public static IonModeIDToSource COL_MIXESWITH4 = new IonModeIDToSource(5, "MixesWith4", 0);
		public static IonModeIDToSource COL_MIXESWITH5 = new IonModeIDToSource(6, "MixesWith5", 0);
		public static IonModeIDToSource COL_MIXESWITH6 = new IonModeIDToSource(7, "MixesWith6", 0);
		public static IonModeIDToSource COL_MIXESWITH7 = new IonModeIDToSource(8, "MixesWith7", 0);
		public static IonModeIDToSource COL_MIXESWITH8 = new IonModeIDToSource(9, "MixesWith8", 0);
		public static IonModeIDToSource COL_MIXESWITH9 = new IonModeIDToSource(10, "MixesWith9", 0);
		/// <summary>
		/// GC defaults to a boxed false, not 0, because its getter unboxes with (bool); a slot
		/// holding an int such as 1 throws InvalidCastException rather than reading as true.
		/// </summary>
		public static IonModeIDToSource COL_GC = new IonModeIDToSource(11, "GC", false);
		#endregion

		#region Column Data Type
		public class IonModeIDToSource : ColumnIDToSource<IonModeIDToSource>
		{
			public IonModeIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal)
			{
				columnBindings.Add(this);
			}
		}
		#endregion

		#region Data Recovery
		public static List<IonModeIDToSource> ColumnBindings { get { return IonModeDataRow.IonModeIDToSource.ColumnBindings; } }
		#endregion

		#region Sql Select
		public static string GetSqlSelectColumns()
		{
			return GetSqlSelectColumns<IonModeIDToSource>();
		}

		/// <summary>
		/// Sorts on the id column as a number rather than on the name.
		/// </summary>
		public static string GetOrderBy()
		{
			// A numeric sort on the id returns modes with ids 3 and 12 as 3 then 12, and the names
			// play no part in the order.
			return "ORDER BY " + COL_IONMODE_ID.SOURCE;
		}
		#endregion

		#region Properties
		public int IonModeID { get { return (int)dataEntries[COL_IONMODE_ID.ID]; } set { dataEntries[COL_IONMODE_ID.ID] = value; } }
		/// <summary>
		/// Name reads as null when the slot holds anything but a string.
		/// </summary>
		public string Name { get { return dataEntries[COL_NAME.ID] as string; } set { dataEntries[COL_NAME.ID] = value; } }
		public int MixesWith1 { get { return (int)dataEntries[COL_MIXESWITH1.ID]; } set { dataEntries[COL_MIXESWITH1.ID] = value; } }
		public int MixesWith2 { get { return (int)dataEntries[COL_MIXESWITH2.ID]; } set { dataEntries[COL_MIXESWITH2.ID] = value; } }
		public int MixesWith3 { get { return (int)dataEntries[COL_MIXESWITH3.ID]; } set { dataEntries[COL_MIXESWITH3.ID] = value; } }
		public int MixesWith4 { get { return (int)dataEntries[COL_MIXESWITH4.ID]; } set { dataEntries[COL_MIXESWITH4.ID] = value; } }
		public int MixesWith5 { get { return (int)dataEntries[COL_MIXESWITH5.ID]; } set { dataEntries[COL_MIXESWITH5.ID] = value; } }
		public int MixesWith6 { get { return (int)dataEntries[COL_MIXESWITH6.ID]; } set { dataEntries[COL_MIXESWITH6.ID] = value; } }
		public int MixesWith7 { get { return (int)dataEntries[COL_MIXESWITH7.ID]; } set { dataEntries[COL_MIXESWITH7.ID] = value; } }
		public int MixesWith8 { get { return (int)dataEntries[COL_MIXESWITH8.ID]; } set { dataEntries[COL_MIXESWITH8.ID] = value; } }
		public int MixesWith9 { get { return (int)dataEntries[COL_MIXESWITH9.ID]; } set { dataEntries[COL_MIXESWITH9.ID] = value; } }
		/// <summary>
		/// Inside this class the name GC binds to this property, so any call to the runtime's
		/// System.GC type from here must be written with its namespace.
		/// </summary>
		public bool GC { get { return (bool)dataEntries[COL_GC.ID]; } set { dataEntries[COL_GC.ID] = value; } }
		#endregion

		#region Constructor
		public IonModeDataRow() : base()
		{
		}
		#endregion

		protected override void CreateEntries()
		{
			CreateEntries<IonModeIDToSource>();
		}

		public override int Reference()
		{
			return IonModeID;
		}
	}
}

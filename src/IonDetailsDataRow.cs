/*
 * Maps the ion-details table, where each row links a compound to an ion mode and a spectrum and
 * holds a type plus five acquisition-detail slots. All ten columns are integers defaulting to a
 * boxed 0, registered in declaration order with IDs 0 to 9. Each property unboxes or stores its
 * slot in dataEntries. Reference and GetOrderBy both use the row's own id.
 */
using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
	public class IonDetailsDataRow : DataRow
	{
		#region Columns
		public static IonDetailsIDToSource COL_ID = new IonDetailsIDToSource(0, "IonDetailsID", 0);
		public static IonDetailsIDToSource COL_COMPOUND_ID = new IonDetailsIDToSource(1, "CompoundID", 0);
		public static IonDetailsIDToSource COL_IONMODE_ID = new IonDetailsIDToSource(2, "IonModeID", 0);
		public static IonDetailsIDToSource COL_TYPE = new IonDetailsIDToSource(3, "Type", 0);
		/// <summary>
		/// AcquisitionDetails1 to 5 are five separate integer columns, so a row carries at most
		/// five of these values; unset ones stay at the default 0.
		/// </summary>
		public static IonDetailsIDToSource COL_ACQUISITION_DETAILS1 = new IonDetailsIDToSource(4, "AcquisitionDetails1", 0);
		public static IonDetailsIDToSource COL_ACQUISITION_DETAILS2 = new IonDetailsIDToSource(5, "AcquisitionDetails2", 0);
		public static IonDetailsIDToSource COL_ACQUISITION_DETAILS3 = new IonDetailsIDToSource(6, "AcquisitionDetails3", 0);
		public static IonDetailsIDToSource COL_ACQUISITION_DETAILS4 = new IonDetailsIDToSource(7, "AcquisitionDetails4", 0);
		public static IonDetailsIDToSource COL_ACQUISITION_DETAILS5 = new IonDetailsIDToSource(8, "AcquisitionDetails5", 0);
		/// <summary>
		/// SpectrumID uses the same column name as SpectrumDataRow's key column, so its value can
		/// be matched against SpectrumDataRow.SpectrumID.
		/// </summary>
		public static IonDetailsIDToSource COL_SPECTRUMID = new IonDetailsIDToSource(9, "SpectrumID", 0);
		#endregion

		#region Column Data Type
		public class IonDetailsIDToSource : ColumnIDToSource<IonDetailsIDToSource>
		{
			public IonDetailsIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal)
			{
				columnBindings.Add(this);
			}
		}
		#endregion

		#region Data Recovery
		public static List<IonDetailsIDToSource> ColumnBindings { get { return IonDetailsDataRow.IonDetailsIDToSource.ColumnBindings; } }
		#endregion

		#region Sql Select
		public static string GetSqlSelectColumns()
		{
			return GetSqlSelectColumns<IonDetailsIDToSource>();
		}

		/// <summary>
		/// Sorts by the integer id as a number.
		/// </summary>
		public static string GetOrderBy()
		{
			// Sorting on the integer key returns rows in numeric order, for example 2, 10, 11
			// rather than the text order 10, 11, 2.
			return "ORDER BY " + COL_ID.SOURCE;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Every getter here casts with (int), so a slot must hold a boxed int; a null or any other
		/// boxed type throws on read.
		/// </summary>
		public int IonDetailsID { get { return (int)dataEntries[COL_ID.ID]; } set { dataEntries[COL_ID.ID] = value; } }
		public int CompoundID { get { return (int)dataEntries[COL_COMPOUND_ID.ID]; } set { dataEntries[COL_COMPOUND_ID.ID] = value; } }
		public int IonModeID { get { return (int)dataEntries[COL_IONMODE_ID.ID]; } set { dataEntries[COL_IONMODE_ID.ID] = value; } }
		public int Type { get { return (int)dataEntries[COL_TYPE.ID]; } set { dataEntries[COL_TYPE.ID] = value; } }
		public int AcquisitionDetails1 { get { return (int)dataEntries[COL_ACQUISITION_DETAILS1.ID]; } set { dataEntries[COL_ACQUISITION_DETAILS1.ID] = value; } }
		public int AcquisitionDetails2 { get { return (int)dataEntries[COL_ACQUISITION_DETAILS2.ID]; } set { dataEntries[COL_ACQUISITION_DETAILS2.ID] = value; } }
		public int AcquisitionDetails3 { get { return (int)dataEntries[COL_ACQUISITION_DETAILS3.ID]; } set { dataEntries[COL_ACQUISITION_DETAILS3.ID] = value; } }
		public int AcquisitionDetails4 { get { return (int)dataEntries[COL_ACQUISITION_DETAILS4.ID]; } set { dataEntries[COL_ACQUISITION_DETAILS4.ID] = value; } }
		public int AcquisitionDetails5 { get { return (int)dataEntries[COL_ACQUISITION_DETAILS5.ID]; } set { dataEntries[COL_ACQUISITION_DETAILS5.ID] = value; } }
		public int SpectrumID { get { return (int)dataEntries[COL_SPECTRUMID.ID]; } set { dataEntries[COL_SPECTRUMID.ID] = value; } }
		#endregion

		#region Constructor
		public IonDetailsDataRow() : base()
		{
		}
		#endregion

		protected override void CreateEntries()
		{
			CreateEntries<IonDetailsIDToSource>();
		}

		public override int Reference()
		{
			return IonDetailsID;
		}
	}
}

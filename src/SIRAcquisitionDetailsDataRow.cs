using System.Collections.Generic;
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// Encapsulates all parameters required to define a unique compound
    /// detection in a mass spectrometry assay.
    /// </summary>
    ///
	public class SIRAcquisitionDetailsDataRow : AcquisitionDetailsBaseDataRow
    {
        //================================================================
        //  Static members
        //================================================================
        public static List<SIRAcquisitionDetailsIDToSource> ColumnBindings
        {
			get
			{
                // The list is shared by every SIRAcquisitionDetailsIDToSource and filled by its
                // constructor, so its order is the order in which the static column fields below
                // are created.
                return ColumnIDToSource<SIRAcquisitionDetailsIDToSource>.ColumnBindings; 
            }
        }

        /// <summary>
        /// Defines the columns to return in a select clause.
        /// </summary>
        /// <returns></returns>
        public static string GetSqlSelectColumns()
        {
            // The select list follows the binding order: AcquisitionDetailsID, Mass, CV.
            return DataRow.GetSqlSelectColumns<SIRAcquisitionDetailsIDToSource>();
        }

        public static string GetOrderBy()
        {
            // The order key is the ID column's source, sorted as a number.
            return "ORDER BY " + COL_ACQUISITIONDETAILS_ID.SOURCE;
        }
        //================================================================
        //  Instance members
        //================================================================
        /// <summary>
        /// Has to be defined in every sub-class to ensure that static constructors get called.
        /// </summary>
		public static SIRAcquisitionDetailsIDToSource COL_ACQUISITIONDETAILS_ID = new SIRAcquisitionDetailsIDToSource(0, "AcquisitionDetailsID", 0);
		/// <summary>
		/// The default must be boxed as a float, because the getter unboxes with (float). A boxed
		/// int default would make the getter throw InvalidCastException.
		/// </summary>
		public static SIRAcquisitionDetailsIDToSource COL_ACQUISITIONDETAILS_MASS = new SIRAcquisitionDetailsIDToSource(1, "Mass", 0.0f);
		/// <summary>
		/// The default is an int to match the (int) unboxing in the CV getter.
		/// </summary>
		public static SIRAcquisitionDetailsIDToSource COL_ACQUISITIONDETAILS_CV = new SIRAcquisitionDetailsIDToSource(2, "CV", 0);

        /// <summary>
        /// AcquisitionDetails database reference
        /// <see cref="Data.MassSpectrometerDatabase"/>
        /// </summary>
		public override int AcquisitionDetails_ID
        {
			// dataEntries is indexed by column ID. The stored object must be exactly an int, or
			// the unboxing cast throws.
			get { return (int)dataEntries[COL_ACQUISITIONDETAILS_ID.ID]; }
			set { dataEntries[COL_ACQUISITIONDETAILS_ID.ID] = value; }
		}
        /// <summary>
        /// AcquisitionDetails Mass (Not Used) - kept for backwards compatiability.
        /// </summary>
		public override float AcquisitionDetails_ParentMass
        {
			get { return (float)dataEntries[COL_ACQUISITIONDETAILS_MASS.ID]; }
			set { dataEntries[COL_ACQUISITIONDETAILS_MASS.ID] = value; }
        }
        /// <summary>
        /// AcquisitionDetails Mass (Not Used) - kept for backwards compatiability.
        /// </summary>
		public override float AcquisitionDetails_ProductMass
        {
			// SIR rows have no product mass column, so this always reads 0 and the setter discards
			// the value.
			get { return 0; }
			set { }
		}
         /// <summary>
        /// AcquisitionDetails CV (Cone Voltage)
        /// </summary>
		public override int AcquisitionDetails_CV
        {
			get { return (int)dataEntries[COL_ACQUISITIONDETAILS_CV.ID]; }
			set { dataEntries[COL_ACQUISITIONDETAILS_CV.ID] = value; }
		}
         /// <summary>
        /// AcquisitionDetails CE (Not Used) - kept for backwards compatiability.
        /// </summary>
		public override int AcquisitionDetails_CE
        {
			// There is no CE column here, so this always reads 0 and assignments are ignored.
			get { return 0; }
			set { }
		}
        /// <summary>
        /// Normal Constructor
        /// </summary>
		public SIRAcquisitionDetailsDataRow()
            : base() 
        { }

		/// <summary>
        /// Creates the column entries to store data associated with this AcquisitionDetails.
        /// Has to be defined in every sub-class to ensure that static constructors get called.
        /// </summary>
		protected override void CreateEntries()
        {
			// Passing the SIR binding type makes the entries come from this class's three columns.
			base.CreateEntries<SIRAcquisitionDetailsIDToSource>();
		}

        #region DataRow Implementation
		/// <summary>
		/// Returns an object reference to allow fast fetching from the LookupTable.
		/// </summary>
		public override int Reference()
        {
			// DataSet keys rows by this value, so AcquisitionDetails_ID must be unique within one
			// set.
			return AcquisitionDetails_ID;
		}
		#endregion
        
        //================================================================
        //  Inner classes
        //================================================================
		public class SIRAcquisitionDetailsIDToSource : ColumnIDToSource<SIRAcquisitionDetailsIDToSource>
        {
			public SIRAcquisitionDetailsIDToSource(int id, string source, object defaultVal)
				: base(id, source, defaultVal)
            {
				// Each constructed column adds itself to the shared binding list. Declaring a
				// static field is what makes it part of select and entry creation.
				columnBindings.Add(this);
			}
		}
    }
}

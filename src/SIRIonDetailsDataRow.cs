/*
 * Describes one SIR ion-details row whose fourteen columns come from acquisition details, ion
 * details, compound and quantitation details sources. Each static COL_ binding registers itself in
 * the shared binding list as the static fields initialise, and that list supplies the SELECT
 * column list. Each binding's ID is the slot in dataEntries that its property reads and writes.
 * The row's Reference(), and so its key in a DataSet, is its acquisition details ID. Queries are
 * ordered by compound formula.
 */
using System;
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// Encapsulates all parameters required to define a unique compound
    /// detection in a mass spectrometry assay.
    /// </summary>
    ///
	public class SIRIonDetailsDataRow : IonDetailsBaseDataRow
    {
        //================================================================
        //  Static members
        //================================================================
		public static SIRIonDetailsColumnIDToSource COL_ACQUISITIONDETAILS_ID = new SIRIonDetailsColumnIDToSource(0, "SirAcquisitionDetails.AcquisitionDetailsID", 0);
		/// <summary>
		/// Static initialisers run in declaration order, so the bindings join the list as IDs 0 to
		/// 13 and the SELECT columns appear in that order. Each source is qualified by its table
		/// name.
		/// </summary>
		public static SIRIonDetailsColumnIDToSource COL_IONDETAILS_ID = new SIRIonDetailsColumnIDToSource(1, "IonDetails.IonDetailsID", 0);
		public static SIRIonDetailsColumnIDToSource COL_IONMODE_ID = new SIRIonDetailsColumnIDToSource(2, "IonDetails.IonModeID", 0);
		public static SIRIonDetailsColumnIDToSource COL_MODETYPE = new SIRIonDetailsColumnIDToSource(3, "IonDetails.Type", 0);
		public static SIRIonDetailsColumnIDToSource COL_COMPOUND_ID = new SIRIonDetailsColumnIDToSource(4, "Compound.CompoundID", 0);
		public static SIRIonDetailsColumnIDToSource COL_NAME = new SIRIonDetailsColumnIDToSource(5, "Compound.Name", "");
		public static SIRIonDetailsColumnIDToSource COL_FORMULA = new SIRIonDetailsColumnIDToSource(6, "Compound.Formula", "");
		/// <summary>
		/// Mass is held as a string, so its default is "" to match the string property
		/// Compound_Mass.
		/// </summary>
		public static SIRIonDetailsColumnIDToSource COL_MASS = new SIRIonDetailsColumnIDToSource(7, "Compound.Mass", "");
		public static SIRIonDetailsColumnIDToSource COL_CAS = new SIRIonDetailsColumnIDToSource(8, "Compound.CAS", "");
		public static SIRIonDetailsColumnIDToSource COL_INFO = new SIRIonDetailsColumnIDToSource(9, "Compound.Info", "");
		public static SIRIonDetailsColumnIDToSource COL_STRUCTURE = new SIRIonDetailsColumnIDToSource(10, "Compound.Structure", "");
		/// <summary>
		/// The float columns default to 0.0f because their getters unbox with (float); a boxed int
		/// or double in these slots would throw InvalidCastException.
		/// </summary>
		public static SIRIonDetailsColumnIDToSource COL_QUANTITATIONDETAILS_RT = new SIRIonDetailsColumnIDToSource(11, "QuantitationDetails.RT", 0.0f);
		public static SIRIonDetailsColumnIDToSource COL_ACQUISITIONDETAILS_PARENTMASS = new SIRIonDetailsColumnIDToSource(12, "SirAcquisitionDetails.Mass", 0.0f);
		public static SIRIonDetailsColumnIDToSource COL_ACQUISITIONDETAILS_CV = new SIRIonDetailsColumnIDToSource(13, "SirAcquisitionDetails.CV", 0);
        
        /// <summary>
        /// Defines the columns to return in a select clause.
        /// </summary>
        /// <returns></returns>
        public static string GetSqlSelectColumns()
        {
			return DataRow.GetSqlSelectColumns<SIRIonDetailsColumnIDToSource>();
        }

        public static string GetOrderBy()
        {
            // Produces "ORDER BY Compound.Formula ASC ", which sorts rows by formula text.
            return "ORDER BY " + COL_FORMULA.SOURCE + " ASC ";
        }
        //================================================================
        //  Instance members
        //================================================================

        public override int IonDetails_ID
        {
			// Each property reads the slot at its binding's ID. Int and float getters unbox with a
			// cast and throw if the slot holds another type, while string getters use as and
			// return null instead.
			get { return (int)dataEntries[COL_IONDETAILS_ID.ID]; }
			set { dataEntries[COL_IONDETAILS_ID.ID] = value; }
        }
        public override int IonMode_ID
        {
			get { return (int)dataEntries[COL_IONMODE_ID.ID]; }
			set { dataEntries[COL_IONMODE_ID.ID] = value; }
		}
        public override int ModeType
        {
			get { return (int)dataEntries[COL_MODETYPE.ID]; }
			set { dataEntries[COL_MODETYPE.ID] = value; }
		}
        public override int Compound_ID
        {
			get { return (int)dataEntries[COL_COMPOUND_ID.ID]; }
			set { dataEntries[COL_COMPOUND_ID.ID] = value; }
		}
        public override string Compound_Name
        {
			get { return dataEntries[COL_NAME.ID] as string; }
			set { dataEntries[COL_NAME.ID] = value; }
		}
        public override string Compound_Formula
        {
			get { return dataEntries[COL_FORMULA.ID] as string; }
			set { dataEntries[COL_FORMULA.ID] = value; }
		}
        public override string Compound_Mass
        {
			get { return dataEntries[COL_MASS.ID] as string; }
            set { dataEntries[COL_MASS.ID] = value; }
		}
        public override string Compound_CAS
        {
			get { return dataEntries[COL_CAS.ID] as string; }
			set { dataEntries[COL_CAS.ID] = value; }
		}
        public override string Compound_Info
        {
			get { return dataEntries[COL_INFO.ID] as string; }
			set { dataEntries[COL_INFO.ID] = value; }
		}
        public override string Compound_Structure
        {
			get { return dataEntries[COL_STRUCTURE.ID] as string; }
			set { dataEntries[COL_STRUCTURE.ID] = value; }
		}
        public override float QuantitationDetails_RT
        {
			get { return (float)dataEntries[COL_QUANTITATIONDETAILS_RT.ID]; }
			set { dataEntries[COL_QUANTITATIONDETAILS_RT.ID] = value; }
		}
        /// <summary>
        /// AcquisitionDetails database reference
        /// <see cref="Data.MassSpectrometerDatabase"/>
        /// </summary>
        public override int AcquisitionDetails_ID
        {
			// This value is also what Reference() returns, so it is the key a DataSet stores the
			// row under.
			get { return (int)dataEntries[COL_ACQUISITIONDETAILS_ID.ID]; }
			set { dataEntries[COL_ACQUISITIONDETAILS_ID.ID] = value; }
		}
        /// <summary>
        /// AcquisitionDetails Mass
        /// </summary>
        public override float AcquisitionDetails_ParentMass
        {
			get { return (float)dataEntries[COL_ACQUISITIONDETAILS_PARENTMASS.ID]; }
			set { dataEntries[COL_ACQUISITIONDETAILS_PARENTMASS.ID] = value; }
        }
        /// <summary>
        /// AcquisitionDetails Mass
        /// </summary>
		public override float AcquisitionDetails_ProductMass
        {
			// No column backs product mass, so reads always give -1 and writes are dropped.
			get { return -1; }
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
        /// AcquisitionDetails CE (Collision Energy)
        /// </summary>
		public override int AcquisitionDetails_CE
        {
			// There is no collision energy column either: reads give -1 and writes are ignored.
			get { return -1; }
			set { }
		}
        /// <summary>
        /// Normal Constructor
        /// </summary>
        public SIRIonDetailsDataRow()
            : base() { }

        /// <summary>
        /// Creates the column entries to store data associated with this compound.
        /// </summary>
		protected override void CreateEntries()
        {
			// Passes this row's binding type, SIRIonDetailsColumnIDToSource, to the generic base
			// method.
			base.CreateEntries<SIRIonDetailsColumnIDToSource>();
		}

		#region DataRow Implementation
		/// <summary>
		/// Returns an object reference to allow fast fetching from the LookupTable.
		/// </summary>
		public override int Reference()
        {
			// The key is the acquisition details ID, not the ion details ID. Two rows that share
			// an acquisition details ID therefore cannot both be added to one DataSet, because
			// AddRow uses this value as a dictionary key.
			return AcquisitionDetails_ID;
		}
		#endregion

        //================================================================
        //  Inner classes
        //================================================================
		public class SIRIonDetailsColumnIDToSource : ColumnIDToSource<SIRIonDetailsColumnIDToSource>
        {
			/// <summary>
			/// Adding itself to columnBindings in the constructor is what registers every static
			/// COL_ field. Any binding constructed elsewhere is added to the same list.
			/// </summary>
			public SIRIonDetailsColumnIDToSource(int id, string source, object defaultVal)
				: base(id, source, defaultVal)
            {
				columnBindings.Add(this);
			}
        }
    }
}

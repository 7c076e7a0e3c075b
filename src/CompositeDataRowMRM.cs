/*
 * Holds one row of a composite MRM query as an array of boxed values and exposes each value
 * through a typed property. Each static MRMColumnIDToSource field pairs a numeric ID with a SQL
 * source expression and a default value, and its constructor adds it to columnBindings when the
 * static fields are initialized. GetSqlSelectColumns and GetOrderBy build SELECT list and ORDER BY
 * text from those sources. CreateEntries passes the column type to the base class, and every
 * property reads or writes dataEntries at its column's ID. Reference combines three of those IDs
 * into an int key for the row.
 */
using System.Collections.Generic;
using System.Linq;

namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// Each property override below is tied to one column only through that column's ID. Adding a
    /// column therefore needs a new static field with an unused ID, and its getter's cast must
    /// match the type of value stored at that ID.
    /// </summary>
    public class CompositeDataRowMRM : CompositeBaseDataRow
    {
        // Special columns from specialized sql Table
        public class MRMColumnIDToSource : ColumnIDToSource<MRMColumnIDToSource>
        {
            /// <summary>
            /// The constructor passes the ID, source and default to the base and then adds the
            /// instance to columnBindings. Constructing a column is enough to register it, so any
            /// further instance created anywhere would also be registered and would appear in the
            /// select list.
            /// </summary>
            public MRMColumnIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal)
            {
                columnBindings.Add(this);
            }
        }

        /// <summary>
        /// IDs run from 0 to 37 with no gaps, in declaration order. Static field initializers run
        /// in textual order, so this is also the order in which the columns register. The defaults
        /// carry the boxed type each property expects: 0 is int, 0f is float, false is bool and ""
        /// is string.
        /// </summary>
        public static MRMColumnIDToSource COL_ACQUISITIONDETAILS_ID = new MRMColumnIDToSource(0, "MRMIonDetailsView.AcquisitionDetailsID", 0);
        public static MRMColumnIDToSource COL_ACQUISITIONDETAILS_PARENTMASS = new MRMColumnIDToSource(1, "ParentMass", 0f);
        public static MRMColumnIDToSource COL_ACQUISITIONDETAILS_PRODUCTMASS = new MRMColumnIDToSource(2, "ProductMass", 0f);
        public static MRMColumnIDToSource COL_ACQUISITIONDETAILS_CV = new MRMColumnIDToSource(3, "CV", 0);
        public static MRMColumnIDToSource COL_ACQUISITIONDETAILS_CE = new MRMColumnIDToSource(4, "CE", 0);
        public static MRMColumnIDToSource COL_IONDETAILS_IONMODE_ID = new MRMColumnIDToSource(5, "IonModeID", 0);
        public static MRMColumnIDToSource COL_COMPOUND_ID = new MRMColumnIDToSource(6, "Compound.CompoundID", 0);
        public static MRMColumnIDToSource COL_COMPOUND_NAME = new MRMColumnIDToSource(7, "Compound.Name", "");
        public static MRMColumnIDToSource COL_COMPOUND_FORMULA = new MRMColumnIDToSource(8, "Compound.Formula", "");
        /// <summary>
        /// Compound mass is kept as a string, not a number. Its default is "", and Compound_Mass
        /// reads it with as string.
        /// </summary>
        public static MRMColumnIDToSource COL_COMPOUND_MASS = new MRMColumnIDToSource(9, "Compound.Mass", "");
        public static MRMColumnIDToSource COL_COMPOUND_CAS = new MRMColumnIDToSource(10, "Compound.Cas", "");
        public static MRMColumnIDToSource COL_COMPOUND_INFO = new MRMColumnIDToSource(11, "Compound.Info", "");
        public static MRMColumnIDToSource COL_COMPOUND_STRUCTURE = new MRMColumnIDToSource(12, "Compound.Structure",  "");
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_ID = new MRMColumnIDToSource(13, "QuantitationDetailsID", 0);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_IONDETAILS_ID = new MRMColumnIDToSource(14, "MRMIonDetailsView.IonDetailsID", 0);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_COMPOUNDTYPE_ID = new MRMColumnIDToSource(15, "CompoundTypeID", 0);
        /// <summary>
        /// UseRRT and the three QuanIonView flags further down default to false, so their bool
        /// getters unbox a bool rather than an int.
        /// </summary>
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_USE_RRT = new MRMColumnIDToSource(16, "UseRRT", false);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_RRT = new MRMColumnIDToSource(17, "RRT", 0f);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_RT = new MRMColumnIDToSource(18, "RT", 0f);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_RRT_REF_ID = new MRMColumnIDToSource(19, "RRTRefID", 0);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_IS1_ID = new MRMColumnIDToSource(20, "IS1ID", 0);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_IS2_ID = new MRMColumnIDToSource(21, "IS2ID", 0);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_IS3_ID = new MRMColumnIDToSource(22, "IS3ID", 0);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_IS4_ID = new MRMColumnIDToSource(23, "IS4ID", 0);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_IS5_ID = new MRMColumnIDToSource(24, "IS5ID", 0);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_IS6_ID = new MRMColumnIDToSource(25, "IS6ID", 0);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_QuanIonDetails1ID = new MRMColumnIDToSource(26, "QuanIonDetails1ID", 0);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_QuanIonDetails2ID = new MRMColumnIDToSource(27, "QuanIonDetails2ID", 0);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_QuanIonDetails3ID = new MRMColumnIDToSource(28, "QuanIonDetails3ID", 0);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_QuanIonDetails4ID = new MRMColumnIDToSource(29, "QuanIonDetails4ID", 0);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_QuanIonDetails5ID = new MRMColumnIDToSource(30, "QuanIonDetails5ID", 0);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_CAL_REF_ID = new MRMColumnIDToSource(31,"CalRefID", 0);
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_MASS_WINDOW = new MRMColumnIDToSource(32, "MassWindow", 0f);
        /// <summary>
        /// This column's source is QuanIonView.MethodID. QuantitationDetails_MethodID reads and
        /// writes the entry at ID 33.
        /// </summary>
        public static MRMColumnIDToSource COL_QUANTITATIONDETAILS_METHODID = new MRMColumnIDToSource(33, "QuanIonView.MethodID", 0);
        /// <summary>
        /// IDs 34 to 37 all take their sources from QuanIonView, each qualified with that prefix.
        /// </summary>
        public static MRMColumnIDToSource COL_QUANIONDETAILS_ID = new MRMColumnIDToSource(34, "QuanIonView.QuanIonDetailsID", 0);
        public static MRMColumnIDToSource COL_QUANIONDETAILS_MAIN = new MRMColumnIDToSource(35, "QuanIonView.Main", false);
        public static MRMColumnIDToSource COL_QUANIONDETAILS_RATIO = new MRMColumnIDToSource(36, "QuanIonView.Ratio", 0f);
        public static MRMColumnIDToSource COL_QUANIONDETAILS_USEINRESPONSE = new MRMColumnIDToSource(37, "QuanIonView.UseInResponse", false);


        /// <summary>
        /// Joins every registered source into one SELECT column list, in registration order. With
        /// only "MRMIonDetailsView.AcquisitionDetailsID" and "ParentMass" registered, the loop
        /// builds "MRMIonDetailsView.AcquisitionDetailsID, ParentMass, ", and the trim below turns
        /// it into "MRMIonDetailsView.AcquisitionDetailsID, ParentMass".
        /// </summary>
        public static string GetSqlSelectColumns()
        {
            string columns = "";

            // Sources are copied into the string exactly as declared. Some carry a table or view
            // prefix and some do not, so each one must already be a column expression that is
            // valid wherever this list is placed.
            foreach (MRMColumnIDToSource column in MRMColumnIDToSource.ColumnBindings)
            {
                columns += column.SOURCE + ", ";
            }

            // Cuts the last two characters, the trailing ", ". With sources "A" and "B" the string
            // "A, B, " becomes "A, B". With no sources the "*" below is used.
            if (columns.Length >= 2)
                columns = columns.Remove(columns.Length - 2);

            return columns.Length > 0 ? columns : "*";
        }
        /// <summary>
        /// Sorts by compound name and then by ion details ID, both ascending. With the current
        /// sources the text is "ORDER BY Compound.Name ASC, MRMIonDetailsView.IonDetailsID ASC". It
        /// reads the SOURCE of the static fields, so changing either source changes this clause as
        /// well as the select list.
        /// </summary>
        public static string GetOrderBy()
        {
            return "ORDER BY " +
                            COL_COMPOUND_NAME.SOURCE + " ASC, " +
                            COL_QUANTITATIONDETAILS_IONDETAILS_ID.SOURCE + " ASC";
        }


        /// <summary>
        /// Value-type getters unbox dataEntries at the column's ID. The entry must hold exactly the
        /// boxed type of the property: an entry holding a boxed double read through a float
        /// property throws InvalidCastException, and a null entry throws NullReferenceException.
        /// Setters store the value boxed as the property type, so a value that was written through
        /// its property reads back without error.
        /// </summary>
        public override int AcquisitionDetails_ID
        {
            get { return (int)dataEntries[COL_ACQUISITIONDETAILS_ID.ID]; }
            set { dataEntries[COL_ACQUISITIONDETAILS_ID.ID] = value; }
        }
        public override float AcquisitionDetails_ParentMass
        {
            get { return (float)dataEntries[COL_ACQUISITIONDETAILS_PARENTMASS.ID]; }
            set { dataEntries[COL_ACQUISITIONDETAILS_PARENTMASS.ID] = value; }
        }
        public override float AcquisitionDetails_ProductMass
        {
            get { return (float)dataEntries[COL_ACQUISITIONDETAILS_PRODUCTMASS.ID]; }
            set { dataEntries[COL_ACQUISITIONDETAILS_PRODUCTMASS.ID] = value; }
        }
        public override int AcquisitionDetails_CV
        {
            get { return (int)dataEntries[COL_ACQUISITIONDETAILS_CV.ID]; }
            set { dataEntries[COL_ACQUISITIONDETAILS_CV.ID] = value; }
        }
        public override int AcquisitionDetails_CE
        {
            get { return (int)dataEntries[COL_ACQUISITIONDETAILS_CE.ID]; }
            set { dataEntries[COL_ACQUISITIONDETAILS_CE.ID] = value; }
        }
        public override int IonDetails_IonModeID
        {
            get { return (int)dataEntries[COL_IONDETAILS_IONMODE_ID.ID]; }
            set { dataEntries[COL_IONDETAILS_IONMODE_ID.ID] = value; }
        }
        public override int Compound_ID
        {
            get { return (int)dataEntries[COL_COMPOUND_ID.ID]; }
            set { dataEntries[COL_COMPOUND_ID.ID] = value; }
        }
        /// <summary>
        /// Here as string is used instead of a cast. A null entry, or an entry holding something
        /// other than a string, gives null instead of throwing.
        /// </summary>
        public override string Compound_Name
        {
            get { return dataEntries[COL_COMPOUND_NAME.ID] as string; }
            set { dataEntries[COL_COMPOUND_NAME.ID] = value; }
        }
        public override string Compound_Formula
        {
            get { return dataEntries[COL_COMPOUND_FORMULA.ID] as string; }
            set { dataEntries[COL_COMPOUND_FORMULA.ID] = value; }
        }
        /// <summary>
        /// Compound_Mass returns the stored text unchanged, and no parsing is done here.
        /// </summary>
        public override string Compound_Mass
        {
            get { return dataEntries[COL_COMPOUND_MASS.ID] as string; }
            set { dataEntries[COL_COMPOUND_MASS.ID] = value; }
        }
        public override string Compound_CAS
        {
            get { return dataEntries[COL_COMPOUND_CAS.ID] as string; }
            set { dataEntries[COL_COMPOUND_CAS.ID] = value; }
        }
        public override string Compound_Info
        {
            get { return dataEntries[COL_COMPOUND_INFO.ID] as string; }
            set { dataEntries[COL_COMPOUND_INFO.ID] = value; }
        }
        public override string Compound_Structure
        {
            get { return dataEntries[COL_COMPOUND_STRUCTURE.ID] as string; }
            set { dataEntries[COL_COMPOUND_STRUCTURE.ID] = value; }
        }
        /// <summary>
        /// QuantitationDetails_ID is also one of the three parts of the key built by Reference.
        /// </summary>
        public override int QuantitationDetails_ID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_ID.ID] = value; }
        }
        public override int QuantitationDetails_IonDetailsID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_IONDETAILS_ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_IONDETAILS_ID.ID] = value; }
        }
        public override int QuantitationDetails_MethodID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_METHODID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_METHODID.ID] = value; }
        }
        public override int QuantitationDetails_CompoundTypeID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_COMPOUNDTYPE_ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_COMPOUNDTYPE_ID.ID] = value; }
        }
        /// <summary>
        /// A bool getter unboxes the entry, so it needs a boxed bool. A stored int such as 0 or 1
        /// would throw InvalidCastException, not convert.
        /// </summary>
        public override bool QuantitationDetails_UseRRT
        {
            get { return (bool)dataEntries[COL_QUANTITATIONDETAILS_USE_RRT.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_USE_RRT.ID] = value; }
        }
        public override float QuantitationDetails_RT
        {
            get { return (float)dataEntries[COL_QUANTITATIONDETAILS_RT.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_RT.ID] = value; }
        }
        public override float QuantitationDetails_RRT
        {
            get { return (float)dataEntries[COL_QUANTITATIONDETAILS_RRT.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_RRT.ID] = value; }
        }
        public override int QuantitationDetails_RRTRefID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_RRT_REF_ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_RRT_REF_ID.ID] = value; }
        }
        /// <summary>
        /// The IS1 to IS6 ID properties, IDs 20 to 25, each default to 0 and follow the same int
        /// unboxing rule.
        /// </summary>
        public override int QuantitationDetails_IS1ID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_IS1_ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_IS1_ID.ID] = value; }
        }
        public override int QuantitationDetails_IS2ID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_IS2_ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_IS2_ID.ID] = value; }
        }
        public override int QuantitationDetails_IS3ID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_IS3_ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_IS3_ID.ID] = value; }
        }
        public override int QuantitationDetails_IS4ID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_IS4_ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_IS4_ID.ID] = value; }
        }
        public override int QuantitationDetails_IS5ID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_IS5_ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_IS5_ID.ID] = value; }
        }
        public override int QuantitationDetails_IS6ID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_IS6_ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_IS6_ID.ID] = value; }
        }
        /// <summary>
        /// The five QuanIonDetails ID properties map to IDs 26 to 30, one property per column, with
        /// no shared logic between them.
        /// </summary>
        public override int QuantitationDetails_QuanIonDetails1ID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_QuanIonDetails1ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_QuanIonDetails1ID.ID] = value; }
        }
        public override int QuantitationDetails_QuanIonDetails2ID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_QuanIonDetails2ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_QuanIonDetails2ID.ID] = value; }
        }
        public override int QuantitationDetails_QuanIonDetails3ID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_QuanIonDetails3ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_QuanIonDetails3ID.ID] = value; }
        }
        public override int QuantitationDetails_QuanIonDetails4ID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_QuanIonDetails4ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_QuanIonDetails4ID.ID] = value; }
        }
        public override int QuantitationDetails_QuanIonDetails5ID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_QuanIonDetails5ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_QuanIonDetails5ID.ID] = value; }
        }
        public override int QuantitationDetails_CalRefID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_CAL_REF_ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_CAL_REF_ID.ID] = value; }
        }
        public override float QuantitationDetails_MassWindow
        {
            get { return (float)dataEntries[COL_QUANTITATIONDETAILS_MASS_WINDOW.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_MASS_WINDOW.ID] = value; }
        }
        /// <summary>
        /// QuanIonDetails_ID is also one of the three parts of the key built by Reference.
        /// </summary>
        public override int QuanIonDetails_ID
        {
            get { return (int)dataEntries[COL_QUANIONDETAILS_ID.ID]; }
            set { dataEntries[COL_QUANIONDETAILS_ID.ID] = value; }
        }
        public override bool QuanIonDetails_Main
        {
            get { return (bool)dataEntries[COL_QUANIONDETAILS_MAIN.ID]; }
            set { dataEntries[COL_QUANIONDETAILS_MAIN.ID] = value; }
        }
        public override float QuanIonDetails_Ratio
        {
            get { return (float)dataEntries[COL_QUANIONDETAILS_RATIO.ID]; }
            set { dataEntries[COL_QUANIONDETAILS_RATIO.ID] = value; }
        }
        public override bool QuanIonDetails_UseInResponse
        {
            get { return (bool)dataEntries[COL_QUANIONDETAILS_USEINRESPONSE.ID]; }
            set { dataEntries[COL_QUANIONDETAILS_USEINRESPONSE.ID] = value; }
        }


        /// <summary>
        /// Calls the base generic CreateEntries with MRMColumnIDToSource as the type argument, so
        /// entry creation is based on this file's column class.
        /// </summary>
        protected override void CreateEntries() {
            base.CreateEntries<MRMColumnIDToSource>();
        }

        public override int Reference() {
            // The order of the parts matters: QuantitationDetails_ID, then QuanIonDetails_ID, then
            // AcquisitionDetails_ID. Swapping two of them gives a different string for the same
            // row. Each part goes through an int getter, so this line throws if any of the three
            // entries is null or is not a boxed int.
            string key = this.QuantitationDetails_ID.ToString() + "," + this.QuanIonDetails_ID.ToString() + "," + this.AcquisitionDetails_ID.ToString();

            // String.GetHashCode is not guaranteed stable across processes or .NET versions, so
            // this key is only meaningful within one running process. The three IDs are
            // joined with commas: for QuantitationDetails_ID 12, QuanIonDetails_ID 3 and
            // AcquisitionDetails_ID 45 the string is "12,3,45". Hash collisions can still give
            // two rows the same key.
            return key.GetHashCode();
        }
    }
}

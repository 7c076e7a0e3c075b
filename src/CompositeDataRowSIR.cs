/*
 * Represents one row of a joined SIR query that combines acquisition, compound,
 * quantitation-details and quan-ion columns. Each static SIRColumnIDToSource pairs an index into
 * dataEntries with the SQL source text and a default value, and adds itself to the binding list as
 * it is built. GetSqlSelectColumns joins those sources into the SELECT column list, and GetOrderBy
 * sorts by compound name and then by ion details id. The overriding properties read and write
 * dataEntries at each binding's index, two of them have no column and ignore writes, and Reference
 * hashes three ids to identify a row.
 */
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
    public class CompositeDataRowSIR : CompositeBaseDataRow
    {
        /// <summary>
        /// Each constructed instance appends itself to columnBindings, so creating one anywhere,
        /// not only in the fields below, adds another column to the GetSqlSelectColumns output.
        /// </summary>
        public class SIRColumnIDToSource : ColumnIDToSource<SIRColumnIDToSource>
        {
            public SIRColumnIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal) 
            {
                // Because registration happens in the constructor, the list follows construction
                // order, and C# runs the static field initializers below in textual order, so the
                // SELECT columns come out in declared order with ID 0 first.
                columnBindings.Add(this);
            }
        }

        /// <summary>
        /// The first argument is the index into dataEntries used by the matching property, the
        /// second is SQL text placed verbatim in the SELECT list, and the third is the default. IDs
        /// run 0 to 35 with no gaps or repeats; two bindings with the same ID would make their
        /// properties share one entry.
        /// </summary>
        public static SIRColumnIDToSource COL_ACQUISITIONDETAILS_ID = new SIRColumnIDToSource(0, "SIRIonDetailsView.AcquisitionDetailsID", 0);
        /// <summary>
        /// Each default is boxed with the same type its property casts to: 0.0f for float, 0 for
        /// int, false for bool and "" for string. Unboxing with (float) throws InvalidCastException
        /// on a boxed int, so the literal type has to match.
        /// </summary>
        public static SIRColumnIDToSource COL_ACQUISITIONDETAILS_MASS = new SIRColumnIDToSource(1, "SIRIonDetailsView.Mass", 0.0f);
        /// <summary>
        /// Some sources are bare names such as CV rather than View.Column; each is emitted exactly
        /// as written, and no table prefix is added.
        /// </summary>
        public static SIRColumnIDToSource COL_ACQUISITIONDETAILS_CV = new SIRColumnIDToSource(2, "CV", 0);
        public static SIRColumnIDToSource COL_IONDETAILS_IONMODE_ID = new SIRColumnIDToSource(3, "IonModeID", 0);
        public static SIRColumnIDToSource COL_COMPOUND_ID = new SIRColumnIDToSource(4, "Compound.CompoundID", 0);
        /// <summary>
        /// The name source is also the first key in GetOrderBy.
        /// </summary>
        public static SIRColumnIDToSource COL_COMPOUND_NAME = new SIRColumnIDToSource(5, "Compound.Name", "");
        public static SIRColumnIDToSource COL_COMPOUND_FORMULA = new SIRColumnIDToSource(6, "Compound.Formula", "");
        /// <summary>
        /// Compound mass is kept as text with a "" default, whereas the acquisition mass above is a
        /// float.
        /// </summary>
        public static SIRColumnIDToSource COL_COMPOUND_MASS = new SIRColumnIDToSource(7, "Compound.Mass", "");
        public static SIRColumnIDToSource COL_COMPOUND_CAS = new SIRColumnIDToSource(8, "Compound.Cas", "");
        public static SIRColumnIDToSource COL_COMPOUND_INFO = new SIRColumnIDToSource(9, "Compound.Info", "");
        public static SIRColumnIDToSource COL_COMPOUND_STRUCTURE = new SIRColumnIDToSource(10, "Compound.Structure", "");
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_ID = new SIRColumnIDToSource(11, "QuantitationDetailsID", 0);
        /// <summary>
        /// This source is the second ORDER BY key, so it breaks ties between rows that share a
        /// compound name.
        /// </summary>
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_IONDETAILS_ID = new SIRColumnIDToSource(12, "SIRIonDetailsView.IonDetailsID", 0);
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_COMPOUNDTYPE_ID = new SIRColumnIDToSource(13, "CompoundTypeID", 0);
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_USE_RRT = new SIRColumnIDToSource(14, "UseRRT", false);
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_RRT = new SIRColumnIDToSource(15, "RRT", 0.0f);
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_RT = new SIRColumnIDToSource(16, "RT", 0.0f);
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_RRT_REF_ID = new SIRColumnIDToSource(17, "RRTRefID", 0);
        /// <summary>
        /// The six IS id slots take IDs 18 to 23, and each has its own property that reads only its
        /// own index.
        /// </summary>
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_IS1_ID = new SIRColumnIDToSource(18, "IS1ID", 0);
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_IS2_ID = new SIRColumnIDToSource(19, "IS2ID", 0);
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_IS3_ID = new SIRColumnIDToSource(20, "IS3ID", 0);
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_IS4_ID = new SIRColumnIDToSource(21, "IS4ID", 0);
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_IS5_ID = new SIRColumnIDToSource(22, "IS5ID", 0);
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_IS6_ID = new SIRColumnIDToSource(23, "IS6ID", 0);
        /// <summary>
        /// The five QuanIonDetails id slots take IDs 24 to 28.
        /// </summary>
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_QuanIonDetails1ID = new SIRColumnIDToSource(24, "QuanIonDetails1ID", 0);
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_QuanIonDetails2ID = new SIRColumnIDToSource(25, "QuanIonDetails2ID", 0);
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_QuanIonDetails3ID = new SIRColumnIDToSource(26, "QuanIonDetails3ID", 0);
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_QuanIonDetails4ID = new SIRColumnIDToSource(27, "QuanIonDetails4ID", 0);
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_QuanIonDetails5ID = new SIRColumnIDToSource(28, "QuanIonDetails5ID", 0);
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_CAL_REF_ID = new SIRColumnIDToSource(29, "CalRefID", 0);
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_MASS_WINDOW = new SIRColumnIDToSource(30, "MassWindow", 0.0f);
        /// <summary>
        /// This binding is grouped with the quantitation columns, but its source is
        /// QuanIonView.MethodID; it backs QuantitationDetails_MethodID.
        /// </summary>
        public static SIRColumnIDToSource COL_QUANTITATIONDETAILS_METHODID = new SIRColumnIDToSource(31, "QuanIonView.MethodID", 0);

        /// <summary>
        /// The last four bindings, IDs 32 to 35, come from QuanIonView, which brings the list to 36
        /// bindings.
        /// </summary>
        public static SIRColumnIDToSource COL_QUANIONDETAILS_ID = new SIRColumnIDToSource(32, "QuanIonView.QuanIonDetailsID", 0);
        public static SIRColumnIDToSource COL_QUANIONDETAILS_MAIN = new SIRColumnIDToSource(33, "QuanIonView.Main", false);
        public static SIRColumnIDToSource COL_QUANIONDETAILS_RATIO = new SIRColumnIDToSource(34, "QuanIonView.Ratio", 0.0f);
        public static SIRColumnIDToSource COL_QUANIONDETAILS_USEINRESPONSE = new SIRColumnIDToSource(35, "QuanIonView.UseInResponse", false);


        #region QUERY_METHODS
        public static string GetSqlSelectColumns()
        {
            string fullList = "";
            // Example: with sources A and B the loop builds "A, B, " and the trim below leaves "A,
            // B". For this class that gives all 36 sources in ID order.
            foreach (SIRColumnIDToSource column in SIRColumnIDToSource.ColumnBindings)
            {
                fullList += column.SOURCE + ", ";
            }

            // With no bindings the list is empty and the "*" fallback below is used.
            if (fullList.Length >= 2)
                fullList = fullList.Remove(fullList.Length-2);      // clear out the last 2 characters with is the ", " in the last iteration

            // If every source were empty text, the trimmed string would also be empty, and "*" is
            // returned just as it is for an empty list.
            if (fullList.Length > 0) return fullList;

            return "*";
        }

        public static string GetOrderBy()
        {
            // Produces "ORDER BY Compound.Name ASC, SIRIonDetailsView.IonDetailsID ASC". Unlike
            // the Compound and Method rows, the name is compared here without UPPER.
            return "ORDER BY " + COL_COMPOUND_NAME.SOURCE + " ASC, " + COL_QUANTITATIONDETAILS_IONDETAILS_ID.SOURCE + " ASC";
        }
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Takes no arguments and sets nothing itself. Unlike the other row classes here, this
        /// class has no copy constructor.
        /// </summary>
        public CompositeDataRowSIR() { }
        #endregion

        #region OBJECTMETHODS - HELPER FUNCTIONS
        protected override void CreateEntries()
        {
            // Passes SIRColumnIDToSource as the type argument so that the base's generic
            // CreateEntries works with the SIR binding type rather than another row's.
            base.CreateEntries<SIRColumnIDToSource>();
        }

        /// <summary>
        /// Identity is the text of three ids joined with commas and then hashed, so 1,23,4 and
        /// 12,3,4 give different text; string hashes can still collide, so this is not a unique
        /// key.
        /// </summary>
        public override int Reference()
        {
            //combine QuantitationDetails_ID with QuanIonDetails_ID and AcquisitionDetails_ID
            return (QuantitationDetails_ID.ToString() + "," + QuanIonDetails_ID.ToString() + "," + AcquisitionDetails_ID.ToString()).GetHashCode();
        }
        #endregion

        #region DataRow implementation
        // Acquisition Details columns
        public override int AcquisitionDetails_ID
        {
            // Unboxes with (int), so a stored value of any other type, or null, throws instead of
            // being converted. The same holds for every cast getter below.
            get { return (int)dataEntries[COL_ACQUISITIONDETAILS_ID.ID]; }
            set { dataEntries[COL_ACQUISITIONDETAILS_ID.ID] = value; }
        }

        /// <summary>
        /// Parent mass comes from SIRIonDetailsView.Mass, which is the only acquisition mass this
        /// row stores.
        /// </summary>
        public override float AcquisitionDetails_ParentMass
        {
            get { return (float)dataEntries[COL_ACQUISITIONDETAILS_MASS.ID]; }
            set { dataEntries[COL_ACQUISITIONDETAILS_MASS.ID] = value; }
        }

        //not used
        public override float AcquisitionDetails_ProductMass
        {
            // There is no product-mass binding in this row, so the getter always returns 0 and the
            // empty setter drops any assignment.
            get { return 0; }
            set { }
        }

        public override int AcquisitionDetails_CV
        {
            get { return (int)dataEntries[COL_ACQUISITIONDETAILS_CV.ID]; }
            set { dataEntries[COL_ACQUISITIONDETAILS_CV.ID] = value; }
        }

        //not used
        public override int AcquisitionDetails_CE
        {
            // CE has no binding either: reads give 0 and writes are discarded.
            get { return 0; }
            set { }
        }

        public override int IonDetails_IonModeID
        {
            get { return (int)dataEntries[COL_IONDETAILS_IONMODE_ID.ID]; }
            set { dataEntries[COL_IONDETAILS_IONMODE_ID.ID] = value; }
        }

        // Compound columns
        public override int Compound_ID
        {
            get { return (int)dataEntries[COL_COMPOUND_ID.ID]; }
            set { dataEntries[COL_COMPOUND_ID.ID] = value; }
        }

        public override string Compound_Name
        {
            // Using as string yields null instead of throwing when the entry is not a string, so
            // the text getters fail softly where the cast getters throw.
            get { return dataEntries[COL_COMPOUND_NAME.ID] as string; }
            set { dataEntries[COL_COMPOUND_NAME.ID] = value; }
        }

        public override string Compound_Formula
        {
            get { return dataEntries[COL_COMPOUND_FORMULA.ID] as string; }
            set { dataEntries[COL_COMPOUND_FORMULA.ID] = value; }
        }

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
        // End Compound columns

        // Quantitation Details columns
        public override int QuantitationDetails_ID
        {
            // Changing this value, QuanIonDetails_ID or AcquisitionDetails_ID changes the hash
            // that Reference returns.
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_ID.ID] = value; }
        }

        public override int QuantitationDetails_IonDetailsID
        {
            get { return (int)dataEntries[COL_QUANTITATIONDETAILS_IONDETAILS_ID.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_IONDETAILS_ID.ID] = value; }
        }

        /// <summary>
        /// Reads index 31, which is the QuanIonView.MethodID binding.
        /// </summary>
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

        public override bool QuantitationDetails_UseRRT
        {
            // Unboxes to bool; the binding's default of false keeps the stored type consistent
            // with this cast.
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
            // The mass window is stored as a float with a 0.0f default.
            get { return (float)dataEntries[COL_QUANTITATIONDETAILS_MASS_WINDOW.ID]; }
            set { dataEntries[COL_QUANTITATIONDETAILS_MASS_WINDOW.ID] = value; }
        }
        // End Quantitation Details columns

        // Quan Ion Details columns
        public override int QuanIonDetails_ID
        {
            get { return (int)dataEntries[COL_QUANIONDETAILS_ID.ID]; }
            set { dataEntries[COL_QUANIONDETAILS_ID.ID] = value; }
        }

        public override bool QuanIonDetails_Main
        {
            // Main and UseInResponse are bools with false defaults, while Ratio between them is a
            // float.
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
        // End Quan Ion Details columns
        #endregion
    }
}

/*
 * Gives typed access to one joined row that combines ion details, the compound, its quantitation
 * RT and its MRM acquisition details. All of these values are held in the base row's dataEntries
 * by binding ID. Sixteen static bindings, IDs 0 to 15, pair each slot with a table-qualified
 * column source and a default. The nested type adds each binding to its list as it is built, and
 * the static select list, CreateEntries and the getters all rely on that one list and its IDs.
 * Every property overrides a member of IonDetailsBaseDataRow, so code written against the base
 * reads the same fields here.
 */
using System;

namespace CompoundDatabaseClassLibrary
{
    public class MRMIonDetailsDataRow : IonDetailsBaseDataRow
    {
        public static String GetSqlSelectColumns()
        {
            // The list holds table-qualified names such as IonDetails.IonDetailsID, so the query
            // it goes into needs those tables or aliases in its FROM clause.
            return GetSqlSelectColumns<MRMIonDetailsColumnIDToSource>();
        }
        
        public static String GetOrderBy()
        {
            // Unlike the acquisition row, ASC is spelled out and a trailing space follows, so more
            // SQL can be appended directly; IDs 7, 2, 9 come back as 2, 7, 9.
            return "ORDER BY " + COL_IONDETAILS_ID.SOURCE + " ASC ";
        }

        public override int IonDetails_ID
        {
            get
            {
                // IonDetails_ID sits at slot 1, not 0, because slot 0 belongs to the acquisition
                // details ID; the property order here is not the slot order.
                return (int) dataEntries[COL_IONDETAILS_ID.ID];
            }

            set
            {
                dataEntries[COL_IONDETAILS_ID.ID] = value;
            }
        }

        public override int IonMode_ID
        {
            get
            {
                return (int) dataEntries[COL_IONMODE_ID.ID];
            }

            set
            {
                dataEntries[COL_IONMODE_ID.ID] = value;
            }
        }

        public override int ModeType
        {
            get
            {
                return (int) dataEntries[COL_MODETYPE.ID];
            }

            set
            {
                dataEntries[COL_MODETYPE.ID] = value;
            }
        }

        public override int Compound_ID
        {
            get
            {
                return (int) dataEntries[COL_COMPOUND_ID.ID];
            }

            set
            {
                dataEntries[COL_COMPOUND_ID.ID] = value;
            }
        }

        public override String Compound_Name
        {
            get
            {
                // The as cast gives null instead of throwing when the slot holds something other
                // than a string, so callers can see null even though the default is an empty
                // string.
                return dataEntries[COL_NAME.ID] as String;
            }

            set
            {
                dataEntries[COL_NAME.ID] = value;
            }
        }

        public override String Compound_Formula
        {
            get
            {
                return dataEntries[COL_FORMULA.ID] as String;
            }

            set
            {
                dataEntries[COL_FORMULA.ID] = value;
            }
        }

        public override String Compound_Mass
        {
            get
            {
                // The compound mass is held as text with an empty-string default, unlike the float
                // parent and product masses below, so it needs parsing before any arithmetic.
                return dataEntries[COL_MASS.ID] as String;
            }

            set
            {
                dataEntries[COL_MASS.ID] = value;
            }
        }

        public override String Compound_CAS
        {
            get
            {
                return dataEntries[COL_CAS.ID] as String;
            }

            set
            {
                dataEntries[COL_CAS.ID] = value;
            }
        }

        public override String Compound_Info
        {
            get
            {
                return dataEntries[COL_INFO.ID] as String;
            }

            set
            {
                dataEntries[COL_INFO.ID] = value;
            }
        }

        public override String Compound_Structure
        {
            get
            {
                return dataEntries[COL_STRUCTURE.ID] as String;
            }

            set
            {
                dataEntries[COL_STRUCTURE.ID] = value;
            }
        }
        public override float QuantitationDetails_RT
        {
            get
            {
                // This value comes from the RT column of QuantitationDetails and must sit in the
                // slot as a boxed float; 0.0f is its default.
                return (float) dataEntries[COL_QUANTITATIONDETAILS_RT.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_RT.ID] = value;
            }
        }

        public override int AcquisitionDetails_ID
        {
            get
            {
                return  (int) dataEntries[COL_ACQUISITIONDETAILS_ID.ID];
            }

            set
            {
                dataEntries[COL_ACQUISITIONDETAILS_ID.ID] = value;
            }
        }

        public override float AcquisitionDetails_ProductMass
        {
            get
            {
                return (float) dataEntries[COL_ACQUISITIONDETAILS_PRODUCTMASS.ID];
            }

            set
            {
                dataEntries[COL_ACQUISITIONDETAILS_PRODUCTMASS.ID] = value;
            }
        }

        public override float AcquisitionDetails_ParentMass
        {
            get
            {
                return (float) dataEntries[COL_ACQUISITIONDETAILS_PARENTMASS.ID];
            }

            set
            {
                dataEntries[COL_ACQUISITIONDETAILS_PARENTMASS.ID] = value;
            }
        }

        public override int AcquisitionDetails_CV
        {
            get
            {
                return (int) dataEntries[COL_ACQUISITIONDETAILS_CV.ID];
            }

            set
            {
                dataEntries[COL_ACQUISITIONDETAILS_CV.ID] = value;
            }
        }

        public override int AcquisitionDetails_CE
        {
            get
            {
                return (int) dataEntries[COL_ACQUISITIONDETAILS_CE.ID];
            }

            set
            {
                dataEntries[COL_ACQUISITIONDETAILS_CE.ID] = value;
            }
        }

        public MRMIonDetailsDataRow() : base()
        {
        }

        protected override void CreateEntries()
        {
            CreateEntries<MRMIonDetailsColumnIDToSource>();
        }

        public override int Reference()
        {
            // The reference is the acquisition details ID, not IonDetails_ID, so rows for
            // different ions that share one acquisition record return the same value.
            return AcquisitionDetails_ID;
        }

        public class MRMIonDetailsColumnIDToSource: ColumnIDToSource<MRMIonDetailsColumnIDToSource>
        {
            public MRMIonDetailsColumnIDToSource(int id, String source, Object defaultVal) : base(id, source, defaultVal)
            {
                // Each binding is added as it is constructed, so the static fields below must keep
                // distinct IDs; the select list follows their textual order.
                columnBindings.Add(this);
            }
        }

        /// <summary>
        /// Column sources carry table names such as MrmAcquisitionDetails and Compound as prefixes,
        /// which tells apart same-named columns from different tables in a joined query.
        /// </summary>
        public static MRMIonDetailsColumnIDToSource COL_ACQUISITIONDETAILS_ID = new MRMIonDetailsColumnIDToSource(0, "MrmAcquisitionDetails.AcquisitionDetailsID", 0);
        public static MRMIonDetailsColumnIDToSource COL_IONDETAILS_ID = new MRMIonDetailsColumnIDToSource(1, "IonDetails.IonDetailsID", 0);
        public static MRMIonDetailsColumnIDToSource COL_IONMODE_ID = new MRMIonDetailsColumnIDToSource(2, "IonDetails.IonModeID", 0);
        public static MRMIonDetailsColumnIDToSource COL_MODETYPE = new MRMIonDetailsColumnIDToSource(3, "IonDetails.Type", 0);
        public static MRMIonDetailsColumnIDToSource COL_COMPOUND_ID = new MRMIonDetailsColumnIDToSource(4, "Compound.CompoundID", 0);
        /// <summary>
        /// String columns default to an empty string, while numeric ones default to a boxed 0 or
        /// 0.0f that matches their getter's cast.
        /// </summary>
        public static MRMIonDetailsColumnIDToSource COL_NAME = new MRMIonDetailsColumnIDToSource(5, "Compound.Name", "");
        public static MRMIonDetailsColumnIDToSource COL_FORMULA = new MRMIonDetailsColumnIDToSource(6, "Compound.Formula", "");
        public static MRMIonDetailsColumnIDToSource COL_MASS = new MRMIonDetailsColumnIDToSource(7, "Compound.Mass", "");
        public static MRMIonDetailsColumnIDToSource COL_CAS = new MRMIonDetailsColumnIDToSource(8, "Compound.CAS", "");
        public static MRMIonDetailsColumnIDToSource COL_INFO = new MRMIonDetailsColumnIDToSource(9, "Compound.Info", "");
        public static MRMIonDetailsColumnIDToSource COL_STRUCTURE = new MRMIonDetailsColumnIDToSource(10, "Compound.Structure", "");
        /// <summary>
        /// RT is the only QuantitationDetails column here; its float default must stay 0.0f so the
        /// float getter can unbox it.
        /// </summary>
        public static MRMIonDetailsColumnIDToSource COL_QUANTITATIONDETAILS_RT = new MRMIonDetailsColumnIDToSource(11, "QuantitationDetails.RT", 0.0f);
        public static MRMIonDetailsColumnIDToSource COL_ACQUISITIONDETAILS_PARENTMASS = new MRMIonDetailsColumnIDToSource(12, "MrmAcquisitionDetails.ParentMass", 0.0f);
        public static MRMIonDetailsColumnIDToSource COL_ACQUISITIONDETAILS_PRODUCTMASS = new MRMIonDetailsColumnIDToSource(13, "MrmAcquisitionDetails.ProductMass", 0.0f);
        public static MRMIonDetailsColumnIDToSource COL_ACQUISITIONDETAILS_CV = new MRMIonDetailsColumnIDToSource(14, "MrmAcquisitionDetails.CV", 0);
        public static MRMIonDetailsColumnIDToSource COL_ACQUISITIONDETAILS_CE = new MRMIonDetailsColumnIDToSource(15, "MrmAcquisitionDetails.CE", 0);
    }
}

/*
 * Gives typed access to one quantitation details row with twenty-four columns: method, ion details
 * and compound type IDs; retention settings; six IS IDs and a CalRefID; five quan ion detail IDs;
 * and a PPM flag with three window sizes. All values sit in the base row's dataEntries at the
 * binding's ID. Each getter unboxes to the exact type of that binding's default, so a slot filled
 * with another type fails on the next read. The nested binding type registers each static binding
 * as it is built. The select list, CreateEntries and ColumnBindings all read that one list.
 */
using ResourceClassLibrary;
using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
    public class QuantitationDetailsDataRow : DataRow
    {
        /// <summary>
        /// The list belongs to the generic base closed over QuantitationColumnIDToSource, so it is
        /// separate from the other rows' binding lists.
        /// </summary>
        public static List<QuantitationColumnIDToSource> ColumnBindings => ColumnIDToSource<QuantitationColumnIDToSource>.ColumnBindings;

        public static new String GetSqlSelectColumns()
        {
            // Declared new, so it hides DataRow's static GetSqlSelectColumns; a call made as
            // DataRow.GetSqlSelectColumns() gets the base version, not these columns.
            return GetSqlSelectColumns<QuantitationColumnIDToSource>();
        }

        public static String GetOrderBy()
        {
            // Sorts by the integer ID as a number.
            return "ORDER BY " + COL_QUANTITATIONDETAILS_ID.SOURCE;
        }

        public int QuantitationDetails_ID
        {
            get
            {
                // The ID must be a boxed int; Reference returns this property, so a wrong type in
                // this slot also breaks Reference.
                return (int) dataEntries[COL_QUANTITATIONDETAILS_ID.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_ID.ID] = value;
            }
        }

        public int QuantitationDetails_MethodID
        {
            // MethodID is an int slot, ID 1, that defaults to 0 like every ID column here.
            get
            {
                return  (int) dataEntries[COL_QUANTITATIONDETAILS_METHOD_ID.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_METHOD_ID.ID] = value;
            }
        }

        public int QuantitationDetails_IonDetailsID
        {
            get
            {
                // The ion details and compound type IDs are kept as plain ints; this class does no
                // lookup or range check on them.
                return  (int) dataEntries[COL_QUANTITATIONDETAILS_IONDETAILS_ID.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_IONDETAILS_ID.ID] = value;
            }
        }

        public int QuantitationDetails_CompoundTypeID
        {
            get
            {
                return  (int) dataEntries[COL_QUANTITATIONDETAILS_COMPOUNDTYPE_ID.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_COMPOUNDTYPE_ID.ID] = value;
            }
        }

        /// <summary>
        /// If UseRRT is set, RRT and RRTRefID are what matter; nothing in this class enforces that.
        /// </summary>
        public  bool QuantitationDetails_UseRRT
        {
            get
            {
                // A boxed bool is required; the default false reads back, but a stored 0 or 1
                // would throw.
                return (bool) dataEntries[COL_QUANTITATIONDETAILS_USE_RRT.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_USE_RRT.ID] = value;
            }
        }

        public float QuantitationDetails_RT
        {
            get
            {
                // RT is still held when UseRRT is set; nothing in this class clears it.
                return  (float) dataEntries[COL_QUANTITATIONDETAILS_RT.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_RT.ID] = value;
            }
        }

        public float QuantitationDetails_RRT
        {
            get
            {
                // The property setter already forces a float. The exact-type rule matters for the
                // 0.0f default and for values put into dataEntries by other code.
                return  (float) dataEntries[COL_QUANTITATIONDETAILS_RRT.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_RRT.ID] = value;
            }
        }

        public int QuantitationDetails_RRTRefID
        {
            get
            {
                // Only an integer reference is kept, with 0 as its default, so this class cannot
                // tell an unset reference from ID 0.
                return  (int) dataEntries[COL_QUANTITATIONDETAILS_RRT_REF_ID.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_RRT_REF_ID.ID] = value;
            }
        }
        
        public int QuantitationDetails_IS1ID
        {
            get
            {
                // IS1ID to IS6ID are six independent int slots, IDs 8 to 13. Each defaults to 0,
                // and none is checked against the others, so duplicates are stored as given.
                return  (int) dataEntries[COL_QUANTITATIONDETAILS_IS1_ID.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_IS1_ID.ID] = value;
            }
        }
        
        public int QuantitationDetails_IS2ID
        {
            get
            {
                return  (int) dataEntries[COL_QUANTITATIONDETAILS_IS2_ID.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_IS2_ID.ID] = value;
            }
        }
        
        public int QuantitationDetails_IS3ID
        {
            get
            {
                return  (int) dataEntries[COL_QUANTITATIONDETAILS_IS3_ID.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_IS3_ID.ID] = value;
            }
        }
        
        public int QuantitationDetails_IS4ID
        {
            get
            {
                return  (int) dataEntries[COL_QUANTITATIONDETAILS_IS4_ID.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_IS4_ID.ID] = value;
            }
        }
        
        public int QuantitationDetails_IS5ID
        {
            get
            {
                return  (int) dataEntries[COL_QUANTITATIONDETAILS_IS5_ID.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_IS5_ID.ID] = value;
            }
        }
        
        public int QuantitationDetails_IS6ID
        {
            get
            {
                return  (int) dataEntries[COL_QUANTITATIONDETAILS_IS6_ID.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_IS6_ID.ID] = value;
            }
        }
        
        public int QuantitationDetails_CalRefID
        {
            get
            {
                // CalRefID sits at slot 14, between the IS IDs and the quan ion IDs; its getter
                // and its binding must keep pointing at the same ID.
                return  (int) dataEntries[COL_QUANTITATIONDETAILS_CAL_REF_ID.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_CAL_REF_ID.ID] = value;
            }
        }

        public int QuanIonDetails_ID1
        {
            get
            {
                // QuanIonDetails_ID1 to ID5 use slots 15 to 19 and map to columns
                // QuanIonDetails1ID to QuanIonDetails5ID, so the property suffix and the column
                // number match.
                return  (int) dataEntries[COL_QUANIONDETAILS_ID1.ID];
            }

            set
            {
                dataEntries[COL_QUANIONDETAILS_ID1.ID] = value;
            }
        }
        
        public int QuanIonDetails_ID2
        {
            get
            {
                return  (int) dataEntries[COL_QUANIONDETAILS_ID2.ID];
            }

            set
            {
                dataEntries[COL_QUANIONDETAILS_ID2.ID] = value;
            }
        }
        
        public int QuanIonDetails_ID3
        {
            get
            {
                return  (int) dataEntries[COL_QUANIONDETAILS_ID3.ID];
            }

            set
            {
                dataEntries[COL_QUANIONDETAILS_ID3.ID] = value;
            }
        }
        
        public int QuanIonDetails_ID4
        {
            get
            {
                return  (int) dataEntries[COL_QUANIONDETAILS_ID4.ID];
            }

            set
            {
                dataEntries[COL_QUANIONDETAILS_ID4.ID] = value;
            }
        }
        
        public int QuanIonDetails_ID5
        {
            get
            {
                return  (int) dataEntries[COL_QUANIONDETAILS_ID5.ID];
            }

            set
            {
                dataEntries[COL_QUANIONDETAILS_ID5.ID] = value;
            }
        }
        
        public bool QuantitationDetails_UsePPM
        {
            get
            {
                // The PPM flag is a boxed bool that defaults to false; this class keeps it beside
                // MassWindow without linking the two.
                return (bool) dataEntries[COL_QUANTITATIONDETAILS_USE_PPM.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_USE_PPM.ID] = value;
            }
        }

        public float QuantitationDetails_MassWindow
        {
            get
            {
                // The mass, acquisition and integration windows are float slots 21 to 23, each
                // defaulting to 0.0f.
                return  (float) dataEntries[COL_QUANTITATIONDETAILS_MASS_WINDOW.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_MASS_WINDOW.ID] = value;
            }
        }

        public float QuantitationDetails_AcquisitionWindow
        {
            get
            {
                return  (float) dataEntries[COL_QUANTITATIONDETAILS_ACQUISITION_WINDOW.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_ACQUISITION_WINDOW.ID] = value;
            }
        }

        public float QuantitationDetails_IntegrationWindow
        {
            get
            {
                return  (float) dataEntries[COL_QUANTITATIONDETAILS_INTEGRATION_WINDOW.ID];
            }

            set
            {
                dataEntries[COL_QUANTITATIONDETAILS_INTEGRATION_WINDOW.ID] = value;
            }
        }

        protected override void CreateEntries()
        {
            // Passes this row's binding type so that dataEntries is built from the same bindings
            // whose IDs the getters use.
            CreateEntries<QuantitationColumnIDToSource>();
        }

        public override int Reference()
        {
            // The reference is the row's own QuantitationDetails_ID, so it is 0 while that slot
            // still holds its default.
            return QuantitationDetails_ID;
        }

        public class QuantitationColumnIDToSource: ColumnIDToSource<QuantitationColumnIDToSource>
        {
            public QuantitationColumnIDToSource(int id, String source, Object defaultVal) : base(id, source, defaultVal)
            {
                // Appending in the constructor means the static fields below build the list in
                // textual order, which here matches IDs 0 to 23.
                columnBindings.Add(this);
            }
        }

        /// <summary>
        /// Source names are bare column names with no table prefix, unlike the MRM ion row, so they
        /// resolve only where each name is unambiguous in the query's FROM clause.
        /// </summary>
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_ID = new QuantitationColumnIDToSource(0, "QuantitationDetailsID", 0);
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_METHOD_ID = new QuantitationColumnIDToSource(1, "MethodID", 0);
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_IONDETAILS_ID = new QuantitationColumnIDToSource(2, "IonDetailsID", 0);
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_COMPOUNDTYPE_ID = new QuantitationColumnIDToSource(3, "CompoundTypeID", 0);
        /// <summary>
        /// Bool columns default to false and float columns to 0.0f, each matching the cast in its
        /// getter; a default of 0 on a float column would make its getter throw.
        /// </summary>
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_USE_RRT = new QuantitationColumnIDToSource(4, "UseRRT", false);
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_RT = new QuantitationColumnIDToSource(5, "RT", 0.0f);
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_RRT = new QuantitationColumnIDToSource(6, "RRT", 0.0f);
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_RRT_REF_ID = new QuantitationColumnIDToSource(7, "RRTRefID", 0);
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_IS1_ID = new QuantitationColumnIDToSource(8, "IS1ID", 0);
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_IS2_ID = new QuantitationColumnIDToSource(9, "IS2ID", 0);
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_IS3_ID = new QuantitationColumnIDToSource(10, "IS3ID", 0);
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_IS4_ID = new QuantitationColumnIDToSource(11, "IS4ID", 0);
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_IS5_ID = new QuantitationColumnIDToSource(12, "IS5ID", 0);
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_IS6_ID = new QuantitationColumnIDToSource(13, "IS6ID", 0);
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_CAL_REF_ID = new QuantitationColumnIDToSource(14, "CalRefID", 0);
        /// <summary>
        /// The column names put the digit before the ID suffix, as in QuanIonDetails1ID, while the
        /// binding names put it after, as in COL_QUANIONDETAILS_ID1.
        /// </summary>
        public static QuantitationColumnIDToSource COL_QUANIONDETAILS_ID1 = new QuantitationColumnIDToSource(15, "QuanIonDetails1ID", 0);
        public static QuantitationColumnIDToSource COL_QUANIONDETAILS_ID2 = new QuantitationColumnIDToSource(16, "QuanIonDetails2ID", 0);
        public static QuantitationColumnIDToSource COL_QUANIONDETAILS_ID3 = new QuantitationColumnIDToSource(17, "QuanIonDetails3ID", 0);
        public static QuantitationColumnIDToSource COL_QUANIONDETAILS_ID4 = new QuantitationColumnIDToSource(18, "QuanIonDetails4ID", 0);
        public static QuantitationColumnIDToSource COL_QUANIONDETAILS_ID5 = new QuantitationColumnIDToSource(19, "QuanIonDetails5ID", 0);
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_USE_PPM = new QuantitationColumnIDToSource(20, "UsePPM", false);
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_MASS_WINDOW = new QuantitationColumnIDToSource(21, "MassWindow", 0.0f);
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_ACQUISITION_WINDOW = new QuantitationColumnIDToSource(22, "AcquisitionWindow", 0.0f);
        /// <summary>
        /// This is the last binding; a new column takes ID 24 and needs a matching property and a
        /// default of its getter's type.
        /// </summary>
        public static QuantitationColumnIDToSource COL_QUANTITATIONDETAILS_INTEGRATION_WINDOW = new QuantitationColumnIDToSource(23, "IntegrationWindow", 0.0f);
    }
}

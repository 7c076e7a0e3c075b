/*
 * Gives typed access to one quantitation ion row: an ID, two flags, a ratio and the acquisition
 * details ID it points to. All of these are stored in the base row's dataEntries by binding ID.
 * Five static bindings supply the slot IDs, column names and defaults. The nested binding type
 * collects them into the list that the select columns, CreateEntries and ColumnBindings read.
 */
using ResourceClassLibrary;
using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// Typed row for a quantitation ion entry. Its static GetSqlSelectColumns is declared new, so
    /// it hides the base DataRow version; callers must go through this type to get these columns.
    /// </summary>
    public class QuanIonDetailsDataRow : DataRow
    {
        /// <summary>
        /// Reads the list of the generic base closed over QuanIonDetailsIDToSource, which is kept
        /// apart from other row types' lists.
        /// </summary>
        public static List<QuanIonDetailsIDToSource> ColumnBindings => ColumnIDToSource<QuanIonDetailsIDToSource>.ColumnBindings;

        public static new String GetSqlSelectColumns()
        {
            return GetSqlSelectColumns<QuanIonDetailsIDToSource>();
        }

        public static String GetOrderBy()
        {
            // As in the other rows, the integer ID column sorts as a number.
            return "ORDER BY " + COL_QUANION_DETAILS_ID.SOURCE;
        }

        public int QuanIonDetailsID
        {
            get
            {
                return (int) dataEntries[COL_QUANION_DETAILS_ID.ID];
            }

            set
            {
                dataEntries[COL_QUANION_DETAILS_ID.ID] = value;
            }
        }
        
        public bool Main
        {
            get
            {
                // Unboxes to bool, so the slot must hold a boxed bool; the default false satisfies
                // that, while a stored 0 or 1 would throw.
                return  (bool) dataEntries[COL_MAIN.ID];
            }

            set
            {
                dataEntries[COL_MAIN.ID] = value;
            }
        }
        
        public float Ratio
        {
            get
            {
                // Needs exactly a boxed float; the 0.0f default reads back, but a boxed double
                // would not.
                return  (float) dataEntries[COL_RATIO.ID];
            }

            set
            {
                dataEntries[COL_RATIO.ID] = value;
            }
        }
        
        public bool UseInResponse
        {
            get
            {
                return (bool) dataEntries[COL_USEINRESPONSE.ID];
            }

            set
            {
                dataEntries[COL_USEINRESPONSE.ID] = value;
            }
        }
        
        public int AcquisitionDetailsID
        {
            get
            {
                // Holds the ID of the acquisition details this ion row points to; Reference does
                // not use it.
                return  (int) dataEntries[COL_ACQUISITION_DETAILS.ID];
            }

            set
            {
                dataEntries[COL_ACQUISITION_DETAILS.ID] = value;
            }
        }

        public QuanIonDetailsDataRow() : base()
        {
        }

        protected override void CreateEntries()
        {
            CreateEntries<QuanIonDetailsIDToSource>();
        }

        public override int Reference()
        {
            // The reference is this row's own ID, unlike the MRM ion row, which returns its
            // acquisition details ID.
            return QuanIonDetailsID;
        }

        public class QuanIonDetailsIDToSource: ColumnIDToSource<QuanIonDetailsIDToSource>
        {
            public QuanIonDetailsIDToSource(int id, String source, Object defaultVal) : base(id, source, defaultVal)
            {
                // Each binding is appended when constructed, so the fields below define the column
                // list in textual order and must keep distinct IDs.
                columnBindings.Add(this);
            }
        }

        public static QuanIonDetailsIDToSource COL_QUANION_DETAILS_ID = new QuanIonDetailsIDToSource(0, "QuanIonDetailsID", 0);
        /// <summary>
        /// Both bool columns default to false, which matches their getters' bool unboxing.
        /// </summary>
        public static QuanIonDetailsIDToSource COL_MAIN = new QuanIonDetailsIDToSource(1, "Main", false);
        public static QuanIonDetailsIDToSource COL_RATIO = new QuanIonDetailsIDToSource(2, "Ratio", 0.0f);
        public static QuanIonDetailsIDToSource COL_USEINRESPONSE = new QuanIonDetailsIDToSource(3, "UseInResponse", false);
        public static QuanIonDetailsIDToSource COL_ACQUISITION_DETAILS = new QuanIonDetailsIDToSource(4, "AcquisitionDetailsID", 0);
    }
}

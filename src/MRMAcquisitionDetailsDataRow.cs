/*
 * Gives typed access to one row of acquisition details. The values live in the base row's
 * dataEntries, indexed by binding ID. Five static bindings each pair an ID with a column source
 * name and a default. The nested binding type registers each binding in its list as it is built.
 * GetSqlSelectColumns, CreateEntries and ColumnBindings all work from that list by passing the
 * nested type to the generic base. Only the ID ties a property to its slot, not the property's
 * name.
 */
using ResourceClassLibrary;
using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
    public class MRMAcquisitionDetailsDataRow : AcquisitionDetailsBaseDataRow
    {
        public static String GetSqlSelectColumns()
        {
            // The type argument picks this row's binding list; passing another row's binding type
            // would select that row's columns instead.
            return GetSqlSelectColumns<MRMAcquisitionDetailsIDToSource>();
        }

        /// <summary>
        /// Sorts by the ID as a number.
        /// </summary>
        public static String GetOrderBy()
        {
            return "ORDER BY " + COL_ACQUISITIONDETAILS_ID.SOURCE;
        }

        public override int AcquisitionDetails_ID
        {
            get
            {
                // The cast unboxes, so the slot must hold a boxed int; a boxed long, a double or
                // null in this slot makes the getter throw.
                return  (int) dataEntries[COL_ACQUISITIONDETAILS_ID.ID];
            }

            set
            {
                dataEntries[COL_ACQUISITIONDETAILS_ID.ID] = value;
            }
        }

        public override float AcquisitionDetails_ParentMass
        {
            get
            {
                // Unboxing needs an exact float, so the default 0.0f reads back, but a double such
                // as 1.5 stored in this slot would throw.
                return (float) dataEntries[COL_ACQUISITIONDETAILS_PARENTMASS.ID];
            }

            set
            {
                dataEntries[COL_ACQUISITIONDETAILS_PARENTMASS.ID] = value;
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

        public MRMAcquisitionDetailsDataRow() : base()
        {
        }

        protected override void CreateEntries()
        {
            // The getters index dataEntries by binding ID, so two bindings sharing an ID would
            // make two properties share one slot.
            CreateEntries<MRMAcquisitionDetailsIDToSource>();
        }

        public override int Reference()
        {
            return AcquisitionDetails_ID;
        }

        public class MRMAcquisitionDetailsIDToSource: ColumnIDToSource<MRMAcquisitionDetailsIDToSource>
        {
            public MRMAcquisitionDetailsIDToSource(int id, String source, Object defaultVal) : base(id, source, defaultVal)
            {
                // Registering in the constructor means every binding built becomes a column, in
                // the textual order of the static fields below.
                columnBindings.Add(this);
            }
        }

        public static MRMAcquisitionDetailsIDToSource COL_ACQUISITIONDETAILS_ID = new MRMAcquisitionDetailsIDToSource(0, "AcquisitionDetailsID", 0);
        /// <summary>
        /// The default is 0.0f, not 0, because the float getter unboxes; a boxed int left in this
        /// slot would throw when read.
        /// </summary>
        public static MRMAcquisitionDetailsIDToSource COL_ACQUISITIONDETAILS_PARENTMASS = new MRMAcquisitionDetailsIDToSource(1, "ParentMass", 0.0f);
        public static MRMAcquisitionDetailsIDToSource COL_ACQUISITIONDETAILS_PRODUCTMASS = new MRMAcquisitionDetailsIDToSource(2, "ProductMass", 0.0f);
        public static MRMAcquisitionDetailsIDToSource COL_ACQUISITIONDETAILS_CV = new MRMAcquisitionDetailsIDToSource(3, "CV", 0);
        public static MRMAcquisitionDetailsIDToSource COL_ACQUISITIONDETAILS_CE = new MRMAcquisitionDetailsIDToSource(4, "CE", 0);
        
        public static List<MRMAcquisitionDetailsIDToSource> ColumnBindings => ColumnIDToSource<MRMAcquisitionDetailsIDToSource>.ColumnBindings;
    }
}

/*
 * Maps an eleven-column method record onto DataRow storage. Static MethodColumnIDToSource bindings
 * register themselves in declaration order, ColumnBindings exposes that list, and
 * GetSqlSelectColumns hands the binding type to the generic base helper. Most properties index
 * dataEntries directly; GUID converts between the stored text and a Guid. Reference returns
 * MethodID.
 */
using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
    public class MethodsDataRow : DataRow
    {
        public class MethodColumnIDToSource : ColumnIDToSource<MethodColumnIDToSource>
        {
            public MethodColumnIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal)
            {
                columnBindings.Add(this);
            }
        }

        public static MethodColumnIDToSource COL_METHOD_ID = new MethodColumnIDToSource(0, "MethodID", 0);
        /// <summary>
        /// The GUID is held as text, so the binding default is "" rather than a Guid value.
        /// </summary>
        public static MethodColumnIDToSource COL_GUID = new MethodColumnIDToSource(1, "GUID", "");
        public static MethodColumnIDToSource COL_NAME = new MethodColumnIDToSource(2, "Name", "");
        public static MethodColumnIDToSource COL_COLUMN_ID = new MethodColumnIDToSource(3, "ColumnID", 0);
        public static MethodColumnIDToSource COL_GC = new MethodColumnIDToSource(4, "GC", false);
        public static MethodColumnIDToSource COL_INLET_TYPE = new MethodColumnIDToSource(5, "InletType", "");
        public static MethodColumnIDToSource COL_AUTO_SAMPLER_TYPE = new MethodColumnIDToSource(6, "AutosamplerType", "");
        public static MethodColumnIDToSource COL_DETECTOR_TYPE1 = new MethodColumnIDToSource(7, "DetectorType1", "");
        public static MethodColumnIDToSource COL_DETECTOR_TYPE2 = new MethodColumnIDToSource(8, "DetectorType2", "");
        public static MethodColumnIDToSource COL_SUMMARY = new MethodColumnIDToSource(9, "Summary", "");
        public static MethodColumnIDToSource COL_ADVICE = new MethodColumnIDToSource(10, "Advice", "");

        #region QUERY_METHODS
        /// <summary>
        /// Exposes the list that the nested constructor appends to, in declaration order.
        /// </summary>
        public static List<MethodColumnIDToSource> ColumnBindings { get { return MethodsDataRow.MethodColumnIDToSource.ColumnBindings; } }

        public static string GetSqlSelectColumns()
        {
            return DataRow.GetSqlSelectColumns<MethodColumnIDToSource>();
        }

        public static string GetOrderBy()
        {
            // Produces "ORDER BY UPPER(Name)", so for example "abc" and "ABC" sort as equal text.
            return "ORDER BY UPPER(" + COL_NAME.SOURCE + ")";
        }
        #endregion

        #region PROPERTIES
        public int MethodID
        {
            get { return (int)dataEntries[COL_METHOD_ID.ID]; }
            set { dataEntries[COL_METHOD_ID.ID] = value; }
        }

        public Guid GUID
        {
            // Parses the stored text with new Guid, which throws FormatException on the "" default
            // and ArgumentNullException on null, so a GUID must be assigned before this is read.
            get { return new Guid(dataEntries[COL_GUID.ID] as string); }
            // Guid.ToString() writes the hyphenated 36-character form, and the getter parses that
            // form back.
            set { dataEntries[COL_GUID.ID] = value.ToString(); }
        }

        public string Name
        {
            get { return dataEntries[COL_NAME.ID] as string; }
            set { dataEntries[COL_NAME.ID] = value; }
        }

        public int ColumnID
        {
            get { return (int)dataEntries[COL_COLUMN_ID.ID]; }
            set { dataEntries[COL_COLUMN_ID.ID] = value; }
        }

        public bool GC
        {
            get { return (bool)dataEntries[COL_GC.ID]; }
            set { dataEntries[COL_GC.ID] = value; }
        }

        public string InletType
        {
            get { return dataEntries[COL_INLET_TYPE.ID] as string; }
            set { dataEntries[COL_INLET_TYPE.ID] = value; }
        }

        public string AutosamplerType
        {
            get { return dataEntries[COL_AUTO_SAMPLER_TYPE.ID] as string; }
            set { dataEntries[COL_AUTO_SAMPLER_TYPE.ID] = value; }
        }

        public string DetectorType1
        {
            get { return dataEntries[COL_DETECTOR_TYPE1.ID] as string; }
            set { dataEntries[COL_DETECTOR_TYPE1.ID] = value; }
        }

        public string DetectorType2
        {
            get { return dataEntries[COL_DETECTOR_TYPE2.ID] as string; }
            set { dataEntries[COL_DETECTOR_TYPE2.ID] = value; }
        }

        public string Summary
        {
            get { return dataEntries[COL_SUMMARY.ID] as string; }
            set { dataEntries[COL_SUMMARY.ID] = value; }
        }

        public string Advice
        {
            get { return dataEntries[COL_ADVICE.ID] as string; }
            set { dataEntries[COL_ADVICE.ID] = value; }
        }
        #endregion

        #region CONSTRUCTORS
        public MethodsDataRow() { }

        /// <summary>
        /// base(copy) runs before the body, so the given ID overwrites whatever MethodID the copy
        /// set up.
        /// </summary>
        public MethodsDataRow(MethodsDataRow copy, int ID) : base(copy)
        {
            MethodID = ID;
        }

        public MethodsDataRow(MethodsDataRow copy) : base(copy) { }
        #endregion

        #region OBJECTMETHODS - HELPER FUNCTIONS
        protected override void CreateEntries()
        {
            base.CreateEntries<MethodColumnIDToSource>();
        }

        public override int Reference()
        {
            // Identity is the method id itself, so two rows with the same MethodID give the same
            // reference.
            return MethodID;
        }
        #endregion
    }
}

/*
 * Maps a seven-column compound record (id, name, formula, mass, CAS, info, structure) onto DataRow
 * storage. Static CompoundColumnIDToSource bindings register themselves in declaration order,
 * ColumnBindings exposes that list, and GetSqlSelectColumns hands the binding type to the generic
 * base helper. Properties index dataEntries by each binding's ID, and Reference returns
 * CompoundID.
 */
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
    public class CompoundDataRow : DataRow
    {
        public class CompoundColumnIDToSource : ColumnIDToSource<CompoundColumnIDToSource>
        {
            public CompoundColumnIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal)
            {
                columnBindings.Add(this);
            }
        }

        public static CompoundColumnIDToSource COL_COMPOUND_ID = new CompoundColumnIDToSource(0, "CompoundID", 0);
        public static CompoundColumnIDToSource COL_NAME = new CompoundColumnIDToSource(1, "Name", "");
        public static CompoundColumnIDToSource COL_FORMULA = new CompoundColumnIDToSource(2, "Formula", "");
        /// <summary>
        /// Mass is a text column here too, with a "" default.
        /// </summary>
        public static CompoundColumnIDToSource COL_MASS = new CompoundColumnIDToSource(3, "Mass", "");
        public static CompoundColumnIDToSource COL_CAS = new CompoundColumnIDToSource(4, "CAS", "");
        public static CompoundColumnIDToSource COL_INFO = new CompoundColumnIDToSource(5, "Info", "");
        public static CompoundColumnIDToSource COL_STRUCTURE = new CompoundColumnIDToSource(6, "Structure", "");

        #region QUERY_METHODS
        /// <summary>
        /// Gives callers the registered bindings in declaration order without their having to name
        /// the nested type.
        /// </summary>
        public static List<CompoundColumnIDToSource> ColumnBindings { get { return CompoundDataRow.CompoundColumnIDToSource.ColumnBindings; } }

        public static string GetSqlSelectColumns()
        {
            return DataRow.GetSqlSelectColumns<CompoundColumnIDToSource>();
        }

        public static string GetOrderBy()
        {
            // Produces "ORDER BY UPPER(Name)", so names are ordered without regard to letter case.
            return "ORDER BY UPPER(" + COL_NAME.SOURCE + ")";
        }
        #endregion

        #region PROPERTIES
        public int CompoundID
        {
            get { return (int)dataEntries[COL_COMPOUND_ID.ID]; }
            set { dataEntries[COL_COMPOUND_ID.ID] = value; }
        }

        public string Name
        {
            get { return dataEntries[COL_NAME.ID] as string; }
            set { dataEntries[COL_NAME.ID] = value; }
        }

        public string Formula
        {
            get { return dataEntries[COL_FORMULA.ID] as string; }
            set { dataEntries[COL_FORMULA.ID] = value; }
        }

        public string Mass
        {
            get { return dataEntries[COL_MASS.ID] as string; }
            set { dataEntries[COL_MASS.ID] = value; }
        }

        public string CAS
        {
            get { return dataEntries[COL_CAS.ID] as string; }
            set { dataEntries[COL_CAS.ID] = value; }
        }

        public string Info
        {
            get { return dataEntries[COL_INFO.ID] as string; }
            set { dataEntries[COL_INFO.ID] = value; }
        }

        public string Structure
        {
            get { return dataEntries[COL_STRUCTURE.ID] as string; }
            set { dataEntries[COL_STRUCTURE.ID] = value; }
        }
        #endregion

        #region CONSTRUCTORS
        public CompoundDataRow() { }

        /// <summary>
        /// base(copy) runs before the body, so the given ID replaces whatever CompoundID the copy
        /// carried.
        /// </summary>
        public CompoundDataRow(CompoundDataRow copy, int ID) : base(copy)
        {
            CompoundID = ID;
        }

        public CompoundDataRow(CompoundDataRow copy) : base(copy) { }
        #endregion

        #region OBJECTMETHODS - HELPER FUNCTIONS
        protected override void CreateEntries()
        {
            base.CreateEntries<CompoundColumnIDToSource>();
        }

        public override int Reference()
        {
            // Identity is the compound id itself, so any two rows that share a CompoundID share a
            // reference.
            return CompoundID;
        }
        #endregion
    }
}

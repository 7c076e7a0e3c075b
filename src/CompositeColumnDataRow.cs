/*
 * Describes one row of column data whose values come from Columns and from the Name fields of
 * ColumnChemistry, ColumnLength, ColumnDiameter and ColumnParticle, and exposes each value as a
 * typed property. Each static binding pairs a fixed index with a qualified source and a default
 * value, and adds itself to a list when it is constructed. CreateEntries and GetSqlSelectColumns
 * pass this binding type to the generic base helpers. Each property reads and writes dataEntries
 * at its binding's ID.
 */
using System;
using System.Collections.Generic;


namespace CompoundDatabaseClassLibrary
{
    public class CompositeColumnDataRow : DataRow
    {
        // Composite inforamtion
        public class CompositeColumnColumnIDToSource : ColumnIDToSource<CompositeColumnColumnIDToSource>
        {
            /// <summary>
            /// Constructing a binding appends it to the inherited columnBindings list, so each
            /// static field below adds itself when the static fields are initialised, in
            /// declaration order; any further instance would be added too.
            /// </summary>
            public CompositeColumnColumnIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal) { columnBindings.Add(this); }
        }

        /// <summary>
        /// Returns the base's list for this binding type rather than keeping a list of its own.
        /// </summary>
        public static List<CompositeColumnColumnIDToSource> ColumnBindings { get { return ColumnIDToSource<CompositeColumnColumnIDToSource>.ColumnBindings; } }
        /// <summary>
        /// IDs run from 0 to 12 without gaps, and each is the dataEntries index that the matching
        /// property uses. The type of each default matches its getter's cast, e.g. COL_GC defaults
        /// to false and GC unboxes with (bool).
        /// </summary>
        public static CompositeColumnColumnIDToSource COL_COLUMN_ID = new CompositeColumnColumnIDToSource(0, "Columns.ColumnsID", 0);
        public static CompositeColumnColumnIDToSource COL_NAME = new CompositeColumnColumnIDToSource(1, "Columns.Name", "");
        public static CompositeColumnColumnIDToSource COL_CHEMISTRY_ID = new CompositeColumnColumnIDToSource(2, "Columns.ChemistryID", 0);
        public static CompositeColumnColumnIDToSource COL_LENGTH_ID = new CompositeColumnColumnIDToSource(3, "Columns.LengthID", 0);
        public static CompositeColumnColumnIDToSource COL_DIAMETER_ID = new CompositeColumnColumnIDToSource(4, "Columns.DiameterID", 0);
        public static CompositeColumnColumnIDToSource COL_PARTICLE_ID = new CompositeColumnColumnIDToSource(5, "Columns.ParticleID", 0);
        /// <summary>
        /// Slots 6 to 9 hold the Name text from the four related tables, beside the numeric IDs
        /// kept in slots 2 to 5.
        /// </summary>
        public static CompositeColumnColumnIDToSource COL_CHEMISTRY = new CompositeColumnColumnIDToSource(6, "ColumnChemistry.Name", "");
        public static CompositeColumnColumnIDToSource COL_LENGTH = new CompositeColumnColumnIDToSource(7, "ColumnLength.Name", "");
        public static CompositeColumnColumnIDToSource COL_DIAMETER = new CompositeColumnColumnIDToSource(8, "ColumnDiameter.Name", "");
        public static CompositeColumnColumnIDToSource COL_PARTICLE = new CompositeColumnColumnIDToSource(9, "ColumnParticle.Name", "");
        public static CompositeColumnColumnIDToSource COL_GC = new CompositeColumnColumnIDToSource(10, "Columns.GC", false);
        public static CompositeColumnColumnIDToSource COL_PART_NUMBER = new CompositeColumnColumnIDToSource(11, "Columns.PartNo", "");
        public static CompositeColumnColumnIDToSource COL_INFO = new CompositeColumnColumnIDToSource(12, "Columns.Info", "");

        // Wizard convenience variables
        public string Chemistry
        {
            // String getters use as, so a slot that holds a non-string value returns null instead
            // of throwing.
            get { return dataEntries[COL_CHEMISTRY.ID] as string; }
            set { dataEntries[COL_CHEMISTRY.ID] = value; }
        }
        public int ColumnID
        {
            // Value getters unbox with a direct cast, which throws if the slot holds null or a
            // boxed value of another type, such as a long.
            get { return (int)dataEntries[COL_COLUMN_ID.ID]; }
            set { dataEntries[COL_COLUMN_ID.ID] = value; }
        }
        public string Name
        {
            get { return dataEntries[COL_NAME.ID] as string; }
            set { dataEntries[COL_NAME.ID] = value; }
        }
        public int ChemistryID
        {
            get { return (int)dataEntries[COL_CHEMISTRY_ID.ID]; }
            set { dataEntries[COL_CHEMISTRY_ID.ID] = value; }
        }
        public int LengthID
        {
            get { return (int)dataEntries[COL_LENGTH_ID.ID]; }
            set { dataEntries[COL_LENGTH_ID.ID] = value; }
        }
        public int DiameterID
        {
            get { return (int)dataEntries[COL_DIAMETER_ID.ID]; }
            set { dataEntries[COL_DIAMETER_ID.ID] = value; }
        }
        public int ParticleID
        {
            get { return (int)dataEntries[COL_PARTICLE_ID.ID]; }
            set { dataEntries[COL_PARTICLE_ID.ID] = value; }
        }
        public bool GC
        {
            get { return (bool)dataEntries[COL_GC.ID]; }
            set { dataEntries[COL_GC.ID] = value; }
        }
        public string PartNo
        {
            get { return dataEntries[COL_PART_NUMBER.ID] as string; }
            set { dataEntries[COL_PART_NUMBER.ID] = value; }
        }
        public string Info
        {
            get { return dataEntries[COL_INFO.ID] as string; }
            set { dataEntries[COL_INFO.ID] = value; }
        }
        public string Length
        {
            get { return dataEntries[COL_LENGTH.ID] as string; }
            set { dataEntries[COL_LENGTH.ID] = value; }
        }
        public string Diameter
        {
            get { return dataEntries[COL_DIAMETER.ID] as string; }
            set { dataEntries[COL_DIAMETER.ID] = value; }
        }
        public string Particle
        {
            get { return dataEntries[COL_PARTICLE.ID] as string; }
            set { dataEntries[COL_PARTICLE.ID] = value; }
        }
        /// <summary>
        /// The row's reference is the value in the Columns.ColumnsID slot.
        /// </summary>
        public override int Reference() { return ColumnID; }

        /// <summary>
        /// Forwards to the generic helper with this binding type, so the select list follows the
        /// bindings declared above.
        /// </summary>
        public static string GetSqlSelectColumns() { return GetSqlSelectColumns<CompositeColumnColumnIDToSource>(); }
        public CompositeColumnDataRow() { }
        public CompositeColumnDataRow(CompositeColumnDataRow copy) : base(copy) { }
        /// <summary>
        /// Forwards to the generic CreateEntries with this binding type, so the entries line up
        /// with the IDs declared above.
        /// </summary>
        protected override void CreateEntries() { CreateEntries<CompositeColumnColumnIDToSource>(); }
        /// <summary>
        /// Sorting is by the name field, ignoring case through UPPER.
        /// </summary>
        public static string GetOrderBy() { return "ORDER BY UPPER(" + CompositeColumnDataRow.COL_NAME.SOURCE + ")"; }
    }
}

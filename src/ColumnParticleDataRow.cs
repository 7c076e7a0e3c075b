/*
 * Holds one column particle record as an object array whose slots are indexed by column binding
 * IDs. Each static binding adds itself to the binding list when constructed. CreateEntries fills
 * every slot with its binding's default, and the typed properties cast slots back by ID. Static
 * helpers build the SQL select list and a name ordering.
 */
using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
    public class ColumnParticleDataRow : ColumnBaseDataRow
    {
        public static List<ColumnParticleIDToSource> ColumnBindings => ColumnIDToSource<ColumnParticleIDToSource>.ColumnBindings;

        /// <summary>
        /// IDs 0 to 2 are also array indexes, and CreateEntries fills slots in list order, so each
        /// ID must equal its registration position.
        /// </summary>
        public static ColumnParticleIDToSource COL_COLUMN_PARTICLE_ID = new ColumnParticleIDToSource(0, "ColumnParticleID", 0);
        public static ColumnParticleIDToSource COL_NAME = new ColumnParticleIDToSource(1, "Name", "");
        public static ColumnParticleIDToSource COL_GC = new ColumnParticleIDToSource(2, "GC", false);

        public class ColumnParticleIDToSource : ColumnIDToSource<ColumnParticleIDToSource>
        {
            public ColumnParticleIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal) { columnBindings.Add(this); }

        }
        public ColumnParticleDataRow() : base() { }

        public ColumnParticleDataRow(ColumnParticleDataRow copy, int ID) : base(copy, ID) { }

        public ColumnParticleDataRow(ColumnParticleDataRow copy) : base(copy) { }

        public static string GetSqlSelectColumns()
        {
            return GetSqlSelectColumns<ColumnParticleIDToSource>();
        }
        public static string GetOrderBy()
        {
            // Upper-casing the name column makes the sort ignore case.
            return "ORDER BY UPPER(" + COL_NAME.SOURCE + ")";
        }

        /// <summary>
        /// The casts throw if a slot holds another type, so values must keep the defaults' types.
        /// </summary>
        public override int ID { get { return (int)dataEntries[COL_COLUMN_PARTICLE_ID.ID]; } set { dataEntries[COL_COLUMN_PARTICLE_ID.ID] = value; } }
        public override string Name { get { return dataEntries[COL_NAME.ID] as string; } set { dataEntries[COL_NAME.ID] = value; } }
        public override bool GC { get { return (bool)dataEntries[COL_GC.ID]; } set { dataEntries[COL_GC.ID] = value; } }
        protected override void CreateEntries()
        {
            dataEntries = new object[ColumnBindings.Count];
            int i = 0;
            foreach(ColumnParticleIDToSource binding in ColumnBindings)
            {
                dataEntries[i++] = binding.DEFAULT;
            }
        }
    }
}

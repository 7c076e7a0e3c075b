/*
 * Loads columns joined to their chemistry, length, diameter and particle lookup tables. It reuses
 * ColumnDataset's ID and GC filter, then adds the join conditions so each column pairs only with
 * its own lookup rows.
 */
using System;
using System.Data;
using System.Text;

namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// In-memory representation (with resolved lists) of the columns database.
    /// </summary>
    public class CompositeColumnDataset : ColumnDataset
    {
        /// <summary>
        /// isGC stays false here, so the filter restricts the result to non-GC columns.
        /// </summary>
        public CompositeColumnDataset()
        {
        }
        public CompositeColumnDataset(bool gc)
            : base(gc)
        {
        }

        public new CompositeColumnDataRow this[int ID]
        {
            get { return ID == 0 ? null : Dic[ID] as CompositeColumnDataRow; }
        }

        protected override string GetSql()
        {
            string sqlStmt = "SELECT {0} FROM Columns, ColumnChemistry, ColumnLength, ColumnDiameter, ColumnParticle {1} {2}";
            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.AppendFormat(sqlStmt, CompositeColumnDataRow.GetSqlSelectColumns(), GetFilter(), CompositeColumnDataRow.GetOrderBy());
            return sqlBuilder.ToString();
        }

        protected override String GetFilter()
        {
            String filter = base.GetFilter();
            // The base filter is either empty (no IDs and no GC set) or already starts with WHERE,
            // and the join conditions begin or extend it. With gc true it reads "WHERE Columns.GC
            // = 1 AND Columns.ChemistryID = ... AND Columns.GC = 1 ".
            if (filter.Length == 0)
            {
                filter += "WHERE ";
            }
            else
            {
                filter += "AND ";
            }                                

            // Since the composite will only contain GCs or Regular columns,
            // ensure the join matches too.
            filter += "Columns.ChemistryID = ColumnChemistry.ColumnChemistryID AND " +
                "Columns.LengthID = ColumnLength.ColumnLengthID AND " +
                "Columns.DiameterID = ColumnDiameter.ColumnDiameterID AND " +
                "Columns.ParticleID = ColumnParticle.ColumnParticleID AND " +
                "Columns.GC = " + (IsGC ? "1 " : "0 ");

            return filter;
        }

        public override DataRow CreateItem()
        {
            return new CompositeColumnDataRow();
        }
    }
}

/*
 * Builds the query that loads ColumnParticle rows. The row class supplies the select columns and
 * ORDER BY, and the base class's GetFilter builds the WHERE clause from the key column
 * ColumnParticleID. CreateItem supplies the row objects.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    public class ColumnParticleDataset : ColumnBaseDataset
    {

        public ColumnParticleDataset()
            : base()
        {
        }

        public ColumnParticleDataset(bool gc)
            : base(gc)
        {
        }

        public ColumnParticleDataset(List<int> iColumnParticleIDs)
            : base(iColumnParticleIDs)
        {
        }

        public new ColumnParticleDataRow this[int ID]
        {
            get
            {
                // Returns null for ID 0 without touching Dic, so an unset reference can be looked
                // up.
                if (ID == 0)
                    return null;

                return Dic[ID] as ColumnParticleDataRow;
            }
        }

        protected override string GetSql()
        {
            string strSql =
                "SELECT {0} "
                + "FROM ColumnParticle "
                + "{1} "
                + "{2}";

            StringBuilder builder = new StringBuilder();

            builder.AppendFormat(strSql, ColumnParticleDataRow.GetSqlSelectColumns(), GetFilter("ColumnParticleID"), ColumnParticleDataRow.GetOrderBy());

            return builder.ToString();
        }

        public override DataRow CreateItem()
        {
            return new ColumnParticleDataRow();
        }
    }
}

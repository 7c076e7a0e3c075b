/*
 * Builds the query that loads ColumnDiameter rows. The row class supplies the select columns and
 * ORDER BY, and the base class's GetFilter builds the WHERE clause from the key column name
 * ColumnDiameterID. CreateItem supplies the row objects.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    public class ColumnDiameterDataset : ColumnBaseDataset
    {

        public ColumnDiameterDataset()
            : base()
        {
        }

        public ColumnDiameterDataset(bool gc)
            : base(gc)
        {
        }

        public ColumnDiameterDataset(List<int> iColumnDiameterIDs)
            : base(iColumnDiameterIDs)
        {
        }

        public new ColumnDiameterDataRow this[int ID]
        {
            get
            {
                // An ID of 0 gives null here and never reaches Dic, so an unset reference can be
                // looked up.
                if (ID == 0)
                    return null;

                return Dic[ID] as ColumnDiameterDataRow;
            }
        }

        protected override string GetSql()
        {
            string strSql =
                "SELECT {0} "
                + "FROM ColumnDiameter "
                + "{1} "
                + "{2}";

            StringBuilder builder = new StringBuilder();

            builder.AppendFormat(strSql, ColumnDiameterDataRow.GetSqlSelectColumns(), GetFilter("ColumnDiameterID"), ColumnDiameterDataRow.GetOrderBy());

            return builder.ToString();
        }

        public override DataRow CreateItem()
        {
            return new ColumnDiameterDataRow();
        }
    }
}

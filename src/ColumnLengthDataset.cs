/*
 * Builds the query that loads ColumnLength rows. The row class supplies the select columns and
 * ORDER BY, and the inherited GetFilter builds the WHERE clause on ColumnLengthID. CreateItem
 * supplies the row objects.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    public class ColumnLengthDataset : ColumnBaseDataset
    {

        public ColumnLengthDataset()
            : base()
        {
        }

        public ColumnLengthDataset(bool gc)
            : base(gc)
        {
        }

        public ColumnLengthDataset(List<int> iColumnLengthIDs)
            : base(iColumnLengthIDs)
        {
        }

        public new ColumnLengthDataRow this[int ID]
        {
            get
            {
                // ID 0 short-circuits to null before the Dic lookup, so an unset reference is
                // accepted.
                if (ID == 0)
                    return null;

                return Dic[ID] as ColumnLengthDataRow;
            }
        }

        protected override string GetSql()
        {
            string strSql =
                "SELECT {0} "
                + "FROM ColumnLength "
                + "{1} "
                + "{2}";

            StringBuilder builder = new StringBuilder();

            builder.AppendFormat(strSql, ColumnLengthDataRow.GetSqlSelectColumns(), GetFilter("ColumnLengthID"), ColumnLengthDataRow.GetOrderBy());

            return builder.ToString();
        }

        public override DataRow CreateItem()
        {
            return new ColumnLengthDataRow();
        }
    }
}

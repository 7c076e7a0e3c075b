/*
 * Builds the query that loads ColumnChemistry rows. GetSql fills the template with the row's
 * select columns and ORDER BY, and hands the ID filtering to the base class's GetFilter by naming
 * the key column ColumnChemistryID. CreateItem supplies the row objects.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    public class ColumnChemistryDataset : ColumnBaseDataset
    {
        public ColumnChemistryDataset()
            : base()
        {
        }

        public ColumnChemistryDataset(bool gc)
            : base(gc)
        {
        }

        public ColumnChemistryDataset(List<int> iColumnChemistryIDs)
            : base(iColumnChemistryIDs)
        {
        }

        public new ColumnChemistryDataRow this[int ID]
        {
            get
            {
                // ID 0 returns null without consulting Dic, so callers can pass an unset reference
                // ID.
                if (ID == 0)
                    return null;

                return Dic[ID] as ColumnChemistryDataRow;
            }
        }

        protected override string GetSql()
        {
            string strSql =
                "SELECT {0} "
                + "FROM ColumnChemistry "
                + "{1} "
                + "{2}";

            StringBuilder builder = new StringBuilder();

            builder.AppendFormat(strSql, ColumnChemistryDataRow.GetSqlSelectColumns(), GetFilter("ColumnChemistryID"), ColumnChemistryDataRow.GetOrderBy());

            return builder.ToString();
        }

        public override DataRow CreateItem()
        {
            return new ColumnChemistryDataRow();
        }
    }
}

/*
 * Builds the query that loads QuanIonDetails rows, optionally narrowed to one QuanIonDetailsID or
 * a list of them. GetSql fills the template with the row's select columns, GetFilter's WHERE
 * clause and the row's ORDER BY. CreateItem supplies the row objects, and the indexer returns
 * loaded rows by ID.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    public class QuanIonDetailsDataset : DataSet
    {
        /// <summary>
        /// -1 means no single-ID filter; the parameterless constructor relies on this initializer
        /// rather than chaining with -1.
        /// </summary>
        private int iQuanIonDetailsID = -1;
        private List<int> iQuanIonDetailsIDs = new List<int>();

        public QuanIonDetailsDataset()
            : base()
        {
        }

        public QuanIonDetailsDataset(int iQuanIonDetailsID)
        {
            this.iQuanIonDetailsID = iQuanIonDetailsID;
        }

        /// <summary>
        /// Leaves the single ID at -1, so this list decides the filter. An empty list leaves the
        /// filter empty, and every row loads.
        /// </summary>
        public QuanIonDetailsDataset(List<int> iQuanIonDetailsIDs)
        {
            this.iQuanIonDetailsIDs = iQuanIonDetailsIDs;
        }

        public new QuanIonDetailsDataRow this[int ID]
        {
            get { return Dic[ID] as QuanIonDetailsDataRow; }
        }

        protected override string GetSql()
        {
            string strSql =
                "SELECT {0} "
                + "FROM QuanIonDetails "
                + "{1} "
                + "{2}";

            StringBuilder builder = new StringBuilder();
            // Insert our Where Statement

            builder.AppendFormat(strSql, QuanIonDetailsDataRow.GetSqlSelectColumns(), GetFilter(), QuanIonDetailsDataRow.GetOrderBy());
            // Insert our Select Columns

            return builder.ToString();
        }

        protected string GetFilter()
        {
            string strFilter = "";

            // A single ID wins over the list, so ID 9 gives "WHERE QuanIonDetailsID = 9 ".
            if (iQuanIonDetailsID != -1)
            {
                strFilter += "WHERE QuanIonDetailsID = " + iQuanIonDetailsID.ToString() + " ";
            }
            else if (iQuanIonDetailsIDs.Count > 0)
            {
                strFilter += "WHERE " + GetIDFilter("QuanIonDetailsID", iQuanIonDetailsIDs);
            }

            return strFilter;
        }

        public override DataRow CreateItem()
        {
            return new QuanIonDetailsDataRow();
        }
    }
}

/*
 * Builds the query that loads Compound rows, optionally narrowed to one ID or a list of IDs.
 * GetSql fills the template with the row's select columns, GetFilter's WHERE clause and the row's
 * ORDER BY. CreateItem supplies the row objects, and the indexer returns loaded rows by ID.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    public class CompoundDataset : DataSet
    {
        public CompoundDataset()
            : this(-1)
        {
        }

        private int iCompoundID = -1;
        /// <summary>
        /// Protected, so subclasses can fill it; it is only read when iCompoundID is still -1.
        /// </summary>
        protected List<int> iCompoundIDs = new List<int>();

        public CompoundDataset(int iCompoundID)
        {
            this.iCompoundID = iCompoundID;
        }

        public CompoundDataset(List<int> iCompoundIDs)
        {
            this.iCompoundIDs = iCompoundIDs;
        }

        public new CompoundDataRow this[int ID]
        {
            get 
            {
                // ID 0 gives null without a Dic lookup, so an unset compound reference can be
                // passed.
                if (ID == 0)
                    return null;
                
                return Dic[ID] as CompoundDataRow;
            }
        }

        protected override string GetSql()
        {
            string strSql =
                "SELECT {0} "
                + "FROM Compound "
                + "{1} "
                + "{2}";

            StringBuilder builder = new StringBuilder();

            builder.AppendFormat(strSql, CompoundDataRow.GetSqlSelectColumns(), GetFilter(), CompoundDataRow.GetOrderBy());

            
            return builder.ToString();
        }

        protected string GetFilter()
        {
            string strFilter = "";

            // A single ID wins over the list, so ID 7 gives "WHERE CompoundID = 7 " and the list
            // is ignored. An empty list with no ID leaves the filter empty, and every compound is
            // loaded.
            if (iCompoundID != -1)
            {
                strFilter += "WHERE CompoundID = " + iCompoundID.ToString() + " ";
            }
            else if (iCompoundIDs.Count > 0)
            {
                strFilter += "WHERE " + GetIDFilter("CompoundID", iCompoundIDs);
            }

            return strFilter;
        }

        public override DataRow CreateItem()
        {
            return new CompoundDataRow();
        }
    }
}

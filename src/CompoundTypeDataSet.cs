/*
 * Builds the query that loads CompoundType rows, optionally narrowed to one ID or a list of IDs.
 * GetSql places the row's select columns, GetFilter's WHERE clause and the row's ORDER BY into the
 * template. CreateItem supplies the row objects, and the indexer returns loaded rows by ID.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    public class CompoundTypeDataSet : DataSet
    {
        /// <summary>
        /// -1 means no single-ID filter; the parameterless constructor relies on this initializer
        /// rather than chaining to the int constructor.
        /// </summary>
        private int nCompoundTypeID = -1;
        private List<int> nCompoundTypeIDs = new List<int>();

        public CompoundTypeDataSet()
            : base()
        {
            
        }

        public CompoundTypeDataSet(int nCompoundTypeID)
        {
            this.nCompoundTypeID = nCompoundTypeID;
        }

        public CompoundTypeDataSet(List<int> nCompoundTypeIDs)
        {
            this.nCompoundTypeIDs = nCompoundTypeIDs;
        }

        public new CompoundTypeDataRow this[int ID]
        {
            get 
            {
                // Returns null for ID 0 before consulting Dic, so an unset type reference is
                // accepted.
                if (ID == 0)
                    return null;

                return Dic[ID] as CompoundTypeDataRow;
            }
        }

        protected override string GetSql()
        {
            string strSql =
                "SELECT {0} "
                + "FROM CompoundType "
                + "{1} "
                + "{2}";

            StringBuilder builder = new StringBuilder();
            // Insert our Where Statement

            builder.AppendFormat(strSql, CompoundTypeDataRow.GetSqlSelectColumns(), GetFilter(), CompoundTypeDataRow.GetOrderBy());
            // Insert our Select Columns

            return builder.ToString();
        }

        protected string GetFilter()
        {
            string strFilter = "";

            // The single ID takes precedence over the list, and with neither set the filter is
            // empty, so every compound type is loaded.
            if (nCompoundTypeID != -1)
            {
                strFilter += "WHERE CompoundTypeID = " + nCompoundTypeID.ToString() + " ";
            }
            else if (nCompoundTypeIDs.Count > 0)
            {
                strFilter += "WHERE " + GetIDFilter("CompoundTypeID", nCompoundTypeIDs);
            }

            return strFilter;
        }

        public override DataRow CreateItem()
        {
            return new CompoundTypeDataRow();
        }

    }
}

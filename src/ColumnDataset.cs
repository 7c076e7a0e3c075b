/*
 * Loads rows of the Columns table, optionally narrowed to one column ID or a list of IDs, and to
 * GC or non-GC columns. GetSql fills its template with the row class's select list, GetFilter's
 * WHERE clause and the order clause, and CreateItem gives the row type. CompositeColumnDataset
 * extends GetFilter with its joins.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// In-memory representation of the columns database.
    /// </summary>
    public class ColumnDataset : DataSet
    {
        protected Boolean isGC = false;
        protected Boolean isGCSet = false;

        public Boolean IsGC
        {
            get { return isGC; }
        }

        /// <summary>
        /// -1 means no single-ID filter; when set, it takes precedence over iColumnIDs.
        /// </summary>
        private int iColumnID = -1;
        private List<int> iColumnIDs = new List<int>();

        public ColumnDataset()
        {
            isGCSet = false;
        }
        public ColumnDataset(bool gc, int iColumnID)
            : this(gc)
        {
            this.iColumnID = iColumnID;
            isGCSet = true;
        }
        public ColumnDataset(List<int> iColumnIDs)
        {
            this.iColumnIDs = iColumnIDs;
        }
        public ColumnDataset(bool gc)
        {
            isGC = gc;
            isGCSet = true;
        }

        public ColumnDataRow this[int ID]
        {
            // An ID of 0 yields null without consulting Dic.
            get { return ID == 0 ? null : Dic[ID] as ColumnDataRow; }
        }

        protected override string GetSql()
        {
            string sqlStmt = "SELECT {0} FROM Columns {1} {2}";
            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.AppendFormat(sqlStmt, ColumnDataRow.GetSqlSelectColumns(), GetFilter(), ColumnDataRow.GetOrderBy());
            return sqlBuilder.ToString();
        }

        protected virtual String GetFilter()
        {
            String filter = "";
            if (iColumnID != -1)
            {
                filter += "WHERE ColumnsID = " + iColumnID.ToString() + " ";
            }
            else if (iColumnIDs.Count > 0)
            {               
                filter += "WHERE " + GetIDFilter("ColumnsID", iColumnIDs);
            }

            if (isGCSet)
            {
                // The GC condition is joined with AND after an ID condition, or else starts the
                // WHERE clause; for example new ColumnDataset(true, 7) gives "WHERE ColumnsID = 7
                // AND Columns.GC = 1 ".
                filter += (filter.Length == 0 ? "WHERE " : "AND ") + "Columns.GC = " + (IsGC ? "1 " : "0 ");
            }

            return filter;
        }

        public override DataRow CreateItem()
        {
            return new ColumnDataRow();
        }
    }
}

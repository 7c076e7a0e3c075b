/*
 * Loads rows of the Method table: all of them, one by method ID, or a set of IDs. GetSql wraps the
 * WHERE clause from GetFilter, and CompositeMethodsDataset overrides both methods.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// In-memory representation of the methods database.
    /// </summary>
    public class MethodsDataset : DataSet
    {
        public MethodsDataset()
            : this(-1)
        {
        }

        /// <summary>
        /// -1 means no single method; methodIDs is used only when methodID is -1.
        /// </summary>
        private int methodID = -1;
        private List<int> methodIDs = new List<int>();

        public MethodsDataset(int methodID)
        {
            this.methodID = methodID;
        }

        public MethodsDataset(List<int> methodIDs)
        {
            this.methodIDs = methodIDs;
        }

        public MethodsDataRow this[int ID]
        {
            get { return Dic[ID] as MethodsDataRow; }
        }

        protected override string GetSql()
        {
            string sqlStmt = "";
            StringBuilder sqlBuilder = null;

            // Either branch gives "SELECT", the row class's select list, "FROM Method" and the
            // filter, with no order clause. For ID 5 the filter is "WHERE Method.MethodID = 5".
            if (methodID != -1)
            {
                sqlStmt = "SELECT {0} FROM Method {1}";
                sqlBuilder = new StringBuilder();
                sqlBuilder.AppendFormat(sqlStmt, MethodsDataRow.GetSqlSelectColumns(), GetFilter());
                sqlStmt = sqlBuilder.ToString();
            }
            else
            {
                sqlStmt = "SELECT {0} FROM Method {1}";
                sqlBuilder = new StringBuilder();
                sqlBuilder.AppendFormat(sqlStmt, MethodsDataRow.GetSqlSelectColumns(), GetFilter());
                sqlStmt = sqlBuilder.ToString();
            }
            return sqlStmt;
        }

        /// <summary>
        /// Returns an empty string when neither an ID nor a list was given, so every method is
        /// read.
        /// </summary>
        protected virtual String GetFilter()
        {
            String filter = "";
            if (methodID != -1)
            {
                filter += "WHERE Method.MethodID = " + methodID.ToString();
            }
            else if (methodIDs.Count > 0)
            {
                filter += "WHERE " + GetIDFilter("Method.MethodID", methodIDs);
            }
            return filter;
        }

        public override DataRow CreateItem()
        {
            return new MethodsDataRow();
        }
    }
}

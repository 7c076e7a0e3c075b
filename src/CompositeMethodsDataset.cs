/*
 * Loads methods together with analysis fields by reading from Method and Analysis, joined in the
 * WHERE clause to the one analysis whose ID was given.
 */
using System;
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// In-memory representation (with resolved lists) of the method database.
    /// </summary>
    public class CompositeMethodsDataset : MethodsDataset
    {
        private int analysisID = -1;

        /// <summary>
        /// Passes -1 so the base's single-method and list filters stay unused; only analysisID
        /// drives the filter.
        /// </summary>
        public CompositeMethodsDataset(int analysisId)
            : base(-1)
        {
            analysisID = analysisId;
        }

        public new CompositeMethodsDataRow this[int ID]
        {
            get { return Dic[ID] as CompositeMethodsDataRow; }
        }

        protected override string GetSql()
        {
            string sqlStmt = "SELECT {0} FROM Method, Analysis {1} {2}";
            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.AppendFormat(sqlStmt, CompositeMethodsDataRow.GetSqlSelectColumns(), GetFilter(), 
                CompositeMethodsDataRow.GetOrderBy());
            return sqlBuilder.ToString();
        }

        protected override String GetFilter()
        {
            String filter = "";
            // Only an analysis ID other than -1 adds a filter. For 12 it reads "WHERE
            // Analysis.AnalysisID = 12 AND Analysis.MethodID = Method.MethodID", which also links
            // each analysis to its method.
            if (analysisID != -1)
            {
                filter += "WHERE Analysis.AnalysisID = " + analysisID.ToString() + " AND Analysis.MethodID = Method.MethodID";
            }
            return filter;
        }

        public override DataRow CreateItem()
        {
            return new CompositeMethodsDataRow();
        }
    }
}

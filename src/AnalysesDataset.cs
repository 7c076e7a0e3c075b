/*
 * Builds the SQL that loads Analysis rows, narrowed by one analysis ID, a list of IDs, or an ion
 * type. GetSql takes a template from GetAlternativeSql and fills {0}, {1} and {2} with the select
 * columns, GetFilter's WHERE clause and the ORDER BY. A mode other than TM_NONE switches to a
 * template joined through CompoundsInAnalysis to IonDetails. GetFilter then adds a matching
 * IonDetails.Type test.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    public class AnalysesDataset : DataSet
    {
        /// <summary>
        /// Defaults to 0, which is both TM_NONE and TM_LC, so unless a mode is given the plain
        /// Analysis query is built.
        /// </summary>
        private CompoundDatabase.TransMode optionsMode;
        public CompoundDatabase.TransMode OptionsMode
        {
            get { return optionsMode; }
            set { optionsMode = value; }
        }

        private int iAnalysisID = -1;
        private List<int> iAnalysisIDs = new List<int>();

        public AnalysesDataset()
            : this(-1)
        {
        }

        public AnalysesDataset(int iAnalysisID)
        {
            this.iAnalysisID = iAnalysisID;
        }

        public AnalysesDataset(List<int> iAnalysisIDs)
        {
            this.iAnalysisIDs = iAnalysisIDs;
        }

        /// <summary>
        /// Leaves both ID filters unset, so the query returns every analysis with at least one ion
        /// of the given type.
        /// </summary>
        public AnalysesDataset(CompoundDatabase.TransMode mode)
        {
            optionsMode = mode;
        }

        public new AnalysesDataRow this[int ID]
        {
            get { return Dic[ID] as AnalysesDataRow; }
        }

        protected override string GetSql()
        {
            string strSql = GetAlternativeSql();
               
            StringBuilder builder = new StringBuilder();
            // Insert our Where Statement

            builder.AppendFormat(strSql, AnalysesDataRow.GetSqlSelectColumns(), GetFilter(), AnalysesDataRow.GetOrderBy());
            // Insert our Select Columns

            return builder.ToString();
        }

        protected string GetAlternativeSql()
        {
            // DISTINCT is needed because the join yields one row per matching ion, so an analysis
            // with several such ions would otherwise repeat.
            if( optionsMode != CompoundDatabase.TransMode.TM_NONE )
            {
                return "SELECT DISTINCT {0} "
                 + "FROM CompoundsInAnalysis INNER JOIN Analysis "
                 + "ON CompoundsInAnalysis.AnalysisID = Analysis.AnalysisID "
                 + "INNER JOIN IonDetails ON CompoundsInAnalysis.IonDetailsID = IonDetails.IonDetailsID "
                 + "{1} "
                 + "{2}";
            }
            else
            {
                return "SELECT {0} "
                   + "FROM Analysis "
                   + "{1} "
                   + "{2}";
            }
        }

        protected string GetFilter()
        {
            string strFilter = "";

            // The ID and the list are exclusive in that order; a mode narrows either of them.
            if (iAnalysisID != -1)
            {
                strFilter += "WHERE Analysis.AnalysisID = " + iAnalysisID.ToString() + " ";
            }
            else if (iAnalysisIDs.Count > 0)
            {
                strFilter += "WHERE " + GetIDFilter("Analysis.AnalysisID", iAnalysisIDs);
            }
            if (optionsMode != CompoundDatabase.TransMode.TM_NONE )
            {
                // For ID 5 and TM_MRM the filter becomes "WHERE Analysis.AnalysisID = 5 AND
                // (IonDetails.Type = 2)"; with no ID filter it starts with WHERE instead.
                strFilter += (strFilter.Length > 0 ? "AND " : "WHERE ") + "(IonDetails.Type = " + (int)optionsMode + ")";
            }

            return strFilter;
        }

        public override DataRow CreateItem()
        {
            return new AnalysesDataRow();
        }

    }
}

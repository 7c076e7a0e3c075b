/*
 * Loads CompoundsInAnalysis link rows for one analysis, a list of analyses, or all of them. As
 * each row is added it is indexed two ways: ion details ID to analysis IDs, and analysis ID to ion
 * details IDs. Clear empties both lookups together with the base data. Format is a standalone
 * helper that joins any list into a delimited string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    public class CompoundsInAnalysesDataSet : DataSet
    {
        private int iAnalysisID = -1;
        private List<int> iAnalysisIDs = new List<int>();

        /// <summary>
        /// Maps each IonDetailsID to the distinct AnalysisIDs that use it. The getter hands out
        /// this same dictionary, so callers see RowAdded's updates and Clear's reset.
        /// </summary>
        private Dictionary<int, List<int>> ionDetailsLookup = new Dictionary<int,List<int>>();
        public Dictionary<int, List<int>> IonDetailsLookup
        {
            get { return ionDetailsLookup; }
        }

        /// <summary>
        /// Inverse of ionDetailsLookup: maps each AnalysisID to the distinct IonDetailsIDs it
        /// contains.
        /// </summary>
        private Dictionary<int, List<int>> analysisLookup = new Dictionary<int, List<int>>();
        public Dictionary<int, List<int>> AnalysisLookup
        {
            get { return analysisLookup; }
        }

        public CompoundsInAnalysesDataSet()
            : this(-1)
        {
        }

        public CompoundsInAnalysesDataSet(int iAnalysisID)
        {
            this.iAnalysisID = iAnalysisID;
        }

        public CompoundsInAnalysesDataSet(List<int> iAnalysisIDs)
        {
            this.iAnalysisIDs = iAnalysisIDs;
        }

        public new CompoundsInAnalysesDataRow this[int ID]
        {
            get { return Dic[ID] as CompoundsInAnalysesDataRow; }
        }

        protected override string GetSql()
        {
            string strSql =
                "SELECT {0} "
                + "FROM CompoundsInAnalysis "
                + "{1} "
                + "{2}";

            StringBuilder builder = new StringBuilder();
            // Insert our Where Statement

            builder.AppendFormat(strSql, CompoundsInAnalysesDataRow.GetSqlSelectColumns(), GetFilter(), CompoundsInAnalysesDataRow.GetOrderBy());
            // Insert our Select Columns

            return builder.ToString();
        }

        protected string GetFilter()
        {
            string strFilter = "";

            // A single analysis ID wins over the list, and with neither set the filter is empty,
            // so every link row is loaded.
            if (iAnalysisID != -1)
            {
                strFilter += "WHERE AnalysisID = " + iAnalysisID.ToString() + " ";
            }
            else if (iAnalysisIDs.Count > 0)
            {
                strFilter += "WHERE " + GetIDFilter("AnalysisID", iAnalysisIDs);
            }

            return strFilter;
        }

        public override DataRow CreateItem()
        {
            return new CompoundsInAnalysesDataRow();
        }

        protected override void RowAdded(DataRow row)
        {
            base.RowAdded(row);

            // Relies on CreateItem producing this row type; any other type makes the cast null,
            // and the property reads below would throw.
            CompoundsInAnalysesDataRow compoundsInAnalysesRow = row as CompoundsInAnalysesDataRow;

            #region Check Ion Details
            // Rows (A1, I10), (A2, I10) and again (A1, I10) give ionDetailsLookup {10: [1, 2]}.
            // The Contains check keeps the repeat out.
            if (ionDetailsLookup.ContainsKey(compoundsInAnalysesRow.IonDetailsID))
            {
                List<int> analyses = ionDetailsLookup[compoundsInAnalysesRow.IonDetailsID];

                if (!analyses.Contains(compoundsInAnalysesRow.AnalysisID))
                    analyses.Add(compoundsInAnalysesRow.AnalysisID);
            }
            else 
            {
                List<int> analyses = new List<int>();

                analyses.Add(compoundsInAnalysesRow.AnalysisID);

                ionDetailsLookup.Add(compoundsInAnalysesRow.IonDetailsID, analyses);
            }
            #endregion
            #region Check Analysis
            // For the same rows analysisLookup becomes {1: [10], 2: [10]}.
            if (analysisLookup.ContainsKey(compoundsInAnalysesRow.AnalysisID))
            {
                List<int> ionDetails = analysisLookup[compoundsInAnalysesRow.AnalysisID];

                if (!ionDetails.Contains(compoundsInAnalysesRow.IonDetailsID))
                    ionDetails.Add(compoundsInAnalysesRow.IonDetailsID);
            }
            else
            {
                List<int> ionDetails = new List<int>();

                ionDetails.Add(compoundsInAnalysesRow.IonDetailsID);

                analysisLookup.Add(compoundsInAnalysesRow.AnalysisID, ionDetails);
            }
            #endregion
        }

        /// <summary>
        /// Appends each item followed by the delimiter, then cuts the trailing delimiter. For [1,
        /// 2, 3] with ", ", "1, 2, 3, " becomes "1, 2, 3"; an empty list gives "".
        /// </summary>
        public static string Format<T>(List<T> asObjs, string sDelimChar)
        {
            string strReturn = "";

            foreach (T obj in asObjs)
            {
                strReturn += obj.ToString() + sDelimChar;
            }
            // Build

            if (strReturn.Length >= sDelimChar.Length)
                strReturn = strReturn.Remove(strReturn.Length - sDelimChar.Length);
            // Remove

            return strReturn;
        }

        protected override void Clear()
        {
            // The lookups are emptied along with the base rows, so later RowAdded calls do not
            // merge into stale entries.
            base.Clear();

            ionDetailsLookup.Clear();
            analysisLookup.Clear();
        }
    }
}

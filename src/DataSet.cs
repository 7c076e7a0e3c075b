/*
 * Holds rows keyed by each row's Reference() and loads them from a CompoundDatabase. FillFromDB
 * drives the load: it calls the Clear hook, runs any setup SQL, executes the subclass's GetSql
 * query, and turns each result row into a DataRow through CreateItem and FillFromRow. Each row is
 * added through AddRow, which raises OnRowAdded and then the RowAdded hook. Other members search
 * the rows, produce unused IDs and column values, and build SQL fragments.
 */
using System;
using System.Collections.Generic;
using System.Text;

using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary
{
    public abstract class DataSet
    {
        #region Constructors
        protected DataSet()
        {
            this.dic = new Dictionary<int, DataRow>();
        }

        /// <summary>
        /// Copies the entries into a new dictionary, so rows later added to or removed from either
        /// set do not appear in the other. OnRowAdded subscribers are not copied.
        /// </summary>
        public DataSet(DataSet copy)
        {
            this.dic = new Dictionary<int, DataRow>(copy.dic);
        }
        #endregion

        #region Events
        public delegate void RowAddedHandler(DataRow row);
        public event RowAddedHandler OnRowAdded;
        #endregion

        #region Data
        private Dictionary<int, DataRow> dic;
        public Dictionary<int, DataRow> Dic
        {
            get { return dic; }
        }
        public bool Contains(int i)
        {
            return Dic.ContainsKey(i);
        }
        /// <summary>
        /// Throws KeyNotFoundException when no row has that reference; check with Contains(int)
        /// first.
        /// </summary>
        public DataRow this[int i]
        {
            get { return Dic[i]; }
        }
        public int Rows
        {
            get { return Dic.Count; }
        }
        #endregion

        #region Methods
        #region abstract methods
        /// <summary>
        /// Create the SQL statement.
        /// </summary>
        /// <returns></returns>
        protected abstract String GetSql();
        public abstract DataRow CreateItem();
        #endregion

        /// <summary>
        /// Returns the result for the first row, in dictionary enumeration order, that satisfies
        /// the criteria. A full-column match counts only when PerformAllColumnsMatch is set, and a
        /// selected-column match counts only when ColumnsToMatch is non-empty. If no row qualifies,
        /// the result is (false, false).
        /// </summary>
        public MatchResults Contains(DataRow dataRow, MatchCriteria matchCrit)
        {
            MatchResults matchResults;

            foreach (DataRow my_dataRow in Dic.Values)
            {
                matchResults = my_dataRow.Matches(dataRow, matchCrit);

                if ((matchCrit.PerformAllColumnsMatch) && (matchResults.AllColumnsMatch))
                {
                    return matchResults;
                }
                else if ((matchCrit.ColumnsToMatch.Count > 0) && (matchResults.SelectedColumnsMatch))
                {
                    return matchResults;
                }
            }
            return new MatchResults(false, false);
        }

        public String GenerateUniqueData(int iColumnIndex, String sData)
        {
            string sResult = sData;
            List<object> lstColumnData;

            try
            {
                lstColumnData = new List<object>();

                foreach (DataRow dr in this.Dic.Values)
                {
                    lstColumnData.Add(dr[iColumnIndex]);
                }

                // Suffixes count up from 1 until the value is unused. For example, "Cpd" with
                // "Cpd" and "Cpd_1" present gives "Cpd_2". Values are compared with Equals, so
                // strings match by content.
                int iAppendix = 1;

                while (lstColumnData.Contains(sResult))
                {
                    sResult = sData + "_" + iAppendix++;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown unchanged to the caller.
                Logger.LOGGER.HandleException(ex);
                throw;
            }

            return sResult;
        }

        public int GenerateUniqueID()
        {
            // Walks down from the top of the int range to the first unused key. For example, with
            // int.MaxValue and int.MaxValue - 1 taken, it returns int.MaxValue - 2.
            int id = int.MaxValue;
            while (Dic.ContainsKey(id))
                id--;
            return id;
        }

        /// <summary>
        /// A routine to add temp tables, or anything else that might be needed to generate the sql, to be run before generating the sql.
        /// </summary>
        /// <returns></returns>
        public virtual string[] GetCreateHelperSql()
        {
            return null;
        }

        /// <summary>
        /// A routine to remove any temp tables, or anything else that might be needed to generate the sql, which was added by GetCreateHelperSql.
        /// Run at the end of FillFromDB.
        /// </summary>
        /// <returns></returns>
        public virtual string[] GetCleanupHelperSql()
        {
            return null;
        }

        /// <summary>
        /// Subclass hook that FillFromDB calls before clearing the rows; it does nothing here.
        /// </summary>
        protected virtual void Clear()
        {
        }

        public void FillFromDB(CompoundDatabase cd)
        {
            // Subclass state and then the rows are cleared before reloading, so a refill replaces
            // the old rows instead of adding to them.
            Clear();

            Dic.Clear();

            string[] sql_helper = GetCreateHelperSql();
            if (sql_helper != null && sql_helper.Length > 0)
            {
                foreach (string sql_h in sql_helper)
                {
                    cd.Execute(sql_h);
                }
            }

            String SQL = GetSql();
            object[,] results;
            // If the query reports failure, no rows are added, but the cleanup SQL still runs.
            bool bResult = cd.ExecuteSqlQuery(SQL, out results);

            if (bResult == true)
            {
                // The first dimension of results indexes the result rows. A row whose FillFromRow
                // returns false is skipped.
                for (int i = 0; i < results.GetLength(0); i++)
                {
                    DataRow data = CreateItem();
                    if (data.FillFromRow(results, i) == true)
                    {
                        AddRow(data, DataRow.MODE.READ);
                    }
                }
            }

            string[] cleanup_helper_sql = GetCleanupHelperSql();
            if (cleanup_helper_sql != null && cleanup_helper_sql.Length > 0)
            {
                foreach (string sql_h in cleanup_helper_sql)
                {
                    cd.Execute(sql_h);
                }
            }
        }

        /// <summary>
        /// The key is row.Reference(), so references must be unique within the set. Dictionary.Add
        /// throws ArgumentException on a duplicate, and that row is neither stored nor announced.
        /// </summary>
        public virtual void AddRow(DataRow row, DataRow.MODE mode)
        {
            row.StatusMode = mode;
            Dic.Add(row.Reference(), row);
            DoRowAdded(row);
        }

        /// <summary>
        /// Event subscribers are called before the subclass RowAdded hook.
        /// </summary>
        private void DoRowAdded(DataRow row)
        {
            if (OnRowAdded != null)
            {
                OnRowAdded(row);
            }
            RowAdded(row);
        }

        protected virtual void RowAdded(DataRow row)
        {
        }

        public virtual DataRow GetRow(int id)
        {
            return Dic[id];
        }

        #region Sql Helpers
        /// <summary>
        /// Joins the SOURCE of every binding registered for T with ", " and trims the final
        /// separator. For example, sources A and B give "A, B". With no bindings it returns "*".
        /// </summary>
        protected string GetSqlSelectColumns<T>()
        {
            string result = "";
            foreach (T id_src in ColumnIDToSource<T>.ColumnBindings)
            {
                ColumnIDToSource<T> column = id_src as ColumnIDToSource<T>;
                if (column != null)
                    result += column.SOURCE + ", ";
            }
            if (result.Length >= 2)
                result = result.Remove(result.Length - 2);
            if (result.Length > 0)
                return result;
            return "*";
        }

        /// <summary>
        /// An empty list gives an empty string. Otherwise the result is "fieldName IN (ids) ", with
        /// the IDs joined by StringUtils.Format using a comma.
        /// </summary>
        protected string GetIDFilter(string fieldName, List<int> idList)
        {
            StringBuilder sb = new StringBuilder();
            int iCount = idList.Count;

            if (iCount > 0)
            {
                sb.Append(fieldName + " IN (");
                sb.Append(StringUtils.Format(idList, ","));
                sb.Append(") ");
            }

            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// Each row's text is followed by "\n". A FormatException from any row makes the whole
        /// result an empty string.
        /// </summary>
        public override String ToString()
        {
            StringBuilder string_builder = new StringBuilder();

            try
            {
                foreach (DataRow data in Dic.Values)
                {
                    string_builder.Append(data.ToString());
                    string_builder.Append("\n");
                }
            }
            catch (FormatException)
            {
                return "";
            }

            return string_builder.ToString();
        }

        public void ShowTable(String sTitle)
        {
            QPDebug.WriteLine(sTitle);

            foreach (DataRow data in Dic.Values)
            {
                QPDebug.WriteLine(data.ToString());
            }
        }
        #endregion
    }
}

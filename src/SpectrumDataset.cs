/*
 * Loads rows of the Spectra table, either every row or the one with a given SpectrumID, ordered by
 * the row class's order clause.
 */
using System;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// In-memory representation of the spectra database.
    /// </summary>
    public class SpectrumDataset : DataSet
    {
        /// <summary>
        /// -1, the value left by the parameterless constructor, produces no WHERE clause.
        /// </summary>
        private int spectrumID = -1;

        public SpectrumDataset()
        {
        }

        public SpectrumDataset(int id)
        {
            spectrumID = id;
        }

        public SpectrumDataRow this[int ID]
        {
            // ID 0 returns null instead of reading Dic.
            get { return ID == 0 ? null : Dic[ID] as SpectrumDataRow; }
        }

        protected override string GetSql()
        {
            string sqlStmt = "SELECT {0} FROM Spectra {1} {2}";
            System.Text.StringBuilder sqlBuilder = new System.Text.StringBuilder();
            sqlBuilder.AppendFormat(sqlStmt, SpectrumDataRow.GetSqlSelectColumns(), GetFilter(), SpectrumDataRow.GetOrderBy());
            return sqlBuilder.ToString();
        }

        /// <summary>
        /// Virtual, so a derived dataset can replace the filter while keeping GetSql's template.
        /// </summary>
        protected virtual String GetFilter()
        {
            String filter = "";
            if (spectrumID != -1)
            {
                // For example, SpectrumDataset(9) gives "WHERE SpectrumID = 9 ".
                filter += "WHERE SpectrumID = " + spectrumID.ToString() + " ";
            }

            return filter;
        }

        public override DataRow CreateItem()
        {
            return new SpectrumDataRow();
        }
    }
}

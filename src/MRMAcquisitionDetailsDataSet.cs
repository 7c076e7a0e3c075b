/*
 * Loads rows of the MRMAcquisitionDetails table: all of them, or those chosen by one ID or a list
 * of IDs, which are handed to AcquisitionDetailsBaseDataSet.
 */
using System.Data;
using System.Text;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
    public class MRMAcquisitionDetailsDataSet : AcquisitionDetailsBaseDataSet
    {
        /// <summary>
        /// Passes -1, the same no-ID value the other datasets here use; how it is treated is up to
        /// the base class's GetFilter.
        /// </summary>
        public MRMAcquisitionDetailsDataSet()
            : this(-1)
        {
        }

        public MRMAcquisitionDetailsDataSet(int iAcquisitionDetailsID)
            : base(iAcquisitionDetailsID)
        {
        }

        public MRMAcquisitionDetailsDataSet(List<int> iAcquisitionDetailsIDs)
            : base(iAcquisitionDetailsIDs)
        {
        }

        public MRMAcquisitionDetailsDataRow this[int ID]
        {
            get { return Dic[ID] as MRMAcquisitionDetailsDataRow; }
        }

        protected override string GetSql()
        {
            string sqlStmt = "SELECT {0} FROM MRMAcquisitionDetails {1} {2}";
            StringBuilder sqlBuilder = new StringBuilder();
            // Template slots are the select list, the base's filter and then the order clause.
            sqlBuilder.AppendFormat(sqlStmt, MRMAcquisitionDetailsDataRow.GetSqlSelectColumns(), GetFilter(), MRMAcquisitionDetailsDataRow.GetOrderBy());
            return sqlBuilder.ToString();
        }

        public override DataRow CreateItem()
        {
            return new MRMAcquisitionDetailsDataRow();
        }
    }
}

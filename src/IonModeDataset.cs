/*
 * Supplies the SQL that loads ion mode rows, taking columns and ordering from IonModeDataRow. An
 * optional WHERE clause is built from either one ID or a list of IDs. In GetFilter, a single ID
 * other than -1 takes precedence over the list.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    public class IonModeDataset : DataSet
    {
        /// <summary>
        /// Chains to the single-ID constructor with -1, which means no filter.
        /// </summary>
        public IonModeDataset() : this(-1)
        {}

        private int iIonModeID = -1;

        private List<int> iIonModeIDs = new List<int>();

        public IonModeDataset(int iIonModeID)
        {
            this.iIonModeID = iIonModeID;
        }

        public IonModeDataset(List<int> iIonModeIDs)
        {
            this.iIonModeIDs = iIonModeIDs;
        }

        public IonModeDataRow this[int ID]
        {
            get
            {
                // An ID of 0 is treated as no ion mode and returns null without touching Dic.
                if (ID == 0)
                    return null;

                return this.Dic[ID] as IonModeDataRow;
            }
        }


        protected override string GetSql()
        {
            string sql = "SELECT {0} FROM IonMode {1} {2}";
            
            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.AppendFormat(sql, IonModeDataRow.GetSqlSelectColumns(), GetFilter(),
                IonModeDataRow.GetOrderBy());

            return sqlBuilder.ToString();
        }

        protected string GetFilter()
        {
            string filter = "";
            // Returns an empty string when neither filter is set, so the query becomes a plain
            // select followed by the ordering.
            if (iIonModeID != -1)
                filter += ("WHERE IonModeID = " + iIonModeID.ToString() + " ");
            else if (iIonModeIDs.Count > 0)
                filter += ("WHERE " + GetIDFilter("IonModeID", iIonModeIDs));


            return filter;
        }

        public override DataRow CreateItem()
        {
            return new IonModeDataRow();
        }
    }
}

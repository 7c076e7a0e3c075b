/*
 * Builds the query that loads rows from the Groups table, optionally narrowed to one ID or a list
 * of IDs on the GroupsID column. GetSql fills the template with the row's select columns,
 * GetFilter's WHERE clause and the row's ORDER BY. CreateItem supplies the row objects, and the
 * indexer returns loaded rows by ID.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    public class GroupDataset : DataSet
    {
        public GroupDataset()
            : this(-1)
        {
        }

        private int iGroupID = -1;
        private List<int> iGroupIDs = new List<int>();

        public GroupDataset(int iGroupID)
        {
            this.iGroupID = iGroupID;
        }

        public GroupDataset(List<int> iGroupIDs)
        {
            this.iGroupIDs = iGroupIDs;
        }

        public new GroupDataRow this[int ID]
        {
            get 
            {
                // ID 0 returns null without a Dic lookup, so an unset group reference can be
                // passed.
                if (ID == 0)
                    return null;

                return Dic[ID] as GroupDataRow;
            }
        }

        protected override string GetSql()
        {
            string strSql =
                "SELECT {0} FROM Groups {1} {2}";

            StringBuilder builder = new StringBuilder();

            builder.AppendFormat(strSql, GroupDataRow.GetSqlSelectColumns(), GetFilter(), GroupDataRow.GetOrderBy());


            return builder.ToString();
        }

        protected string GetFilter()
        {
            string strFilter = "";
            // Set the filter

            if (iGroupID != -1)
            {
                strFilter += "WHERE GroupsID = " + iGroupID.ToString() + " ";
            }
            else if (iGroupIDs.Count > 0)
            {
                strFilter += "WHERE " + GetIDFilter("GroupsID", iGroupIDs);
            }

            return strFilter;
        }

        public override DataRow CreateItem()
        {
            return new GroupDataRow();
        }
    }
}

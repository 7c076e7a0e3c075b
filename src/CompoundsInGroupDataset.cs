/*
 * Loads compound-to-group membership rows and, as each row arrives, builds two lookups: group IDs
 * per compound and compound IDs per group. GetFilter selects one row, a set of compounds or a
 * single compound. Clear empties both lookups together with the base data.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// In-memory representation of the compounds-in-group database.
    /// </summary>
    public class CompoundsInGroupDataset : DataSet
    {
        /// <summary>
        /// Delegates with -1, so no single-row filter applies.
        /// </summary>
        public CompoundsInGroupDataset()
            : this(-1)
        {
        }

        private int iCompoundsInGroupID = -1;
        private int compoundID = -1;
        private List<int> iCompoundIDs = new List<int>();

        /// <summary>
        /// Read only when GetFilter runs, and used only if neither a row ID nor a compound-ID list
        /// was given.
        /// </summary>
        public int CompoundID
        {
            get { return compoundID; }
            set { compoundID = value; }
        }

        /// <summary>
        /// Keyed by compound ID; each value holds the distinct group IDs, filled by RowAdded.
        /// </summary>
        private Dictionary<int, List<int>> compoundsLookup = new Dictionary<int, List<int>>();

        public Dictionary<int, List<int>> CompoundsLookup
        {
            get { return compoundsLookup; }
        }

        private List<int> iGroupIDs = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Keyed by group ID; each value holds the distinct compound IDs.
        /// </summary>
        private Dictionary<int, List<int>> groupsLookup = new Dictionary<int, List<int>>();

        public Dictionary<int, List<int>> GroupsLookup
        {
            get { return groupsLookup; }
        }

        public CompoundsInGroupDataset(int iCompoundsInGroupID)
        {
            this.iCompoundsInGroupID = iCompoundsInGroupID;
        }

        public CompoundsInGroupDataset(List<int> iCompoundIDs)
            : this(-1)
        {
            this.iCompoundIDs = iCompoundIDs;
        }

        /// <summary>
        /// ID 0 yields null without a Dic lookup.
        /// </summary>
        public CompoundsInGroupDataRow this[int ID]
        {
            get { return ID == 0 ? null : Dic[ID] as CompoundsInGroupDataRow; }
        }

        protected override string GetSql()
        {
            string sqlStmt = "SELECT {0} FROM CompoundsInGroup {1} {2}";
            System.Text.StringBuilder sqlBuilder = new System.Text.StringBuilder();
            sqlBuilder.AppendFormat(sqlStmt, CompoundsInGroupDataRow.GetSqlSelectColumns(), GetFilter(),
                CompoundsInGroupDataRow.GetOrderBy());
            return sqlBuilder.ToString();
        }

        /// <summary>
        /// Precedence is row ID, then the compound-ID list, then CompoundID. With none of them set,
        /// the WHERE clause is empty and every row is read.
        /// </summary>
        protected String GetFilter()
        {
            String filter = "";
            if (iCompoundsInGroupID != -1)
            {
                filter += "WHERE CompoundsInGroupID = " + iCompoundsInGroupID.ToString() + " ";
            }
            else if (iCompoundIDs.Count > 0)
            {
                filter += "WHERE " + GetIDFilter("CompoundID", iCompoundIDs);
            }
            else if (compoundID != -1)
            {
                filter += "WHERE CompoundID = " + CompoundID.ToString() + " ";
            }

            return filter;
        }

        public override DataRow CreateItem()
        {
            return new CompoundsInGroupDataRow();
        }

        /// <summary>
        /// Each list gains an ID only once, so repeated membership rows add no duplicates. Example:
        /// rows (compound 3, group 1) and (compound 3, group 2) give CompoundsLookup[3] = [1, 2]
        /// and GroupsLookup[1] = GroupsLookup[2] = [3].
        /// </summary>
        protected override void RowAdded(DataRow row)
        {
            CompoundsInGroupDataRow cigRow = row as CompoundsInGroupDataRow;
            if (compoundsLookup.ContainsKey(cigRow.CompoundID))
            {
                List<int> groupIDListForCompound = compoundsLookup[cigRow.CompoundID];
                if (!groupIDListForCompound.Contains(cigRow.GroupID))
                {                    
                    groupIDListForCompound.Add(cigRow.GroupID);
                }
            }
            else
            {
                List<int> groupIDListForCompound = new List<int>();
                groupIDListForCompound.Add(cigRow.GroupID);
                compoundsLookup.Add(cigRow.CompoundID, groupIDListForCompound);
            }

            if (groupsLookup.ContainsKey(cigRow.GroupID))
            {
                List<int> compoundIDListForGroup = groupsLookup[cigRow.GroupID];
                if (!compoundIDListForGroup.Contains(cigRow.CompoundID))
                {
                    compoundIDListForGroup.Add(cigRow.CompoundID);
                }
            }
            else
            {
                List<int> compoundIDListForGroup = new List<int>();
                compoundIDListForGroup.Add(cigRow.CompoundID);
                groupsLookup.Add(cigRow.GroupID, compoundIDListForGroup);
            }
        }

        /// <summary>
        /// Empties both lookups along with the base data, since RowAdded only ever adds to them.
        /// </summary>
        protected override void Clear()
        {
            base.Clear();
            compoundsLookup.Clear();
            groupsLookup.Clear();
        }
    }
}

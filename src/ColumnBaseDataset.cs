using System;
using System.Collections.Generic;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// Abstract base class for anything to do with columns.
    /// </summary>
    public abstract class ColumnBaseDataset : DataSet
    {
        /// <summary>
        /// Records whether the GC constructor was used; it separates "not filtered on GC" from isGC
        /// being false.
        /// </summary>
        protected Boolean isGCSet = false;
        protected Boolean isGC;

        public Boolean IsGC
        {
            get { return isGC; }
        }

        /// <summary>
        /// If set, will order the results by the order of this list
        /// </summary>
        private System.Collections.Generic.List<int> iColumnSelectionIDs = new List<int>();

        public ColumnBaseDataset()
        {
        }

        public ColumnBaseDataset(Boolean gc)
        {
            isGC = gc;
            isGCSet = true;
        }

        public ColumnBaseDataset(List<int> iColumnSelectionIDs)
        {
            this.iColumnSelectionIDs = iColumnSelectionIDs;
        }

        /// <summary>
        /// An ID list and a GC flag are never set together by these constructors, so only one WHERE
        /// clause is produced. Setting both would emit two WHERE keywords.
        /// </summary>
        protected String GetFilter(String fieldName)
        {
            String filter = "";
            if (iColumnSelectionIDs.Count > 0)
            {
                filter += "WHERE " + GetIDFilter(fieldName, iColumnSelectionIDs);
            }

            if (isGCSet)
            {
                filter += "WHERE GC = " + (IsGC ? "1 " : "0 ");
            }

            return filter;
        }
    }
}

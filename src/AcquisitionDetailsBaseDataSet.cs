/*
 * Builds the WHERE clause that limits an acquisition-details data set to one ID, to a list of IDs,
 * or to nothing, depending on which constructor was used.
 */
using System;
using System.Collections.Generic;
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary
{
    public abstract class AcquisitionDetailsBaseDataSet : DataSet
    {
        /// <summary>
        /// Here -1 means "no single ID". With the list also empty, GetFilter returns an empty
        /// string and adds no WHERE clause.
        /// </summary>
        public AcquisitionDetailsBaseDataSet()
            : this(-1) { }

        #region Private Data Members
        private int iAcquisitionDetailsID = -1;
        private List<int> iAcquisitionDetailsIDs = new List<int>();
        #endregion

        #region Constructors
        public AcquisitionDetailsBaseDataSet(int iAcquisitionDetailsID)
        {
            this.iAcquisitionDetailsID = iAcquisitionDetailsID;
        }

        /// <summary>
        /// The single ID keeps its -1 default here, so GetFilter falls through to the list branch.
        /// </summary>
        public AcquisitionDetailsBaseDataSet(List<int> iAcquisitionDetailsIDs)
        {
            this.iAcquisitionDetailsIDs = iAcquisitionDetailsIDs;
        }
        #endregion Constructors

        #region Helper Methods

        protected String GetFilter()
        {
            string sql = "";

            // A single ID takes precedence over the list. For example, ID 5 gives "WHERE
            // AcquisitionDetailsID = 5 " with a trailing space.
            if (this.iAcquisitionDetailsID != -1)
            {
                sql += "WHERE AcquisitionDetailsID = " + this.iAcquisitionDetailsID + " ";
            }
            else if (this.iAcquisitionDetailsIDs.Count > 0)
            {
                sql += "WHERE " + GetIDFilter("AcquisitionDetailsID", this.iAcquisitionDetailsIDs);
            }

            return sql;
        }
        #endregion
    }
}

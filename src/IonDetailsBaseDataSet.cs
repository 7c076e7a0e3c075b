/*
 * Builds the WHERE clause for ion-detail datasets from either a single ion-detail ID or a list of
 * IDs given at construction.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
    //
    // Abstract class for all ion data sets (SIR and MRM).
    //
    public abstract class IonDetailsBaseDataSet : DataSet
    {
        protected int iIonDetailsID = -1;
        protected List<int> iIonDetailsIDs = new List<int>();

        public IonDetailsBaseDataSet(int iIonDetailsID)
        {
            this.iIonDetailsID = iIonDetailsID;
        }

        public IonDetailsBaseDataSet(List<int> iIonDetailsIDs)
        {
            this.iIonDetailsIDs = iIonDetailsIDs;
        }

        /// <summary>
        /// A single ID other than -1 wins over the list. With neither, the result is empty and no
        /// rows are filtered out. Example: 42 gives "WHERE IonDetails.IonDetailsID = 42 ".
        /// </summary>
        protected String GetFilter()
        {
            String filter = "";
            if (iIonDetailsID != -1)
            {
                filter += "WHERE IonDetails.IonDetailsID = " + iIonDetailsID + " ";
            }
            else if (iIonDetailsIDs.Count > 0)
            {
                filter += "WHERE " + GetIDFilter("IonDetails.IonDetailsID", iIonDetailsIDs);                
            }

            return filter;
        }
    }
}

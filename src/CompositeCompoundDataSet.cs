using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;

namespace CompoundDatabaseClassLibrary
{
    //
    // Base class for MRM/SIR compound data sets.
    //
    public abstract class CompositeCompoundDataSet : CompositeBaseDataSet
    {        
        protected List<int> ionDetailIDs = new List<int>();
        protected int methodID = -1;

        public int MethodID
        {
            get { return methodID; }
            set { methodID = value; }
        }

        public CompositeCompoundDataSet(List<int> ionDetailIDs, CompoundDatabase.TransMode optionsMode)
            : base(optionsMode)
        {
            this.ionDetailIDs = ionDetailIDs;
        }

        /// <summary>
        /// An empty ID list returns "1 ", which is always true. Callers put the result inside
        /// "WHERE ( )", so an empty list keeps every row.
        /// </summary>
        protected string GetIonDetailsFilter(String sTableName)
        {
            StringBuilder filter = new StringBuilder();
            int count = ionDetailIDs.Count;
            if (count > 0)
            {
                filter.Append(sTableName);
                filter.Append(".IonDetailsID IN (");
                for (int i = 0; i < count; i++)
                {
                    filter.Append(ionDetailIDs[i]);
                    if (i < count - 1)
                    {
                        filter.Append(",");
                    }
                }
                filter.Append(") ");
            }
            else
            {
                filter.Append("1 ");
            }
            return filter.ToString();
        }
    }
}

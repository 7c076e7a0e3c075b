/*
 * Loads IonDetails rows by building a SELECT whose WHERE clause comes from filter state set
 * through the constructors and the CompoundID property. GetSql and CreateItem override the base
 * DataSet's hooks for building the query and creating each row, and the indexer reads loaded rows
 * back by ID. GetFilter reads the filter fields only when the SQL is built, so they must be set
 * before that.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    public class IonDetailsDataSet : DataSet
    {
        /// <summary>
        /// A value of -1 means no single-ID filter. When it is set, it takes precedence over the ID
        /// list.
        /// </summary>
        private int iIonDetailsID = -1;
        private List<int> iIonDetailsIDs = new List<int>();
        private CompoundDatabase.TransMode transModeType;
        /// <summary>
        /// Only values above zero add a filter, so the default -1 and 0 both leave compounds
        /// unfiltered.
        /// </summary>
        private int compoundID = -1;

        public int CompoundID
        {
            get { return compoundID; }
            set { compoundID = value; }
        }

        public IonDetailsDataSet()
            : this(-1, CompoundDatabase.TransMode.TM_NONE)
        {
        }

        public IonDetailsDataSet(CompoundDatabase.TransMode transModeType)
            : this(-1, transModeType)
        {
        }

        public IonDetailsDataSet(int iIonDetailsID) :
            this (iIonDetailsID, CompoundDatabase.TransMode.TM_NONE)
        {
        }

        public IonDetailsDataSet(int iIonDetailsID, CompoundDatabase.TransMode transModeType)
        {
            this.iIonDetailsID = iIonDetailsID;
            this.transModeType = transModeType;
        }

        public IonDetailsDataSet(List<int> iIonDetailsIDs) :
            this (iIonDetailsIDs, CompoundDatabase.TransMode.TM_NONE)
        {
        }

        public IonDetailsDataSet(List<int> iIonDetailsIDs, CompoundDatabase.TransMode transModeType)
        {
            // The caller's list is kept by reference, so changes made to it before the SQL is
            // built still affect the filter.
            this.iIonDetailsIDs = iIonDetailsIDs;
            this.transModeType = transModeType;
        }

        /// <summary>
        /// Hides the base indexer so callers get IonDetailsDataRow directly. The as cast gives null
        /// if the stored row is of another type.
        /// </summary>
        public new IonDetailsDataRow this[int ID]
        {
            get { return Dic[ID] as IonDetailsDataRow; }
        }

        protected override string GetSql()
        {
            string strSql =
                "SELECT {0} "
                + "FROM IonDetails "
                + "{1} "
                + "{2}";

            StringBuilder builder = new StringBuilder();
            // Insert our Where Statement

            builder.AppendFormat(strSql, IonDetailsDataRow.GetSqlSelectColumns(), GetFilter(), IonDetailsDataRow.GetOrderBy());
            // Insert our Select Columns

            return builder.ToString();
        }

        protected string GetFilter()
        {
            string strFilter = "";

            // Example: ID 5, TM_NONE and CompoundID 12 give "WHERE IonDetails.IonDetailsID = 5
            // AND CompoundID = 12 ".
            if (iIonDetailsID != -1)
            {
                strFilter += "WHERE IonDetails.IonDetailsID = " + iIonDetailsID + " ";
            }
            else if (iIonDetailsIDs.Count > 0)
            {
                strFilter += "WHERE " + GetIDFilter("IonDetails.IonDetailsID", iIonDetailsIDs);
            }

            // TM_NONE means any mode. Otherwise the mode is written into the SQL as the enum's
            // hash code.
            if( ( transModeType != CompoundDatabase.TransMode.TM_NONE ) )
            {
                if( strFilter.Length > 0 )
                {
                    strFilter += " AND ";
                }
                else
                {
                    strFilter += "WHERE ";
                }
                strFilter += "IonDetails.Type = " + transModeType.GetHashCode() + " ";
            }

            // Each optional clause checks whether a WHERE already exists, so the first clause
            // added opens with WHERE and any later one joins with AND.
            if( compoundID > 0 )
            {
                if( strFilter.Length > 0 )
                {
                    strFilter += " AND ";
                }
                else
                {
                    strFilter += "WHERE ";
                }

                strFilter += "CompoundID = " + compoundID.ToString() + " ";
            }

            return strFilter;
        }

        public override DataRow CreateItem()
        {
            return new IonDetailsDataRow();
        }
    }
}

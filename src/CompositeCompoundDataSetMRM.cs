using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Text;

namespace CompoundDatabaseClassLibrary
{
    public class CompositeCompoundDataSetMRM : CompositeCompoundDataSet
    {
        /// <summary>
        /// Passes an empty ID list to the base, so every MRM ion is read.
        /// </summary>
        public CompositeCompoundDataSetMRM()
            : this(new List<int>())
        {
        }

        public CompositeCompoundDataSetMRM(List<int> ionDetailIDs)
            : base(ionDetailIDs, CompoundDatabase.TransMode.TM_MRM)
        {
        }

        /// <summary>
        /// Note: these views are almost identical to the regular views, with filtering for ionDetailIDs.
        /// The reason this is necessary is that the all-important combo box index must correspond to the LIMIT/OFFSET
        /// filter on the select. For example, if index 3 of the combo box is given, it needs to correspond to the row
        /// id 3 in the table, else it very easily will point to invalid data. Since a filter alters this, the view
        /// will actually be an indexed, filtered one.
        /// </summary>
        public override string[] GetCreateHelperSql()
        {
            // The subset views have to exist before GetSql's query runs, and GetCleanupHelperSql
            // drops them afterwards.
            return new string[]
            {
             "CREATE VIEW SubsetMRMIonDetailsView AS SELECT IonDetailsID, CompoundID, IonModeID, ModeType, "+
                        "AcquisitionDetailsID, ParentMass, ProductMass, CV, CE FROM MRMIonDetailsView WHERE (" +
                        GetIonDetailsFilter("MRMIonDetailsView") + ") ",
                        
             "CREATE VIEW SubsetQuanIonView AS SELECT * FROM QuanIonView WHERE (" +
             GetIonDetailsFilter("QuanIonView") + ") "
            };
        }

        public override string[] GetCleanupHelperSql()
        {
            return new string[]
            {
                "DROP VIEW SubsetMRMIonDetailsView",
                "DROP VIEW SubsetQuanIonView"
            };
        }

        public new CompositeBaseDataRow this[int ID]
        {
            get { return Dic[ID] as CompositeDataRowMRM; }
        }

        protected override string GetSql()
        {
            // The ModeType test is part of the outer-join condition rather than a WHERE, so MRM
            // rows without a match still appear with null quantitation columns.
            string sqlStmt = "SELECT {0} FROM MRMIonDetailsView " + 
                        "LEFT OUTER JOIN QuanIonView " + 
                        "ON MRMIonDetailsView.AcquisitionDetailsID = QuanIonView.AcquisitionDetailsID " + 
                        "AND MRMIonDetailsView.IonDetailsID = QuanIonView.IonDetailsID " +
                        "AND MRMIonDetailsView.ModeType = " + ((int)optionsMode).ToString() + " " +
                        "INNER JOIN Compound ON MRMIonDetailsView.CompoundID = Compound.CompoundID ";

            if (methodID > 0)
            {
                // Added after the Compound join condition, so it narrows that join. Quantitation
                // rows with MethodID 0 count for every method, and ions with no quantitation row
                // (a null MethodID from the outer join) are kept.
                sqlStmt += "AND (QuanIonView.MethodID = " + methodID.ToString() + " OR QuanIonView.MethodID = 0 OR QuanIonView.MethodID IS NULL) ";
            }
            sqlStmt += CompositeDataRowMRM.GetOrderBy();
            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.AppendFormat(sqlStmt, CompositeDataRowMRM.GetSqlSelectColumns());
            string sqlString = sqlBuilder.ToString();

            // Replace views.
            sqlString = sqlString.Replace("MRMIonDetailsView", "SubsetMRMIonDetailsView");
            sqlString = sqlString.Replace("QuanIonView", "SubsetQuanIonView");
            return sqlString;
        }

        public override DataRow CreateItem()
        {
            return new CompositeDataRowMRM();
        }
    }
}

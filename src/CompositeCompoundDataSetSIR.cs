using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Text;

namespace CompoundDatabaseClassLibrary
{
    public class CompositeCompoundDataSetSIR : CompositeCompoundDataSet
    {
        /// <summary>
        /// An empty ion-detail list reads every SIR ion.
        /// </summary>
        public CompositeCompoundDataSetSIR() : this(new List<int>()) { }
        
        public CompositeCompoundDataSetSIR(List<int> ionDetailIDs)
            : base(ionDetailIDs, CompoundDatabase.TransMode.TM_SIR)
        {            
        }

        public new CompositeBaseDataRow this[int ID]
        {
            get { return Dic[ID] as CompositeDataRowSIR; }
        }

        protected override string GetSql()
        {
            // Unlike MRM, SIR filters the base views directly with a WHERE clause and does not use
            // helper views. An empty ID list gives "WHERE (1 )", which keeps every row.
            string sqlStmt = "SELECT {0} FROM SIRIonDetailsView " +
                "LEFT OUTER JOIN QuanIonView " +
                "ON SIRIonDetailsView.AcquisitionDetailsID = QuanIonView.AcquisitionDetailsID " +
                "AND SIRIonDetailsView.IonDetailsID = QuanIonView.IonDetailsID " +
                "AND SIRIonDetailsView.ModeType = " + ((int)optionsMode).ToString() + " " +
                "INNER JOIN Compound ON SIRIonDetailsView.CompoundID = Compound.CompoundID " +
                "WHERE (" + GetIonDetailsFilter("SIRIonDetailsView") + ") " + CompositeDataRowSIR.GetOrderBy();

            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.AppendFormat(sqlStmt, CompositeDataRowSIR.GetSqlSelectColumns());
            return sqlBuilder.ToString();
        }

        public override DataRow CreateItem()
        {
            return new CompositeDataRowSIR();
        }
    }
}

/*
 * Builds the query for the SIR ion details of one analysis, with their compound and any
 * quantitation ion data. The ion view is inner-joined to Compound and left-joined to QuanIonView
 * and CompoundsInAnalysis. The mode, the analysis ID and the ORDER BY are concatenated in first,
 * so AppendFormat only fills the select-column placeholder {0}.
 */
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    public class CompositeAnalysisDataSetSIR : CompositeAnalysisDataSet
    {
        public CompositeAnalysisDataSetSIR()
            : this(-1)
        {
        }

        public CompositeAnalysisDataSetSIR(int iAnalysisID)
            : base (iAnalysisID, CompoundDatabase.TransMode.TM_SIR)
        {
        }

        public new CompositeBaseDataRow this[int ID]
        {
            get { return Dic[ID] as CompositeDataRowSIR; }
        }

        protected override string GetSql()
        {
            string strSql =
                "SELECT {0} "
                + "FROM SIRIonDetailsView "
                + "LEFT OUTER JOIN QuanIonView "
                + "ON SIRIonDetailsView.AcquisitionDetailsID = QuanIonView.AcquisitionDetailsID "
                + "AND SIRIonDetailsView.IonDetailsID = QuanIonView.IonDetailsID "
                + "AND SIRIonDetailsView.ModeType = " + (int)optionsMode + " "
                + "INNER JOIN Compound ON SIRIonDetailsView.CompoundID = Compound.CompoundID "
                + "LEFT OUTER JOIN CompoundsInAnalysis ON SIRIonDetailsView.IonDetailsID = CompoundsInAnalysis.IonDetailsID "
                + "WHERE (CompoundsInAnalysis.AnalysisID = " + iAnalysisID + ") " 
                + CompositeDataRowSIR.GetOrderBy();

            StringBuilder builder = new StringBuilder();

            builder.AppendFormat(strSql, CompositeDataRowSIR.GetSqlSelectColumns());
            // Insert our Select Columns

            return builder.ToString();
        }

        public override DataRow CreateItem()
        {
            return new CompositeDataRowSIR();
        }
    }
}

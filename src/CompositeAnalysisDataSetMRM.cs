/*
 * Builds the query for the MRM ion details of one analysis, with their compound and any
 * quantitation ion data. The ion view is inner-joined to Compound and left-joined to QuanIonView
 * and CompoundsInAnalysis. Only the select-column placeholder {0} is filled by AppendFormat,
 * because the mode, the analysis ID and the ORDER BY are concatenated into the string first.
 */
using System.Text;
using System.Data;

namespace CompoundDatabaseClassLibrary
{
    public class CompositeAnalysisDataSetMRM : CompositeAnalysisDataSet
    {
        public CompositeAnalysisDataSetMRM()
            : this(-1)
        {
        }

        public CompositeAnalysisDataSetMRM(int iAnalysisID)
            : base (iAnalysisID, CompoundDatabase.TransMode.TM_MRM)
        {
        }

        public new CompositeBaseDataRow this[int ID]
        {
            get { return Dic[ID] as CompositeDataRowMRM; }
        }

        protected override string GetSql()
        {
            string strSql =
                "SELECT {0} "
                + "FROM MRMIonDetailsView "
                + "LEFT OUTER JOIN QuanIonView "
                + "ON MRMIonDetailsView.AcquisitionDetailsID = QuanIonView.AcquisitionDetailsID "
                + "AND MRMIonDetailsView.IonDetailsID = QuanIonView.IonDetailsID "
                + "AND MRMIonDetailsView.ModeType = " + (int)optionsMode + " "
                + "INNER JOIN Compound ON MRMIonDetailsView.CompoundID = Compound.CompoundID "
                + "LEFT OUTER JOIN CompoundsInAnalysis ON MRMIonDetailsView.IonDetailsID = CompoundsInAnalysis.IonDetailsID "
                + "WHERE (CompoundsInAnalysis.AnalysisID = " + iAnalysisID + ") "
                + CompositeDataRowMRM.GetOrderBy();

            StringBuilder builder = new StringBuilder();

            builder.AppendFormat(strSql, CompositeDataRowMRM.GetSqlSelectColumns());
            // Insert our Select Columns

            return builder.ToString();
        }

        public override DataRow CreateItem()
        {
            return new CompositeDataRowMRM();
        }
    }
}

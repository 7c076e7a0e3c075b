/*
 * Loads the analyses in which a given compound appears for one TransMode. GetSql joins
 * CompoundsInAnalysis through IonDetails to Analysis, and CreateItem supplies the row type the
 * base class fills. CompoundID has to be set before the SQL is built, because it is read only
 * inside GetSql.
 */
using System;
using System.Data;
using System.Windows;

namespace CompoundDatabaseClassLibrary
{
    public class AnalysesForCompoundDataset : DataSet
    {
        CompoundDatabase.TransMode optionsMode;
        int compoundID;

        public int CompoundID
        {
            get { return compoundID; }
            set { compoundID = value; }
        }

        public AnalysesForCompoundDataset(CompoundDatabase.TransMode mode)
        {
            optionsMode = mode;
        }

        public CompoundDatabaseClassLibrary.DataRows.AnalysesForCompoundDataRow this[int ID]
        {
            get { return Dic[ID] as CompoundDatabaseClassLibrary.DataRows.AnalysesForCompoundDataRow; }
        }

        /// <summary>
        /// Matches IonDetails.Type against the integer value of the mode and groups by
        /// Analysis.AnalysisID, so a compound with several ions in one analysis still yields one
        /// row for that analysis.
        /// </summary>
        protected override string GetSql()
        {
            return "SELECT CompoundsInAnalysis.CompoundsInAnalysisID, Analysis.AnalysisID, Analysis.Name, Analysis.MethodID " +
                        " FROM CompoundsInAnalysis INNER JOIN IonDetails ON CompoundsInAnalysis.IonDetailsID = IonDetails.IonDetailsID " +
                        " INNER JOIN Analysis ON CompoundsInAnalysis.AnalysisID = Analysis.AnalysisID WHERE (IonDetails.CompoundID = " + compoundID.ToString() + " " +
                        "AND IonDetails.Type = " + ((int)optionsMode).ToString() + ") GROUP BY Analysis.AnalysisID";
        }

        public override DataRow CreateItem()
        {
            return new CompoundDatabaseClassLibrary.DataRows.AnalysesForCompoundDataRow();
        }
    }
}

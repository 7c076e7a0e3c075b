/*
 * Defines the SIRIonDetailsView over SirAcquisitionDetails, restricted to ion types 1 and 8 (SIR
 * and pseudo-SIR). It adds the Mass and CV columns.
 */
using SQLControl;

namespace CompoundDatabaseClassLibrary
{
    internal class SIRIonDetailsView : IonDetailsView
    {
        public SIRIonDetailsView()
            : base("SIRIonDetailsView", "SirAcquisitionDetails")
        {
            this.ionDetailTypes.Add(CompoundDatabase.TransMode.TM_SIR);
            this.ionDetailTypes.Add(CompoundDatabase.TransMode.TM_PSEUDO_SIR);
        }

        protected override string GetSQL()
        {
            string strSelectColumns = "Mass, CV";

            return GetSQLFormat(strSelectColumns);
        }
    }
}

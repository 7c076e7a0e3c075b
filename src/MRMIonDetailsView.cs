/*
 * Defines the MRMIonDetailsView over MrmAcquisitionDetails, restricted to ion types 2 and 4 (MRM
 * and pseudo-MRM). It adds the ParentMass, ProductMass, CV and CE columns.
 */
using SQLControl;

namespace CompoundDatabaseClassLibrary
{
    internal class MRMIonDetailsView : IonDetailsView
    {
        public MRMIonDetailsView()
            : base("MRMIonDetailsView", "MrmAcquisitionDetails")
        {
            this.ionDetailTypes.Add(CompoundDatabase.TransMode.TM_MRM);
            this.ionDetailTypes.Add(CompoundDatabase.TransMode.TM_PSEUDO_MRM);
        }

        protected override string GetSQL()
        {
            string strSelectColumns = "ParentMass, ProductMass, CV, CE";

            return GetSQLFormat(strSelectColumns);
        }
    }
}

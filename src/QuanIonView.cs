/*
 * Defines a SQLite view that pairs each QuantitationDetails row with every QuanIonDetails row
 * referenced in any of its five slots. It exposes Main, UseInResponse, Ratio and
 * AcquisitionDetailsID alongside all quantitation columns. The composite analysis queries join
 * this view on AcquisitionDetailsID and IonDetailsID.
 */
using SQLControl;

namespace CompoundDatabaseClassLibrary
{
    internal class QuanIonView : SQLiteView
    {
        public QuanIonView()
            : base("QuanIonView")
        {
        }

        protected override string GetSQL()
        {
            return "SELECT QuantitationDetails.*, QuanIonDetails.QuanIonDetailsID AS QuanIonDetailsID, "
                + "QuanIonDetails.Main AS Main, QuanIonDetails.UseInResponse AS UseInResponse, "
                + "QuanIonDetails.Ratio AS Ratio, QuanIonDetails.AcquisitionDetailsID AS AcquisitionDetailsID "
                + "FROM QuanIonDetails INNER JOIN "
                + "QuantitationDetails ON (QuanIonDetails.QuanIonDetailsID IN (QuantitationDetails.QuanIonDetails5ID, QuantitationDetails.QuanIonDetails4ID, "
                + "QuantitationDetails.QuanIonDetails3ID, QuantitationDetails.QuanIonDetails2ID, QuantitationDetails.QuanIonDetails1ID)) "
                + "ORDER BY QuantitationDetails.IonDetailsID";
        }
    }
}

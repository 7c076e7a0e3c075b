/*
 * SIR acquisition-details record; the base constructor sets no columns, so the SIR names fetched
 * afterwards become its columns.
 */
namespace CompoundDatabaseClassLibrary.Actions
{
    public class SIRAcquisitionDetailsData : AcquisitionDetailsData
    {
        public SIRAcquisitionDetailsData(CompoundDatabase db)
            : base (db)
        {
            string[] columns;
            db.GetSIRAcquisitionDetailsColumnNames( out columns );
            Columns = columns;
        }
    }
}

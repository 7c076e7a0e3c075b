/*
 * MRM acquisition-details record; the base constructor sets no columns, so the MRM names fetched
 * here are its columns.
 */
namespace CompoundDatabaseClassLibrary.Actions
{
    public class MRMAcquisitionDetailsData : AcquisitionDetailsData
    {
        public MRMAcquisitionDetailsData(CompoundDatabase db)
            : base(db)
        {
            string[] columns;
            db.GetMRMAcquisitionDetailsColumnNames( out columns );
            Columns = columns;
        }
    }
}

/*
 * Shared base record for MRM and SIR acquisition details; subclasses assign its columns.
 */
namespace CompoundDatabaseClassLibrary.Actions
{
    public class AcquisitionDetailsData : Data
    {
        public AcquisitionDetailsData(CompoundDatabase db)
        {
        }
    }
}

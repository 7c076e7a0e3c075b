// Use for a class which serves as base template for SIRAcquisitionDetails-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class SIRAcquisitionDetailsAction : AcquisitionDetailsAction
    {
        /// <summary>
        /// Hands SIR_ACQUISITION_DETAILS precedence to the base and stores a new SIR record in the
        /// inherited data field.
        /// </summary>
        public SIRAcquisitionDetailsAction(CompoundDatabase db, ActionType action)
            : base(InsertPrecedences.SIR_ACQUISITION_DETAILS, action)
        {
                data = new SIRAcquisitionDetailsData(db);
        }
        /// <summary>
        /// Stores the supplied record object under the same precedence.
        /// </summary>
        public SIRAcquisitionDetailsAction(SIRAcquisitionDetailsData copyData, ActionType action)
            : base(InsertPrecedences.SIR_ACQUISITION_DETAILS, action)
        {
                data = copyData;
        }
    }
 }

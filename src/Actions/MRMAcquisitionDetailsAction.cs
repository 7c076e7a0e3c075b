// Use for a class which serves as base template for MRMAcquisitionDetails-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class MRMAcquisitionDetailsAction : AcquisitionDetailsAction
    {
        /// <summary>
        /// Passes MRM_ACQUISITION_DETAILS precedence to the base, then stores a fresh MRM record in
        /// the inherited data field.
        /// </summary>
        public MRMAcquisitionDetailsAction(CompoundDatabase db, ActionType action)
            : base(InsertPrecedences.MRM_ACQUISITION_DETAILS, action)
        {
            data = new MRMAcquisitionDetailsData(db);
        }

        /// <summary>
        /// Same precedence, but stores the supplied record object instead of building one.
        /// </summary>
        public MRMAcquisitionDetailsAction(MRMAcquisitionDetailsData copyData, ActionType action)
            : base(InsertPrecedences.MRM_ACQUISITION_DETAILS, action)
        {
            data = copyData;
        }
    }
}

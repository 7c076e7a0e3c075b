// Use for a class which serves as base template for QuantitationDetails-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class QuantitationDetailsAction : DBAction
    {
        QuantitationDetailsData data;
        override public Data Data { get { return (data); } }

        public QuantitationDetailsAction(CompoundDatabase db, ActionType action)
            : base(InsertPrecedences.QUANTITATION_DETAILS, action)
        {
            data = new QuantitationDetailsData(db); 
        }
        /// <summary>
        /// Wraps the supplied data without copying, so the action and the caller share one record
        /// and see each other's changes.
        /// </summary>
        public QuantitationDetailsAction(QuantitationDetailsData copyData, ActionType action)
            : base(InsertPrecedences.QUANTITATION_DETAILS, action)
        {
            data = copyData;
        }
    }
}

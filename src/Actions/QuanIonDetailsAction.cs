// Use for a class which serves as base template for QuanIonDetails-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class QuanIonDetailsAction : DBAction
    {
        /// <summary>
        /// Record behind Data; another record given this action as a field value stores this record
        /// as a dependency.
        /// </summary>
        QuanIonDetailsData data;
        override public Data Data { get { return (data); } }

        /// <summary>
        /// QUAN_ION_DETAILS precedence fixes this action's place in ActionComparer order.
        /// </summary>
        public QuanIonDetailsAction(CompoundDatabase db, ActionType action)
            : base(InsertPrecedences.QUAN_ION_DETAILS, action)
        {
            data = new QuanIonDetailsData(db);
        }
        public QuanIonDetailsAction(QuanIonDetailsData copyData, ActionType action)
            : base(InsertPrecedences.QUAN_ION_DETAILS, action)
        {
            data = copyData;
        }

        /// <summary>
        /// Data indexer keys; a null value is ignored, and an action value is stored as its record.
        /// </summary>
        public static class DatabaseTableFields
        {
            public const string Main = "Main";
            public const string Ratio = "Ratio";
            public const string UseInResponse = "UseInResponse";
            public const string AcquisitionDetailsID = "AcquisitionDetailsID";
        }
    }
}

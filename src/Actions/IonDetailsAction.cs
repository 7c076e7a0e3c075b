// Use for a class which serves as base template for IonDetails-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class IonDetailsAction : DBAction
    {
        /// <summary>
        /// Record behind Data; giving this action to another record's indexer stores this record as
        /// that record's dependency.
        /// </summary>
        IonDetailsData data;
        override public Data Data { get { return (data); } }

        /// <summary>
        /// ION_DETAILS precedence sets this action's place when sorted with ActionComparer.
        /// </summary>
        public IonDetailsAction(CompoundDatabase db, ActionType action)
            : base(InsertPrecedences.ION_DETAILS, action)
        {
            data = new IonDetailsData(db);
        }
        public IonDetailsAction(IonDetailsData copyData, ActionType action)
            : base(InsertPrecedences.ION_DETAILS, action)
        {
            data = copyData;
        }

        /// <summary>
        /// Keys for the Data indexer; any of them accepts another action, which is kept as a
        /// dependency and read back as that record's Reference.
        /// </summary>
        public static class DatabaseTableFields
        {
            public const string CompoundID = "CompoundID";
            public const string IonModeID = "IonModeID";
            public const string Type = "Type";
            public const string AcquisitionDetails1 = "AcquisitionDetails1";
            public const string AcquisitionDetails2 = "AcquisitionDetails2";
        }
    }
}

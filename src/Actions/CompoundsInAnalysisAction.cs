// Use for a class which serves as base template for CompoundsInAnalysis-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class CompoundsInAnalysisAction : DBAction
    {
        /// <summary>
        /// Typed record behind Data; handing this action to another record's indexer stores this
        /// record as a dependency.
        /// </summary>
        CompoundsInAnalysisData data;
        override public Data Data { get { return (data); } }

        /// <summary>
        /// COMPOUNDS_IN_ANALYSIS precedence positions this action in ActionComparer order.
        /// </summary>
        public CompoundsInAnalysisAction(CompoundDatabase db, ActionType action)
            : base(InsertPrecedences.COMPOUNDS_IN_ANALYSIS, action)
        {
            data = new CompoundsInAnalysisData(db);
        }

        public CompoundsInAnalysisAction( CompoundsInAnalysisData copyData, ActionType action)
            : base(InsertPrecedences.COMPOUNDS_IN_ANALYSIS, action)
        {
            data = copyData;
        }

        /// <summary>
        /// Link-table field names; assigning an action to either key through the Data indexer
        /// stores that action's record, which Values reads back as its Reference.
        /// </summary>
        public static class DatabaseTableFields
        {
            public const string AnalysisID = "AnalysisID";
            public const string IonDetailsID = "IonDetailsID";
        }
    }
}

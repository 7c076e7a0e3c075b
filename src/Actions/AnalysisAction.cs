// Use for a class which serves as base template for Analysis-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class AnalysisAction : DBAction
    {
        /// <summary>
        /// Backs the abstract Data property with the analysis-typed record.
        /// </summary>
        AnalysisData data;
        override public Data Data { get { return (data); } }

        /// <summary>
        /// Builds a fresh record whose columns come from the database; ANALYSIS precedence decides
        /// where ActionComparer sorts this action.
        /// </summary>
        public AnalysisAction(CompoundDatabase db, ActionType action)
            : base(InsertPrecedences.ANALYSIS, action)
        {
            data = new AnalysisData(db);
        }

        /// <summary>
        /// Wraps the given record, so edits made through either reference are seen by both.
        /// </summary>
        public AnalysisAction( AnalysisData copyData, ActionType action )
            : base(InsertPrecedences.ANALYSIS, action)
        {
            data = copyData;
        }
    }
}

// Use for a class which serves as base template for CompoundType-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class CompoundTypeAction : DBAction
    {
        /// <summary>
        /// Record this action carries, exposed only through Data.
        /// </summary>
        CompoundTypeData data;
        override public Data Data { get { return (data); } }

        /// <summary>
        /// Builds an empty record from the database's column names; COMPOUND_TYPE precedence ranks
        /// the action for ActionComparer.
        /// </summary>
        public CompoundTypeAction(CompoundDatabase db, ActionType action)
            : base(InsertPrecedences.COMPOUND_TYPE, action)
        {
            data = new CompoundTypeData(db);
        }

        /// <summary>
        /// Shares the supplied record rather than building a new one.
        /// </summary>
        public CompoundTypeAction(CompoundTypeData copyData, ActionType action)
            : base(InsertPrecedences.COMPOUND_TYPE, action)
        {
            data = copyData;
        }
    }
}

// Use for a class which serves as base template for Compound-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class CompoundAction : DBAction
    {
        /// <summary>
        /// Record behind Data; assigning this action to another record's field makes this record a
        /// dependency there.
        /// </summary>
        CompoundData data;
        override public Data Data { get { return (data); } }

        /// <summary>
        /// Creates an empty compound record from database column names, sorted by COMPOUND
        /// precedence.
        /// </summary>
        public CompoundAction(CompoundDatabase db, ActionType action)
            : base(InsertPrecedences.COMPOUND, action)
        {
            data = new CompoundData(db);
        }

        public CompoundAction(CompoundData copyData, ActionType action)
            : base(InsertPrecedences.COMPOUND, action)
        {
            data = copyData;
        }

        /// <summary>
        /// Compound-table field names for the Data indexer; keys are stored lower-cased, and
        /// setting a field twice replaces the earlier value.
        /// </summary>
        public static class DatabaseTableFields
        {
            public const string Name = "Name";
            public const string Formula = "Formula";
            public const string Mass = "Mass";
            public const string CAS = "CAS";
            public const string Info = "Info";
            public const string Structure = "Structure";
        }
    }
}

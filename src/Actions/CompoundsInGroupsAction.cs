// Use for a class which serves as base template for CompoundsInGroups-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class CompoundsInGroupsAction : DBAction
    {
        /// <summary>
        /// Exposed by Data; this is the object stored when another record is given this action as a
        /// field value.
        /// </summary>
        CompoundsInGroupsData data;
        override public Data Data { get { return( data ); } }

        /// <summary>
        /// Fresh record per call, with columns read from the database, ranked by
        /// COMPOUNDS_IN_GROUPS precedence.
        /// </summary>
        public CompoundsInGroupsAction(CompoundDatabase db, ActionType action)
            : base(InsertPrecedences.COMPOUNDS_IN_GROUPS, action)
        {
            data = new CompoundsInGroupsData( db );
        }

        public CompoundsInGroupsAction(CompoundsInGroupsData copyData, ActionType action)
            : base(InsertPrecedences.COMPOUNDS_IN_GROUPS, action)
        {
            data = copyData;
        }

        /// <summary>
        /// Keys for the Data indexer; each may take an action, whose record is then listed in
        /// Dependencies.
        /// </summary>
        public static class DatabaseTableFields
        {
            public const string CompoundID = "CompoundID";
            public const string GroupID = "GroupID";
        }
    }
}

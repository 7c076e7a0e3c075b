// Use for a class which serves as base template for Group-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class GroupAction : DBAction
    {
        /// <summary>
        /// Typed record behind Data.
        /// </summary>
        GroupData data;
        override public Data Data { get { return (data); } }

        /// <summary>
        /// Builds an empty group record from database column names; GROUP precedence ranks it for
        /// ActionComparer.
        /// </summary>
        public GroupAction(CompoundDatabase db, ActionType action) 
            : base( InsertPrecedences.GROUP, action )
        {
            data = new GroupData( db );
        }
        public GroupAction(GroupData copyData, ActionType action) 
            : base(InsertPrecedences.GROUP, action)
        {
            data = copyData;
        }

        /// <summary>
        /// Group-table keys for the Data indexer; a key not among the record's columns throws
        /// ActionDataException.
        /// </summary>
        public static class DatabaseTableFields
        {
            public const string Name = "Name";
            public const string Info = "Info";
        }
    }
}

// Use for a class which serves as base template for ColumnChemistry-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class ColumnChemistryAction : DBAction
    {
        /// <summary>
        /// Typed record behind Data; passing this action to another record's indexer stores this
        /// record as that record's dependency.
        /// </summary>
        ColumnChemistryData data;
        override public Data Data { get { return( data ); } }

        /// <summary>
        /// COLUMN_CHEMISTRY precedence places this action relative to others when sorted with
        /// ActionComparer.
        /// </summary>
        public ColumnChemistryAction(CompoundDatabase db, ActionType action) 
            : base(InsertPrecedences.COLUMN_CHEMISTRY, action)
        {
            data = new ColumnChemistryData( db );
        }
        public ColumnChemistryAction(ColumnChemistryData copyData, ActionType action)
            : base(InsertPrecedences.COLUMN_CHEMISTRY, action)
        {
            data = copyData;
        }

        /// <summary>
        /// Keys for the Data indexer, matched against the record's columns ignoring case.
        /// </summary>
        public static class DatabaseTableFields
        {
            public const string Name = "Name";
            public const string GC = "GC";
        }
    }
}

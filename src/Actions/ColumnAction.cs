// Use for a class which serves as base template for Column-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
public class ColumnAction : DBAction
    {
    /// <summary>
    /// Returned by Data; assigning this action as another record's field value stores this record
    /// there as a dependency.
    /// </summary>
    ColumnData data;
    override public Data Data { get { return (data); } }

    public ColumnAction(CompoundDatabase db, ActionType action)
        : base(InsertPrecedences.COLUMN, action)
        {
        // Columns are fetched afresh for each action built this way.
        data = new ColumnData(db);
        }

    public ColumnAction(ColumnData copyData, ActionType action)
        : base(InsertPrecedences.COLUMN, action)
        {
        data = copyData;
        }

        /// <summary>
        /// Column-table field names used as Data indexer keys; matching ignores case, and a name
        /// absent from the columns throws ActionDataException.
        /// </summary>
        public static class DatabaseTableFields
        {
            public const string Name = "Name";
            public const string ChemistryID = "ChemistryID";
            public const string LengthID = "LengthID";
            public const string DiameterID = "DiameterID";
            public const string ParticleID = "ParticleID";
            public const string GC = "GC";
            public const string PartNo = "PartNo";
            public const string Info = "Info";
        }
    }
}

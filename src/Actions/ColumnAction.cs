// Use for a class which serves as base template for Column-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
public class ColumnAction : DBAction
    {
    ColumnData data;
    override public Data Data { get { return (data); } }

    public ColumnAction(CompoundDatabase db, ActionType action)
        : base(InsertPrecedences.COLUMN, action)
        {
        data = new ColumnData(db);
        }

    /// <summary>
    /// Wraps the supplied data without copying, so the action and caller share one record.
    /// </summary>
    public ColumnAction(ColumnData copyData, ActionType action)
        : base(InsertPrecedences.COLUMN, action)
        {
        data = copyData;
        }
    }
}

// Use for a class which serves as base template for ColumnLength-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
public class ColumnLengthAction : DBAction
    {
    /// <summary>
    /// Exposed through Data; another record given this action as a field value keeps this record as
    /// its dependency.
    /// </summary>
    ColumnLengthData data;
    override public Data Data { get { return( data ); } }

    public ColumnLengthAction(CompoundDatabase db, ActionType action)
        : base(InsertPrecedences.COLUMN_LENGTH, action)
        {
        data = new ColumnLengthData(db);
        }

    /// <summary>
    /// Reuses an existing record; COLUMN_LENGTH precedence is set the same as in the other
    /// constructor.
    /// </summary>
    public ColumnLengthAction(ColumnLengthData copyData, ActionType action)
        : base(InsertPrecedences.COLUMN_LENGTH, action) 
        {
        data = copyData;
        }
    }

}

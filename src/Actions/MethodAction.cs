// Use for a class which serves as base template for Method-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
public class MethodAction : DBAction
    {
    MethodData data;
    override public Data Data { get { return (data); } }

    public MethodAction(CompoundDatabase db, ActionType action)
        : base(InsertPrecedences.METHOD, action)
        {
        data = new MethodData(db);
        }

    /// <summary>
    /// Wraps the supplied data without copying, so the action and caller share one record.
    /// </summary>
    public MethodAction(MethodData copyData, ActionType action)
        : base(InsertPrecedences.METHOD, action)
        {
        data = copyData;
        }
    }
}

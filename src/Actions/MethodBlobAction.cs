// Use for a class which serves as base template for MethodBlob-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
public class MethodBlobAction : DBAction
    {
    /// <summary>
    /// Typed record returned by Data.
    /// </summary>
    MethodBlobData data;
    override public Data Data { get { return (data); } }

    /// <summary>
    /// Builds an empty record from database column names; METHOD_BLOBS precedence ranks the action
    /// for ActionComparer.
    /// </summary>
    public MethodBlobAction(CompoundDatabase db, ActionType action)
        : base(InsertPrecedences.METHOD_BLOBS, action)
        {
        data = new MethodBlobData(db);
        }

    /// <summary>
    /// Keeps the supplied record instead of fetching columns.
    /// </summary>
    public MethodBlobAction(MethodBlobData copyData, ActionType action)
        : base(InsertPrecedences.METHOD_BLOBS, action) 
        {
        data = copyData;
        }

    }
}

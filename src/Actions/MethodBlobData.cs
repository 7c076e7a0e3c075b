/*
 * Method-blob record whose column names come from the database when it is constructed.
 */
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary.Actions
{
public class MethodBlobData : Data
    {
    public MethodBlobData(CompoundDatabase db)
        {
        string[] columns;
        db.GetMethodBlobsColumnNames( out columns );
        Columns = columns;
        }
    }
}

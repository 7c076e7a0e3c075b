/*
 * Analysis-table record whose column names the database supplies when it is constructed.
 */
namespace CompoundDatabaseClassLibrary.Actions
{
public class AnalysisData : Data
    {
    public AnalysisData(CompoundDatabase db)
        {
        string[] columns;
        db.GetAnalysisColumnNames( out columns );
        Columns = columns;
        }
    }
}

/*
 * Column-chemistry record built from database column names; a name ending in '*' becomes its
 * reference key.
 */
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary.Actions
{
    public class ColumnChemistryData : Data
    {
    public ColumnChemistryData(CompoundDatabase db)
        {
        string[] columns;
        db.GetColumnChemistryColumnNames( out columns );
        Columns = columns;
        }
    }
}

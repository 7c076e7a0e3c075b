/*
 * Method-table record whose column names are fetched from the database at construction.
 */
using System;

namespace CompoundDatabaseClassLibrary.Actions
{
public class MethodData : Data
    {
    public MethodData(CompoundDatabase db)
        {
        String[] columns;
        db.GetMethodColumnNames( out columns );
        Columns = columns;
        }
    }
}

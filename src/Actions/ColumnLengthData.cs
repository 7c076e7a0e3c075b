/*
 * Column-length record whose column names are fetched from the database when it is built.
 */
using System;

using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary.Actions
{
public class ColumnLengthData : Data
    {
    public ColumnLengthData(CompoundDatabase db)
        {
        String[] columns;
        db.GetColumnLengthColumnNames( out columns );
        Columns = columns;
        }

    }
}

/*
 * Column-table record whose columns are read from the database at construction.
 */
using System;

namespace CompoundDatabaseClassLibrary.Actions
{
public class ColumnData : Data
    {
    public ColumnData(CompoundDatabase db)
        {
        String[] columns;
        db.GetColumnColumnNames( out columns );
        Columns = columns;
        }
    }
}

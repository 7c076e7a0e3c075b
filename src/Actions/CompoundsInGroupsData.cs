/*
 * Compounds-in-groups link record; column names come from the database, a trailing '*' marking the
 * reference key.
 */
using System;

namespace CompoundDatabaseClassLibrary.Actions
{
    public class CompoundsInGroupsData : Data
    {
        public CompoundsInGroupsData(CompoundDatabase db)
        {
            String[] columns;
            db.GetCompoundsInGroupColumnNames(out columns);
            Columns = columns;
        }
    }
}

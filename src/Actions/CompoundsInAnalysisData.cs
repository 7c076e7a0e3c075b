/*
 * Link record for compounds in analyses; the database supplies its column names at construction.
 */
using System;

namespace CompoundDatabaseClassLibrary.Actions
{
    public class CompoundsInAnalysisData : Data
    {
        public CompoundsInAnalysisData(CompoundDatabase db)
        {
        String[] columns;
        db.GetCompoundsInAnalysisColumnNames( out columns );
        Columns = columns;
        }
    }
}

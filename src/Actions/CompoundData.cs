/*
 * Compound record whose column names come from the database; a trailing '*' marks the reference
 * key.
 */
using System;

namespace CompoundDatabaseClassLibrary.Actions
{
    public class CompoundData : Data
    {
        //Compounds:  ID, Name, Abrev, Type, Active

        public CompoundData(CompoundDatabase db)
        {
            string[] columns;
            db.GetCompoundColumnNames(out columns);
            Columns = columns;
        }
    }
}

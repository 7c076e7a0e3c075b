/*
 * Ion-details record whose column names are read from the database at construction.
 */
using System;

namespace CompoundDatabaseClassLibrary.Actions
{
    public class IonDetailsData : Data
    {
        public IonDetailsData(CompoundDatabase db)
        {
        String[] columns;

        db.GetIonDetailsColumnNames( out columns );
        Columns = columns;
        }
    }
}

/*
 * Quan-ion-details record; the database supplies its column names, a trailing '*' marking the
 * reference key.
 */
using System;


namespace CompoundDatabaseClassLibrary.Actions
{
public class QuanIonDetailsData : Data
    {
    public QuanIonDetailsData(CompoundDatabase db)
        {
        String[] columns;
        db.GetQuanIonDetailsColumnNames( out columns );
        Columns = columns;
        }
    }

}

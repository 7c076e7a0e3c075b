/*
 * Quantitation-details record whose column names are read from the database at construction.
 */
using System;

namespace CompoundDatabaseClassLibrary.Actions
{
    public class QuantitationDetailsData : Data
    {
        public QuantitationDetailsData(CompoundDatabase db)
        {
        String[] columns;

        db.GetQuantitationDetailsColumnNames( out columns );
        Columns = columns;
        }
    }
}

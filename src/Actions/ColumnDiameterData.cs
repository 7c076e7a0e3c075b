/*
 * Column-diameter record; the database supplies its column names, with any trailing '*' stripped
 * to mark the reference key.
 */
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary.Actions
{ 
    public class ColumnDiameterData : Data
    {
        public ColumnDiameterData(CompoundDatabase db)
        {
            string[] columns;
            db.GetColumnDiameterColumnNames(out columns);
            Columns = columns;
        }
    }
}

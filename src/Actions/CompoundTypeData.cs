/*
 * Compound-type record whose column names are fetched from the database at construction.
 */
namespace CompoundDatabaseClassLibrary.Actions
{
    public class CompoundTypeData : Data 
    {
        public CompoundTypeData(CompoundDatabase db)
        {
            string[] columns;
            db.GetCompoundTypeColumnNames(out columns);
            Columns = columns;
        }
    }
}

/*
 * Ion-mode record; the database supplies its column names, a trailing '*' marking the reference
 * key.
 */
namespace CompoundDatabaseClassLibrary.Actions
{
    public class IonModeData : Data
    {
        public IonModeData(CompoundDatabase db)
            {
            string[] columns;

            db.GetIonModeColumnNames( out columns );
            Columns = columns;
            }
    }
}

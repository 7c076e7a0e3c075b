/*
 * Spectrum record whose column names the database provides when it is built.
 */
namespace CompoundDatabaseClassLibrary.Actions
{
    public class SpectrumData : Data
    {
        public SpectrumData(CompoundDatabase db)
            {
            string[] columns;
            db.GetSpectrumColumnNames( out columns );
            Columns = columns;
            }
     }
}

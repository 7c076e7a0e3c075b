/*
 * Column-particle record; columns come from the database, and a column ending in '*' becomes the
 * key Reference uses.
 */
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary.Actions
{ 
    public class ColumnParticleData : Data
    {
        public ColumnParticleData(CompoundDatabase db)
        {
            string[] columns;
            db.GetColumnParticleColumnNames(out columns);
            Columns = columns;
        }
    }
}

/*
 * Group-table record whose column names the database supplies when it is built.
 */
namespace CompoundDatabaseClassLibrary.Actions
{
    public class GroupData : Data
    {
        public GroupData(CompoundDatabase db)
            {
            string[] columns;
            db.GetGroupColumnNames( out columns );
            Columns = columns;
            }
    }
}

/*
 * Defines a SQLite view named CompoundsView that pairs each compound with its group memberships. A
 * compound in several groups yields one row per group, with the membership ID aliased as
 * CompoundsInGroupsID.
 */
using SQLControl;

namespace CompoundDatabaseClassLibrary
{
    internal class CompoundsView : SQLiteView
    {
        public CompoundsView() : base("CompoundsView")
        {
        }
        
        protected override string GetSQL()
        {
            return "SELECT Compound."
                + "*, CompoundsInGroup.CompoundsInGroupID AS CompoundsInGroupsID, GroupID "
                + "FROM CompoundsInGroup INNER JOIN "
                + "Compound ON CompoundsInGroup.CompoundID = Compound.CompoundID";
        }
    }
}

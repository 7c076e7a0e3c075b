// Use for a class which serves as base template for ColumnDiameter-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class ColumnDiameterAction : DBAction
    {
        /// <summary>
        /// Record this action carries; the base class sees it only through the Data property.
        /// </summary>
        ColumnDiameterData data;
        override public Data Data { get { return (data); } }

        public ColumnDiameterAction(CompoundDatabase db, ActionType action)
            : base(InsertPrecedences.COLUMN_DIAMETER, action)
        {
            // New empty record per action, with columns fetched from the database.
            data = new ColumnDiameterData(db);
        }
        /// <summary>
        /// Shares the supplied record instead of reading columns again.
        /// </summary>
        public ColumnDiameterAction(ColumnDiameterData copyData, ActionType action)
            : base(InsertPrecedences.COLUMN_DIAMETER, action)
        {
            data = copyData;
        }
    }
}

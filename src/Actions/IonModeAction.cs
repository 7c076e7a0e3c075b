// Use for a class which serves as base template for IonMode-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class IonModeAction : DBAction
    {
        /// <summary>
        /// Exposed only through Data.
        /// </summary>
        IonModeData data;
        override public Data Data { get { return (data); } }

        /// <summary>
        /// Creates an empty record from database column names; ION_MODE precedence ranks the
        /// action.
        /// </summary>
        public IonModeAction(CompoundDatabase db, ActionType action)
            : base(InsertPrecedences.ION_MODE, action)
        {
            data = new IonModeData(db);
        }
        /// <summary>
        /// Shares the given record object instead of building one.
        /// </summary>
        public IonModeAction(IonModeData copyData, ActionType action)
            : base(InsertPrecedences.ION_MODE, action)
        {
            data = copyData;
        }
    }
}

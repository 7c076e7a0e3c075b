// Use for a class which serves as base template for Spectrum-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class SpectrumAction : DBAction
    {
        /// <summary>
        /// Exposed through Data.
        /// </summary>
        SpectrumData data;
        override public Data Data { get { return (data); } }

        /// <summary>
        /// Builds an empty spectrum record from database column names; SPECTRUM precedence ranks
        /// the action for ActionComparer.
        /// </summary>
        public SpectrumAction(CompoundDatabase db, ActionType action)
            : base(InsertPrecedences.SPECTRUM, action)
        {
            data = new SpectrumData(db);
        }
        /// <summary>
        /// Wraps the given record rather than building another.
        /// </summary>
        public SpectrumAction(SpectrumData copyData, ActionType action)
            : base(InsertPrecedences.SPECTRUM, action)
        {
            data = copyData;
        }
     }
}

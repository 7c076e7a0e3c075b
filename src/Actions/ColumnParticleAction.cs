// Use for a class which serves as base template for ColumnParticle-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class ColumnParticleAction : DBAction
    {
        /// <summary>
        /// Typed record returned by Data.
        /// </summary>
        ColumnParticleData data;
        override public Data Data { get { return (data); } }

        /// <summary>
        /// COLUMN_PARTICLE precedence fixes this action's place in an ActionComparer sort,
        /// whichever constructor is used.
        /// </summary>
        public ColumnParticleAction(CompoundDatabase db, ActionType action)
            : base(InsertPrecedences.COLUMN_PARTICLE, action)
        {
            data = new ColumnParticleData(db);
        }
        /// <summary>
        /// Keeps the given record object, so changes made through it show through this action.
        /// </summary>
        public ColumnParticleAction(ColumnParticleData copyData, ActionType action)
            : base(InsertPrecedences.COLUMN_PARTICLE, action)
        {
            data = copyData;
        }
    }
}

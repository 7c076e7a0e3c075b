// Use for a class which serves as base template for QuantitationDetails-ActionData

namespace CompoundDatabaseClassLibrary.Actions
{
    public class QuantitationDetailsAction : DBAction
    {
        /// <summary>
        /// Typed record behind Data; passing this action to another record's indexer stores this
        /// record as that record's dependency.
        /// </summary>
        QuantitationDetailsData data;
        override public Data Data { get { return (data); } }

        /// <summary>
        /// Builds an empty record from database column names; QUANTITATION_DETAILS precedence ranks
        /// the action for ActionComparer.
        /// </summary>
        public QuantitationDetailsAction(CompoundDatabase db, ActionType action)
            : base(InsertPrecedences.QUANTITATION_DETAILS, action)
        {
            data = new QuantitationDetailsData(db); 
        }
        /// <summary>
        /// Shares the supplied record rather than building a new one.
        /// </summary>
        public QuantitationDetailsAction(QuantitationDetailsData copyData, ActionType action)
            : base(InsertPrecedences.QUANTITATION_DETAILS, action)
        {
            data = copyData;
        }

        /// <summary>
        /// Keys for the Data indexer, matched case-insensitively against the record's columns; an
        /// unknown key throws ActionDataException.
        /// </summary>
        public static class DatabaseTableFields
        {
            public const string MethodID = "MethodID";
            public const string IonDetailsID = "IonDetailsID";
            public const string CompoundTypeID = "CompoundTypeID";
            public const string UseRRT = "UseRRT";
            public const string RT = "RT";
            public const string RRT = "RRT";
            public const string RRTRefID = "RRTRefID";
            /// <summary>
            /// Six parallel keys, IS1ID to IS6ID; each is a separate column, and any may take an
            /// action whose record becomes a dependency.
            /// </summary>
            public const string IS1ID = "IS1ID";
            public const string IS2ID = "IS2ID";
            public const string IS3ID = "IS3ID";
            public const string IS4ID = "IS4ID";
            public const string IS5ID = "IS5ID";
            public const string IS6ID = "IS6ID";
            public const string CalRefID = "CalRefID";
            public const string QuanIonDetails1ID = "QuanIonDetails1ID";
            public const string QuanIonDetails2ID = "QuanIonDetails2ID";
            public const string UsePPM = "UsePPM";
            public const string MassWindow = "MassWindow";
        }
    }
}

/*
 * Wraps one AcquisitionDetailsData record as a DBAction and exposes it through the Data override.
 * Each constructor passes the precedence and action type to the base, but only the copy
 * constructor assigns data, so after the other two Data returns null unless a subclass sets the
 * field.
 */
using System.Data.Common;

using ResourceClassLibrary;
using SQLControl;
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary.Actions
{
    public class AcquisitionDetailsAction : DBAction
    {
        protected AcquisitionDetailsData data;

        public override Data Data
        {
            get
            {
                return data;
            }
        }

        public AcquisitionDetailsAction(InsertPrecedences prec, ActionType action) :
            base(prec, action)
        {
        }

        public AcquisitionDetailsAction(CompoundDatabase db, ActionType action,
                                        InsertPrecedences prec) :
            base(prec, action)
        {

        }

        public AcquisitionDetailsAction(AcquisitionDetailsData copyData, ActionType action,
                                        InsertPrecedences prec) :
            base(prec, action)
        {
            data = copyData;
        }

        /// <summary>
        /// Field name strings kept as const members, so code that references them embeds the values
        /// when it is compiled.
        /// </summary>
        public static class DatabaseTableFields
        {
            public const string ParentMass = "ParentMass";
            public const string ProductMass = "ProductMass";
            public const string CV = "CV";
            public const string CE = "CE";
            public const string Mass = "Mass";
        }
    }
}

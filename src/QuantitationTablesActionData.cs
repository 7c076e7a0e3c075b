/*
 * Groups the action data for three quantitation tables (compound type, quan ion details and
 * quantitation details), each in its own ActionDataHolder that starts empty. Callers read or
 * replace each holder through its property, empty all three lists with CleanUp or Dispose, and
 * print them in a fixed order with Show.
 */
namespace CompoundDatabaseClassLibrary
{
    using UtilityClassLibrary;
    /**
     * Holds the action data for the tables associated with
     * quantitation of compounds.
     */
    public class QuantitationTablesActionData
    {
        // The DatatableData actions.
        private ActionDataHolder<Actions.CompoundTypeData> compoundTypeData
            = new ActionDataHolder<Actions.CompoundTypeData>();


        private ActionDataHolder<Actions.QuanIonDetailsData> quanIonDetailsData
            = new ActionDataHolder<Actions.QuanIonDetailsData>();


        private ActionDataHolder<Actions.QuantitationDetailsData> quantitationDetailsData
            = new ActionDataHolder<Actions.QuantitationDetailsData>();


        public ActionDataHolder<Actions.CompoundTypeData> CompoundTypeData
        {
            get
            {
                return compoundTypeData;
            }
            // The setter stores the caller's holder as given, and CleanUp and Show dereference
            // every field, so assigning null makes them throw NullReferenceException.
            set
            {
                compoundTypeData = value;
            }
        }


        public ActionDataHolder<Actions.QuanIonDetailsData> QuanIonDetailsData
        {
            get
            {
                return quanIonDetailsData;
            }
            set
            {
                quanIonDetailsData = value;
            }
        }


        public ActionDataHolder<Actions.QuantitationDetailsData> QuantitationDetailsData
        {
            get
            {
                return quantitationDetailsData;
            }
            set
            {
                quantitationDetailsData = value;
            }
        }


        //*************************************************************
        /// <summary>
        /// Constructor.
        /// </summary>
        /// 
        //*************************************************************
        public QuantitationTablesActionData()
        {
        } // end constructor


        //*************************************************************
        /// <summary>
        /// Destructor.
        /// </summary>
        /// 
        //*************************************************************
        ~QuantitationTablesActionData()
        {
        } // end ~QuantitationTablesActionData


        public virtual void Dispose()
        {
            // Only empties the lists; the holders stay, so the object can be filled and shown
            // again.
            CleanUp();
        }


        public void CleanUp()
        {
            // Clears each holder's list in place rather than replacing the holder, so references
            // taken earlier from the properties also see empty lists.
            compoundTypeData.DataList.Clear();
            quanIonDetailsData.DataList.Clear();
            quantitationDetailsData.DataList.Clear();
        }


        public virtual void Show(
            string title,
            bool detailed)
        {
            // The title comes first, then each table under its own label in field order, with
            // detailed passed unchanged to each holder.
            QPDebug.WriteLine(title);
            compoundTypeData.Show("CompoundType Data", detailed);
            quanIonDetailsData.Show("QuanIonDetails Data", detailed);
            quantitationDetailsData.Show("QuantitationDetails Data", detailed);
        } // end Show
    } // end class QuantitationTablesActionData
} // end namespace CompoundDatabaseClassLibrary

/*
 * Pairs a master DataRow with the AggregateDataset it belongs to, so values from the parent's
 * datasets can be read for that row. Subclasses decide filtering in DoFilter.
 */
using System;

namespace CompoundDatabaseClassLibrary.Datasets
{
    public abstract class AggregateDataRow
    {

        private DataRow row;
        private AggregateDataset parent;

       

        #region Members
        public DataRow MasterRow { get { return row; } set { row = value; } }
        public AggregateDataset Parent { get { return parent; } set { parent = value; } }
        #endregion

        #region Constructor
        public AggregateDataRow(DataRow masterRow, AggregateDataset parentDS)
        {
            this.MasterRow = masterRow;
            this.Parent = parentDS;
        }
        #endregion

        #region getters

        /// <summary>
        /// Looks up the field through the parent, keyed by the master row's Reference(). Both
        /// MasterRow and Parent must be set before this is called.
        /// </summary>
        public object GetValue(string dataset, string field)
        {
            return parent.GetFieldValue(dataset, field, row.Reference());
        }
        #endregion

        #region abstract methods
        public abstract bool DoFilter(string dataset, string field, Object value);
        #endregion
    }
}

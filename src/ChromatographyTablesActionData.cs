/*
 * Bundles the pending action rows for the chromatography tables: five column-related holders (the
 * column itself plus chemistry, diameter, length and particle) and two method holders, one for
 * method rows and one for method blob rows. Each holder starts empty and can be swapped through
 * its setter. CleanUp empties all seven lists, Dispose just calls CleanUp, and Show prints a title
 * followed by every holder in the same column-then-method order.
 */
using CompoundDatabaseClassLibrary.Actions;

using SQLControl;
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary
{
    public class ChromatographyTablesActionData
    {
        private ActionDataHolder<ColumnData> columnData = new ActionDataHolder<ColumnData>();
        public ActionDataHolder<ColumnData> ColumnData
        {
            get
            {
                return columnData;
            }
            // Replacing a holder means later CleanUp and Show calls act on the new one, while the
            // previous holder and its rows are left untouched.
            set
            {
                columnData = value;
            }
        }

        private ActionDataHolder<ColumnChemistryData> columnChemistryData = 
                         new ActionDataHolder<ColumnChemistryData>();
        public ActionDataHolder<ColumnChemistryData> ColumnChemistryData
        {
            get
            {
                return columnChemistryData;
            }
            set
            {
                columnChemistryData = value;
            }
        }

        private ActionDataHolder<ColumnDiameterData> columnDiameterData = 
                         new ActionDataHolder<ColumnDiameterData>();
        public ActionDataHolder<ColumnDiameterData> ColumnDiameterData
        {
            get
            {
                return columnDiameterData;
            }
            set
            {
                columnDiameterData = value;
            }
        }

        private ActionDataHolder<ColumnLengthData> columnLengthData =
                         new ActionDataHolder<ColumnLengthData>();
        public ActionDataHolder<ColumnLengthData> ColumnLengthData
        {
            get
            {
                return columnLengthData;
            }
            set
            {
                columnLengthData = value;
            }
        }

        private ActionDataHolder<ColumnParticleData> columnParticleData =
                         new ActionDataHolder<ColumnParticleData>();
        public ActionDataHolder<ColumnParticleData> ColumnParticleData
        {
            get
            {
                return columnParticleData;
            }
            set
            {
                columnParticleData = value;
            }
        }

        private ActionDataHolder<MethodData> methodData =
                         new ActionDataHolder<MethodData>();
        public ActionDataHolder<MethodData> MethodData
        {
            get
            {
                return methodData;
            }
            set
            {
                methodData = value;
            }
        }

        private ActionDataHolder<MethodBlobData> methodBlobData =
                         new ActionDataHolder<MethodBlobData>();
        public ActionDataHolder<MethodBlobData> MethodBlobData
        {
            get
            {
                return methodBlobData;
            }
            set
            {
                methodBlobData = value;
            }
        }

        public ChromatographyTablesActionData()
        {
        }

        /// <summary>
        /// Empty finalizer: nothing is released at collection, so the lists stay filled until
        /// CleanUp or Dispose runs.
        /// </summary>
        ~ChromatographyTablesActionData()
        {
        }

        /// <summary>
        /// An ordinary virtual method, since the class does not declare IDisposable, so instances
        /// cannot go in a using statement; subclasses can override it to add their own cleanup
        /// around CleanUp.
        /// </summary>
        public virtual void Dispose()
        {
            CleanUp();
        }

        /// <summary>
        /// Clears only the row lists; the holder objects stay in place, so the same instance can be
        /// filled again for another batch.
        /// </summary>
        public void CleanUp()
        {
            columnData.DataList.Clear();
            columnChemistryData.DataList.Clear();
            columnDiameterData.DataList.Clear();
            columnLengthData.DataList.Clear();
            columnParticleData.DataList.Clear();

            methodData.DataList.Clear();
            methodBlobData.DataList.Clear();
        }

        /// <summary>
        /// Each holder prints under its own label after the overall title, and detailed is passed
        /// unchanged to every holder.
        /// </summary>
        public virtual void Show(string title, bool detailed)
        {
            QPDebug.WriteLine(title);

            columnData.Show("Column Data", detailed);
            columnChemistryData.Show("ColumnChemistry Data", detailed);
            columnDiameterData.Show("ColumnDiameter Data", detailed);
            columnLengthData.Show("ColumnLength Data", detailed);
            columnParticleData.Show("ColumnParticle Data", detailed);

            methodData.Show("Method Data", detailed);
            methodBlobData.Show("MethodBlob Data", detailed);
        }
    }
}

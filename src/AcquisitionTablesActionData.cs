/*
 * Keeps one ActionDataHolder per acquisition record kind: ion details, ion mode, MRM acquisition
 * details, SIR acquisition details and spectra. The holders are built along with the object, and
 * the property setters can swap them. CleanUp empties each holder's DataList, and Dispose does
 * nothing but call CleanUp, so the holders survive and can be refilled. Show prints the caller's
 * title through QPDebug, then has each holder print itself under a fixed label.
 */
using CompoundDatabaseClassLibrary.Actions;
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary
{
    public class AcquisitionTablesActionData
    {
        public ActionDataHolder<IonDetailsData> IonDetailsData
        {
            get { return ionDetailsData; }
            set { ionDetailsData = value; }
        }

        public ActionDataHolder<IonModeData> IonModeData
        {
            get { return ionModeData; }
            set { ionModeData = value; }
        }

        public ActionDataHolder<MRMAcquisitionDetailsData> MRMAcquisitionDetailsData
        {
            get { return mrmAcquisitionDetailsData; }
            set { mrmAcquisitionDetailsData = value; }
        }

        public ActionDataHolder<SIRAcquisitionDetailsData> SIRAcquisitionDetailsData
        {
            get { return sirAcquisitionDetailsData; }
            set { sirAcquisitionDetailsData = value; }
        }

        public ActionDataHolder<SpectrumData> SpectrumData
        {
            get { return spectrumData; }
            set { spectrumData = value; }
        }

        /// <summary>
        /// ActionDataManager.ActionDataFactory adds new acquisition records through the property
        /// getters, so a holder swapped in by a setter receives all later additions.
        /// </summary>
        private ActionDataHolder<IonDetailsData> ionDetailsData = new ActionDataHolder<IonDetailsData>();
        private ActionDataHolder<IonModeData> ionModeData = new ActionDataHolder<IonModeData>();
        private ActionDataHolder<MRMAcquisitionDetailsData> mrmAcquisitionDetailsData = new ActionDataHolder<MRMAcquisitionDetailsData>();
        private ActionDataHolder<SIRAcquisitionDetailsData> sirAcquisitionDetailsData = new ActionDataHolder<SIRAcquisitionDetailsData>();
        private ActionDataHolder<SpectrumData> spectrumData = new ActionDataHolder<SpectrumData>();

        public AcquisitionTablesActionData()
        { }

        ~AcquisitionTablesActionData()
        { }

        public virtual void Dispose()
        {
            CleanUp();
        }

        /// <summary>
        /// Requires every holder to be non-null, since each DataList is reached without a check.
        /// </summary>
        public void CleanUp()
        {
            ionDetailsData.DataList.Clear();
            ionModeData.DataList.Clear();
            mrmAcquisitionDetailsData.DataList.Clear();
            sirAcquisitionDetailsData.DataList.Clear();
            spectrumData.DataList.Clear();
        }

        /// <summary>
        /// The detailed flag is passed unchanged to every holder, in the same order as the fields
        /// are declared.
        /// </summary>
        public virtual void Show(string title, bool detailed)
        {
            QPDebug.WriteLine(title);
            ionDetailsData.Show("IonDetails Data", detailed);
            ionModeData.Show("IonMode Data", detailed);
            mrmAcquisitionDetailsData.Show("MRMAcquisitionDetails Data", detailed);
            sirAcquisitionDetailsData.Show("SIRAcquisitionDetails Data", detailed);
            spectrumData.Show("Spectra Data", detailed);
        }
    }
}

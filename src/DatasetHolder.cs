/*
 * Holds one reference to each of twenty datasets behind plain get/set properties, so they can be
 * passed around as one set. Dispose empties the Dic of every dataset that is assigned, in a fixed
 * order, and leaves the references themselves in place.
 */
using System;
using System.Windows;

namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// Used to hold the various datasets.
    /// </summary>
    public class DatasetHolder : IDisposable
    {
        /// <summary>
        /// All slots start null and stay null until their setter is called; CleanDataSet skips the
        /// null ones.
        /// </summary>
        AnalysesDataset analyses = null;
        CompoundsInAnalysesDataSet compoundsInAnalysis = null;
        CompoundDataset compound = null;
        CompoundsInGroupDataset compoundsInGroups = null;
        GroupDataset groups = null;
        IonDetailsDataSet ionDetails = null;
        MRMAcquisitionDetailsDataSet mrmAcqDetails = null;
        SIRAcquisitionDetailsDataSet sirAcqDetails = null;
        IonModeDataset ionModes = null;
        SpectrumDataset spectrumDetails = null;
        ColumnChemistryDataset columnChemistry = null;
        ColumnLengthDataset columnLength = null;
        ColumnDiameterDataset columnDiameter = null;
        ColumnParticleDataset columnParticle = null;
        ColumnDataset columns = null;
        MethodsDataset methods = null;
        MethodBlobsDataset methodBlobs = null;
        QuantitationDetailsDataSet quantitationDS = null;
        CompoundTypeDataSet compoundTypes = null;
        QuanIonDetailsDataset quanIons = null;        

        /// <summary>
        /// Creates no datasets; each slot is filled through its setter.
        /// </summary>
        public DatasetHolder()
        {
        }

        /// <summary>
        /// Only empties the datasets' Dic maps. The fields are not set to null, so the properties
        /// keep returning the same datasets, now empty.
        /// </summary>
        public virtual void Dispose()
        {
            CleanUp();
        }

        private void CleanUp()
        {
            // Covers all twenty fields; a new field has to be added here too, or its rows survive
            // Dispose.
            CleanDataSet(analyses);
            CleanDataSet(compoundsInAnalysis);
            CleanDataSet(compound);
            CleanDataSet(compoundsInGroups);
            CleanDataSet(groups);
            CleanDataSet(ionDetails);
            CleanDataSet(mrmAcqDetails);
            CleanDataSet(sirAcqDetails);
            CleanDataSet(ionModes);
            CleanDataSet(spectrumDetails);
            CleanDataSet(quanIons);
            CleanDataSet(compoundTypes);
            CleanDataSet(quantitationDS);
            CleanDataSet(methodBlobs);
            CleanDataSet(methods);
            CleanDataSet(columns);
            CleanDataSet(columnParticle);
            CleanDataSet(columnDiameter);
            CleanDataSet(columnLength);
            CleanDataSet(columnChemistry);
        }

        /// <summary>
        /// Calls Dic.Clear directly rather than the dataset's own Clear. Extra state kept by a
        /// dataset, such as the lookups in CompoundsInGroupDataset, is therefore not emptied here.
        /// </summary>
        private void CleanDataSet(DataSet ds)
        {
            if (ds != null)
            {
                ds.Dic.Clear();
            }
        }

        /// <summary>
        /// A setter replaces the reference without clearing the dataset it held, so Dispose affects
        /// only the datasets assigned at that moment.
        /// </summary>
        public AnalysesDataset AnalysesDS
        {
            get { return analyses; }
            set { analyses = value; }
        }

        public CompoundsInAnalysesDataSet CompoundsInAnalysisDS
        {
            get { return compoundsInAnalysis; }
            set { compoundsInAnalysis = value; }
        }

        public CompoundDataset CompoundDS
        {
            get { return compound; }
            set { compound = value; }
        }

        public CompoundsInGroupDataset CompoundsInGroupsDS
        {
            get { return compoundsInGroups; }
            set { compoundsInGroups = value; }
        }

        public GroupDataset GroupsDS
        {
            get { return groups; }
            set { groups = value; }
        }

        public IonDetailsDataSet IonDetailsDS
        {
            get { return ionDetails; }
            set { ionDetails = value; }
        }

        public MRMAcquisitionDetailsDataSet MrmAcquisitionDetailsDS
        {
            get { return mrmAcqDetails; }
            set { mrmAcqDetails = value; }
        }

        public SIRAcquisitionDetailsDataSet SirAcquisitionDetailsDS
        {
            get { return sirAcqDetails; }
            set { sirAcqDetails = value; }
        }

        public IonModeDataset IonModesDS
        {
            get { return ionModes; }
            set { ionModes = value; }
        }

        public SpectrumDataset SpectrumDS
        {
            get { return spectrumDetails; }
            set { spectrumDetails = value; }
        }

        public ColumnChemistryDataset ColumnChemistryDS
        {
            get { return columnChemistry; }
            set { columnChemistry = value; }
        }
        public ColumnLengthDataset ColumnLengthDS
        {
            get { return columnLength; }
            set { columnLength = value; }
        }
        public ColumnDiameterDataset ColumnDiameterDS
        {
            get { return columnDiameter; }
            set { columnDiameter = value; }
        }
        public ColumnParticleDataset ColumnParticleDS
        {
            get { return columnParticle; }
            set { columnParticle = value; }
        }

        /// <summary>
        /// Typed as ColumnDataset, so a CompositeColumnDataset can be assigned here as well.
        /// </summary>
        public ColumnDataset ColumnsDS
        {
            get { return columns; }
            set { columns = value; }
        }

        /// <summary>
        /// Typed as MethodsDataset, so a CompositeMethodsDataset can also be stored here.
        /// </summary>
        public MethodsDataset MethodsDS
        {
            get { return methods; }
            set { methods = value; }
        }

        public MethodBlobsDataset MethodBlobsDS
        {
            get { return methodBlobs; }
            set { methodBlobs = value; }
        }

        public QuantitationDetailsDataSet QuantitationDetailsDS
        {
            get { return quantitationDS; }
            set { quantitationDS = value; }
        }

        public CompoundTypeDataSet CompoundTypeDS
        {
            get { return compoundTypes; }
            set { compoundTypes = value; }
        }

        public QuanIonDetailsDataset QuanIonDetailsDS
        {
            get { return quanIons; }
            set { quanIons = value; }
        }
    }
}

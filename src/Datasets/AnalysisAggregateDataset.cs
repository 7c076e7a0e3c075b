/*
 * Builds the analysis list with Analyses as the master dataset and Methods, IonDetails and
 * CompoundsInAnalyses as secondary datasets, producing an AnalysisAggregateDataRow for each
 * analysis.
 */
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary.Datasets
{
    public class AnalysisAggregateDataset : AggregateDataset
    {
        MethodsDataset methodsDS;
        public MethodsDataset MethodsDS
        {
            get { return methodsDS; }
            set { methodsDS = value; }
        }

        CompoundsInAnalysesDataSet compsInAnalysis;
        public CompoundsInAnalysesDataSet CompoundsInAnalysisDS
        {
            get { return compsInAnalysis; }
            set { compsInAnalysis = value; }
        }

        IonDetailsDataSet ionDetails;
        public IonDetailsDataSet IonDetailsDS
        {
            get { return ionDetails; }
            set { ionDetails = value; }
        }

        /// <summary>
        /// database is assigned first because AddDataset fills the non-master datasets from it, and
        /// the auxiliary properties are set before registration.
        /// </summary>
        public AnalysisAggregateDataset(CompoundDatabase db, AnalysesDataset analysis, 
                                        MethodsDataset methods, IonDetailsDataSet ionDetailsDS,
                                        CompoundsInAnalysesDataSet compoundsInAnalysis)
        {
            this.database = db;
            this.methodsDS = methods;
            this.compsInAnalysis = compoundsInAnalysis;
            ionDetails = ionDetailsDS;

            AddDataset<AnalysesDataRow.AnalysesIDToSource>("Analyses", analysis, true);
            AddDataset<MethodsDataRow.MethodColumnIDToSource>("Methods", methods, false);
            AddDataset<IonDetailsDataRow.IonDetailsIDToSource>("IonDetails", ionDetailsDS, false);
            AddDataset<CompoundsInAnalysesDataRow.CompoundsInAnalysesColumnIDToSource>("CompoundsInAnalyses", compoundsInAnalysis, false);
        }

        public override AggregateDataRow CreateAggregateItem(DataRow masterRow)
        {
            return new AnalysisAggregateDataRow(masterRow, this);
        }
        /// <summary>
        /// A new list is built on every get. The Method filter names a non-master dataset, so
        /// RunFilter hands it to the row's DoFilter; the Analyses filters are read directly only
        /// when their field names are among the Analyses bindings.
        /// </summary>
        public override List<Filter> Filters
        {
            get {
                return new List<Filter> { 
                new Filter("Name", "Analyses", "Analysis.Name", true),
                new Filter("Information", "Analyses", "Analysis.Info", false),
                new Filter("Summary", "Analyses", "Analysis.Summary", false),
                new Filter("Method", "Methods", "Name", false)
                };
            }
        }
    }
}

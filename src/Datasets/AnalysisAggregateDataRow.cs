/*
 * Wraps one master row of an analysis aggregate dataset and exposes its analysis fields, read
 * through the base GetValue from the "Analyses" table. It also resolves the method name through
 * the parent's MethodsDS and collects related compound IDs through the parent's
 * CompoundsInAnalysisDS and IonDetailsDS. DoFilter decides from a method-name search whether the
 * row is filtered out. These lookups cast Parent to AnalysisAggregateDataset.
 */
using System;
using System.Data;

namespace CompoundDatabaseClassLibrary.Datasets
{
    public class AnalysisAggregateDataRow :
        AggregateDataRow
    {
        /// <summary>AnalysisAggregateDataRow(DataRow, AnalysisAggregateDataset)</summary>
        /// <param name="masterRow">master dataRow</param>
        /// <param name="parent">Parent AggregateDataSet</param>
        public AnalysisAggregateDataRow(DataRow masterRow, AnalysisAggregateDataset parent)
            : base(masterRow, parent)
        {
        }

        #region "IDataRowAccessors<string>"

        public int AnalysisID
        {
            get { return (int)GetValue("Analyses", "Analysis.AnalysisID"); }
        }

        public string AnalysisName
        {
            get { return (string)GetValue("Analyses", "Analysis.Name"); }
        }

        public string AnalysisInfo
        {
            get { return (string)GetValue("Analyses", "Analysis.Info"); }
        }

        public string AnalysisSummary
        {
            get { return (string)GetValue("Analyses", "Analysis.Summary"); }
        }

        public MassSpectrometerClassLibrary.MSDefinitions.IonExportMode AnalysisIonExportMode
        {
            get { return (MassSpectrometerClassLibrary.MSDefinitions.IonExportMode)GetValue("Analyses", "Analysis.IonExportMode"); }
        }

        public string MethodName
        {
            get {
                // The stored method ID is the key into the parent's MethodsDS from which the name
                // is read.
                int methodID = (int)GetValue("Analyses", "Analysis.MethodID");
                return (Parent as AnalysisAggregateDataset).MethodsDS[methodID].Name;
            }
        }

        #endregion

        #region "Lookup_Data"

        /// <summary>
        /// Gathers distinct compound IDs for this analysis from the ion IDs listed for it, mapping
        /// each ion to its CompoundID. Ions missing from IonDetailsDS are skipped, and an analysis
        /// with no lookup entry gives an empty list. For example, ions 5 and 6 that both belong to
        /// compound 12 yield [12].
        /// </summary>
        public System.Collections.Generic.List<int> CompoundIDs
        {
            get
            {
                System.Collections.Generic.List<int> cIDs = new System.Collections.Generic.List<int>();

                if ((Parent as AnalysisAggregateDataset).CompoundsInAnalysisDS.AnalysisLookup.ContainsKey(AnalysisID))
                {
                    foreach (var iID in (Parent as AnalysisAggregateDataset).CompoundsInAnalysisDS.AnalysisLookup[AnalysisID])                    
                    {                        
                        if ((Parent as AnalysisAggregateDataset).IonDetailsDS.Contains(iID))
                        {
                            int cmID = (Parent as AnalysisAggregateDataset).IonDetailsDS[iID].CompoundID;
                            // Keeps the IDs unique in first-seen order, at a linear check per ion.
                            if (!cIDs.Contains(cmID))
                            {
                                cIDs.Add(cmID);
                            }
                        }
                    }
                }

                return cIDs;
            }
        }

        public string Details
        {
            get
            {
                return this.AnalysisInfo + "\n" + this.AnalysisSummary;
            }
        }

        #endregion

        public override bool DoFilter(string dataset, string field, object value)
        {
            // Default is to not do any filtering:
            bool filter_out = false;

            #region "Filter out by method name (all methods have the same Category, so no need to filter on that):"

            // Lower-casing and trimming both sides make this a case-insensitive substring match,
            // so value " MS " filters out a method named "LC-ms run". Any other dataset or field
            // keeps the row.
            if (dataset == "Methods" && field == "Name" && MethodName.ToLower().Trim().Contains(value.ToString().ToLower().Trim()))
            {
                filter_out = true;
            }

            #endregion            

            return filter_out;
        }

    }
}

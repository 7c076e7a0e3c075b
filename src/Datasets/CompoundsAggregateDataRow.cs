/*
 * Represents one entry of the Compounds master. The constructor gathers the entry's groups through
 * the group lookup and its analyses through the ion-details link, and properties read master
 * columns by name. DoFilter answers the Groups and Analyses name filters from those gathered
 * lists.
 */
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary.Datasets
{
    public class CompoundsAggregateDataRow : AggregateDataRow
    {
        List<DataRow> groups;
        List<DataRow> analyses;

        /// <summary>
        /// Runs during Fill; the parent's group and analysis datasets must already be set and
        /// filled, which the parent constructor and AddDataset arrange.
        /// </summary>
        public CompoundsAggregateDataRow(DataRow masterRow, CompoundsAggregateDataset parent)
            : base(masterRow, parent)
        {
            groups = new List<DataRow>();

            // Group membership is keyed by compound ID.
            int compoundID = (MasterRow as CompoundsRow).CompoundID;

            CompoundsAggregateDataset aggregateDataset = (Parent as CompoundsAggregateDataset);

            if (aggregateDataset.CompoundsInGroupsDS.CompoundsLookup.ContainsKey(compoundID))
            {
                foreach (int groupID in aggregateDataset.CompoundsInGroupsDS.CompoundsLookup[compoundID])
                {
                    groups.Add(aggregateDataset.GroupsDS[groupID]);
                }
            }

            {
                // Analyses are linked through the ion details ID rather than the compound ID, and
                // the lookup yields analysis IDs.
                int ionDetailsID = (MasterRow as CompoundsRow).IonDetailsID;

                analyses = new List<DataRow>();

                if (aggregateDataset.CompoundsInAnalysisDS.IonDetailsLookup.ContainsKey(ionDetailsID))
                {
                    foreach (int analysisID in aggregateDataset.CompoundsInAnalysisDS.IonDetailsLookup[ionDetailsID])
                    {
                        // Analysis IDs with no row in AnalysesDS are skipped, so the list holds
                        // only analyses present in that dataset.
                        if(aggregateDataset.AnalysesDS.Dic.ContainsKey(analysisID))
                            analyses.Add(aggregateDataset.AnalysesDS[analysisID]);
                    }
                }
            }

        }

        public int IonDetailsID
        {
            get
            {
                return (int)GetValue("Compounds", "IonDetailsID");
            }
        }

        public int CompoundID
        {
            get
            {
                return (int)GetValue("Compounds", "CompoundID");
            }
        }

        public string Name
        {
            get
            {
                return (string)GetValue("Compounds", "Name");
            }
        }

        public string Mass
        {
            get
            {
                return GetValue("Compounds", "Mass").ToString();
            }
        }

        public string Formula
        {
            get
            {
                return (string)GetValue("Compounds", "Formula");
            }
        }

        public string CAS
        {
            get
            {
                return (string)GetValue("Compounds", "CAS");
            }
        }

        public string Info
        {
            get
            {
                return (string)GetValue("Compounds", "Info");
            }
        }

        /// <summary>
        /// Names are joined with ", " and the trailing separator is removed, as in AnalysisCSV.
        /// </summary>
        public string GroupsCSV
        {
            get
            {
                string values = "";

                foreach (DataRow group in groups)
                {
                    values += (group as GroupDataRow).Name + ", ";
                }

                if (values.Length > 0)
                    values = values.Remove(values.Length - 2, 2);

                return values;
            }
        }

        /// <summary>
        /// Analyses named Run1 and Run2 give "Run1, Run2"; an empty list gives an empty string.
        /// </summary>
        public string AnalysisCSV
        {
            get
            {
                string values = "";

                foreach (DataRow analysis in analyses)
                {
                    values += (analysis as AnalysesDataRow).Name + ", ";
                }

                if (values.Length > 0)
                    values = values.Remove(values.Length - 2, 2);

                return values;
            }
        }

        public string IonMode
        {
            get
            {
                return (string)GetValue("Compounds", "IonMode");
            }
        }

        public string Details
        {
            get
            {
                return Info;
            }
        }

        /// <summary>
        /// Compares the value case-insensitively, after trimming, against each linked group or
        /// analysis name, stopping at the first hit and skipping null or empty names. Any other
        /// dataset and field pair returns false.
        /// </summary>
        public override bool DoFilter(string dataset, string field, object value)
        {
            bool containsValue = false;

            if (dataset == "Groups" && field == "Name")
            {
                foreach (DataRow group in groups)
                {
                    if (((group as GroupDataRow).Name != null) && ((group as GroupDataRow).Name.Length > 0) &&
                        ((group as GroupDataRow).Name.ToLower().Trim().Contains(value.ToString().ToLower().Trim())))
                    {
                        containsValue = true;
                        break;
                    }
                }
            }
            else if(dataset == "Analyses" && field == "Name")
            {

                foreach (DataRow analysis in analyses)
                {
                    if (((analysis as AnalysesDataRow).Name != null) && ((analysis as AnalysesDataRow).Name.Length > 0) &&
                        ((analysis as AnalysesDataRow).Name.ToLower().Trim().Contains(value.ToString().ToLower().Trim())))
                    {
                        containsValue = true;
                        break;
                    }
                }
            }

            return containsValue;
        }
    }
}

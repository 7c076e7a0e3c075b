using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary.Datasets
{
    /// <summary>
    /// Joined compound row that also collects linked analyses, found through the compound's ion
    /// details ID.
    /// </summary>
    public class CompoundsAggregateDataRow : AggregateDataRow
    {
        List<DataRow> groups;
        List<DataRow> analyses;

        public CompoundsAggregateDataRow(DataRow masterRow, CompoundsAggregateDataset parent)
            : base(masterRow, parent)
        {
            groups = new List<DataRow>();

            int compoundID = (MasterRow as CompoundsRow).CompoundID;

            CompoundsAggregateDataset cads = (Parent as CompoundsAggregateDataset);

            if (cads.CompoundsInGroupsDS.CompoundsLookup.ContainsKey(compoundID))
            {
                foreach (int lk in cads.CompoundsInGroupsDS.CompoundsLookup[compoundID])
                {
                    groups.Add(cads.GroupsDS[lk]);
                }
            }

            {
                int ionModeID = (MasterRow as CompoundsRow).IonDetailsID;

                analyses = new List<DataRow>();

                if (cads.CompoundsInAnalysisDS.IonDetailsLookup.ContainsKey(ionModeID))
                {
                    foreach (int lk in cads.CompoundsInAnalysisDS.IonDetailsLookup[ionModeID])
                    {
                        // Analysis IDs that are not in AnalysesDS are skipped instead of throwing,
                        // unlike group IDs.
                        if(cads.AnalysesDS.Dic.ContainsKey(lk))
                            analyses.Add(cads.AnalysesDS[lk]);
                    }
                }
            }

        }

        public int IonDetailsID
        {
            get
            {
                object value = GetValue("Compounds", "IonDetailsID");
                return (int)value;
            }
        }

        public int CompoundID
        {
            get
            {
                object value = GetValue("Compounds", "CompoundID");
                return (int)value;
            }
        }

        public string Name
        {
            get
            {
                object value = GetValue("Compounds", "Name");
                return (string)value;
            }
        }

        public string Mass
        {
            get
            {
                string value = GetValue("Compounds", "Mass").ToString();
                return value;
            }
        }

        public string Formula
        {
            get
            {
                object value = GetValue("Compounds", "Formula");
                return (string)value;
            }
        }

        public string CAS
        {
            get
            {
                string value = (string)GetValue("Compounds", "CAS");
                return value;
            }
        }

        public string Info
        {
            get
            {
                object value = GetValue("Compounds", "Info");
                return (string)value;
            }
        }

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
        /// Analysis names joined with ", " and with the trailing separator removed; empty when
        /// there are none.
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
                object value = GetValue("Compounds", "IonMode");
                return (string)value;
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
        /// Supports substring matching on group names and analysis names; any other dataset and
        /// field never matches.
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

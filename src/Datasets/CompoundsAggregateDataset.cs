/*
 * Builds the compounds list with Compounds as the master dataset and groups, analyses and ion
 * modes as secondary datasets. It keeps direct references to the lookup and name datasets that
 * CompoundsAggregateDataRow reads while each row is built during Fill.
 */
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary.Datasets
{
    public class CompoundsAggregateDataset : AggregateDataset
    {
        // Possibly we should show this ...
        CompoundsInGroupDataset compoundsInGroupsDS; // << our hashtable that shows which compounds are in groups
        public CompoundsInGroupDataset CompoundsInGroupsDS
        {
            get { return compoundsInGroupsDS; }
            set { compoundsInGroupsDS = value; }
        }


        // Definitly show this
        GroupDataset groupsDS; // << provide the Group names
        public GroupDataset GroupsDS
        {
            get { return groupsDS; }
            set { groupsDS = value; }
        }

        // Possibly
        CompoundsInAnalysesDataSet compoundsInAnalysisDS;
        public CompoundsInAnalysesDataSet CompoundsInAnalysisDS
        {
            get { return compoundsInAnalysisDS; }
            set { compoundsInAnalysisDS = value; }
        }

        // Definitely show it
        AnalysesDataset analysesDS; // << Used to provide Analyses names
        public AnalysesDataset AnalysesDS
        {
            get { return analysesDS; }
            set { analysesDS = value; }
        }

        /// <summary>
        /// database and the four auxiliary datasets are assigned before any AddDataset call,
        /// because registration fills non-master datasets from database and row construction reads
        /// the auxiliary ones. The ion modes dataset is registered but not kept in a property.
        /// </summary>
        public CompoundsAggregateDataset(CompoundDatabase db, CompoundsDataset compounds, CompoundsInGroupDataset compoundsInGroups, GroupDataset groups, AnalysesDataset analyses, CompoundsInAnalysesDataSet compoundsInAnalyses, IonModeDataset ionModes)
        {
            this.database = db;
            CompoundsInGroupsDS = compoundsInGroups;
            GroupsDS = groups;
            CompoundsInAnalysisDS = compoundsInAnalyses;
            AnalysesDS = analyses;

            AddDataset<CompoundsRow.CompoundsColumnIDToSource>("Compounds", compounds, true);
            AddDataset<CompoundsInGroupDataRow.CompoundsInGroupColumnIDToSource>("CompoundsInGroups", compoundsInGroups, false);
            AddDataset<AnalysesDataRow.AnalysesIDToSource>("Analyses", analyses, false);
            // Registered under the key "CompoundsInAnalyis"; Find and GetFieldValue must use that
            // exact spelling.
            AddDataset<CompoundsInAnalysesDataRow.CompoundsInAnalysesColumnIDToSource>("CompoundsInAnalyis", compoundsInAnalyses, false);
            AddDataset<GroupDataRow.GroupColumnIDToSource>("Groups", groups, false);
            AddDataset<IonModeDataRow.IonModeIDToSource>("IonMode", ionModes, false);
        }

        public override AggregateDataRow CreateAggregateItem(DataRow masterRow)
        {
            return new CompoundsAggregateDataRow(masterRow, this);
        }

        /// <summary>
        /// Group and Analysis name non-master datasets and are answered by
        /// CompoundsAggregateDataRow.DoFilter. Ion Mode and the other Compounds filters are read
        /// directly only when their field names are among the Compounds bindings.
        /// </summary>
        public override List<Filter> Filters
        {
            get
            {
                return new List<Filter> { 
                new Filter("Name", "Compounds", "Name", true),                
                new Filter("CAS", "Compounds", "CAS", false),
                new Filter("Mass", "Compounds", "Mass", false),
                new Filter("Formula", "Compounds", "Formula", false),                    
                new Filter("Group", "Groups", "Name", false),
                new Filter("Info", "Compounds", "Info", false),
                new Filter("Ion Mode", "Compounds", "IonMode", false),
                new Filter("Analysis", "Analyses", "Name", false)
                };
            }
        }
    }
}

/*
 * Builds the compound list with Compound as the master dataset and CompoundsInGroups and Groups as
 * secondary datasets. The two auxiliary properties give CompoundAggregateDataRow direct access to
 * the group lookup and the group names while each row is built.
 */
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary.Datasets
{
    public class CompoundAggregateDataset : AggregateDataset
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

        /// <summary>
        /// database is set first so AddDataset can fill the non-master datasets, and the group
        /// datasets are stored before registration because row construction reads them.
        /// </summary>
        public CompoundAggregateDataset(CompoundDatabase db, CompoundDataset compound, CompoundsInGroupDataset compoundsInGroups, GroupDataset groups)
        {
            this.database = db;
            CompoundsInGroupsDS = compoundsInGroups;
            GroupsDS = groups;

            AddDataset<CompoundDataRow.CompoundColumnIDToSource>("Compound", compound, true);
            AddDataset<CompoundsInGroupDataRow.CompoundsInGroupColumnIDToSource>("CompoundsInGroups", compoundsInGroups, false);
            AddDataset<GroupDataRow.GroupColumnIDToSource>("Groups", groups, false);
        }

        public override AggregateDataRow CreateAggregateItem(DataRow masterRow)
        {
            return new CompoundAggregateDataRow(masterRow, this);
        }

        /// <summary>
        /// Group is the only filter on a non-master dataset and is answered by
        /// CompoundAggregateDataRow.DoFilter; the others name Compound fields.
        /// </summary>
        public override List<Filter> Filters
        {
            get
            {
                return new List<Filter> { 
                new Filter("Name", "Compound", "Name", true),                
                new Filter("CAS", "Compound", "CAS", false),
                new Filter("Mass", "Compound", "Mass", false),
                new Filter("Formula", "Compound", "Formula", false),                    
                new Filter("Group", "Groups", "Name", false),
                new Filter("Info", "Compound", "Info", false)
                };
            }
        }
    }
}

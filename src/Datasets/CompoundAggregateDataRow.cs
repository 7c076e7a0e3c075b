/*
 * Represents one compound: the constructor collects the compound's group rows once from the group
 * lookup, and the properties read compound columns through the master dataset. DoFilter answers
 * the Groups name filter from those collected groups.
 */
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary.Datasets
{
    public class CompoundAggregateDataRow : AggregateDataRow
    {
        // Might be cool to see which analyses contain the compound in this datarow as well

        List<DataRow> groups;

        /// <summary>
        /// Runs during Fill, so the parent's CompoundsInGroupsDS and GroupsDS must already be set
        /// and filled; a compound with no lookup entry gets an empty group list.
        /// </summary>
        public CompoundAggregateDataRow(DataRow masterRow, CompoundAggregateDataset parent)
            : base(masterRow, parent)
        {
            groups = new List<DataRow>();

            int compoundID = (MasterRow as CompoundDataRow).CompoundID;

            CompoundAggregateDataset aggregateDataset = (Parent as CompoundAggregateDataset);

            if (aggregateDataset.CompoundsInGroupsDS.CompoundsLookup.ContainsKey(compoundID))
            {
                foreach (int groupID in aggregateDataset.CompoundsInGroupsDS.CompoundsLookup[compoundID])
                {
                    // Each group ID is resolved through the GroupDataset indexer.
                    groups.Add(aggregateDataset.GroupsDS[groupID]);
                }
            }
        }



        public int CompoundID
        {
            get
            {
                return (int)GetValue("Compound", "CompoundID");
            }
        }

        public string Name
        {
            get
            {
                return (string)GetValue("Compound", "Name");
            }
        }

        public string Mass
        {
            get
            {
                // Uses ToString rather than a cast, so the text follows whatever type the Mass
                // column holds.
                return GetValue("Compound", "Mass").ToString();
            }
        }

        public string Formula
        {
            get
            {
                return (string)GetValue("Compound", "Formula");
            }
        }

        public string CAS
        {
            get
            {
                return (string)GetValue("Compound", "CAS");
            }
        }

        public string Info
        {
            get
            {
                return (string)GetValue("Compound", "Info");
            }
        }

        /// <summary>
        /// Joins group names with ", " and removes the trailing separator; groups A and B give "A,
        /// B", and no groups give an empty string.
        /// </summary>
        public string GroupsCSV
        {
            get {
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

        public string Details
        {
            get
            {
                return Info;
            }
        }

        /// <summary>
        /// True when any non-empty group name contains the value, ignoring case and surrounding
        /// spaces. Every other dataset or field returns false, so such a filter rejects all rows.
        /// </summary>
        public override bool DoFilter(string dataset, string field, object value)
        {
            bool containsValue = false;

            if (dataset == "Groups" && field == "Name")
            {
                foreach (DataRow group in groups)
                {
                    if (((group as GroupDataRow).Name != null) && ((group as GroupDataRow).Name.Length > 0) &&
                        ((group as GroupDataRow).Name.ToLower().Trim().Contains(value.ToString().ToLower().Trim())) )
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

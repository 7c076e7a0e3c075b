using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using CompoundDatabaseClassLibrary.Actions;

namespace CompoundDatabaseClassLibrary
{
	/// <summary>
	/// Responsible for delete
	/// </summary>
	public class OrphanManager
	{
		
		private CompoundDatabase targetDB = null;
		private ActionDataManager actionDataMgr = null;
		private DBUpdater dbUpdater = null;


		/// <summary>
		/// This overload leaves the action managers null, so both Remove methods return null.
		/// </summary>
		public OrphanManager(CompoundDatabase targetDB) : this(null,null,targetDB)
		{
		}
		
		public OrphanManager(ActionDataManager actionDataMgr, DBUpdater dbUpdater, CompoundDatabase targetDB)
		{
			this.actionDataMgr = actionDataMgr;
			this.dbUpdater = dbUpdater;
            this.targetDB = targetDB;
		
		}

		/// <summary>
		/// Creates delete actions for orphaned groups and compound types.
		/// </summary>
		public void RemoveAllOrphanedItems()
		{
			// The returned action lists are discarded here.
			RemoveGroupOrphanedItems();
			RemoveCompoundTypeOrphanedItems();
		}

		/// <summary>
		/// Creates delete actions for orphaned groups.
		/// </summary>
        public System.Collections.Generic.List<GroupAction> RemoveGroupOrphanedItems()
		{
			if (actionDataMgr == null)
				return null;

            System.Collections.Generic.List<int> orphanedGroups = GetOrphanedGroupIDs();
            System.Collections.Generic.List<GroupAction> deleteActions = new System.Collections.Generic.List<GroupAction>();
			foreach (int groupId in orphanedGroups)
			{
				GroupData gd = actionDataMgr.ActionsDataFactory.CreateGroupActionData();
				gd["GroupsID"] = groupId;
				// This uses dbUpdater, which is checked for null only indirectly through
				// actionDataMgr.
				deleteActions.Add(dbUpdater.ActionsFactory.CreateGroupDeleteAction(gd));                
			}
			return deleteActions;
		}



        private System.Collections.Generic.List<int> GetOrphanedGroupIDs()
		{
            System.Collections.Generic.List<int> orphanedGroups = new System.Collections.Generic.List<int>();

            CompoundsInGroupDataset compoundsInGroupDS = new CompoundsInGroupDataset();
			compoundsInGroupDS.FillFromDB(targetDB);

			//Check each group
			//any group without any compound is an orphan
			GroupDataset ds = new GroupDataset();
			ds.FillFromDB(targetDB);
			foreach (KeyValuePair<int,DataRow> de in ds.Dic)
			{
				GroupDataRow row = de.Value as GroupDataRow;
                System.Collections.Generic.List<int> compoundsList = null;
                // A group counts as an orphan when CompoundsInGroup has no entry for it; a group
                // with an empty list is kept.
                if (!compoundsInGroupDS.GroupsLookup.TryGetValue(row.GroupID, out compoundsList))
				{
					//bad group, add it to deletion list
					orphanedGroups.Add(row.GroupID);
				}

			}//next group

			return orphanedGroups;
		}


		/// <summary>
		/// Creates delete actions for orphaned compound types.
		/// </summary>
        public System.Collections.Generic.List<CompoundTypeAction> RemoveCompoundTypeOrphanedItems()
		{
			if (actionDataMgr == null)
				return null;

            System.Collections.Generic.List<int> orphanedTypes = GetOrphanedCompoundTypeIDs();
            System.Collections.Generic.List<CompoundTypeAction> deleteActions = new System.Collections.Generic.List<CompoundTypeAction>();
			foreach (int id in orphanedTypes)
			{
				CompoundTypeData ctd = actionDataMgr.ActionsDataFactory.CreateCompoundTypeActionData();
				ctd["CompoundTypeID"] = id;
				deleteActions.Add(dbUpdater.ActionsFactory.CreateCompoundTypeDeleteAction(ctd));
			}
			return deleteActions;
		}

		/// <summary>
		/// Gets a list of orphaned CompoundTypeIDs.
		/// </summary>
		/// <returns></returns>
        private System.Collections.Generic.List<int> GetOrphanedCompoundTypeIDs()
		{
            // Passing -1 to the constructor loads every QuantitationDetails row, with no filter.
            QuantitationDetailsDataSet qdds = new QuantitationDetailsDataSet();
			qdds.FillFromDB(targetDB);

            System.Collections.Generic.List<int> existingTypeIDs = new System.Collections.Generic.List<int>();

			//Get a list of compound type Ids that exist in QuantitationDetails
			foreach (KeyValuePair<int, DataRow> de in qdds.Dic)
			{
				QuantitationDetailsDataRow row = de.Value as QuantitationDetailsDataRow;
                // A compound type is in use only when a quantitation row refers to it; other
                // tables are not checked here.
                if (!existingTypeIDs.Contains(row.QuantitationDetails_CompoundTypeID))
                    existingTypeIDs.Add(row.QuantitationDetails_CompoundTypeID);
			}

			//Get a list of CompoundTypes that exist in the db
            CompoundTypeDataSet ctds = new CompoundTypeDataSet();
			ctds.FillFromDB(targetDB);

            System.Collections.Generic.List<int> orphanedCompoundType = new System.Collections.Generic.List<int>();
			foreach (KeyValuePair<int, DataRow> de in ctds.Dic)
			{
				CompoundTypeDataRow row = de.Value as CompoundTypeDataRow;
                if (!existingTypeIDs.Contains(row.CompoundTypeID))
				{
					//bad compound type, add it to deletion list
                    orphanedCompoundType.Add(row.CompoundTypeID);
				}

			}//next type

			return orphanedCompoundType;
		}


	}//end class
}//end namespace

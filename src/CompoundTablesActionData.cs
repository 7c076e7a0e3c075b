/*
 * Groups three action-data holders, for compounds, groups and the compound-to-group links, so they
 * can be cleared or printed together.
 */
using UtilityClassLibrary;
using CompoundDatabaseClassLibrary.Actions;

namespace CompoundDatabaseClassLibrary
{
	public class CompoundTablesActionData
	{
		public ActionDataHolder<CompoundData> CompoundData { 
			get{ return compoundData; } 
			set { compoundData = value; }
		}
		public ActionDataHolder<CompoundsInGroupsData> CompoundsInGroupsData
		{
			get { return compoundsInGroupsData; }
			set { compoundsInGroupsData = value; }
		}
		public ActionDataHolder<GroupData> GroupData
		{
			get { return groupData; }
			set { groupData = value; }
		}

		private ActionDataHolder<CompoundData> compoundData = new ActionDataHolder<CompoundData>();
		private ActionDataHolder<CompoundsInGroupsData> compoundsInGroupsData = new ActionDataHolder<CompoundsInGroupsData>();
		private ActionDataHolder<GroupData> groupData = new ActionDataHolder<GroupData>();

		public CompoundTablesActionData() { }

		~CompoundTablesActionData()
		{ }

		/// <summary>
		/// Only empties the holders' lists; the holders themselves stay in place and can be reused.
		/// </summary>
		public virtual void Dispose() { CleanUp(); }

		/// <summary>
		/// Each holder must be non-null here, so a setter given null makes this call throw a
		/// NullReferenceException.
		/// </summary>
		public void CleanUp()
		{
			compoundData.DataList.Clear();
			groupData.DataList.Clear();
			compoundsInGroupsData.DataList.Clear();
		}

		public virtual void Show(string title, bool detailed)
		{
			// Writes the title first, then each holder under its own heading, with group data
			// printed before the link data.
			QPDebug.WriteLine(title);
			compoundData.Show("Compound Data", detailed);
			groupData.Show("Group Data", detailed);
			compoundsInGroupsData.Show("CompoundsInGroups Data", detailed);
		}

	}
}

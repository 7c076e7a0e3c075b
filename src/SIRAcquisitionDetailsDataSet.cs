/*
 * Loads SIRAcquisitionDetails rows. The row class supplies the columns and ordering, and the
 * inherited GetFilter supplies the WHERE clause from the IDs passed to the base constructors.
 * Loaded rows are read back as SIRAcquisitionDetailsDataRow through the indexer.
 */
using System.Data;

namespace CompoundDatabaseClassLibrary
{
	public class SIRAcquisitionDetailsDataSet : AcquisitionDetailsBaseDataSet
	{
		#region " Public Methods "

		public SIRAcquisitionDetailsDataRow this[ int ID ]
		{
			get
			{ 
				return Dic[ID] as SIRAcquisitionDetailsDataRow;
			}
		}

		protected override string GetSql()
		{
			const string sql = "SELECT {0} "
								+ "FROM SIRAcquisitionDetails "
								+ "{1} {2}";
			System.Text.StringBuilder strBuild = new System.Text.StringBuilder();			
			strBuild.AppendFormat(
									sql
									, SIRAcquisitionDetailsDataRow.GetSqlSelectColumns()
									, GetFilter()
									, SIRAcquisitionDetailsDataRow.GetOrderBy()
				);			
			return strBuild.ToString();
		}

		public override DataRow CreateItem()
		{
			return new SIRAcquisitionDetailsDataRow();
		}

		#endregion " Public Methods "


		#region Constructors / Destructor

        /// <summary>
        /// Passing -1 to the base constructor sets no single-ID filter.
        /// </summary>
        public SIRAcquisitionDetailsDataSet()
			: this( -1 )
		{ 	
		}

        public SIRAcquisitionDetailsDataSet(int iAcquisitionDetailsID)
			: base(iAcquisitionDetailsID)
		{
		}

		public SIRAcquisitionDetailsDataSet(System.Collections.Generic.List<int> iAcquisitionDetailsIDs)
			: base(iAcquisitionDetailsIDs)
		{
		}
	
		#endregion
	}
}

/*
 * Loads QuantitationDetails rows with a SELECT whose WHERE clause is built from optional filters:
 * one detail ID, a list of detail IDs, a list of IonDetails IDs and a method ID. Only one of the
 * three ID filters is used, in that order of precedence. A method filter can be added to any of
 * them. With no filter set, the whole table is read in the row class's order.
 */
using System.Data;

namespace CompoundDatabaseClassLibrary
{
	public class QuantitationDetailsDataSet : DataSet
	{
		#region " Public Methods "

		/// <summary>
		/// Looks up an already loaded row by its QuantitationDetailsID and casts it to the concrete
		/// row type.
		/// </summary>
		public QuantitationDetailsDataRow this[ int ID ]
		{
			get
			{ 
				return Dic[ID] as QuantitationDetailsDataRow;
			}
		}

		protected override string GetSql()
		{
			const string sql = "SELECT {0} "
								+ "FROM QuantitationDetails "
								+ "{1} {2}";
			System.Text.StringBuilder strBuild = new System.Text.StringBuilder();			
			strBuild.AppendFormat(
									sql
									, QuantitationDetailsDataRow.GetSqlSelectColumns()
									, GetFilter()
									, QuantitationDetailsDataRow.GetOrderBy()
				);			
			return strBuild.ToString();
		}

		protected string GetFilter()
		{
			// creates sql where clause and returns it
			//get the parameters to build filters
			string sWhere = "";

			// The single ID wins even if the lists are filled. The IonDetails list is used only
			// when both detail-ID filters are unset.
			if(iQuantitationDetailsID != -1)
			{
				// If we are overriding it, just get that analyte
				sWhere += "WHERE QuantitationDetails.QuantitationDetailsID = " + iQuantitationDetailsID + " ";
			}
			else if(iQuantitationDetailsIDs.Count > 0)
			{
				sWhere += "WHERE " + GetIDFilter("QuantitationDetails.QuantitationDetailsID", iQuantitationDetailsIDs);
			}
			else if(iIonDetailIDs.Count > 0)
			{
				sWhere += "WHERE " + GetIDFilter("QuantitationDetails.IonDetailsID", iIonDetailIDs);
			}
			
			// Zero and the default -1 add no method filter.
			if(methodID > 0)
			{
				if(sWhere.Length > 0)
					sWhere += "AND QuantitationDetails.MethodID = " + methodID + " ";				
				else
					sWhere += "WHERE QuantitationDetails.MethodID = " + methodID + " ";				
			}

			return sWhere;
		}

		public override DataRow CreateItem()
		{
			return new QuantitationDetailsDataRow();
		}

		#endregion " Public Methods "


		#region " Private Member Vars "
		private int iQuantitationDetailsID = -1;
		private System.Collections.Generic.List<int> iQuantitationDetailsIDs = new System.Collections.Generic.List<int>();
		/// <summary>
		/// Replaced by assigning IonDetailIDs. This takes effect only while no detail-ID filter was
		/// given to the constructor.
		/// </summary>
		private System.Collections.Generic.List<int> iIonDetailIDs = new System.Collections.Generic.List<int>();
		private int methodID = -1;
		#endregion

		#region " Public Properties "

		public System.Collections.Generic.List<int> IonDetailIDs
		{
			get{ return this.iIonDetailIDs;}
			set{ this.iIonDetailIDs = value;}
		}

		public int MethodID
		{
			set{ this.methodID = value;}
			get{ return this.methodID;}
		}
		#endregion " Public Properties "

		#region Constructors / Destructor

        /// <summary>
        /// Chaining with -1 leaves every filter unset, so unless IonDetailIDs or MethodID is
        /// assigned, the query reads all rows.
        /// </summary>
        public QuantitationDetailsDataSet()
			: this( -1 )
		{ 	
		}

        public QuantitationDetailsDataSet(int iQuantitationDetailsID)
		{
			this.iQuantitationDetailsID = iQuantitationDetailsID;
		}

		/// <summary>
		/// iQuantitationDetailsID keeps its -1 initializer here, which lets the list filter apply.
		/// </summary>
		public QuantitationDetailsDataSet(System.Collections.Generic.List<int> iQuantitationDetailsIDs)
		{
			this.iQuantitationDetailsIDs = iQuantitationDetailsIDs;
		}
	
		#endregion
	}
}

/*
 * Two datasets load ion details, one for MRM acquisitions and one for SIR acquisitions. Each
 * GetSql fills a shared query shape with its row class's column list, the base GetFilter text and
 * the row class's ordering. CreateItem supplies the matching row type for the base class to fill.
 * The indexers read rows back from the base Dic, and the constructors pass a single ID or a list
 * of IDs to the base.
 */
using System.Data;

namespace CompoundDatabaseClassLibrary
{
	public class MRMIonDetailsDataSet: IonDetailsBaseDataSet
	{
		#region " Public Methods "

		/// <summary>
		/// ID 0 returns null at once. For any other ID, the as cast gives null instead of throwing
		/// when the stored row is not an MRMIonDetailsDataRow.
		/// </summary>
		public IonDetailsBaseDataRow this[int ID]
		{
			get
			{
				if (ID == 0)
					return null;
				else
					return Dic[ID] as MRMIonDetailsDataRow;
			}
		}

		protected override string GetSql()
		{
			// An ion can reference up to five acquisition rows, and the join accepts a match on
			// any of them, so an ion linked to two MRM acquisition rows yields two result rows.
			// The Type test sits in the ON clause and admits only MRM and pseudo-MRM ions. The
			// inner joins drop ions that have no Compound row or no QuantitationDetails row.
			string sql = "SELECT {0} "
								+ "FROM IonDetails "
								+ "INNER JOIN MrmAcquisitionDetails ON "
								+ "(IonDetails.AcquisitionDetails1 = MrmAcquisitionDetails.AcquisitionDetailsID OR "
								+ "IonDetails.AcquisitionDetails2 = MrmAcquisitionDetails.AcquisitionDetailsID OR "
								+ "IonDetails.AcquisitionDetails3 = MrmAcquisitionDetails.AcquisitionDetailsID OR "
								+ "IonDetails.AcquisitionDetails4 = MrmAcquisitionDetails.AcquisitionDetailsID OR "
								+ "IonDetails.AcquisitionDetails5 = MrmAcquisitionDetails.AcquisitionDetailsID) "
								+ "AND IonDetails.Type IN (" + (int)CompoundDatabase.TransMode.TM_MRM + "," + (int)CompoundDatabase.TransMode.TM_PSEUDO_MRM + ") "
								+ "INNER JOIN Compound ON IonDetails.CompoundID = Compound.CompoundID "
								+ "INNER JOIN QuantitationDetails ON IonDetails.IonDetailsID = QuantitationDetails.IonDetailsID "
								+ "{1} {2}";

			System.Text.StringBuilder strBuild = new System.Text.StringBuilder();			
			// The {1} and {2} slots receive the filter text and then the ordering text, both
			// placed after the joins.
			strBuild.AppendFormat(
									sql
									, MRMIonDetailsDataRow.GetSqlSelectColumns()
									, GetFilter()
									, MRMIonDetailsDataRow.GetOrderBy()
				);
			return strBuild.ToString();
		}

		public override DataRow CreateItem()
		{
			return new MRMIonDetailsDataRow();
		}
		#endregion " Public Methods "

		#region Constructors / Destructor

        public MRMIonDetailsDataSet()
			: this( -1 )
		{ 	
		}

        public MRMIonDetailsDataSet(int iIonDetailsID)
			: base(iIonDetailsID)
		{
		}

		public MRMIonDetailsDataSet(System.Collections.Generic.List<int> iIonDetailsIDs)
			: base(iIonDetailsIDs)
		{
		}
	
		#endregion
	}

    public class SIRIonDetailsDataSet: IonDetailsBaseDataSet
	{


		#region " Public Methods "

		public IonDetailsBaseDataRow this[int ID]
		{
			get
			{
				if (ID == 0)
					return null;
				else
					return Dic[ID] as SIRIonDetailsDataRow;
			}
		}

		/// <summary>
		/// Has the same shape as the MRM query, but joins SirAcquisitionDetails and admits only the
		/// SIR and pseudo-SIR type codes.
		/// </summary>
		protected override string GetSql()
		{
			string sql = "SELECT {0} "
								+ "FROM IonDetails "
								+ "INNER JOIN SirAcquisitionDetails ON "
								+ "(IonDetails.AcquisitionDetails1 = SirAcquisitionDetails.AcquisitionDetailsID OR "
								+ "IonDetails.AcquisitionDetails2 = SirAcquisitionDetails.AcquisitionDetailsID OR "
								+ "IonDetails.AcquisitionDetails3 = SirAcquisitionDetails.AcquisitionDetailsID OR "
								+ "IonDetails.AcquisitionDetails4 = SirAcquisitionDetails.AcquisitionDetailsID OR "
								+ "IonDetails.AcquisitionDetails5 = SirAcquisitionDetails.AcquisitionDetailsID) "
								+ "AND IonDetails.Type IN (" + (int)CompoundDatabase.TransMode.TM_SIR + "," + (int)CompoundDatabase.TransMode.TM_PSEUDO_SIR + ") "
								+ "INNER JOIN Compound ON IonDetails.CompoundID = Compound.CompoundID "
								+ "INNER JOIN QuantitationDetails ON IonDetails.IonDetailsID = QuantitationDetails.IonDetailsID "
								+ "{1} {2}";

			System.Text.StringBuilder strBuild = new System.Text.StringBuilder();			
			strBuild.AppendFormat(
									sql
									, SIRIonDetailsDataRow.GetSqlSelectColumns()
									, GetFilter()
									, SIRIonDetailsDataRow.GetOrderBy()
				);

			return strBuild.ToString();
		}

		public override DataRow CreateItem()
		{
			return new SIRIonDetailsDataRow();
		}
		#endregion " Public Methods "

		#region Constructors / Destructor

        public SIRIonDetailsDataSet()
			: this( -1 )
		{ 	
		}

        public SIRIonDetailsDataSet(int iIonDetailsID)
			: base(iIonDetailsID)
		{
		}

        public SIRIonDetailsDataSet(System.Collections.Generic.List<int> iIonDetailsIDs)
			: base(iIonDetailsIDs)
		{
		}
	
		#endregion
	}
	
	
}

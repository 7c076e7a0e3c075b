/*
 * Declares, as abstract properties only, the shape of a flattened ion-details record that joins
 * ion-mode, compound, quantitation and acquisition values under prefixed names. It keeps no
 * storage of its own, so each subclass decides where these values live.
 */
namespace CompoundDatabaseClassLibrary
{
	public abstract class IonDetailsBaseDataRow : DataRow
	{
		public abstract int IonDetails_ID {get; set;}

		public abstract int IonMode_ID {get; set;}
		public abstract int ModeType {get; set;}
		
		public abstract int Compound_ID {get; set;}
		public abstract string Compound_Name { get; set; }
		public abstract string Compound_Formula { get; set; }
		/// <summary>
		/// Mass is typed as a string here, not a number.
		/// </summary>
		public abstract string Compound_Mass { get; set; }
		public abstract string Compound_CAS { get; set; }
		public abstract string Compound_Info { get; set; }
		public abstract string Compound_Structure { get; set; }

		public abstract float QuantitationDetails_RT { get; set; }

		public abstract float AcquisitionDetails_ParentMass {get; set;}
		public abstract int AcquisitionDetails_ID { get; set; }
		public abstract float AcquisitionDetails_ProductMass { get; set; }
		public abstract int AcquisitionDetails_CV { get; set; }
		public abstract int AcquisitionDetails_CE { get; set; }

		public IonDetailsBaseDataRow()
		{
		}
	}
}

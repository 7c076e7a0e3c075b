/*
 * Declares the abstract shape of an acquisition-details row: an ID, parent and product masses as
 * floats, and CV and CE as ints, all left for subclasses to implement.
 */
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary
{
	public abstract class AcquisitionDetailsBaseDataRow : DataRow
	{
		public abstract int AcquisitionDetails_ID { get; set; }
		public abstract float AcquisitionDetails_ParentMass { get; set; }
		public abstract float AcquisitionDetails_ProductMass { get; set; }

		public abstract int AcquisitionDetails_CV { get; set; }
		public abstract int AcquisitionDetails_CE { get; set; }

		public AcquisitionDetailsBaseDataRow()
		{
		}
	}
}

/*
 * Abstract base for column rows that requires ID, Name and GC properties, uses ID as the row key,
 * and can copy another row while giving the copy a new ID.
 */
using System;

namespace CompoundDatabaseClassLibrary
{
	public abstract class ColumnBaseDataRow : DataRow
	{
		public abstract int ID { get; set; }
		public abstract string Name { get; set; }
		public abstract bool GC { get; set; }

		public ColumnBaseDataRow()
			: base()
		{
		}

		public ColumnBaseDataRow(ColumnBaseDataRow copy, int ID)
			: base(copy)
		{
			this.ID = ID;
		}

		public ColumnBaseDataRow(ColumnBaseDataRow copy) : base(copy) { }

		public override int Reference()
		{
			return ID;
		}

	}
}

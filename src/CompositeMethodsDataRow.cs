/*
 * Describes a method record as a fixed set of column bindings, each pairing an ID with a
 * "Method."-qualified source and a default value. Each binding adds itself to a shared list while
 * the static fields initialize. The SQL select list and the row entries are both built from that
 * list through the generic base methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CompoundDatabaseClassLibrary {
	/// <summary>
	/// Used to get the fields that are used in the from statement for a search
	/// pretty much just combines all the fields from the seperate datarows
	/// having them together is nice.
	/// </summary>
	public class CompositeMethodsDataRow : MethodsDataRow {
		public class CompositeMethodsColumnIDToSource : ColumnIDToSource<CompositeMethodsColumnIDToSource> {
			/// <summary>
			/// Adding itself here is what makes a binding appear in ColumnBindings, so any new
			/// instance of this type also becomes a column.
			/// </summary>
			public CompositeMethodsColumnIDToSource(int id, string source, object defaultVal) : base(id, source, defaultVal) { columnBindings.Add(this); }
		}

		public static List<CompositeMethodsColumnIDToSource> ColumnBindings { get { return ColumnIDToSource<CompositeMethodsColumnIDToSource>.ColumnBindings; } }

		/// <summary>
		/// C# runs these static initializers in textual order, so the bindings join the list in the
		/// order written, with IDs 0 through 10.
		/// </summary>
		public static CompositeMethodsColumnIDToSource COL_METHOD_ID = new CompositeMethodsColumnIDToSource(0, "Method.MethodID", 0);
		public static CompositeMethodsColumnIDToSource COL_GUID = new CompositeMethodsColumnIDToSource(1, "Method.GUID", "");
		public static CompositeMethodsColumnIDToSource COL_NAME = new CompositeMethodsColumnIDToSource(2, "Method.Name", "");
		public static CompositeMethodsColumnIDToSource COL_COLUMN_ID = new CompositeMethodsColumnIDToSource(3, "Method.ColumnID", 0);

		public static CompositeMethodsColumnIDToSource COL_GC = new CompositeMethodsColumnIDToSource(4, "Method.GC", false);
		public static CompositeMethodsColumnIDToSource COL_INLET_TYPE = new CompositeMethodsColumnIDToSource(5, "Method.InletType", "");
		public static CompositeMethodsColumnIDToSource COL_AUTO_SAMPLER_TYPE = new CompositeMethodsColumnIDToSource(6, "Method.AutosamplerType", "");
		public static CompositeMethodsColumnIDToSource COL_DETECTOR_TYPE1 = new CompositeMethodsColumnIDToSource(7, "Method.DetectorType1", "");
		public static CompositeMethodsColumnIDToSource COL_DETECTOR_TYPE2 = new CompositeMethodsColumnIDToSource(8, "Method.DetectorType2", "");
		public static CompositeMethodsColumnIDToSource COL_SUMMARY = new CompositeMethodsColumnIDToSource(9, "Method.Summary", "");
		public static CompositeMethodsColumnIDToSource COL_ADVICE = new CompositeMethodsColumnIDToSource(10, "Method.Advice", "");

		public static string GetSqlSelectColumns() { return GetSqlSelectColumns<CompositeMethodsColumnIDToSource>(); }
		/// <summary>
		/// UPPER makes the sort ignore case, so "abc" and "ABC" sort together.
		/// </summary>
		public static string GetOrderBy() { return "ORDER BY UPPER("+COL_NAME.SOURCE+")"; }

		public CompositeMethodsDataRow() { }
		/// <summary>
		/// The given ID is passed with the copied row to the base copy constructor.
		/// </summary>
		public CompositeMethodsDataRow(CompositeMethodsDataRow copy, Int32 ID) : base(copy, ID) { }
		public CompositeMethodsDataRow(CompositeMethodsDataRow copy) : base(copy) { }

		/// <summary>
		/// Passing the binding type picks which registered columns become this row's entries.
		/// </summary>
		protected override void CreateEntries() { base.CreateEntries<CompositeMethodsColumnIDToSource>(); }
	}
}

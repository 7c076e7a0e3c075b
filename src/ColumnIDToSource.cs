using System;
using System.Collections.Generic;

namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// The static list is per closed generic type, so every T keeps its own binding list.
    /// </summary>
    public class ColumnIDToSource<T>
	{
		/// <summary>
		/// Filled only by derived constructors. Nothing here removes entries.
		/// </summary>
		protected static List<T> columnBindings = new List<T>();

		/// <summary>
		/// The bindings are the static COL_* fields of the row class that nests T; run its class
		/// constructor so that they are listed before the first use.
		/// </summary>
		static ColumnIDToSource()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(T).DeclaringType.TypeHandle);
		}

		public int ID;
		public string SOURCE;
		public object DEFAULT;

		public ColumnIDToSource(int id, string source, Object defaultVal)
		{
			ID = id;
			SOURCE = source;
			DEFAULT = defaultVal;
		}

		public virtual List<T> TheColumnBindings()
		{
			return ColumnIDToSource<T>.columnBindings;
		}

		public static List<T> ColumnBindings { get { return ColumnIDToSource<T>.columnBindings; } }
	}
}

/*
 * Base for typed table rows that keep their values in an object array, one slot per column.
 * Derived rows supply CreateEntries, which sizes the array and sets its defaults from their column
 * bindings, and Reference, which returns the row key. FillFromRow fills a row from an object grid,
 * and Matches compares two rows.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UtilityClassLibrary;

namespace CompoundDatabaseClassLibrary
{
    public abstract class DataRow
    {
		protected object[] dataEntries;
        public enum MODE { READ, INSERT }

	    protected abstract void		CreateEntries();
        
		public abstract int         Reference();

		private MODE statusMode;

        public MODE StatusMode { get { return statusMode; } set { statusMode = value; } }
		public Object this[int i] { get { return dataEntries[i]; } }
        public int Columns 
		{
			get 
			{
				if( dataEntries == null )
					return 0;

				return dataEntries.Length;
			} 
		}

		/// <summary>
		/// CreateEntries is virtual and runs before any derived constructor body, so overrides must
		/// rely only on static bindings and not on instance fields.
		/// </summary>
		protected DataRow()
		{
			CreateEntries();

		}

		public DataRow(DataRow copy)
		{
			CreateEntries();
		
			int iLength = copy.dataEntries.Length;
			// Slots are copied by reference into the freshly defaulted array; a source longer than
			// this row's array makes Array.Copy throw.
			Array.Copy(copy.dataEntries, dataEntries, iLength);

			this.StatusMode = copy.StatusMode;
		}

        /// <summary>
        /// Returns null when the rows have different column counts. A mismatch in a column listed
        /// in ColumnsToMatch returns at once with both flags false and no MatchingID. Under
        /// PerformAllColumnsMatch a mismatch only clears AllColumnsMatch. Values are compared as
        /// ToString text, so 1 and "1" match, and a null slot throws.
        /// </summary>
        public MatchResults Matches(DataRow obj, MatchCriteria matchCriteria)
        {
            // if we aren't doing the same table, don't even bother
            if (obj.dataEntries.Length != this.dataEntries.Length)
                return null;

            MatchResults rslt = new MatchResults();
            for (int i = 0; i < dataEntries.Length; i++)
            {
                // all columns matching means we skip ID
                if (
                        matchCriteria.PerformAllColumnsMatch
                     )
                {
                    // This continue also skips the ColumnsToMatch check for column 0 while
                    // all-column matching is on.
                    if (i == 0)
                        continue;

                    if (obj.dataEntries[i].ToString() != this.dataEntries[i].ToString()) 
                        rslt.AllColumnsMatch = false;
                }

                if (
                        matchCriteria.ColumnsToMatch.Contains(i)
                     )
                {
                    if (obj.dataEntries[i].ToString() != this.dataEntries[i].ToString()) 
                    {
                        // get out fast if we are single match criteria
                        rslt.AllColumnsMatch = false;
                        rslt.SelectedColumnsMatch = false;

                        return rslt;
                    }
                }
            }
            if (rslt.SelectedColumnsMatch || rslt.AllColumnsMatch)
                rslt.MatchingID = this.Reference();

            return rslt;
        }

		protected virtual void CreateEntries<T>()
		{
			dataEntries = new object[ColumnIDToSource<T>.ColumnBindings.Count];

			int index = 0;

			foreach (var binding in ColumnIDToSource<T>.ColumnBindings)
			{
				ColumnIDToSource<T> item;
				// The index advances only for bindings that cast, keeping slots packed in list
				// order; for AnalysesDataRow this gives {0, "", 0, "", "", 0}.
				if ((item = binding as ColumnIDToSource<T>) != null)
					dataEntries[index++] = item.DEFAULT;
			}
		}

		public object	GetValue( int index )
		{
			if( index < dataEntries.Length )
				return dataEntries[index];

			return null;
		}

		public string GetColumns()
		{
			// Looks up GetSqlSelectColumns by name on the runtime type, so the derived row's
			// static version, which hides DataRow's empty one, supplies the text.
			object value = GetType().InvokeMember("GetSqlSelectColumns", BindingFlags.InvokeMethod, null, null, null);

			return value.ToString();
		}
		public static string GetSqlSelectColumns<T>()
		{
			string output = "";

			foreach (var binding in ColumnIDToSource<T>.ColumnBindings)
			{
                ColumnIDToSource<T> item;
                if ((item = binding as ColumnIDToSource<T>) != null)
                    output += item.SOURCE + ", ";
			}
			// Drops the trailing ", "; with no bindings the result is "*".
			if (output.Length >= 2)
				output = output.Remove(output.Length - 2);

			if (output.Length > 0)
				return output;

			return "*";
		}
		public static string GetSqlSelectColumns()
		{
			return "";
		}

        /// <summary>
        /// Returns false with no changes when the grid's column count differs from the slot count.
        /// Only non-empty string cells are converted, into the type of the slot's current value.
        /// Format and argument errors are ignored per cell; any other error, such as "2147483648"
        /// overflowing an int or a null slot, makes the result false but the loop goes on.
        /// </summary>
        public bool FillFromRow(object[,] data, int row)
        {
            // normally there are no errors
            bool rslt = true;

            // if number of elements don't match, it's all garbage
            if (data.GetLength(1) != this.dataEntries.Length)
                return false;

            for (int i = 0; i < this.dataEntries.Length; i++)
            {
                // we only run the conversions if there is something there
                // mostly because null will blow up the conversions
				string input = data[row, i] as string;
				if (input != null && input.Length > 0)
                {
                    try
                    {
						Type destType = this.dataEntries[i].GetType();
						if (destType == typeof(string))
							dataEntries[i] = input.Replace("`", "'");
						else if (destType == typeof(int))
							dataEntries[i] = Convert.ToInt32(input);
						else if (destType == typeof(bool))
							dataEntries[i] = input.CompareTo("1") == 0 ||
												input.ToLower().CompareTo("true") == 0;
						else if (destType == typeof(float))
							dataEntries[i] = Convert.ToSingle(input);
                    }
                    catch (FormatException) {}
                    catch (ArgumentException) { }
                    catch (Exception)
                    {
                        rslt = false;
                    }
                }
            }
            return rslt;
        }

        /// <summary>
        /// A null slot throws NullReferenceException, which the FormatException handler does not
        /// catch.
        /// </summary>
        public override string ToString()
        {
            StringBuilder output = new StringBuilder();

			try
			{
				foreach (Object o in dataEntries)
				{
					output.Append(o.ToString());
					output.Append(",");
				}
				if (output.Length >= 2)
					output.Remove(output.Length - 1, 1);
			}
			catch (FormatException) { return ""; }

			return output.ToString();
        }

    }
}

// Stand-in for the outside UtilityClassLibrary, written from the library's callers in src/.
// It holds only the members src/ uses.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;

namespace UtilityClassLibrary
{
	/// <summary>
	/// Reports exceptions on standard error.
	/// </summary>
	public class Logger
	{
		public static readonly Logger LOGGER = new Logger();

		public void HandleException(Exception ex)
		{
			if (ex == null)
			{
				return;
			}
			Console.Error.WriteLine(ex.GetType().FullName + ": " + ex.Message);
			if (ex.StackTrace != null)
			{
				Console.Error.WriteLine(ex.StackTrace);
			}
		}
	}

	/// <summary>
	/// Debug output, written to standard error.
	/// </summary>
	public static class QPDebug
	{
		public static void WriteLine(string text)
		{
			Console.Error.WriteLine(text);
		}
	}

	public static class StringUtils
	{
		/// <summary>
		/// Joins the values with the separator, for example 1,2,3.
		/// </summary>
		public static string Format(List<int> values, string separator)
		{
			if (values == null)
			{
				return "";
			}
			return string.Join(separator, values);
		}

		/// <summary>
		/// True if part occurs at a position that is not inside double quotes.
		/// </summary>
		public static bool ContainsUnquoted(string text, string part)
		{
			if (text == null || string.IsNullOrEmpty(part))
			{
				return false;
			}
			bool inQuotes = false;
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == '"')
				{
					inQuotes = !inQuotes;
				}
				else if (!inQuotes && string.CompareOrdinal(text, i, part, 0, part.Length) == 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Splits text at each separator that is not inside double quotes. The quotes stay in the
		/// tokens; empty tokens are kept.
		/// </summary>
		public static string[] TokeniseUnquoted(string text, char separator)
		{
			List<string> tokens = new List<string>();
			if (text == null)
			{
				return tokens.ToArray();
			}
			StringBuilder current = new StringBuilder();
			bool inQuotes = false;
			foreach (char c in text)
			{
				if (c == '"')
				{
					inQuotes = !inQuotes;
					current.Append(c);
				}
				else if (c == separator && !inQuotes)
				{
					tokens.Add(current.ToString());
					current.Clear();
				}
				else
				{
					current.Append(c);
				}
			}
			tokens.Add(current.ToString());
			return tokens.ToArray();
		}

		/// <summary>
		/// Removes every occurrence of part from text.
		/// </summary>
		public static string Remove(string text, string part)
		{
			if (text == null || string.IsNullOrEmpty(part))
			{
				return text;
			}
			return text.Replace(part, "");
		}
	}

	/// <summary>
	/// What a row comparison should test.
	/// </summary>
	public class MatchCriteria
	{
		public bool PerformAllColumnsMatch { get; set; }
		public List<int> ColumnsToMatch { get; set; } = new List<int>();
	}

	/// <summary>
	/// Result of a row comparison. MatchingID is -1 until a match sets it.
	/// </summary>
	public class MatchResults
	{
		public bool AllColumnsMatch { get; set; }
		public bool SelectedColumnsMatch { get; set; }
		public int MatchingID { get; set; } = -1;

		public MatchResults() : this(true, true)
		{
		}

		public MatchResults(bool allColumnsMatch, bool selectedColumnsMatch)
		{
			AllColumnsMatch = allColumnsMatch;
			SelectedColumnsMatch = selectedColumnsMatch;
		}
	}

	/// <summary>
	/// A list of event handlers of any delegate type, each called with (sender, e).
	/// </summary>
	public class DispatchEvent
	{
		private readonly List<Delegate> handlers = new List<Delegate>();

		public void Add(Delegate handler)
		{
			if (handler == null)
			{
				return;
			}
			lock (handlers)
			{
				handlers.Add(handler);
			}
		}

		public void Remove(Delegate handler)
		{
			if (handler == null)
			{
				return;
			}
			lock (handlers)
			{
				handlers.Remove(handler);
			}
		}

		public void Fire(object sender, EventArgs e)
		{
			Delegate[] snapshot;
			lock (handlers)
			{
				snapshot = handlers.ToArray();
			}
			foreach (Delegate handler in snapshot)
			{
				try
				{
					handler.DynamicInvoke(sender, e);
				}
				catch (TargetInvocationException tie) when (tie.InnerException != null)
				{
					ExceptionDispatchInfo.Capture(tie.InnerException).Throw();
				}
			}
		}
	}

	/// <summary>
	/// Converts spectra between double[n,2] arrays and text "m/z,intensity;m/z,intensity".
	/// </summary>
	public static class MZArray
	{
		/// <summary>
		/// Null for null, blank or unparsable text.
		/// </summary>
		public static double[,] ArrayFromString(string text)
		{
			if (string.IsNullOrWhiteSpace(text))
			{
				return null;
			}
			string[] pairs = text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			List<double[]> points = new List<double[]>();
			foreach (string pair in pairs)
			{
				if (pair.Trim().Length == 0)
				{
					continue;
				}
				string[] parts = pair.Split(',');
				double mz;
				double intensity;
				if (parts.Length != 2
					|| !double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out mz)
					|| !double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out intensity))
				{
					return null;
				}
				points.Add(new double[] { mz, intensity });
			}
			if (points.Count == 0)
			{
				return null;
			}
			double[,] result = new double[points.Count, 2];
			for (int i = 0; i < points.Count; i++)
			{
				result[i, 0] = points[i][0];
				result[i, 1] = points[i][1];
			}
			return result;
		}

		/// <summary>
		/// Null for a null array.
		/// </summary>
		public static string StringFromArray(double[,] spectrum)
		{
			if (spectrum == null)
			{
				return null;
			}
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < spectrum.GetLength(0); i++)
			{
				if (i > 0)
				{
					sb.Append(';');
				}
				sb.Append(spectrum[i, 0].ToString("R", CultureInfo.InvariantCulture));
				sb.Append(',');
				sb.Append(spectrum[i, 1].ToString("R", CultureInfo.InvariantCulture));
			}
			return sb.ToString();
		}
	}

	public static class UUEncoding
	{
		/// <summary>
		/// Uuencodes the bytes without begin/end lines: lines of up to 45 bytes, each a length
		/// character then four characters per three bytes, joined with "\n". Null gives null.
		/// </summary>
		public static string uuEncode(byte[] data)
		{
			if (data == null)
			{
				return null;
			}
			StringBuilder sb = new StringBuilder();
			for (int start = 0; start < data.Length; start += 45)
			{
				int count = Math.Min(45, data.Length - start);
				if (start > 0)
				{
					sb.Append('\n');
				}
				sb.Append(Encode6(count));
				for (int i = 0; i < count; i += 3)
				{
					int b0 = data[start + i];
					int b1 = (i + 1 < count) ? data[start + i + 1] : 0;
					int b2 = (i + 2 < count) ? data[start + i + 2] : 0;
					sb.Append(Encode6(b0 >> 2));
					sb.Append(Encode6(((b0 & 0x03) << 4) | (b1 >> 4)));
					sb.Append(Encode6(((b1 & 0x0F) << 2) | (b2 >> 6)));
					sb.Append(Encode6(b2 & 0x3F));
				}
			}
			return sb.ToString();
		}

		private static char Encode6(int value)
		{
			value &= 0x3F;
			return value == 0 ? '`' : (char)(32 + value);
		}
	}
}

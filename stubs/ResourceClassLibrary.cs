// Stand-in for the outside ResourceClassLibrary, written from the library's callers in src/.
// The strings live in stubs/ResourceStrings.txt, embedded in this assembly under the name
// ResourceClassLibrary.Strings.txt, one key=value a line; blank lines and lines starting with #
// are skipped.

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace ResourceClassLibrary
{
	public static class ResourceMgr
	{
		private const string ResourceName = "ResourceClassLibrary.Strings.txt";
		private static readonly object sync = new object();
		private static Dictionary<string, string> strings;

		/// <summary>
		/// The value for key, or null when the key is unknown or null.
		/// </summary>
		public static string GetString(string key)
		{
			if (key == null)
			{
				return null;
			}
			string value;
			return Load().TryGetValue(key, out value) ? value : null;
		}

		private static Dictionary<string, string> Load()
		{
			lock (sync)
			{
				if (strings != null)
				{
					return strings;
				}
				Dictionary<string, string> table = new Dictionary<string, string>(StringComparer.Ordinal);
				Stream stream = typeof(ResourceMgr).Assembly.GetManifestResourceStream(ResourceName);
				if (stream == null)
				{
					throw new InvalidOperationException("Embedded resource " + ResourceName + " not found");
				}
				using (StreamReader reader = new StreamReader(stream))
				{
					string line;
					while ((line = reader.ReadLine()) != null)
					{
						if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
						{
							continue;
						}
						int eq = line.IndexOf('=');
						if (eq <= 0)
						{
							continue;
						}
						table[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
					}
				}
				strings = table;
				return strings;
			}
		}
	}
}

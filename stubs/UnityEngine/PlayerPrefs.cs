// Stand-in for Unity's PlayerPrefs: int values in memory, written as key=value lines to the file that
// the host names at every change, as Unity keeps them on disk.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		// Reads back what was saved in that file, and keeps it there from now on.
		public static void Open(string path)
		{
			DeleteAll();
			file = path;
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path)) {
				int split = line.LastIndexOf('=');
				if (split > 0) values[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
			}
		}

		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			if (file != null) File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}

		// Forgets every value, and the file.
		public static void DeleteAll()
		{
			values.Clear();
			file = null;
		}
	}
}

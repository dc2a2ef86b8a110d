// Stand-in for Unity's UnityEngine.PlayerPrefs (the engine can't be had here): Save writes every
// value to a plain file, a "key=value" line each.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.txt";
		static Dictionary<string, string> values = new Dictionary<string, string>();

		public static void SetInt(string key, int value)
		{
			values[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static int GetInt(string key, int defaultValue)
		{
			return values.TryGetValue(key, out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void Save()
		{
			File.WriteAllLines(path, values.Select(kv => kv.Key + "=" + kv.Value));
		}
	}
}

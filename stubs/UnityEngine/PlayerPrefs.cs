// Stand-in for the Unity engine's PlayerPrefs: the values are kept in PlayerPrefs.txt beside the
// program that runs (its bin/ folder, which git ignores), a "key<TAB>value" line each, and the
// file is written on every change, so that what one run saves the next run reads, as on a phone.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, float> saved;

		static Dictionary<string, float> Saved()
		{
			if (saved == null)
			{
				saved = new Dictionary<string, float>();
				if (File.Exists(file))
					foreach (string[] pair in File.ReadAllLines(file).Select(line => line.Split('\t')))
						saved[pair[0]] = float.Parse(pair[1], CultureInfo.InvariantCulture);
			}
			return saved;
		}

		public static bool HasKey(string key)
		{
			return Saved().ContainsKey(key);
		}

		/// <summary>The saved value, or 0 where the key does not exist.</summary>
		public static float GetFloat(string key)
		{
			Saved().TryGetValue(key, out float value);
			return value;
		}

		public static void SetFloat(string key, float value)
		{
			Saved()[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Saved().Clear();
			Save();
		}

		public static void Save()
		{
			File.WriteAllLines(file, Saved().Select(pair => pair.Key + "\t" + pair.Value.ToString("R", CultureInfo.InvariantCulture)));
		}
	}
}

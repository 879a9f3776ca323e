// A small working replacement for PreviewLabs.PlayerPrefs, written from its callers: whole numbers kept
// in memory, written to a file by Flush and read from it on first use, so progress survives a restart.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PreviewLabs {
	public static class PlayerPrefs {
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		// Where the file lies; setting it reads the values from there on their next use.
		public static string FilePath {
			get => file;
			set {
				file = value;
				values = null;
			}
		}

		static Dictionary<string, int> Values => values ??= File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new Dictionary<string, int>();

		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => Values[key] = value;
		public static void Flush() => File.WriteAllLines(file, Values.Select(pair => pair.Key + "=" + pair.Value));
	}
}

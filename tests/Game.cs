// The tests' way into the game: the start's scenes, a fresh save file and a repeatable random stream.
using System.IO;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	static class Game
	{
		// Boots scene 0 and runs it into scene 1, with no save unless one is given.
		public static void Boot(int seed = 1)
		{
			Fresh(seed);
			Scenes.Boot();
			Loop.Run(12);
		}

		public static void Fresh(int seed = 1)
		{
			PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "castle-tests", "prefs.txt");
			if (File.Exists(PlayerPrefs.path)) File.Delete(PlayerPrefs.path);
			PlayerPrefs.Reload();
			Random.InitState(seed);
		}

		public static string Do(string command) { return Commands.Run(command); }

		// What the scripts report on standard error (Unity's console) while run goes.
		public static string Errors(System.Action run)
		{
			TextWriter console = System.Console.Error;
			StringWriter err = new StringWriter();
			System.Console.SetError(err);
			try { run(); }
			finally { System.Console.SetError(console); }
			return err.ToString();
		}

		public static T Script<T>(string name) where T : Component
		{
			return Loop.Find(name).GetComponent<T>();
		}
	}
}

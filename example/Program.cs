// The start: does the host's part of Unity's player. It builds scene 0, runs it into scene 1, and then reads
// commands from standard input, one a line, printing what each did.
using System;
using UnityEngine;

namespace Example
{
	static class Program
	{
		static void Main(string[] args)
		{
			Scenes.Boot();
			string line;
			while (!Loop.quit && (line = Console.ReadLine()) != null)
			{
				if (line.Trim().Length == 0) continue;
				Console.WriteLine("> " + line.Trim());
				Console.WriteLine(Commands.Run(line));
			}
			if (Loop.quit) Console.WriteLine("the game quit");
		}
	}
}

// Scene 1: Minigames (J16): quarry, sawmill and the training boards.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		static void BuildMinigames()
		{
		}
	}
}

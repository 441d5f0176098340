// Scene 1: Two players and HUD (J17, J19).
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		static void BuildTwoPlayersHud()
		{
		}
	}
}

// Scene 1: Battle (J4, J9, J10): waves, enemies, gates, ladders, the flag, the castle's zones.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		static void BuildBattle()
		{
		}
	}
}

// Scene 1: Building (J12, J13, J14, J15): build marks and buildings, recruiting, the shop and upgrades, level-up and stats.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		static void BuildBuilding()
		{
		}
	}
}

// Scene 1: Menus (J1, J2, J3, J18): the start menu's parts, save and load, options, help, links, ads.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		static void BuildMenus()
		{
		}
	}
}

// Scene 1: Heroes (J5, J6, J7, J8, J11): the hero prefabs, joystick, camera, selection, skills, allied AI, death and beds.
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public static partial class Scenes
	{
		static void BuildHeroes()
		{
		}
	}
}

using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class J06_TapSelection
	{
		[Fact]
		public void J06_ControlModePicksAUnitThenAPointAndTheUnitWalksToItsFlag()
		{
			Heroes.Start();
			readtar pointer = Scenes.pointerS;
			PlayerControl ally = Heroes.Spawn(Scenes.squaierPrefab, -3f, 2f);
			ally.needEnemy = false;
			Game.Do("frames 5");

			Game.Do("click control_butt");
			Assert.True(pointer.control_mod);
			Assert.True(Scenes.flood.controlmod);
			// The unit: the cross shows, the pointer hides for 20 frames.
			Heroes.Tap(ally.transform.position.x, ally.transform.position.y + 0.4f);
			Game.Do("frames 2");
			Assert.Equal(ally.transform, pointer.control_user);
			Assert.True(Scenes.controlCross.activeSelf);
			Assert.Equal(999f, pointer.transform.position.x);
			Game.Do("frames 21");
			// The point: 25 frames later a copy of the unit's flag stands there and the unit walks to it.
			Heroes.Tap(3f, 0f);
			Game.Do("frames 27");
			Assert.True(ally.GOtoTAR);
			Assert.NotNull(ally.personalTAR);
			Assert.Equal(3f, ally.personalTAR.position.x, 1);
			Assert.Equal(0f, ally.personalTAR.position.y, 1);
			Assert.Null(pointer.control_user);
			Assert.False(Scenes.controlCross.activeSelf);
			GameObject flag = ally.personalTAR.gameObject;
			// On reaching it the unit goes back to seeking enemies, and the flag goes.
			for (int i = 0; i < 150 && ally.GOtoTAR; i++) Game.Do("frames 1");
			Assert.False(ally.GOtoTAR);
			Assert.True(ally.needEnemy);
			Assert.InRange(Vector3.Distance(ally.transform.position, new Vector3(3f, 0f, 0f)), 0f, 0.4f);
			Game.Do("frames 10");
			Assert.True(flag == null);
		}
	}
}

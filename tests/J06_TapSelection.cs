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

		// A hero left for a newly picked one goes back to its AI: it walks to an enemy near it, and its strike (the clip
		// switches its hitbox on) lowers the enemy's hp.
		[Fact]
		public void TheHeroPickedBeforeFightsByItsAI()
		{
			GameObject a = Heroes.Start();
			Heroes.Pick(a);
			Game.Do("click changbut");
			Game.Do("frames 100");
			PlayerControl b = Heroes.Spawn(Scenes.wizardPrefab, 3f, 0f);
			Heroes.Pick(b.gameObject);
			Assert.True(b.incontrol);
			PlayerControl pa = a.GetComponent<PlayerControl>();
			Assert.False(pa.incontrol);
			// A goblin standing still (its AI off) two steps away.
			GameObject g = Object.Instantiate(Scenes.goblinSWTemplate, a.transform.position + new Vector3(-2f, 0f, 0f), Quaternion.identity) as GameObject;
			g.GetComponent<AIgoblinSW1>().enabled = false;
			g.GetComponent<EnemyAI>().target = g.transform;
			g.SetActive(true);
			AIsquaier1 ai = a.GetComponent<AIsquaier1>();
			// Its strikes end on their clips' last frames until it strikes the goblin.
			for (int i = 0; i < 400 && !(ai.EventID == 2 && a.GetComponent<EnemyAI>().target == g.transform); i++)
			{
				pa.STAP_ME = ai.EventID != 0;
				Game.Do("frames 1");
			}
			pa.STAP_ME = false;
			Assert.Equal(g.transform, a.GetComponent<EnemyAI>().target);
			Assert.Equal(2, ai.EventID);
			Game.Do("set squaier(Clone)/attzone.GameObject.active true");
			Game.Do("frames 1");
			Assert.True(g.GetComponent<PlayerControl>().hp < 60f);
		}
	}
}

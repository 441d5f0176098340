using System.Linq;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class J10_MovingThroughTheCastle
	{
		// A walking unit as the scene's units are: tagged, with its body.
		static PlayerControl Unit(GameObject prefab, string tag, float x, float y)
		{
			GameObject u = Object.Instantiate(prefab, new Vector3(x, y, 0f), Quaternion.identity) as GameObject;
			u.tag = tag;
			u.layer = 13;
			if (u.GetComponent<gameobjscript>() == null) u.AddComponent<gameobjscript>().target = u;
			if (u.GetComponent<BoxCollider2D>() == null) Scenes.Box(u, 0.5f, 0.8f, false);
			u.SetActive(true);
			return u.GetComponent<PlayerControl>();
		}

		static void Walk(PlayerControl u, float jx, float jy, int frames)
		{
			u.jostikX = jx; u.jostikY = jy;
			Game.Do("frames " + frames);
			u.jostikX = 0f; u.jostikY = 0f;
		}

		[Fact]
		public void J10_HeroGoesOutThroughAGate_UpTheWallAndBack_UnderTheRoof()
		{
			J04_WaveBattleCycle.Round();
			Game.Do("set walls.GameObject.active true");
			Game.Do("set gates.GameObject.active true");
			// A squire inside the castle walks down through gate 1 (x -8): held within the gate while passing,
			// outside once through.
			PlayerControl sq = Unit(Scenes.squaierPrefab, "Player", -8.3f, -2f);
			sq.behaynd_wall = true;
			Walk(sq, 0f, -1f, 25);
			Assert.True(sq.gofrow_gate);
			Assert.Equal(-8.8f, sq.Lbl, 3);
			Assert.Equal(-7.2f, sq.Rbl, 3);
			Walk(sq, 0f, -1f, 25);
			Assert.False(sq.behaynd_wall);
			Assert.True(sq.uncontrol_time_ban > 150);

			// Up the wall stair: ground 13 -> wall 11, on the wall, more range.
			sq.transform.position = new Vector3(-10f, -1f, 0f);
			Game.Do("frames 1");
			Walk(sq, 0f, -1f, 15);
			Assert.Equal(11, sq.gameObject.layer);
			Assert.True(sq.onWall);
			Assert.Equal(20f, sq.rangper, 3);
			Assert.Equal(100f, sq.GetComponent<layers>().layUP, 3);
			// Back up the stair: its head takes the flags and range back, its foot the layer.
			Walk(sq, 0f, 1f, 25);
			Assert.Equal(13, sq.gameObject.layer);
			Assert.False(sq.onWall);
			Assert.Equal(0f, sq.rangper, 3);
			// The same stair takes a unit on the wall (11) back to the ground (13).
			PlayerControl e = Unit(Scenes.goblinSWTemplate, "Enemy", -10f, -1f);
			e.GetComponent<EnemyAI>().enabled = false;
			e.gameObject.layer = 11;
			e.transform.position = new Vector3(-10f, -2.2f, 0f);
			Game.Do("frames 1");
			Assert.Equal(13, e.gameObject.layer);

			// Under the gatehouse roof no arrow reaches it; in a room it fights on layer 20.
			sq.transform.position = new Vector3(0f, -5f, 0f);
			Game.Do("frames 1");
			Assert.True(sq.unarrow);
			sq.transform.position = new Vector3(-11f, 1.5f, 0f);
			Game.Do("frames 1");
			Assert.False(sq.unarrow);
			Assert.True(sq.inroom);
			Assert.Equal(20, sq.gameObject.layer);
			sq.transform.position = new Vector3(-6f, 1.5f, 0f);
			Game.Do("frames 1");
			Assert.False(sq.inroom);
			Assert.Equal(13, sq.gameObject.layer);
		}

		// A squire under the stick is held by the tower stair (its clip plays); at the clip's last frame it walks again.
		[Fact]
		public void AControlledSquireWalksAgainAfterTheTowerStair()
		{
			GameObject sq = Heroes.Start();
			Heroes.Pick(sq);
			PlayerControl pc = sq.GetComponent<PlayerControl>();
			// What its AI was doing ends with its clip.
			Game.Do("set squaier(Clone).PlayerControl.STAP_ME true");
			Game.Do("frames 1");
			Game.Do("set squaier(Clone).PlayerControl.STAP_ME false");
			Assert.Equal(0, sq.GetComponent<AIsquaier1>().EventID);
			sq.transform.position = new Vector3(12.5f, 0.2f, 0f);
			for (int i = 0; i < 20 && pc.STOP == 0; i++) Heroes.Drag(0f, 60f, 1);
			Assert.Equal(1, pc.STOP);
			Assert.Equal(12, sq.layer);
			Vector3 at = sq.transform.position;
			Heroes.Drag(100f, 0f, 5);
			Assert.Equal(at, sq.transform.position);
			Game.Do("set squaier(Clone).PlayerControl.STAP_ME true");
			Game.Do("frames 1");
			Game.Do("set squaier(Clone).PlayerControl.STAP_ME false");
			Heroes.Drag(100f, 0f, 5);
			Assert.Equal(0, pc.STOP);
			Assert.True(sq.transform.position.x > at.x + 0.5f);
		}

		// An enemy passes the anti-down zone: layer 12 inside, 13 again when it leaves (unless outunstack).
		[Fact]
		public void AntiDownZone_EnemyLeavingIsBackOnTheGround()
		{
			J04_WaveBattleCycle.Round();
			PlayerControl e = Unit(Scenes.goblinSWTemplate, "Enemy", 11f, 2f);
			e.GetComponent<EnemyAI>().enabled = false;
			Game.Do("frames 2");
			Assert.Equal(12, e.gameObject.layer);
			e.transform.position = new Vector3(11f, 0f, 0f);
			Game.Do("frames 1");
			Assert.Equal(13, e.gameObject.layer);
		}

		// Draw order from height (lower draws in front); hitboxes follow their unit's layer every 11 frames.
		[Fact]
		public void DrawOrderAndLayerFollowers()
		{
			J04_WaveBattleCycle.Round();
			PlayerControl e = Unit(Scenes.goblinSWTemplate, "Enemy", 20f, 0f);
			e.GetComponent<EnemyAI>().enabled = false;
			Game.Do("frames 1");
			SpriteRenderer sr = e.GetComponent<SpriteRenderer>();
			Assert.Equal(184 - 91, sr.sortingOrder);
			e.transform.position = new Vector3(20f, -2f, 0f);
			Game.Do("frames 1");
			Assert.Equal(184 - 71, sr.sortingOrder);

			GameObject hit = e.transform.GetChild(2).gameObject;
			hit.SetActive(true);
			e.gameObject.layer = 11;
			Game.Do("frames 12");
			Assert.Equal(11, hit.layer);

			// golovohodi: of two units touching, the lower is drawn in front (6), the higher behind (5).
			GameObject a = new GameObject("headA"), b = new GameObject("headB");
			foreach (GameObject g in new[] { a, b }) { Scenes.Box(g, 1f, 1f, true); g.AddComponent<PlayerControl>(); }
			golovohodi ga = a.AddComponent<golovohodi>(), gb = b.AddComponent<golovohodi>();
			ga.order = a.AddComponent<SpriteRenderer>(); gb.order = b.AddComponent<SpriteRenderer>();
			ga.starget = a.transform; gb.starget = b.transform;
			a.transform.position = new Vector3(30f, 30.5f, 0f);
			b.transform.position = new Vector3(30f, 30f, 0f);
			Game.Do("frames 2");
			Assert.Equal(5, ga.order.sortingOrder);
			Assert.Equal(6, gb.order.sortingOrder);
		}
	}
}

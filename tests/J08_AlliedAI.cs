using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class J08_AlliedAI
	{
		[Fact]
		public void J08_AnAllyFindsAnEnemyWalksToItAttacksAndHurtsIt()
		{
			Heroes.Start();
			PlayerControl enemy = Heroes.Enemy(4f, 5f);
			PlayerControl ally = Heroes.Spawn(Scenes.squaierPrefab, 2f, 5f);
			AIsquaier1 ai = ally.GetComponent<AIsquaier1>();
			Animator anim = ally.GetComponent<Animator>();
			// Its sensor finds the enemy: the path follower takes it as target.
			Game.Do("frames 1");
			Assert.Equal(enemy.transform, ally.GetComponent<EnemyAI>().target);
			Assert.False(ally.needEnemy);
			// It walks up to it and swings (state 2, the strike to the right).
			for (int i = 0; i < 200 && ai.EventID != 2; i++) Game.Do("frames 1");
			Assert.Equal(2, ai.EventID);
			Assert.True(anim.GetBool("sRight"));
			Assert.Equal(2, ally.napr);
			Assert.InRange(enemy.transform.position.x - ally.transform.position.x, 0.1f, 0.36f);
			// The clip switches the hitbox on: the enemy loses hp, the ally gains exp.
			Game.Do("set squaier(Clone)#2/attzone.GameObject.active true");
			Game.Do("frames 2");
			Assert.Equal(100f - 10f, enemy.hp, 0);
			Assert.Equal(1f, ally.exp, 0);
		}

		// After its kill the ally takes the next enemy: it leaves the body, and its sensor, looking again, finds the other.
		[Fact]
		public void AnAllyTakesTheNextEnemyAfterAKill()
		{
			Heroes.Start();
			PlayerControl first = Heroes.Enemy(4f, 5f);
			PlayerControl next = Heroes.Enemy(0.5f, 3.5f);
			PlayerControl ally = Heroes.Spawn(Scenes.squaierPrefab, 2f, 5f);
			AIsquaier1 ai = ally.GetComponent<AIsquaier1>();
			EnemyAI path = ally.GetComponent<EnemyAI>();
			Game.Do("frames 1");
			Assert.Equal(first.transform, path.target);
			first.hp = 5f;
			first.hpREG = 0f;
			for (int i = 0; i < 200 && ai.EventID != 2; i++) Game.Do("frames 1");
			Game.Do("set squaier(Clone)#2/attzone.GameObject.active true");
			Game.Do("frames 2");
			Assert.True(first.dead);
			Game.Do("set squaier(Clone)#2/attzone.GameObject.active false");
			Game.Do("set squaier(Clone)#2.PlayerControl.STAP_ME true");
			Game.Do("frames 1");
			Game.Do("set squaier(Clone)#2.PlayerControl.STAP_ME false");
			for (int i = 0; i < 300 && path.target != next.transform; i++) Game.Do("frames 1");
			Assert.Equal(next.transform, path.target);
		}

		// An archer not under control shoots at an enemy in range: its clip raises USEsk1 and special, then special2; the arrow
		// starts at the archer and flies to the enemy.
		[Fact]
		public void AnAiArchersArrowFliesAndHits()
		{
			Heroes.Start();
			PlayerControl archer = Heroes.Spawn(Scenes.archerPrefab, -6f, -6f);
			PlayerControl enemy = Heroes.Enemy(-3.2f, -6f);
			AIarcher1 ai = archer.GetComponent<AIarcher1>();
			for (int i = 0; i < 300 && ai.EventID != 3; i++) Game.Do("frames 1");
			Game.Do("set archer(Clone).PlayerControl.USEsk1 true");
			Heroes.Shoot("archer(Clone)");
			Transform arrow = Loop.Find("arrow(Clone)").transform;
			float x = arrow.position.x;
			Game.Do("frames 10");
			Assert.Equal(x + 0.6f, arrow.position.x, 1);
			Game.Do("frames 40");
			Assert.Equal(90f, enemy.hp, 0);
			Assert.Equal(1f, archer.exp, 0);
		}

		// An enemy's hit staggers an AI archer that walks to its enemy: it is pushed back, and at the hit clip's end
		// (STAP_ME) it walks and fights again.
		[Fact]
		public void AnAiArchersHitReactionEndsAtTheClipsEnd()
		{
			Heroes.Start();
			PlayerControl archer = Heroes.Spawn(Scenes.archerPrefab, -6f, -6f);
			PlayerControl enemy = Heroes.Enemy(-2f, -6f);
			AIarcher1 ai = archer.GetComponent<AIarcher1>();
			Game.Do("frames 5");
			float x = archer.transform.position.x;
			GameObject zone = Scenes.Obj("hit", null, archer.transform.position.x, archer.transform.position.y);
			melescriptE m = zone.AddComponent<melescriptE>();
			m.user = enemy.transform; m.ME = zone; m.CONC = Scenes.conc.transform; m.att = 1f;
			m.knokPOW = 15f; m.knokRAND = 1; m.anapr = 2;
			Scenes.Box(zone, 0.2f, 0.2f, true);
			Game.Do("frames 1");
			Object.Destroy(zone);
			Assert.Equal(5, ai.EventID);
			Game.Do("frames 12");
			Assert.Equal(x - 0.33f, archer.transform.position.x, 2);
			Game.Do("set archer(Clone).PlayerControl.STAP_ME true");
			Game.Do("frames 1");
			Game.Do("set archer(Clone).PlayerControl.STAP_ME false");
			Assert.Equal(0, ai.EventID);
			Assert.Equal(0, archer.STOP);
			for (int i = 0; i < 300 && ai.EventID == 0; i++) Game.Do("frames 1");
			Assert.True(archer.transform.position.x > x);
			Assert.NotEqual(0, ai.EventID);
		}

		// An ally (squire, medic, wizard) near an enemy is hit to 0: it falls, and when its death clip ends (STAP_ME)
		// it stays dead (its death state holds), lying where it is, not walking on to its enemy.
		[Fact]
		public void ADeadAllyStaysDeadAfterItsDeathClipEnds()
		{
			Heroes.Start();
			Heroes.Enemy(-3f, -6f);
			foreach (GameObject prefab in new[] { Scenes.squaierPrefab, Scenes.medicPrefab, Scenes.wizardPrefab })
			{
				PlayerControl ally = Heroes.Spawn(prefab, -6f, -6f);
				Game.Do("frames 5");
				ally.hp = 0f;
				Game.Do("frames 3");
				ally.STAP_ME = true;
				Game.Do("frames 1");
				ally.STAP_ME = false;
				Vector3 at = ally.transform.position;
				Game.Do("frames 10");
				Assert.Equal(at, ally.transform.position);
				Object.Destroy(ally.gameObject);
			}
		}

		// A medic heals a hurt friend that then dies: it goes on healing the body as its own code says, until its
		// mana runs short; then it gives the body up and goes for the enemy. Each heal clip ends at once.
		[Fact]
		public void AMedicWhoseFriendDiedGoesForAnEnemy()
		{
			Heroes.Start();
			PlayerControl enemy = Heroes.Enemy(-3f, -6f);
			PlayerControl friend = Heroes.Spawn(Scenes.squaierPrefab, -6f, -6f);
			PlayerControl medic = Heroes.Spawn(Scenes.medicPrefab, -7f, -6f);
			AImedic1 ai = medic.GetComponent<AImedic1>();
			friend.hp = 50f;
			for (int i = 0; i < 2000 && medic.GetComponent<EnemyAI>().target != friend.transform; i++) Game.Do("frames 1");
			Assert.True(ai.piecemod);
			friend.hp = 0f;
			for (int i = 0; i < 3000 && ai.EventID != 2; i++)
			{
				medic.STAP_ME = ai.EventID == 1;
				Loop.Step();
			}
			Assert.Equal(2, ai.EventID);
			Assert.Equal(enemy.transform, ai.Etarget);
		}

		// A hitbox of the user's, switched on over the target for two frames (the second is the first stay).
		static void Hit(PlayerControl user, PlayerControl target, float knokPOW, int anapr)
		{
			GameObject zone = Scenes.Obj("hit", null, target.transform.position.x, target.transform.position.y);
			melescriptP m = zone.AddComponent<melescriptP>();
			m.user = user.transform; m.ME = zone; m.CONC = Scenes.conc.transform;
			m.knokPOW = knokPOW; m.knokRAND = 0; m.anapr = anapr;
			Scenes.Box(zone, 0.2f, 0.2f, true);
			Game.Do("frames 2");
			Object.Destroy(zone);
			Game.Do("frames 1");
		}

		// Damage is att + the user's att + str/2 + the class bonus - armour, never below 3; each hit gives 1 exp,
		// a kill adds the enemy's reward (goblin swordsman 30).
		[Fact]
		public void DamageArmourAndExp()
		{
			Heroes.Start();
			PlayerControl hero = Heroes.Spawn(Scenes.squaierPrefab, -6f, -6f);
			hero.needEnemy = false;
			hero.str = 4f;
			PlayerControl enemy = Heroes.Enemy(6f, -6f);
			enemy.hpREG = 0f;
			enemy.arm = 12f;
			Hit(hero, enemy, 0f, 2);
			Assert.Equal(97f, enemy.hp, 2);
			enemy.arm = 2f;
			Scenes.flood.allsquaer_att = 3f;
			Hit(hero, enemy, 0f, 2);
			Assert.Equal(97f - (10f + 2f + 3f - 2f), enemy.hp, 2);
			Assert.Equal(2f, hero.exp, 2);
			enemy.hp = 5f;
			Hit(hero, enemy, 0f, 2);
			Assert.True(enemy.hp <= 0f);
			Assert.Equal(3f + 30f, hero.exp, 2);
		}

		// Knock-back strength knokPOW + powpow + str/5 + roll - knokREZ: below 10 nothing, below 20 a stagger
		// (EventID 5), from 20 a knock-back (EventID 6) with the excess as overPOW; both turn the target to the
		// hit's direction and stop it.
		[Fact]
		public void KnockBackThresholds()
		{
			Heroes.Start();
			PlayerControl hero = Heroes.Spawn(Scenes.squaierPrefab, -6f, -6f);
			hero.needEnemy = false;
			hero.str = 5f;
			PlayerControl enemy = Heroes.Enemy(6f, -6f);
			AIgoblinSW1 ai = enemy.GetComponent<AIgoblinSW1>();
			enemy.knokREZ = 2f;
			Hit(hero, enemy, 10f, 4);
			Assert.Equal(0, ai.EventID);
			Assert.Equal(0, enemy.STOP);
			Hit(hero, enemy, 11f, 4);
			Assert.Equal(5, ai.EventID);
			Assert.Equal(1, enemy.STOP);
			Assert.Equal(4, enemy.napr);
			Hit(hero, enemy, 25f, 2);
			Assert.Equal(6, ai.EventID);
			Assert.Equal(25f + 1f - 2f - 20f, ai.overPOW, 3);
			Assert.Equal(2, enemy.napr);
		}

		// The medic's heal bolt heals another hero by hatt + 5 per sk2up + intl/3, up to hpMAX, and not its medic.
		[Fact]
		public void HealIsCappedAtMaximum()
		{
			Heroes.Start();
			PlayerControl medic = Heroes.Spawn(Scenes.medicPrefab, -6f, -6f);
			PlayerControl hurt = Heroes.Spawn(Scenes.squaierPrefab, 6f, -6f);
			medic.needEnemy = hurt.needEnemy = false;
			medic.intl = 30f; medic.sk2up = 0;
			hurt.hpREG = 0f;
			hurt.hp = 50f;
			Heal(medic, hurt);
			Assert.Equal(70f, hurt.hp, 2);
			hurt.hp = 95f;
			Heal(medic, hurt);
			Assert.Equal(100f, hurt.hp, 2);
			medic.hpREG = 0f; medic.hp = 50f;
			Heal(medic, medic);
			Assert.Equal(50f, medic.hp, 2);
		}

		static void Heal(PlayerControl medic, PlayerControl target)
		{
			GameObject bolt = (GameObject)Object.Instantiate(Scenes.healBoltPrefab, target.transform.position, Quaternion.identity);
			arrowFLY a = bolt.GetComponent<arrowFLY>();
			a.attarr.GetComponent<heal_scr>().user = medic.transform;
			a.dalnostpolyota = 3f;
			Game.Do("frames 5");
		}
	}
}

using System.Linq;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class J07_HeroSkills
	{
		static Button B(string name) { return Loop.Find(name).GetComponent<Button>(); }

		[Fact]
		public void J07_SquireSkillTakesManaStopsAndReturnsAndTheWizardBoltHitsAnEnemy()
		{
			GameObject squire = Heroes.Start();
			Assert.Equal("squaier", squire.GetComponent<PlayerControl>().class_name);
			Heroes.Pick(squire);
			Assert.True(Scenes.squaierHC.activeSelf);
			Assert.False(Scenes.wizardHC.activeSelf);

			// Skill one: 20 mana, the strike pose for the facing (down), the walk held.
			PlayerControl pc = squire.GetComponent<PlayerControl>();
			Animator anim = squire.GetComponent<Animator>();
			Game.Do("click sq_skill1");
			Assert.Equal(80f, pc.mp, 0);
			Assert.True(anim.GetBool("sDown"));
			Assert.Equal(1, pc.SKAZHI_SPIDU_STOP);
			// The clip runs: every button locks while it does; its last frame (STAP_ME) gives control back.
			Game.Do("set squaier(Clone).PlayerControl.USEsk1 true");
			Game.Do("frames 1");
			Assert.False(B("sq_skill1").interactable);
			Assert.Equal("sq_skill1 is not interactable", Game.Do("click sq_skill1"));
			Assert.Equal(80f, pc.mp, 0);
			Game.Do("set squaier(Clone).PlayerControl.USEsk1 false");
			Game.Do("set squaier(Clone).PlayerControl.STAP_ME true");
			Game.Do("frames 1");
			Game.Do("set squaier(Clone).PlayerControl.STAP_ME false");
			Game.Do("frames 1");
			Assert.False(anim.GetBool("sDown"));
			Assert.Equal(0, pc.SKAZHI_SPIDU_STOP);
			Assert.True(B("sq_skill1").interactable);

			// A wizard: back to the build view, pick it, cast the bolt at an enemy in front of it.
			Game.Do("click changbut");
			Game.Do("frames 100");
			PlayerControl wiz = Heroes.Spawn(Scenes.wizardPrefab, 2f, 4f);
			Heroes.Pick(wiz.gameObject);
			Assert.True(Scenes.wizardHC.activeSelf);
			Assert.False(Scenes.squaierHC.activeSelf);
			wiz.napr = 2;
			PlayerControl enemy = Heroes.Enemy(wiz.transform.position.x + 1f, wiz.transform.position.y);
			float mp = wiz.mp;
			Game.Do("click wiz_skill1");
			Assert.Equal(mp - 15f, wiz.mp, 1);
			Assert.Equal(1, wiz.STOP);
			wiz.USEsk1 = true;
			Heroes.Shoot("wizard(Clone)");
			Game.Do("frames 40");
			Assert.True(enemy.hp < 100f);
			Assert.Equal(1f, wiz.exp, 0);

			// A medic beside the hurt wizard: its heal bolt flies from it and heals the wizard by 10 - 5 (skill 2
			// not learned, sk2up -1), then ends at its range.
			wiz.USEsk1 = false;
			Game.Do("frames 1");
			Assert.Equal("clicked changbut", Game.Do("click changbut"));
			Game.Do("frames 100");
			PlayerControl med = Heroes.Spawn(Scenes.medicPrefab, -3f, 4f);
			Heroes.Pick(med.gameObject);
			med.napr = 2;
			wiz.transform.position = med.transform.position + new Vector3(0.35f, 0f, 0f);
			wiz.hp = 50f;
			Game.Do("click med_skill2");
			Game.Do("set medic(Clone).PlayerControl.USEsk2 true");
			Heroes.Shoot("medic(Clone)");
			Transform bolt = Loop.Find("heal_bolt(Clone)").transform;
			float x = bolt.position.x;
			Game.Do("frames 3");
			Assert.True(bolt.position.x > x);
			Assert.Equal(55f, wiz.hp, 0);
			Game.Do("frames 10");
			Assert.Null(Commands.Find("heal_bolt(Clone)"));
		}

		// The archer's normal shot: its clip's release frame spawns the arrow below him (facing down), held there
		// until the clip's end frame removes it; it hits the enemy it touches.
		[Fact]
		public void ArcherNormalShotSpawnsOnItsSpriteFrameAndHits()
		{
			Heroes.Start();
			PlayerControl archer = Heroes.Spawn(Scenes.archerPrefab, 2f, 4f);
			Heroes.Pick(archer.gameObject);
			Vector3 at = archer.transform.position;
			PlayerControl enemy = Heroes.Enemy(at.x, at.y - 0.5f);
			enemy.hpREG = 0f;
			Assert.Equal("clicked ar_skill1", Game.Do("click ar_skill1"));
			Assert.Equal(1, archer.SKAZHI_SPIDU_STOP);
			Game.Do("set archer(Clone).SpriteRenderer.sprite archer2_37");
			Game.Do("frames 1");
			GameObject arrow = Loop.Find("arrow(Clone)");
			Assert.Equal(new Vector3(at.x, at.y - 0.3f, 0f), arrow.transform.position);
			Game.Do("frames 2");
			Assert.Equal(90f, enemy.hp, 2);
			Assert.Equal(1f, archer.exp, 0);
			Game.Do("set archer(Clone).SpriteRenderer.sprite archer2_1");
			Game.Do("frames 1");
			Assert.True(arrow == null);
			Assert.Equal(0, archer.SKAZHI_SPIDU_STOP);
		}

		// The hard shot's arrow flies off and ends, and the button goes on without it.
		[Fact]
		public void ArcherHardShotArrowFliesOffAndEnds()
		{
			Heroes.Start();
			PlayerControl archer = Heroes.Spawn(Scenes.archerPrefab, 2f, 4f);
			Heroes.Pick(archer.gameObject);
			Assert.Equal("clicked ar_hardshot", Game.Do("click ar_hardshot"));
			Game.Do("set archer(Clone).SpriteRenderer.sprite archer2_1");
			Game.Do("frames 1");
			GameObject arrow = Loop.Find("arrow(Clone)");
			Assert.NotNull(arrow);
			Game.Do("set archer(Clone).SpriteRenderer.sprite archer2_2");
			string errors = Game.Errors(() => Game.Do("frames 80"));
			Assert.True(arrow == null);
			Assert.Equal("", errors);
		}

		// The archer's aiming stick goes with his panel: a tap on the quarry's game button (shown once a wave is won)
		// aims the stick at it and the view zooms in on it with the panels hidden, the aiming stick too.
		[Fact]
		public void ArcherAimStickHidesWhenTheStickAimsAtAGameButton()
		{
			Heroes.Start();
			Game.Do("click start_but");
			Game.Do("frames 2");
			foreach (GameObject e in J04_WaveBattleCycle.Live("AIgoblinSW1(Clone)").Concat(J04_WaveBattleCycle.Live("AIgoblinAR1(Clone)")).ToList())
				J04_WaveBattleCycle.Kill(e);
			Game.Do("frames 5");
			Assert.True(Scenes.quarryGame.activeInHierarchy);
			PlayerControl archer = Heroes.Spawn(Scenes.archerPrefab, 2f, 4f);
			Heroes.Pick(archer.gameObject);
			Assert.True(Scenes.archerAim.activeInHierarchy);
			Game.Do("click changbut");
			Game.Do("frames 100");
			Heroes.Tap(Scenes.quarryGame.transform.position.x, Scenes.quarryGame.transform.position.y);
			Game.Do("frames 60");
			Assert.Equal(Scenes.quarryGame.transform, Scenes.joystick.GetComponent<Joy>().target);
			Assert.True(Scenes.herocon.activeSelf);
			Assert.False(Scenes.archerHC.activeSelf);
			Assert.False(Scenes.archerAim.activeSelf);
		}

		// The wizard's buff button acts on the wizard the stick aims at: after a switch from one wizard to another,
		// the end of the new one's cast leaves the first one's animator alone.
		[Fact]
		public void WizardBuffButtonFollowsTheStickToAnotherWizard()
		{
			Heroes.Start();
			PlayerControl first = Heroes.Spawn(Scenes.wizardPrefab, 2f, 4f);
			first.sk2up = 0;
			Heroes.Pick(first.gameObject);
			Assert.Equal("clicked wiz_skill2", Game.Do("click wiz_skill2"));
			Game.Do("click wiz_skill2");
			Game.Do("click changbut");
			Game.Do("frames 100");
			PlayerControl second = Heroes.Spawn(Scenes.wizardPrefab, -3f, 4f);
			second.sk2up = 0;
			Heroes.Pick(second.gameObject);
			Assert.Equal(second.transform, Scenes.joystick.GetComponent<Joy>().target);
			first.napr = 2; second.napr = 2;
			second.STAP_ME = true;
			Game.Do("frames 1");
			second.STAP_ME = false;
			Assert.True(second.GetComponent<Animator>().GetBool("1Right"));
			Assert.False(first.GetComponent<Animator>().GetBool("1Right"));
		}

		// Each skill's cost is taken on the press; a running skill locks every button, and they come back
		// only above their strict thresholds (squire: 20, 15, 50), so 20 mana does not unlock skill one.
		// An archer below 25 mana holds the joystick back.
		[Fact]
		public void SkillCostsAndManaLocks()
		{
			GameObject squire = Heroes.Start();
			Heroes.Pick(squire);
			PlayerControl pc = squire.GetComponent<PlayerControl>();
			Game.Do("click sq_skill2");
			Assert.Equal(85f, pc.mp, 0);
			pc.USEsk2 = true;
			Game.Do("frames 1");
			Assert.False(B("sq_skill1").interactable || B("sq_skill2").interactable || B("sq_skill3").interactable);
			Assert.True(Scenes.flood.skilactive);
			pc.USEsk2 = false;
			pc.mp = 20f; pc.mpREG = 0f;
			Game.Do("frames 1");
			Assert.False(B("sq_skill1").interactable);
			Assert.True(B("sq_skill2").interactable);
			Assert.False(B("sq_skill3").interactable);
			Assert.False(Scenes.flood.skilactive);
			pc.mp = 51f;
			Game.Do("frames 1");
			Assert.True(B("sq_skill1").interactable && B("sq_skill3").interactable);
			// Skill three is hidden until learned (sk3up -1).
			Assert.Equal("sq_skill3 is hidden", Game.Do("click sq_skill3"));
			pc.sk3up = 0;
			Game.Do("frames 2");
			Assert.Equal("clicked sq_skill3", Game.Do("click sq_skill3"));
			Assert.Equal(1f, pc.mp, 0);

			Game.Do("click changbut");
			Game.Do("frames 100");
			PlayerControl archer = Heroes.Spawn(Scenes.archerPrefab, 2f, 4f);
			Heroes.Pick(archer.gameObject);
			Assert.True(Scenes.archerHC.activeSelf);
			archer.mp = 20f; archer.mpREG = 0f;
			Vector3 at = archer.transform.position;
			Heroes.Drag(100f, 0f, 10);
			Assert.Equal(1, Scenes.joystick.GetComponent<Joy>().joyban);
			Assert.Equal(at.x, archer.transform.position.x, 3);
			archer.mp = 30f;
			Heroes.Drag(100f, 0f, 10);
			Assert.Equal(0, Scenes.joystick.GetComponent<Joy>().joyban);
			Assert.True(archer.transform.position.x > at.x + 0.3f);
		}
	}
}

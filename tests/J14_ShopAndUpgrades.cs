/*
 * Drives the shop and its upgrade board. Opening the shop hides molotocnopka and changbut's
 * canvas, and closing it brings them back. Closing also rescans the pathfinding graph, so objects
 * added while the shop was open are included. The Upgrade helper picks a board entry and confirms
 * it. The tests check the costs taken, the locks while the board is open, and what each bought
 * upgrade reveals or switches on.
 */
using System.Collections.Generic;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using B = Example.Scenes.Building;

namespace Tests
{
	public class J14_ShopAndUpgrades
	{
		static void Upgrade(string entry)
		{
			Assert.Equal("clicked " + entry, Game.Do("click " + entry));
			Assert.Equal("clicked confirm", Game.Do("click confirm"));
			Loop.Run(1);
		}

		[Fact]
		public void J14_TheShopsUpgradeBoardUnlocksTheArcheryAndClosingRescans()
		{
			Play.Start();
			// The graph is scanned before the block below exists, so only the rescan on closing
			// can add the block to paths.
			AstarPath.active.Scan();
			Assert.Equal("clicked shopbutton", Game.Do("click shopbutton"));
			Loop.Run(1);
			Assert.True(Scenes.flood.shopeopen);
			Assert.True(B.shop.GetComponent<Canvas>().enabled);
			Assert.False(Scenes.molotocnopka.activeSelf);
			Assert.False(Scenes.changbut.GetComponent<Canvas>().enabled);

			Assert.Equal("clicked upgrades", Game.Do("click upgrades"));
			Loop.Run(1);
			Assert.True(B.upgradeBoard.activeSelf);
			Assert.True(B.upgradesButton.GetComponent<upgradesbutt>().upgrmenuopened);
			// With the board open the shop toggle is locked, so the shop can't close until upgrok
			// is pressed.
			Assert.False(B.shopButton.GetComponent<Toggle>().interactable);
			Upgrade("up_archerybuilders");
			Assert.True(B.buildArchery.intaractable_now);
			Assert.True(B.buildArchery.GetComponent<Button>().interactable);
			// A bought upgrade can't be picked again.
			Assert.False(B.upArcherybuilders.GetComponent<Button>().interactable);
			Assert.Equal(9500f, Scenes.res.gold);
			Assert.Equal(1900f, Scenes.res.stone);
			Assert.Equal(1800f, Scenes.res.wood);
			// After confirming, the confirm button's type is cleared.
			Assert.Equal("", B.questConfirm.GetComponent<quest_button>().type);

			Assert.Equal("clicked upgrok", Game.Do("click upgrok"));
			Loop.Run(1);
			Assert.False(B.upgradeBoard.activeSelf);
			Assert.True(B.shopButton.GetComponent<Toggle>().interactable);

			// Something solid put up while the shop is open is in the paths once it closes.
			GameObject block = new GameObject("block");
			block.transform.position = new Vector3(20f, 20f, 0f);
			Scenes.Box(block, 2f, 2f, false);
			Assert.Equal("clicked shopbutton", Game.Do("click shopbutton"));
			Loop.Run(1);
			Assert.False(Scenes.flood.shopeopen);
			Assert.True(Scenes.molotocnopka.activeSelf);
			Assert.True(Scenes.changbut.GetComponent<Canvas>().enabled);
			List<Vector3> path = AstarPath.active.GetPath(new Vector3(20f, 17f, 0f), new Vector3(20f, 23f, 0f));
			// A path from below the block to above it must come back with more than one point.
			Assert.True(path.Count > 1);

			// Once unlocked, the archery can be built on a plot.
			GameObject ar = Play.Build(B.plots[0], "build_archery");
			Assert.Equal("archery(Clone)", ar.name);
		}

		[Fact]
		public void AnUnaffordableUpgradeCannotBeConfirmed()
		{
			Play.Start(1, 700f);
			Game.Do("click shopbutton");
			Game.Do("click upgrades");
			Game.Do("click up_gate");
			Loop.Run(1);
			Assert.Equal("confirm is not interactable", Game.Do("click confirm"));
			// An unaffordable entry is marked red and confirm stays locked, so the gate is not
			// bought. The cheaper up_stone1 can still be confirmed and leaves 400 gold.
			Assert.True(B.upGate.GetComponent<Animator>().GetBool("red"));
			Assert.False(Scenes.flood.havagate);
			Game.Do("click up_stone1");
			Assert.Equal("clicked confirm", Game.Do("click confirm"));
			Loop.Run(1);
			Assert.Equal(400f, Scenes.res.gold);
		}

		[Fact]
		public void EachUpgradeShowsWhatItUnlocks()
		{
			Play.Start();
			Game.Do("click shopbutton");
			Game.Do("click upgrades");
			Assert.False(B.upStone2.gameObject.activeSelf);
			Upgrade("up_stone1");
			Assert.Equal(1, Scenes.flood.quarryUPER);
			// Each quarry level raises quarryUPER by one and reveals the next stone entry.
			Assert.True(B.upStone2.gameObject.activeSelf);
			Assert.True(B.upStone1.suki.activeSelf);
			Upgrade("up_stone2");
			Assert.Equal(2, Scenes.flood.quarryUPER);
			Assert.True(B.upStone3.gameObject.activeSelf);
			// The walls, then the gate: the castle has them from now on, and what comes next is shown.
			Upgrade("up_walls");
			Assert.True(Scenes.walls.activeSelf);
			Assert.False(B.upWalls.GetComponent<Button>().interactable);
			// The unlock marker is switched off first so the later assert proves that buying the
			// gate switches it on.
			B.upGate.unlock.SetActive(false);
			Upgrade("up_gate");
			Assert.True(Scenes.gatesGroup.activeSelf);
			Assert.True(Scenes.flood.havagate);
			Assert.True(B.upGate.unlock.activeSelf);
			Assert.True(B.upGate.suki.activeSelf);
		}
	}
}

/*
 * These tests check how pickups are collected: diamond rows and PERFECT, items, oil, paintings and
 * the start boost. The first test runs Player as a separate process and reads its screen dumps.
 * PickupRuleTests build the GamePlay scene in this process with pattern generation off, lay copies
 * of pattern templates at set distances from the thief with Lay, and step time with Engine.Run.
 * PickUp lays an item, sets its type after it has drawn one, and waits for the thief to reach it.
 * Load resets PlayerPrefs, can unlock bonus levels, and clears DiamondsCatchHandle's statics
 * before each scene load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandIn;
using Xunit;

namespace Tests
{
	// J22 pickups (part P8): diamonds and PERFECT rows, items, paintings, oil, boosts.
	public class PickupsTests
	{
		[Fact]
		public void ABoostGadgetIsSpentAtTheStartAndTheDiamondsOfAWholeRowFlashPerfect()
		{
			// With two Super Boost gadgets saved, one is spent as the run starts: Number drops to
			// 1 and Used becomes 1.
			var run = new PlayerRun().Saved(("CoppaAsked", 1), ("GamePlay Tips Displayed", 0), ("Gadget Super Boost Number", 2));
			run.Play("wait 3.5", "click Sprite (ThiefHim)", "wait 3", "screen", "wait 2", "screen");
			// The item counter showed 8 earlier in the output and 5 at the last screen, so it
			// counts down while the boost runs.
			Assert.Contains("Item Feedback: 8", run.Output);
			string screen = run.LastScreen();
			Assert.Contains("Item Feedback: 5", screen);
			Assert.Contains("Diamonds: 3", screen);
			Assert.Contains("HERO_CATCHDIAM", screen);
			Assert.Contains("animation default on UI Root/Camera/Perfect", screen);
			Assert.Equal("1", run.Pref("Number Of PERFECT"));
			Assert.Equal("1", run.Pref("Gadget Super Boost Number"));
			Assert.Equal("1", run.Pref("Gadget Super Boost Used"));
		}
	}

	// The pickups in the GamePlay scene built in this process: patterns laid ahead of the running thief.
	[Collection("In-process scenes")]
	public class PickupRuleTests
	{
		/// <summary>
		/// All() pairs each of these names with levels 1 to 3, making 15 keys such as "Bonus Oil 1
		/// Unlocked".
		/// </summary>
		static readonly string[] Bonuses = { "Oil", "Energy", "Elec", "Score", "Vaccum" };

		static GameManager Load(params string[] unlocked)
		{
			// Both DiamondsCatchHandle clean calls run before the scene loads, so their state from
			// an earlier test in this process does not carry over.
			Engine.Output = null;
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("GamePlay Tips Displayed", 0);
			foreach (string key in unlocked) PlayerPrefs.SetInt(key, 1);
			DiamondsCatchHandle.cleanGameObject();
			DiamondsCatchHandle.Clean();
			Engine.SceneBuilder = Player.Scenes.Build;
			Engine.LoadNow("GamePlay");
			Camera.main.GetComponent<MyLayerGeneration>().enabled = false;
			Engine.Run(2.2f);
			return GameManager.main;
		}

		static string[] All() { return Bonuses.SelectMany(b => new[] { 1, 2, 3 }.Select(n => "Bonus " + b + " " + n + " Unlocked")).ToArray(); }

		// A copy of a pattern template, laid that far ahead of the thief.
		internal static GameObject Lay(GameObject template, float ahead, float y = 0)
		{
			var p = (GameObject)UnityEngine.Object.Instantiate(template);
			// The copy goes at the thief's x plus ahead; a negative ahead puts it behind him. It
			// is activated after placing because the templates may be inactive.
			p.transform.position = new Vector3(GameManager.main.thief.transform.position.x + ahead, y, 0);
			p.SetActive(true);
			return p;
		}

		// An item of the run that the thief runs into, made that type once it has drawn its own.
		static void PickUp(ItemType type)
		{
			// The item is laid 200 ahead at the thief's running height. The first 0.02 s lets it
			// pick its own type, which is then overwritten; the next 0.4 s brings the thief to it,
			// and picking it up deactivates it.
			GameObject item = Lay(GameManager.main.veGamePatterns.item_, 200, -230);
			Engine.Run(0.02f);
			item.GetComponent<ItemManager>().itemName = type;
			Engine.Run(0.4f);
			Assert.False(item.activeSelf);
		}

		[Fact]
		public void ARowCaughtWholeIsPerfectAndABrokenOrMissedOneIsNot()
		{
			GameManager game = Load();
			GameObject row = game.veGamePatterns.ps_di3_0_;
			// Four rows are laid: whole at 300, broken at 900 (its middle diamond hidden), high at
			// 1500 where he runs under it, and whole at 2100. That gives 3 + 2 + 0 + 3 = 8
			// diamonds and two PERFECTs.
			Lay(row, 300);
			Engine.Run(0.1f);
			GameObject broken = Lay(row, 900);
			Engine.Run(0.1f);
			broken.GetComponent<MyPatternsShow>().myDiamonds[1].SetActive(false);
			Lay(row, 1500, 300); // over his head
			Engine.Run(0.1f);
			Lay(row, 2100);
			Engine.Run(0.5f);
			Assert.Equal(3, GameManager.diamondNumber);
			Perfect perfect = game.thief.newPerfectGO.GetComponent<Perfect>();
			Assert.True(perfect.gameObject.activeSelf);
			Engine.Run(1.5f);
			Assert.Equal(5, GameManager.diamondNumber);
			Assert.Equal(1, PlayerPrefs.GetInt("Number Of PERFECT"));
			// The broken row adds diamonds but no PERFECT, and the banner is hidden by then.
			Assert.False(perfect.gameObject.activeSelf);
			Assert.False(perfect.objPerfect_blue.activeSelf);
			Engine.Run(2f);
			Assert.Equal(8, GameManager.diamondNumber);
			Assert.Equal(2, PlayerPrefs.GetInt("Number Of PERFECT"));
		}

		[Fact]
		public void OilBottlesFlyToTheCounterAndTheGuardSlipsOnTheOil()
		{
			GameManager game = Load(All());
			PickUp(ItemType.Oil_Bottle_2);
			// Oil_Bottle_2 spawns two oil clones that fly to the counter and add 2 to oilNumber.
			Assert.Equal(2, Engine.AllObjects().Count(o => o.name.StartsWith("oil_") && o.name.EndsWith("(Clone)")));
			Engine.Run(1.5f);
			Assert.Equal(2, GameManager.oilNumber);
			// The alarm brings the guard, who slips on one bottle, leaving 1.
			GameManager.increaseAlarmLevel();
			Engine.Run(2f);
			Assert.True(GuardManager.useoilFlag);
			Assert.Equal(1, GameManager.oilNumber);
			Assert.Equal(1, PlayerPrefs.GetInt("Bonus Oil Used"));
			game.UpdateSaveFromRalroBex();
			// The two gathered bottles count as bonus gathered once the totals are saved.
			Assert.Equal(2, PlayerPrefs.GetInt("Total Score Bonus Gathered"));
		}

		[Fact]
		public void ItemsWorkForTheirTime()
		{
			GameManager game = Load(All());
			CharacterManager thief = game.thief;
			UILabel feedback = thief.labelItemFB;

			PickUp(ItemType.Vacuum_1);
			// The row is laid 150 up, over his head, yet the vacuum still pulls in its 3 diamonds.
			Lay(game.veGamePatterns.ps_di3_0_, 300, 150); // over his head
			Engine.Run(1f);
			Assert.Equal(3, GameManager.diamondNumber);
			Engine.Run(4f);
			Assert.False(CharacterManager.isVacuumActive);

			// The laser is laid far ahead so the thief does not reach it during the 5 s window.
			// Its beam collider stays off for the Electro Breaker's 5 s.
			GameObject laser = Lay(game.hGamePatterns.ps_la_0, 3000);
			Collider beam = laser.GetComponentInChildren<LaserManager>().collider;
			PickUp(ItemType.Electro_Breaker_1);
			Assert.False(beam.enabled);
			Engine.Run(5f);
			Assert.True(beam.enabled);

			PickUp(ItemType.Rocket_Shoes_1);
			Assert.True(GameManager.extraSpeed > 0);
			// The feedback label shows the seconds left, starting at 5 for level 1 shoes.
			Assert.Equal("5", feedback.text);
			Engine.Run(5f);
			Assert.Equal(0, GameManager.extraSpeed);

			PickUp(ItemType.ScoreX2);
			Assert.Equal("x2", feedback.text);
			Engine.Run(10f);
			// Ten seconds of doubled score must add more than 50 bonus points.
			Assert.True(GameManager.bonusScore > 50);
			Assert.Equal(1, PlayerPrefs.GetInt("Bonus Score Used"));
		}

		[Fact]
		public void APaintingGoesIntoItsCollectionAndTheFourthCompletesIt()
		{
			GameManager game = Load();
			GameObject painting = Lay(game.eGamePatterns.painting1, 300, -230);
			// The 0.1 s lets the painting draw its collection and number. The other three of that
			// collection are then marked owned, so this one completes the set of four.
			Engine.Run(0.1f);
			ItemManager p = painting.GetComponent<ItemManager>();
			for (int i = 1; i <= 4; i++)
				if (i != p.iPainting) PlayerPrefs.SetInt("Collection " + p.sCollection + " " + i + " Owned", 1);
			Engine.Run(0.5f);
			Assert.Equal(1, GameManager.paintingNumber);
			Assert.Equal(1, PlayerPrefs.GetInt("Collection " + p.sCollection + " " + p.iPainting + " Owned"));
			Assert.Equal(1, PlayerPrefs.GetInt("Collection " + p.sCollection + " Once"));
		}

		// What an item is comes from the levels unlocked in the Bonus shop; a painting's collection and its
		// number are two draws.
		[Fact]
		public void AnItemIsOnlyOfAnUnlockedLevelAndEachCollectionDropsSeveralPaintings()
		{
			// Only Electro Breaker level 2 is unlocked, so every kept item must be of that type.
			GameManager game = Load("Bonus Elec 2 Unlocked");
			var items = new List<ItemManager>();
			var paintings = new List<ItemManager>();
			for (int t = 0; t < 100; t++)
			{
				// Moving startTime back t seconds makes each item drawn in this loop see a
				// different elapsed time.
				GameManager.startTime = Time.time - t;
				items.Add(Lay(game.veGamePatterns.item_, 3000).GetComponent<ItemManager>());
				paintings.Add(Lay(game.eGamePatterns.painting1, 3000).GetComponent<ItemManager>());
				Engine.Run(0.02f);
			}
			// Where(i => i) keeps the ItemManagers that are not destroyed. At least one must
			// survive and at least one must be gone.
			List<ItemManager> kept = items.Where(i => i).ToList();
			Assert.InRange(kept.Count, 1, 99);
			Assert.All(kept, i => Assert.Equal(ItemType.Electro_Breaker_2, i.itemName));
			Assert.Equal("ElectroBreaker2", kept[0].GetComponent<exSprite>().spriteName);
			Assert.True(paintings.Where(p => p.sCollection == "Ixmelix").Select(p => p.iPainting).Distinct().Count() > 1);

			// Laid in the same second, they are still drawn each on its own.
			foreach (string key in All()) PlayerPrefs.SetInt(key, 1);
			items.Clear();
			paintings.Clear();
			// All twenty copies are laid in the same frame, so differing results show that each
			// draw is separate.
			for (int t = 0; t < 20; t++)
			{
				items.Add(Lay(game.veGamePatterns.item_, 3000).GetComponent<ItemManager>());
				paintings.Add(Lay(game.eGamePatterns.painting1, 3000).GetComponent<ItemManager>());
			}
			Engine.Run(0.02f);
			Assert.True(items.Select(i => i.itemName).Distinct().Count() > 1);
			Assert.True(paintings.Select(p => p.sCollection + p.iPainting).Distinct().Count() > 1);
		}

		static void Pause(float seconds)
		{
			GameManager.pauseGame = true;
			Engine.Run(seconds);
			GameManager.pauseGame = false;
		}

		// A pause stops the time of the items running, and only theirs; the rocket shoes slow down once when
		// they run out.
		[Fact]
		public void AnItemsTimeStopsDuringAPauseAndTheRocketShoesSlowDownOnce()
		{
			GameManager game = Load(All());
			PickUp(ItemType.Vacuum_1);
			Engine.Run(1f);
			Pause(2f);
			Engine.Run(1f);
			Pause(2f);
			// Unpaused time since pickup is at most 0.4 + 1 + 1 + 2.4 = 4.8 s, under the 5 s a
			// Vacuum_1 lasts. The next 0.8 s takes it past 5.
			Engine.Run(2.4f);
			Assert.True(CharacterManager.isVacuumActive);
			Engine.Run(0.8f);
			Assert.False(CharacterManager.isVacuumActive);
			PickUp(ItemType.Vacuum_1);
			// A new vacuum gets its full 5 s and no more, with nothing carried over from the
			// paused one.
			Engine.Run(5.2f);
			Assert.False(CharacterManager.isVacuumActive);

			CharacterManager thief = game.thief;
			thief.sprintSpeed = GameManager.levelSpeed * thief.boostSpeedFactor / 2; // two seconds to slow down
			PickUp(ItemType.Rocket_Shoes_1);
			// The 5 s of boost plus 3 s covers the two-second slowdown, and the speed must end at
			// exactly 0.
			Engine.Run(5f + 3f);
			Assert.Equal(0, GameManager.extraSpeed);
		}

		// Each level lasts longer: 5, 10 and 20 seconds; the score multipliers 10.
		[Fact]
		public void AnItemLastsByItsLevel()
		{
			GameManager game = Load();
			CharacterManager thief = game.thief;
			foreach (var (type, seconds) in new[] { (ItemType.Rocket_Shoes_2, 10f), (ItemType.Electro_Breaker_3, 20f), (ItemType.Vacuum_1, 5f), (ItemType.ScoreX4, 10f) })
			{
				thief.useItem(type, thief.transform.position);
				// ((int)type − 1) / 3 − 1 picks the timer for each block of three enum values: 4–6
				// give 0 (boostSpeedTime), 7–9 give 1 (cameraActivated), 10–12 give 2
				// (scoreX4Activated) and 13–15 give 3 (vacuumActivated).
				float left = new[] { thief.boostSpeedTime, CharacterManager.cameraActivated - Time.time, CharacterManager.scoreX4Activated - Time.time, CharacterManager.vacuumActivated - Time.time }[((int)type - 1) / 3 - 1];
				// The remaining time must match the expected seconds to two decimal places.
				Assert.Equal(seconds, left, 2);
			}
		}
	}
}

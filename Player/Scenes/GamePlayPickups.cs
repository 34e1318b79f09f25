using System.Collections.Generic;
using UnityEngine;
using static Player.Build;

namespace Player
{
	// The pickups of the run: the diamonds of the patterns' rows (each row one block of the PERFECT count),
	// the items and paintings, the oil bottle that flies to the oil counter, the chests, what the thief
	// plays when he picks something up and when an item works, and the PERFECT flash.
	static partial class GamePlayScene
	{
		static readonly string[] ItemArt = { "OilBottle1", "OilBottle2", "OilBottle3", "RocketShoes1", "RocketShoes2", "RocketShoes3", "ElectroBreaker1", "ElectroBreaker2", "ElectroBreaker3", "ScoreX2", "ScoreX3", "ScoreX4", "Vacuum1", "Vacuum2", "Vacuum3" };

		static partial void Pickups(Parts g)
		{
			foreach (string name in ItemArt) Art(g.atlas, name, 40, 40);
			for (int i = 1; i <= 6; i++) Art(g.atlas, "Item-Coll-0" + i, 40, 50);
			g.game.diamondPrefab = Diamond(g, g.prefabs);
			foreach (GameObject row in g.diamondRows)
			{
				GameObject pattern = row.transform.parent.gameObject;
				MyPatternsShow show = pattern.GetComponent<MyPatternsShow>();
				var diamonds = new List<GameObject>(show.myDiamonds);
				int n = int.Parse(row.name.Substring("Diamonds ".Length));
				Vector3 at = row.transform.localPosition;
				for (int i = 0; i < n; i++) diamonds.Add(Diamond(g, pattern).At(at.x + 45 * (i - (n - 1) / 2f), at.y));
				show.myDiamonds = diamonds.ToArray();
			}
			foreach (GameObject item in g.items) Pickup(g, item, ObjectType.Item, "Item");
			foreach (GameObject painting in g.paintings) Pickup(g, painting, ObjectType.Painting, "Painting");

			// A chest shows the first sprite of its own atlas each time it comes back.
			var chestAtlas = new exAtlas();
			Art(chestAtlas, "Chest", 120, 80);
			foreach (GameObject chest in g.chests)
			{
				chest.GetComponent<exSprite>().SetSprite(chestAtlas, 0, true);
				chest.Add<ChestOnStageReset>();
			}

			CharacterManager hero = g.hero;
			GameObject oil = hero.oilPrefab = Obj("oil_1", g.prefabs);
			Sprite2D(g, oil, "OilBottle1", 40, 40);
			oil.Add<OilBottle>().flySpeed = 1500;
			hero.boostSpeedTime = 0; // the boost gadget of the run's start sets it
			hero.soundDiamond = Clip("HERO_CATCHDIAM");
			hero.soundPaintNew = Clip("HERO_CATCHPAINTNEW");
			hero.HERO_CATCHPAINTOWN = Clip("HERO_CATCHPAINTOWN");
			hero.soundOil = Clip("HERO_CATCHOIL");
			hero.soundBoost = Clip("HERO_USEBOOST");
			hero.soundBreakElec = Clip("HERO_USEELEC");
			hero.soundHoover = Clip("HERO_USEDIAMHOOVER");
			hero.soundScoreMultiplier = Clip("HERO_USESCORE");
			hero.PfxVacuum1 = Effect(g, "Pfx Vacuum 1");
			hero.PfxVacuum2 = Effect(g, "Pfx Vacuum 2");
			hero.PfxVacuum3 = Effect(g, "Pfx Vacuum 3");
			hero.PfxJammer1 = Effect(g, "Pfx Jammer 1");
			hero.PfxJammer2 = Effect(g, "Pfx Jammer 2");
			hero.PfxJammer3 = Effect(g, "Pfx Jammer 3");

			Perfect perfect = g.perfect.Add<Perfect>();
			perfect.objPerfect_white = Sprite("White", g.perfect, "Perfect-White").gameObject;
			perfect.objPerfect_blue = Sprite("Blue", g.perfect, "Perfect-Blue").gameObject;
			perfect.objPerfect_white.SetActive(false);
			perfect.objPerfect_blue.SetActive(false);
		}

		// A diamond: its catch box (which the vacuum widens) and, below it, its bobbing sprite.
		static GameObject Diamond(Parts g, GameObject parent)
		{
			GameObject d = Obj("Diamond", parent);
			d.Add<ItemManager>().value = 1;
			d.Add<BoxCollider>().size = new Vector3(36, 55, Depth);
			d.Add<VacuumCatch>();
			GameObject art = Obj("Sprite", d);
			Sprite2D(g, art, "Diamond", 36, 40);
			WavingObject wave = art.Add<WavingObject>();
			wave.waveAmplitude = 5;
			wave.speed = 4;
			return d;
		}

		// An item or a painting: ItemManager chooses what it is and shows it when it first comes.
		static void Pickup(Parts g, GameObject go, ObjectType type, string art)
		{
			go.Add<ItemManager>().type = type;
			go.Add<BoxCollider>().size = new Vector3(40, 50, Depth);
			Sprite2D(g, go, art, 40, 50);
		}
	}
}

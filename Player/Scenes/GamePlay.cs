/*
 * Builds the GamePlay scene in code by creating each object, adding its components and filling
 * their fields, with every helper sharing one Parts record. Build first puts the camera and its
 * run managers in place, then calls the helpers in an order where each one reads fields that
 * earlier ones set. Pools fills the pattern pools and records the diamond rows, chests, items and
 * paintings in Parts, and Pickups later dresses those same objects. Sprites are drawn from one
 * atlas in Parts, which grows as helpers ask for new names.
 */
using System.Collections.Generic;
using UnityEngine;
using static Player.Build;

namespace Player
{
	// The run: the game camera that scrolls with the level (GameManager, missions, collections, the level
	// generator and its four pattern pools), the decor and the museum, egypt and archive sets, the thief
	// and the guard, and the game screen (distance, diamonds, oil, pause button, tips, alert, and the
	// continue and game-over panels that GameManager opens).
	static partial class GamePlayScene
	{
		// The objects of the scene that later parts hook their scripts onto.
		public sealed class Parts
		{
			/// <summary>
			/// Each field stays null until its helper in Build sets it, so a helper may only read
			/// fields that earlier steps have filled.
			/// </summary>
			public GameObject cam, ui, level, prefabs, thief, guard;
			public GameManager game;
			public CharacterManager hero;
			public GameObject distance, diamonds, oil, pauseButton, pauseMenu, mission, tips, continuePanel, scoreMenu, buttonReset, perfect;
			/// <summary>
			/// Starts with no elements; Art adds one for each new sprite name, and every Sprite2D
			/// call in the scene uses this one atlas.
			/// </summary>
			public exAtlas atlas = new exAtlas();
			// Where the patterns hold diamonds ("Diamonds N" rows), chests, items and paintings.
			public readonly List<GameObject> diamondRows = new List<GameObject>(), chests = new List<GameObject>(), items = new List<GameObject>(), paintings = new List<GameObject>();
		}

		/// <summary>
		/// With two genders and seven outfits, Thief adds 2 × 7 × 8 = 112 clips, such as
		/// "Thief_Her_6_Fall_Animation".
		/// </summary>
		static readonly string[] ThiefClips = { "Run", "RunJump", "Hit", "Jumping", "Fall", "HitGround", "HurtByCart", "CaughtOnTheGround" };

		[Scene("GamePlay")]
		static void Build()
		{
			// This record is handed to every helper and carries references between them.
			var g = new Parts();
			// Scene objects the run copies, kept out of sight.
			g.prefabs = Obj("Prefabs", null, false);

			g.cam = Obj("Main Camera", null, true, "MainCamera");
			g.cam.Add<Camera>();
			AudioSource music = g.cam.Add<AudioSource>();
			music.clip = Clip("gameplay_music");
			music.loop = true;
			// GameManager, the mission, collection and layer scripts all live on the camera, so
			// later GetComponent calls on g.cam find them.
			GameManager game = g.game = g.cam.Add<GameManager>();
			MissionManager missions = g.cam.Add<MissionManager>();
			missions.MissionNewoClip = Clip("MISSION_NEW");
			missions.MissionSuccessoClip = Clip("MISSION_SUCCESS");
			g.cam.Add<CollectionManager>();
			MyLayerGeneration layers = g.cam.Add<MyLayerGeneration>();
			DestroyPatterns destroy = g.cam.Add<DestroyPatterns>();
			g.cam.Add<GameInitializationValidation>();
			// Both tables have five entries; the distances rise from 0 to 3000.
			game.speedForDifficultyLevel = new[] { 0.6f, 0.7f, 0.8f, 0.9f, 1f };
			game.distanceForDifficultyLevel = new[] { 0f, 250, 750, 1500, 3000 };
			game.distanceFactor = 0.015f;
			game.gameOverJingle = Clip("gameover_jingle");
			game.alarmSound = Clip("alarm");
			game.outOfScreen = Obj("Out Of Screen", g.cam).transform;
			game.guardLevel1Position = Obj("Guard Level1 Position", g.cam).At(-420, -220).transform;
			// One Level object is shared by GameManager and the layer generator through the
			// chained assignment.
			g.level = game.levelNode = layers.levelNode = Obj("Level");

			// The order matters: Pools fills the lists that Pickups reads; Thief sets g.hero and
			// g.thief, which Guard and GameScreen use; GameScreen makes g.perfect, g.mission,
			// g.pauseMenu and g.continuePanel, which Pickups, Missions, Pause and Continue fill
			// in.
			Decor(g, layers);
			Pools(g, layers, destroy);
			Thief(g);
			Guard(g);
			GameScreen(g);

			Pickups(g);
			Pause(g);
			Missions(g);
			Continue(g);
		}

		// What later parts put into this scene: the pickups, their effects and the diamond prefab (P8); the
		// pause menu and what opens it, the mission banner, the continue and game-over panels (P9).
		static partial void Pickups(Parts g);
		static partial void Pause(Parts g);
		static partial void Missions(Parts g);
		static partial void Continue(Parts g);

		// An ex2D sprite from the scene's atlas.
		static exSprite Sprite2D(Parts g, GameObject go, string name, float w, float h)
		{
			// Art is called first so that the name lookup on the next line finds an index of at
			// least zero.
			Art(g.atlas, name, w, h);
			exSprite s = go.Add<exSprite>();
			s.SetSprite(g.atlas, g.atlas.GetIndexByName(name), true);
			return s;
		}

		// A sprite of that name in the atlas, added the first time.
		static void Art(exAtlas atlas, string name, float w, float h)
		{
			// A name already in the atlas keeps its first width and height, and later sizes for
			// that name are ignored. A new name copies the element array and adds one entry.
			if (atlas.GetIndexByName(name) < 0)
				atlas.elements = new List<exAtlas.Element>(atlas.elements) { new exAtlas.Element { name = name, width = w, height = h } }.ToArray();
		}

		// An ex2D clip; "then" is the thief's method its last frame calls (landing runs on).
		static exSpriteAnimClip Clip2D(string name, string then = null)
		{
			var clip = new exSpriteAnimClip(name);
			// The event fires at time 0.2 and calls the named method; in this scene only the
			// HitGround clips pass "run".
			if (then != null) clip.eventInfos.Add(new exSpriteAnimClip.EventInfo { time = 0.2f, methodName = then });
			return clip;
		}

		static GameObject Set(Parts g, string name)
		{
			// -4000 puts each set far off screen until the layer generator moves it.
			GameObject go = Obj(name).At(-4000, -384);
			// Spaces become dashes in the sprite name. "Museum Start" is 1820 wide, other names
			// ending in Start or End are 480, and every other set is 1920, all 768 high; for
			// example, "Egypt End" uses sprite "Egypt-End" at 480.
			Sprite2D(g, go, name.Replace(' ', '-'), name == "Museum Start" ? 1820 : name.EndsWith("End") || name.EndsWith("Start") ? 480 : 1920, 768);
			return go;
		}

		static GameObject[] Decor(GameObject root, string name, int n)
		{
			var list = new GameObject[n];
			// Names run from 1 to n, so n = 3 gives "Far 1" to "Far 3", all under root and off
			// screen at x = -4000.
			for (int i = 0; i < n; i++) list[i] = Obj(name + " " + (i + 1), root).At(-4000, 0);
			return list;
		}

		// The sky, the parallax layers, and the three sets of the level with the cycle between them.
		static void Decor(Parts g, MyLayerGeneration layers)
		{
			layers.sky = Obj("Sky");
			layers.farRoot = Obj("Far");
			layers.farObjects = Decor(layers.farRoot, "Far", 3);
			// Only the far layer gets DisableOnLowFPS.
			foreach (GameObject far in layers.farObjects) far.Add<DisableOnLowFPS>();
			layers.midFarRoot = Obj("Mid Far");
			layers.midFarObjects = Decor(layers.midFarRoot, "Mid Far", 3);
			layers.midNearRoot = Obj("Mid Near");
			layers.midNearObjects = Decor(layers.midNearRoot, "Mid Near", 14);
			layers.nearRoot = Obj("Near");
			layers.nearObjects = Decor(layers.nearRoot, "Near", 4);

			// This At call replaces the -4000 placement from Set, so the start set is in view.
			layers.museumStart = Set(g, "Museum Start").At(-560, -384); // where the run begins
			layers.museums = new[] { Set(g, "Museum 1"), Set(g, "Museum 2") };
			layers.museumEnd = Set(g, "Museum End");
			layers.egyptStart = Set(g, "Egypt Start");
			layers.egypts = new[] { Set(g, "Egypt 1"), Set(g, "Egypt 2") };
			layers.egyptEnd = Set(g, "Egypt End");
			layers.archiveStart = Set(g, "Archive Start");
			layers.archives = new[] { Set(g, "Archive 1"), Set(g, "Archive 2"), Set(g, "Archive 3"), Set(g, "Archive 4") };
			layers.archiveEnd = Set(g, "Archive End");
			layers.transitionFull = Set(g, "Transition");
			// Three steps of duration 40 each, in the order Museum, Egypt, Archive.
			layers.levelCycle = new[]
			{
				new LevelCycleStep { levelName = "Museum", levelID = LevelID.Level1, duration = 40 },
				new LevelCycleStep { levelName = "Egypt", levelID = LevelID.Level2, duration = 40 },
				new LevelCycleStep { levelName = "Archive", levelID = LevelID.Level3, duration = 40 },
			};
		}

		// The four pattern pools, placed where the level is laid; only the first starts active.
		static void Pools(Parts g, MyLayerGeneration layers, DestroyPatterns destroy)
		{
			// All four pools sit at x = 1024.
			GameObject veryEasy = Obj("GamePatternsVeryEasy").At(1024, 0);
			GameObject easy = Obj("GamePatternsEasy", null, false).At(1024, 0);
			GameObject normal = Obj("GamePatternsNormal", null, false).At(1024, 0);
			GameObject hard = Obj("GamePatternsHard", null, false).At(1024, 0);
			layers.veryEasyGamePatternsGameObject = veryEasy;
			layers.easyGamePatternsGameObject = easy;
			layers.normalGamePatternsGameObject = normal;
			layers.hardGamePatternsGameObject = hard;
			g.game.veGamePatterns = destroy.veryEasyGamePatterns = layers.veryEasyGamePatterns = veryEasy.Add<GamePatternsVeryEasy>();
			g.game.eGamePatterns = destroy.easyGamePatterns = layers.easyGamePatterns = easy.Add<GamePatternsEasy>();
			g.game.nGamePatterns = destroy.normalGamePatterns = layers.normalGamePatterns = normal.Add<GamePatternsNormal>();
			g.game.hGamePatterns = layers.hardGamePatterns = hard.Add<GamePatternsHard>();
			// Pool fills every public GameObject field of the pool script with an inactive
			// template built from that field's name. The same calls add to g.diamondRows,
			// g.chests, g.items and g.paintings.
			Pool(g, layers.veryEasyGamePatterns);
			Pool(g, layers.easyGamePatterns);
			Pool(g, layers.normalGamePatterns);
			Pool(g, layers.hardGamePatterns);
		}

		static GameObject Effect(Parts g, string name)
		{
			// Effects hang under the hidden Prefabs object, and AutoDestroyParticle is added to
			// each.
			GameObject fx = Obj(name, g.prefabs);
			fx.Add<ParticleSystem>();
			fx.Add<AutoDestroyParticle>();
			return fx;
		}

		// The thief, him or her in each outfit, with what he carries along.
		static void Thief(Parts g)
		{
			GameObject thief = g.thief = Obj("Thief").At(-200, -220);
			BoxCollider box = thief.Add<BoxCollider>();
			box.isTrigger = true;
			box.size = new Vector3(60, 120, Depth);
			// A kinematic Rigidbody is added because Unity reports trigger contacts only when one
			// of the two colliders has a Rigidbody.
			thief.Add<Rigidbody>().isKinematic = true;
			Sprite2D(g, thief, "Thief", 60, 120);
			exSpriteAnimation anim = thief.Add<exSpriteAnimation>();
			foreach (string who in new[] { "Him", "Her" })
				for (int outfit = 0; outfit < 7; outfit++)
					foreach (string clip in ThiefClips) anim.animations.Add(Clip2D("Thief_" + who + "_" + outfit + "_" + clip + "_Animation", clip == "HitGround" ? "run" : null));
			thief.Add<Animation>().playAutomatically = false;
			thief.Add<AudioSource>();
			CharacterManager hero = g.hero = thief.Add<CharacterManager>();
			g.game.thief = hero;
			hero.MainCamera = g.cam;
			// Three positions, as for the guard at 243.
			hero.positionInLevel = new[] { -200f, -300, -340 };
			hero.jumpHeight = 250;
			hero.jumpSpeed = 700;
			hero.topJumpSpeed = 400;
			hero.fallSpeed = 900;
			hero.superJumpHeight = 400;
			hero.superJumpSpeed = 1100;
			hero.sprintSpeed = 60;
			hero.platformCollision = true;
			hero.soundJump = Clip("HERO_JUMP");
			hero.soundFall = Clip("HERO_LAND");
			hero.HERO_HURTWOOD = Clip("HERO_HURTWOOD");
			hero.PROPS_ALARME = Clip("PROPS_ALARME");
			hero.ROBOTDOG_BITE = Clip("ROBOTDOG_BITE");
			hero.PROPS_CHESTBROKEN = Clip("PROPS_CHESTBROKEN");
			hero.PROPS_EJECTWOOD = Clip("PROPS_EJECTWOOD");
			hero.GUARD_CATCH = Clip("GUARD_CATCH");
			hero.trailPrefab = Effect(g, "Trail");
			hero.PfxBoost1 = Effect(g, "Pfx Boost 1");
			hero.PfxBoost2 = Effect(g, "Pfx Boost 2");
			hero.PfxBoost3 = Effect(g, "Pfx Boost 3");
			hero.PfxDropOil = Effect(g, "Pfx Drop Oil");

			GameObject shadow = Obj("Shadow", thief);
			shadow.Add<ShadowManagerHero>().isHero = true;
			// The validator sits 100 above the thief's origin and has its own trigger box.
			GameObject validator = Obj("Jump Validator", thief).At(0, 100);
			BoxCollider head = validator.Add<BoxCollider>();
			head.isTrigger = true;
			head.size = new Vector3(40, 80, Depth);
			validator.Add<JumpValidator>();
			hero.particleDiamsObj = Obj("Particles Diamonds", thief);
			hero.diamsPool = hero.particleDiamsObj.Add<ParticlePickUpDiamsPoolScript>();
			hero.particlePaintObj = Obj("Particles Painting", thief);
			hero.particleItemsObj = Obj("Particles Items", thief);
			hero.itemsPool = hero.particleItemsObj.Add<ParticlePickUpItemsPoolScript>();
			// The three pickup particle systems do not start when the scene loads.
			foreach (GameObject p in new[] { hero.particleDiamsObj, hero.particlePaintObj, hero.particleItemsObj })
				p.Add<ParticleSystem>().playOnAwake = false;
		}

		// The guard comes on when the alarm goes off.
		static void Guard(Parts g)
		{
			// The guard starts inactive, off to the left of the thief.
			GameObject guard = g.guard = Obj("Guard", null, false).At(-700, -220);
			guard.Add<BoxCollider>().size = new Vector3(80, 130, Depth);
			Sprite2D(g, guard, "Guard", 80, 130);
			exSpriteAnimation anim = guard.Add<exSpriteAnimation>();
			foreach (string clip in new[] { "Guard_Run_Animation", "Guardian_Stop_Running_Anim", "Guard_Slip_Animation", "Guard_JumpOverHero_Animation" })
				anim.animations.Add(Clip2D(clip));
			guard.Add<AudioSource>();
			GuardManager manager = g.game.guard = guard.Add<GuardManager>();
			manager.positionInLevel = new[] { -700f, -420, -340 };
			manager.sprintSpeed = 400;
			manager.GUARD_COME = Clip("GUARD_COME");
			GameObject shadow = Obj("Shadow", guard);
			shadow.Add<MeshRenderer>();
			shadow.Add<GuardShadow>();
			// This needs Thief to have run first, because g.hero is set there.
			g.hero.guard = guard;
		}

		// The game screen over the run (NGUI).
		static void GameScreen(Parts g)
		{
			GameObject ui = g.ui = UIRoot();
			GameManager game = g.game;
			g.distance = Label("Distance", ui).gameObject.At(-380, 280);
			// The three counters differ only by their type value: 1, 2 or 3.
			g.distance.Add<DisplayGameScore>().type = 1;
			g.diamonds = Label("Diamonds", ui).gameObject.At(0, 280);
			g.diamonds.Add<DisplayGameScore>().type = 2;
			g.oil = Label("Oil", ui).gameObject.At(300, 280);
			g.oil.Add<DisplayGameScore>().type = 3;
			// The Pause helper later moves this button forward so that taps reach its collider.
			g.pauseButton = game.pauseButton = Button("Pause Button", ui, "Button-Pause").Scaled(64, 64).At(430, 270);
			g.pauseButton.Add<AudioSource>();
			g.hero.labelItemFB = Label("Item Feedback", ui);
			g.perfect = g.hero.newPerfectGO = Sprite("Perfect", ui, "Perfect").gameObject;
			g.perfect.Add<Animation>();
			// The PERFECT sprite, the alert and the game-over label start hidden, and GameManager
			// or the hero holds a reference to each.
			g.perfect.SetActive(false);
			game.AlertFX = Sprite("Alert FX", ui, "Alert-FX").gameObject;
			game.AlertFX.Add<Animation>();
			game.AlertFX.SetActive(false);
			game.gameOverLabel = Label("Game Over", ui);
			game.gameOverLabel.gameObject.SetActive(false);

			g.tips = game.GamePlayTips = Button("GamePlayTips", ui, "GamePlay-Tips").Scaled(960, 640);
			g.tips.Add<GamePlayTipsClose>();
			g.tips.SetActive(false);
			g.pauseMenu = game.pauseMenu = Obj("Pause", ui, false);
			g.mission = Obj("Mission", ui).At(0, 200);
			g.mission.Add<Animation>();
			// This finds the MissionManager that Build added to the camera.
			g.cam.GetComponent<MissionManager>().DisplayMissionMenu = g.mission;
			// The continue panel and the score menu start inactive, and GameManager holds both.
			g.continuePanel = game.continueButton = Obj("Continue", ui, false);
			g.scoreMenu = game.DisplayScoreMenu = Obj("DisplayScoreMenu", ui, false);
			Sprite("Background", g.scoreMenu, "GameOver-Background").gameObject.Scaled(960, 640);
			g.buttonReset = game.ButtonReset = Button("ButtonReset", ui, "Button-Replay");
			g.buttonReset.SetActive(false);

			// The tuning panel: the skills and difficulty settings of this run, and its speed.
			GameObject tuning = Obj("Tuning", ui).At(-400, -250);
			// The thief receives the super jump and platform checkboxes, and the camera receives
			// the random difficulty checkbox.
			Check(tuning, "Super Jump", g.thief, "OnSuperJumpChange").Add<InitSuperJumpCheck>();
			Check(tuning, "Platform Collision", g.thief, "OnPlatformCollisionChange").Add<InitPlatformCheck>();
			Check(tuning, "Random Difficulty", g.cam, "OnRandomDifficultyChange").Add<InitRandomDifficultyCheck>();
			GameObject speed = Obj("Speed", tuning);
			speed.Add<UISlider>();
			speed.Add<InitSpeedSelector>().speedVal = Label("Speed Value", speed);
		}

		static GameObject Check(GameObject panel, string name, GameObject receiver, string function)
		{
			// The UICheckbox sends the named function to the receiver object.
			GameObject box = Button(name, panel, "Checkbox").Scaled(40, 40);
			UICheckbox check = box.Add<UICheckbox>();
			check.eventReceiver = receiver;
			check.functionName = function;
			return box;
		}
	}
}

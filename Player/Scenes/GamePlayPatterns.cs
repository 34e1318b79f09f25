using System;
using System.Reflection;
using UnityEngine;
using static Player.Build;

namespace Player
{
	// The pattern templates of the four pools, made from the names of the pools' fields, which say what a
	// pattern holds: "ps_cr3_0_di4_1" is three crates on the floor (level 0) and four diamonds at level 1.
	// p = platform (p2 a long one), cr = crates, scr = small crates, di = diamonds, rb = robot ball,
	// ch = chest, ca = camera, cc = cleaning cart, crc = crate cart, i = item, do = dog, la = laser,
	// sg = security gate, sw = swinging plank. Each template is an inactive child of its pool, as the
	// pools use the template itself as one slot.
	static partial class GamePlayScene
	{
		const float Depth = 1000; // colliders are deep: the run is flat

		// The top of each level: the floor, then the two platform heights.
		static float Top(int level) { return level == 0 ? -280 : level == 1 ? -130 : 20; }

		static void Pool(Parts g, MonoBehaviour pool)
		{
			foreach (FieldInfo f in pool.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.FieldType == typeof(GameObject)) f.SetValue(pool, Pattern(g, pool.gameObject, f.Name));
		}

		static GameObject Pattern(Parts g, GameObject pool, string field)
		{
			string name = field.StartsWith("item") ? "Item" : field == "painting1" ? "Painting1" : field == "ps_do_0" ? "PS_Do-0" : field.TrimEnd('_');
			GameObject p = Obj(name, pool, false).At(0, 0);
			MyPatternsShow show = p.Add<MyPatternsShow>();
			show.myParent = pool;
			show.myDiamonds = new GameObject[0];
			if (name == "Item") g.items.Add(p);
			else if (name == "Painting1") g.paintings.Add(p);
			if (!name.StartsWith("ps_") && name != "PS_Do-0") return p;
			string[] t = field.TrimEnd('_').Substring(3).Split('_');
			float x = 0, lastX = 0;
			for (int i = 0; i < t.Length; i++)
			{
				string kind = t[i].TrimEnd("0123456789".ToCharArray());
				int n = kind.Length < t[i].Length ? int.Parse(t[i].Substring(kind.Length)) : 1;
				int level = i + 1 < t.Length && t[i + 1].Length > 0 && char.IsDigit(t[i + 1][0]) ? int.Parse(t[++i]) : 0;
				if (kind == "di")
				{
					GameObject row = Obj("Diamonds " + n, p).At(lastX, Top(level) + 40);
					g.diamondRows.Add(row);
					continue;
				}
				float width = Element(g, p, kind, n, level, x);
				lastX = x + width / 2;
				x += width + 100;
			}
			return p;
		}

		// One element of a pattern at x, on its level; returns its width.
		static float Element(Parts g, GameObject p, string kind, int n, int level, float x)
		{
			float floor = Top(level);
			switch (kind)
			{
				case "p":
					Part(g, p, "Platform", x, floor - 20, 300 * n, 20).Add<PlatformManager>();
					return 300 * n;
				case "cr":
				case "scr":
					float size = kind == "cr" ? 80 : 60;
					Obstacle(Part(g, p, "Crate", x, floor, size * n, size), true, false, true);
					return size * n;
				case "ch":
					g.chests.Add(Obstacle(Part(g, p, "Chest", x, floor, 120, 80), true, false, true).gameObject);
					return 120;
				case "i":
					g.items.Add(Obj("Item", p).At(x + 20, floor + 50));
					return 40;
				case "rb":
					RobotBall(g, Part(g, p, "Robot Ball", x, floor, 60, 60));
					return 60;
				case "ca":
					Camera(g, p, x, floor);
					return 60;
				case "cc":
				case "crc":
					Cart(g, p, kind == "cc" ? "CleaningCar" : "CrateCart", x, floor);
					return 160;
				case "la":
					Laser(g, Part(g, p, "Laser", x, floor, 30, 60));
					return 30;
				case "sg":
					GameObject gate = Part(g, p, "Security Gate", x, floor, 40, 60);
					Obstacle(gate, false, true, false);
					gate.Add<AudioSource>();
					securityGateSound gateSound = gate.Add<securityGateSound>();
					gateSound.PROPS_SECURITY = Clip("PROPS_SECURITY");
					gateSound.MainCamera = g.cam;
					return 40;
				case "sw":
					Obstacle(Part(g, p, "Swing", x, floor - 20, 200, 20), false, false, true).gameObject.Add<SwingObject>();
					return 200;
				case "do":
					Dog(g, p);
					return 120;
			}
			throw new ArgumentException("no pattern element " + kind);
		}

		// A visible piece of a pattern with its collider, standing on "bottom".
		static GameObject Part(Parts g, GameObject p, string name, float x, float bottom, float w, float h)
		{
			GameObject go = Obj(name, p).At(x + w / 2, bottom + h / 2);
			go.Add<BoxCollider>().size = new Vector3(w, h, Depth);
			Sprite2D(g, go, name.Replace(' ', '-'), w, h);
			return go;
		}

		static ObstacleManager Obstacle(GameObject go, bool solid, bool alarm, bool platform)
		{
			ObstacleManager o = go.Add<ObstacleManager>();
			o.solid = solid;
			o.alarm = alarm;
			o.platform = platform;
			return o;
		}

		static void RobotBall(Parts g, GameObject ball)
		{
			Obstacle(ball, false, true, false);
			ball.Add<MeshRenderer>();
			ball.Add<AudioSource>();
			ball.Add<Rigidbody>().isKinematic = true;
			ball.Add<RigidbodySleep>();
			RbBehaviour behaviour = ball.Add<RbBehaviour>();
			behaviour.clipsource = ball.GetComponent<AudioSource>();
			behaviour.Rb_SoundOFF = Clip("Rb_SoundOFF");
			ball.Add<RbSound>().PROPS_ROBOTBALL = Clip("PROPS_ROBOTBALL");
			RobotBallScript script = ball.Add<RobotBallScript>();
			script.cameraObj = script.robotBall = ball;
		}

		// A camera on the wall whose ray lights the floor in front of it.
		static void Camera(Parts g, GameObject p, float x, float floor)
		{
			GameObject device = Part(g, p, "Camera", x, floor + 250, 60, 40);
			device.Add<MeshRenderer>();
			device.Add<AudioSource>();
			device.Add<CameraSound>().PROPS_CAMERA = Clip("PROPS_CAMERA");
			GameObject ray = Part(g, p, "Camera Ray", x, floor, 60, 80);
			Obstacle(ray, false, true, false);
			ray.Add<MeshRenderer>();
			GameObject fx = Obj("Camera Flash", device);
			fx.Add<BoxCollider>();
			fx.Add<MeshRenderer>();
			RayBehaviour behaviour = ray.Add<RayBehaviour>();
			behaviour.cameraLink = device;
			behaviour.cameraFx = fx;
			behaviour.clipsource = device.GetComponent<AudioSource>();
			behaviour.PROPS_SoundOFF = Clip("PROPS_SoundOFF");
			behaviour.angleMin = -0.2f;
			behaviour.angleMax = 0.2f;
		}

		// A cart rolling towards the thief, with a warning sign falling before it.
		static void Cart(Parts g, GameObject p, string name, float x, float floor)
		{
			GameObject cart = Part(g, p, name, x, floor, 160, 100);
			ObstacleManager obstacle = Obstacle(cart, true, false, false);
			obstacle.speedMultiplicator = new Vector2(-0.3f, 0);
			obstacle.reboundOnTop = true;
			cart.Add<AudioSource>();
			if (name == "CleaningCar") cart.Add<SoundCleaningCart>().Walk = Clip("CLEANINGCART_WALK");
			else cart.Add<SoundCrateCart>().Walk = Clip("CRATECART_WALK");
			GameObject warning = Part(g, p, "Warning", x - 200, 200, 40, 40);
			warning.GetComponent<BoxCollider>().isTrigger = true;
			warning.Add<Rigidbody>().isKinematic = true;
			warning.Add<WarningObject>();
		}

		static void Laser(Parts g, GameObject laser)
		{
			Obstacle(laser, false, true, false);
			laser.Add<MeshRenderer>();
			laser.Add<AudioSource>();
			LaserManager manager = laser.Add<LaserManager>();
			manager.clipsource = laser.GetComponent<AudioSource>();
			manager.PROPS_SoundOFF = Clip("PROPS_SoundOFF");
		}

		// The dog is the pattern itself ("PS_Do-0", laid 300 below the others): it runs at the thief.
		static void Dog(Parts g, GameObject dog)
		{
			BoxCollider box = dog.Add<BoxCollider>();
			box.center = new Vector3(60, 60, 0);
			box.size = new Vector3(120, 80, Depth);
			Sprite2D(g, dog, "Dog", 120, 80);
			ObstacleManager obstacle = Obstacle(dog, false, true, false);
			obstacle.speedMultiplicator = new Vector2(-0.5f, 0);
			obstacle.reboundOnTop = true;
			dog.Add<AudioSource>();
			dog.Add<DogSound>().ROBOTDOG_RUN = Clip("ROBOTDOG_RUN");
			dog.Add<DogManager>();
			GameObject sense = Obj("Dog Sense", g.prefabs);
			Sprite2D(g, sense, "Dog-Sense", 60, 60);
			dog.Add<SixthSense>().dogSens = sense;
		}
	}
}

// The host's part that Unity's editor and player do: the scenes composed in code from the scripts,
// input for each frame, and the screen printed as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Game
{
	static int frame;
	static string shown;

	public static void Start()
	{
		// Invariant culture makes float.Parse of the mouse coordinates and the F2 formatting in
		// the look output use '.' on any machine locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// The order of this list is the scene index that Host.Load and LoadLevel(int) use: 0
		// mainmenu, 3 winner, 6 gameover. The tests load 3 and 6 by number, so reordering breaks
		// them.
		Host.scenes = new List<(string, Action)> {
			("mainmenu", () => Obj("Mainmenu").AddComponent<Mainmenu>()),
			("level1", Level1),
			("level2", Level2),
			("winner", () => Obj("winner").AddComponent<winner>()),
			("instructions", () => Obj("Instructions").AddComponent<Instructions>()),
			("credit", () => Obj("credits").AddComponent<credits>()),
			("gameover", () => Obj("GameOver").AddComponent<GameOver>()),
		};
		// Resetting shown to null makes the first frame after a restart print even if its screen
		// matches the one shown last. frame is not reset, so frame numbers keep counting across
		// restarts.
		shown = null;
		Host.quit = false;
		// The main menu's objects exist after this call, but their Awake and Start run only in the
		// first Frame.
		Host.Load(0);
	}

	// one line: a repeat count, keys held (W A S D Q Space), mouse X Y, click, look; true when the game quits
	public static bool Play(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int times = 1, first = 0;
		// int.TryParse writes 0 to times when it fails, so the else branch is needed to restore 1.
		// "W" plays one frame and "5 W D" plays five. An empty line also plays one frame with
		// nothing held.
		if (words.Length > 0 && int.TryParse(words[0], out times)) first = 1;
		else times = 1;
		// A frame that requests quit ends the remaining repeats of the line.
		for (int n = 0; n < times && !Host.quit; n++)
		{
			// Keys and click are rebuilt on every repeat from the same words, so with a count the
			// click and keys apply on each of those frames. The mouse position is not cleared, so
			// it carries over to later lines.
			Host.keys.Clear();
			Host.click = false;
			bool look = false;
			// Y is flipped because the input gives it from the top while mousePosition counts from
			// the bottom: "mouse 300 340" sets (300, 260). A word that is neither mouse, click,
			// look nor a KeyCode name makes Enum.Parse throw.
			for (int i = first; i < words.Length; i++)
				if (words[i] == "mouse") Input.mousePosition = new Vector3(float.Parse(words[++i]), Screen.height - float.Parse(words[++i]), 0);
				else if (words[i] == "click") Host.click = true;
				else if (words[i] == "look") look = true;
				else Host.keys.Add(Enum.Parse<KeyCode>(words[i], true));
			// Taken before Frame because a load requested during the frame runs at its end and
			// replaces Host.scene. The header names the scene that was actually played.
			string scene = Host.scene;
			Host.Frame();
			frame++;
			string screen = string.Join("\n", Host.screen);
			// Only a changed screen is printed, so long runs of identical frames stay quiet.
			if (screen != shown)
			{
				shown = screen;
				Console.WriteLine($"== frame {frame}, scene {scene}");
				Host.screen.ForEach(Console.WriteLine);
			}
			// Look prints after every repeated frame, whether or not the screen changed.
			if (look)
				foreach (var o in Host.objects)
					if (o.activeSelf)
					{
						Vector3 p = o.transform.position, e = o.transform.rotation.eulerAngles;
						Console.WriteLine($"{o.name} ({o.tag}) at {p.x:F2},{p.y:F2} rot {e.x:F2},{e.y:F2},{e.z:F2}");
					}
		}
		return Host.quit;
	}

	static void Level1()
	{
		Player();
		Hud().AddComponent<enemydetect>();
		// Positions are world units. With the camera at the origin and 60 pixels a unit on the
		// 800x600 screen, the ice block at (0, 3) is at screen (400, 120) from the top, the point
		// the tests click.
		var lava = Obj("lava enemy", "enemy", 4, 0, 0.5f);
		Weakness(lava.AddComponent<waterweakness>(), 2);
		lava.AddComponent<enemymove2>().detectionRange = 5;
		var weapon = lava.AddComponent<enemyweapon>();
		weapon.attackRange = 3;
		// The shot is a prefab outside Host.objects; only its copies take part in frames.
		weapon.shot = Shot<enemybullet>("enemy shot", "Untagged", 0.5f);
		var ice = Obj("ice block", "enemy", 0, 3, 0.5f);
		Weakness(ice.AddComponent<fireweakness>(), 2);
		var rock = Obj("rock", "enemy", -4, 0, 0.5f);
		Weakness(rock.AddComponent<bombweakness>(), 1);
		rock.AddComponent<enemyharm>();
		rock.AddComponent<Animation>();
		General(Obj("golem", "enemy", 4, 3, 0.5f), 2, 2, "fire");
		var watcher = Obj("watcher", "enemy", 0, -4.5f, 0.5f);
		// Euler(-90, 0, 0) reads back as eulerAngles.x 270, the value the tests expect while the
		// watcher has not turned.
		watcher.transform.rotation = Quaternion.Euler(-90, 0, 0);
		watcher.AddComponent<enemyscript>();
		// This trigger radius of 2.5 plus the player's sphere radius of 1.5 means OnTriggerStay
		// reaches the watcher while their centres are closer than 4.
		var sight = watcher.AddComponent<SphereCollider>();
		sight.radius = 2.5f;
		sight.isTrigger = true;
		Weakness(watcher.AddComponent<bombweakness>(), 1);
		// Weakness takes any script with self, hitbox and health fields, here a crate's.
		Weakness(Obj("crate", "Untagged", -4, 3, 0.5f).AddComponent<destroyblock1>(), 1);
		Obj("fire pickup", "fire", 2, -2, 0.5f).AddComponent<ammopickup>();
		Obj("water pickup", "water", -2, -2, 0.5f).AddComponent<ammopickuprespawn>();
		Obj("lava", "Untagged", -4, -4, 0.5f).AddComponent<lavakill>();
		Obj("wall", "Untagged", 6, 0, 0.5f).AddComponent<wall>();
	}

	static void Level2()
	{
		Player();
		Hud();
		// No radius is given, so the spawner has no collider and never touches anything.
		var spawner = Obj("spawner", "Untagged", 0, 3).AddComponent<enemyspawn>();
		spawner.spawnRate = 1;
		spawner.spawnnumber = 2;
		spawner.enemy1 = General(Prefab("enemy1", "enemy", 0.5f), 1, 1, "water");
		spawner.enemy2 = General(Prefab("enemy2", "enemy", 0.5f), 1, 1, "water");
		spawner.enemy3 = General(Prefab("enemy3", "enemy", 0.5f), 1, 1, "water");
	}

	static void Player()
	{
		// The GameController tag is how the tests locate the player. The 0.5 circle is used for
		// collisions, and the 1.5 sphere added below is used for triggers and raycasts.
		var player = Obj("player", "GameController", 0, 0, 0.5f);
		player.AddComponent<charactermove>();
		var gun = player.AddComponent<shooting>();
		gun.shotfire = Shot<bullet>("fire shot", "fire", 0.2f);
		gun.shotwater = Shot<bullet>("water shot", "water", 0.2f);
		gun.shotexplode = Shot<bullet>("bomb shot", "bomb", 0.2f);
		player.AddComponent<SphereCollider>().radius = 1.5f;
	}

	static GameObject Hud()
	{
		var hud = Obj("hud");
		hud.AddComponent<ammogui>();
		var ammo = hud.AddComponent<levelstart>();
		// All three ammo counts are set to 5 on levelstart each time a level is built.
		ammo.fireammo = ammo.waterammo = ammo.bombammo = 5;
		return hud;
	}

	// a weakness script with its enemy as self, a hitbox at the same place, and its health
	static void Weakness(dynamic weakness, float health)
	{
		// weakness is dynamic, so a script lacking self, hitbox or health fails only here, at run
		// time, with a binder exception.
		GameObject enemy = weakness.gameObject;
		weakness.self = enemy;
		// The hitbox has no radius and so no collider. It is placed at the enemy's position only
		// once, when the level is built.
		weakness.hitbox = Obj("hitbox", "Untagged", enemy.transform.position.x, enemy.transform.position.y);
		weakness.health = health;
	}

	// generalweakness: fire and water take 1, bomb as given; drops a pickup of the element
	static GameObject General(GameObject enemy, float health, float bombdamage, string drop)
	{
		var weakness = enemy.AddComponent<generalweakness>();
		weakness.self = enemy;
		weakness.health = health;
		weakness.firedamage = weakness.waterdamage = 1;
		weakness.bombdamage = bombdamage;
		// The drop is a prefab outside the scene, tagged with the element name, so General(...,
		// "water") drops a "water pickup" tagged water.
		weakness.drop = Prefab(drop + " pickup", drop, 0.5f);
		weakness.drop.AddComponent<ammopickup>();
		// The tests read this Renderer's enabled flag to see the flash.
		enemy.AddComponent<Renderer>();
		return enemy;
	}

	static GameObject Shot<T>(string name, string tag, float radius) where T : Component, new()
	{
		var shot = Prefab(name, tag, radius);
		shot.AddComponent<T>();
		// The Rigidbody2D is what makes Host.Contacts move the copy by its velocity each frame.
		shot.AddComponent<Rigidbody2D>();
		return shot;
	}

	// an object in the scene; a radius gives it a circle
	static GameObject Obj(string name, string tag = "Untagged", float x = 0, float y = 0, float radius = 0)
	{
		var g = Prefab(name, tag, radius);
		g.transform.position = new Vector3(x, y, 0);
		// Joining Host.objects is what gives an object frames, contacts and a place in Find.
		Host.objects.Add(g);
		return g;
	}

	// not in the scene: Instantiate copies it
	static GameObject Prefab(string name, string tag, float radius)
	{
		var g = new GameObject(name, tag);
		// A radius of 0 or less adds no CircleCollider2D, so the object never collides.
		if (radius > 0) g.AddComponent<CircleCollider2D>().radius = radius;
		return g;
	}
}

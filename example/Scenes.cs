// The scenes that the game loads, built in code from its own components, as the Unity editor's
// scene files would hold them. Prefabs are inactive objects that the scripts copy.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes {
	public static readonly Dictionary<string, Action> All = new Dictionary<string, Action> {
		["0"] = Menu, ["1"] = Level1, ["lvl2"] = Level2, ["runner"] = Runner,
	};

	static void Menu () {
		Make("Jouer").AddComponent<Menu>();
		Make("Site").AddComponent<Menu>().issite = true;
	}

	/// <summary>The C# part's level: enemies walk the path past two slots to the end.</summary>
	static void Level1 () {
		Hud("Or").AddComponent<GoldDisplay>();
		Hud("Score").AddComponent<MonScore>();
		Hud("Vie").AddComponent<LifeDisplay>().vieDebut = 20;
		Hud("Txt").AddComponent<Txt>();
		GameObject ennemi = Prefab("ennemi", 2);
		EnemyController walker = ennemi.AddComponent<EnemyController>();
		walker.pathpoint = Path("fin", "fin");
		walker.enabled = false;
		GameObject.Find("fin").AddComponent<PerdreVie>();
		Make("Attaque").AddComponent<Attaque>().prefab = ennemi;
		Transform balle = Bullet();
		foreach (string name in new[] { "slot1", "slot2" }) {
			Construct slot = Make(name, name == "slot1" ? 10 : 30, 5).AddComponent<Construct>();
			GameObject[] towers = Towers<TurretShooter>(slot.gameObject, (t, i) => { t.balle = balle; t.cadence = 0.25f / (i + 1); });
			slot.small = towers[0];
			slot.medium = towers[1];
			slot.large = towers[2];
		}
	}

	/// <summary>The UnityScript part's level: waves from spawn, a boss among them, two tiles.</summary>
	static void Level2 () {
		Hud("Or").AddComponent<Or>();
		Hud("Score").AddComponent<Score>();
		Hud("Vie").AddComponent<Vie>().vieDepart = 10;
		Hud("Vague").AddComponent<Wave>();
		Hud("Txt").AddComponent<Txt>();
		Transform[] path = Path("arrivee", "end");
		GameObject ennemi = Prefab("ennemi", 2), boss = Prefab("boss", 2.5f);
		foreach (GameObject prefab in new[] { ennemi, boss }) {
			AIscript walker = prefab.AddComponent<AIscript>();
			walker.pathpoint = path;
			walker.isboss = prefab == boss;
			walker.enabled = false;
		}
		spawn spawner = Make("spawn").AddComponent<spawn>();
		spawner.prefab = ennemi;
		spawner.boss = boss;
		spawner.nbwaves = 6;
		spawner.bossDelay = 2;
		spawner.waveDelay = 10;
		spawner.nextLevel = "fin";
		Transform balle = Bullet();
		foreach (string name in new[] { "tile1", "tile2" }) {
			Ground tile = Make(name, name == "tile1" ? 10 : 30, 5).AddComponent<Ground>();
			GameObject[] towers = Towers<turretAi>(tile.gameObject, (t, i) => { t.balle = balle; t.cadence = 0.25f / (i + 1); });
			tile.small = towers[0];
			tile.medium = towers[1];
			tile.large = towers[2];
		}
	}

	/// <summary>The runner: buses come from the right at the player, the decor scrolls, the finish
	/// line comes last.</summary>
	static void Runner () {
		GameObject score = Hud("Score");
		score.AddComponent<MonScore>();
		Hud("Ombre").AddComponent<ScoreShadow>().guiCopy = score;
		GameObject perso = Make("perso");
		Collisions collisions = perso.AddComponent<Collisions>();
		collisions.LifeText = Hud("Vie").guiText;
		collisions.gameover = Hud("GameOver").guiText;
		perso.AddComponent<Rigidbody2D>();
		perso.AddComponent<Collider>().radius = 1;
		Make("ecran").AddComponent<Tactile>().perso = perso;
		Make("env_Bank").AddComponent<InstDeco>();
		GameObject fin = Make("fin", 300);
		fin.tag = "fin";
		fin.AddComponent<Collider>();
		fin.AddComponent<Translate>();
		GameObject bus = Prefab("bus", 1), car = Prefab("car", 1);
		bus.tag = car.tag = "bus";
		bus.AddComponent<Translation>();
		car.AddComponent<AddForce>();
		GameObject spawner = Make("spawner", 20);
		spawner.AddComponent<Spawner>().enemies = new[] { bus, car };
		GameObject flammes = Make("flammes", 20);
		flammes.transform.parent = spawner.transform;
		flammes.AddComponent<ParticleSystem>();
		flammes.AddComponent<Renderer>();
		flammes.AddComponent<SetParticleSortingLayer>().sortingLayerName = "Foreground";
	}

	/// <summary>An object on the ground, the plane of x and z.</summary>
	static GameObject Make (string name, float x = 0, float z = 0) {
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, 0, z);
		return g;
	}

	static GameObject Hud (string name) {
		GameObject g = Make(name);
		g.AddComponent<GUIText>();
		return g;
	}

	/// <summary>An inactive enemy tagged "ennemy" that moves, shows its colour and can be hit.</summary>
	static GameObject Prefab (string name, float radius) {
		GameObject g = Make(name);
		g.tag = "ennemy";
		g.AddComponent<Rigidbody>();
		g.AddComponent<Collider>().radius = radius;
		g.AddComponent<Renderer>();
		g.SetActive(false);
		return g;
	}

	/// <summary>A zigzag from the spawn point to an end trigger; slot 0 is left for the walker itself.</summary>
	static Transform[] Path (string end, string tag) {
		float[,] points = { { 20, 0 }, { 20, 10 }, { 0, 10 }, { 0, 20 }, { 40, 20 } };
		Transform[] path = new Transform[points.GetLength(0) + 1];
		for (int i = 1; i < path.Length; i++)
			path[i] = Make(i < path.Length - 1 ? "p" + i : end, points[i - 1, 0], points[i - 1, 1]).transform;
		path[path.Length - 1].gameObject.tag = tag;
		path[path.Length - 1].gameObject.AddComponent<Collider>().radius = 1;
		return path;
	}

	static Transform Bullet () {
		GameObject g = Make("balle");
		g.tag = "bullet1";
		g.AddComponent<Rigidbody>();
		g.AddComponent<Collider>();
		g.AddComponent<destroy>();
		g.SetActive(false);
		return g.transform;
	}

	/// <summary>Three inactive towers, small to large, over a slot that shows its colour; each one
	/// sees 8 units around it.</summary>
	static GameObject[] Towers<T> (GameObject slot, Action<T, int> arm) where T : MonoBehaviour, new() {
		slot.AddComponent<Renderer>();
		GameObject[] towers = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			towers[i] = Make(slot.name + "-" + (i + 1), slot.transform.position.x, slot.transform.position.z);
			towers[i].AddComponent<Collider>().radius = 8;
			towers[i].AddComponent<AudioSource>();
			arm(towers[i].AddComponent<T>(), i);
			towers[i].SetActive(false);
		}
		return towers;
	}
}

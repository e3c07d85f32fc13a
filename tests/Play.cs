using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the example's scenes from Menu, as a fresh start of the game would, and fails
/// on any exception that a script throws.
/// </summary>
public abstract class Play : IDisposable {
	protected readonly StringWriter output = new StringWriter();

	protected Play() {
		Engine.prefsFile = Path.GetTempFileName();
		Console.SetOut(output);
		Scenes.Register();
		// Statics as a new process has them.
		btn_Music.music = 1;
		btn_Shop.isClick = btn_Shot.isShot = false;
		Zombie.isDamage = ZombieBay.isDamage = ZombieBay2.isDamage = ZombieBay3.isDamage = Trap.isDamage = false;
		UnityEngine.Random.seed = 0;
		Engine.errors = 0;
		Engine.Load("Menu");
		Engine.Frame();
	}

	public void Dispose() {
		File.Delete(Engine.prefsFile);
		Assert.Equal(0, Engine.errors);
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static int Count(string name) { return Engine.liveObjects.Count(o => o.name == name); }
	protected static T Script<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }
	protected static void Tap(string name) { Assert.True(Engine.Tap(name), name); }
	protected static Vector3 At(string name) { return Find(name).transform.position; }

	protected static GameObject Hero {
		get { return Find(btn_Start.intCharacter == 6 ? "Robot(Clone)" : "Character" + btn_Start.intCharacter + "(Clone)"); }
	}
	protected static GameObject Crate { get { return Find("HomDo"); } }
	protected static GameObject[] Forms { get { return Crate.GetComponent<HomDo>().vatpham; } }
	protected static GameObject Zombie12 { get { return Script<SpawnZombie>("SpawnZombie").zombie[0]; } }
	protected static GameObject[] Flyers { get { return Script<SpawnZombieBay>("SpawnZombieBay").zombie; } }
	protected static GameObject[] Traps { get { return Script<SpawnTrap>("SpawnTrap").trap; } }

	/// <summary>Menu, btn_Go, btn_Start, then the hero lands; no spawner runs and the crate waits.</summary>
	protected static void StartMap() {
		Tap("btn_Go");
		Tap("btn_Start");
		StopSpawners();
		Crate.rigidbody2D.gravityScale = 0;
		Engine.Run(0.5f);
	}

	protected static void StopSpawners() {
		foreach (var spawner in new[] { "SpawnZombie", "SpawnZombie1", "SpawnZombieBay", "SpawnTrap" })
			Find(spawner).GetComponent<MonoBehaviour>().enabled = false;
	}

	/// <summary>Puts a copy of the prefab dx ahead of the hero at height y.</summary>
	protected static GameObject Put(GameObject prefab, float dx, float y = 0) {
		return (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(Hero.transform.position.x + dx, y, 0), Quaternion.identity);
	}

	/// <summary>Swaps the hero for form n (1-5 Character1-5, 6 Robot) where it stands.</summary>
	protected static void Become(int n) {
		var old = Hero;
		Put(Forms[n - 1], 0, old.transform.position.y);
		UnityEngine.Object.Destroy(old);
		Engine.Frame();
	}

	/// <summary>Drops the crate onto the hero.</summary>
	protected static void DropCrate(GameObject crate) {
		crate.transform.position = Hero.transform.position + new Vector3(0, 0.9f, 0);
		Engine.Frame();
	}
}

// Stands in for the Unity editor's scenes and prefabs: Menu and the maps Gameplay ... Gameplay5,
// built in code from just the objects and prefabs that the scripts look up or are set with, under
// their names and tags. Art is absent; colliders get sizes and places that let the game play.
using System;
using UnityEngine;

public static class Scenes {

	/// <summary>
	/// These prefabs are built once by Prefabs and then shared by every scene build, so each map
	/// load reuses the same originals.
	/// </summary>
	static GameObject character1, robot, voKinh, khungLose, bgPause, bgThongBao, musicOn, musicOff;
	static GameObject[] forms, dan, ground, flyers, traps;

	/// <summary>Registers the scenes with the engine; the prefabs are made once.</summary>
	public static void Register() {
		// A set character1 means Prefabs has already run, so a second call neither rebuilds nor
		// re-registers.
		if (character1 != null) return;
		Prefabs();
		Engine.scenes["Menu"] = Menu;
		// Each map builds the identical layout and differs only in the GameControl script added to
		// the object that Map returns.
		Engine.scenes["Gameplay"] = () => Map().AddComponent<GameControl1>();
		Engine.scenes["Gameplay2"] = () => Map().AddComponent<GameControl2>();
		Engine.scenes["Gameplay3"] = () => Map().AddComponent<GameControl3>();
		Engine.scenes["Gameplay4"] = () => Map().AddComponent<GameControl4>();
		Engine.scenes["Gameplay5"] = () => Map().AddComponent<GameControl5>();
	}

	/// <summary>
	/// Obj creates a live scene object, because the public GameObject constructor adds it to
	/// Engine.objects.
	/// </summary>
	static GameObject Obj(string name, float x, float y, string tag = "Untagged") {
		var go = new GameObject(name) { tag = tag };
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>
	/// Prefab objects stay out of the scene, so only their Instantiate clones appear, and those
	/// clones inherit the tag set here.
	/// </summary>
	static GameObject Prefab(string name, string tag = "Untagged") {
		var go = Engine.Prefab(name);
		go.tag = tag;
		return go;
	}

	/// <summary>A box collider; with gravity given, a Rigidbody2D too.</summary>
	static GameObject Box(GameObject go, float w, float h, bool trigger, float? gravity = null) {
		// The size feeds the engine's Touching test and its landing check. A solid box with no
		// body acts as a floor.
		var box = go.AddComponent<Collider2D>();
		box.size = new Vector2(w, h);
		box.isTrigger = trigger;
		// A gravity of 0 still adds a body: a pair only gets enter messages when at least one side
		// has a Rigidbody2D.
		if (gravity != null) go.AddComponent<Rigidbody2D>().gravityScale = gravity.Value;
		return go;
	}

	static GameObject Effect<T>(string name) where T : MonoBehaviour, new() {
		var go = Prefab(name);
		go.AddComponent<T>();
		return go;
	}

	static void Prefabs() {
		var clear = Prefab("Clear");
		var iconSung1 = Effect<IconSung>("iconSung1");
		var trapNo = Effect<Destroy3>("TrapNo");
		voKinh = Effect<Destroy4>("VoKinh");
		voKinh.AddComponent<VoKinh>();
		musicOn = Prefab("MusicOn");
		musicOff = Prefab("MusicOff");

		khungLose = Prefab("KhungLose");
		khungLose.AddComponent<btn_Go>();
		khungLose.AddComponent<btn_Home>();
		bgPause = Prefab("bgPause");
		bgPause.AddComponent<btn_Continue>();
		bgPause.AddComponent<btn_Menu>();
		bgPause.AddComponent<btn_BackMenu>();
		bgThongBao = Prefab("bgThongBao");
		bgThongBao.AddComponent<btn_ExitThongBao>();

		// The hero forms stand 0.6 x 1 on the road.
		forms = new GameObject[5];
		// Numbering from 1 makes the names Character1 to Character5, which btn_Shot finds as
		// "Character"+intCharacter+"(Clone)".
		for (int n = 1; n <= 5; n++) {
			forms[n - 1] = Box(Prefab("Character" + n, "character"), 0.6f, 1, false, 1);
			forms[n - 1].AddComponent<AudioSource>();
			forms[n - 1].AddComponent<Animator>();
		}
		character1 = forms[0];
		var c1 = character1.AddComponent<Character>();
		// Every form, the Robot included, gets the same jumpHeigh of 300 and the same Clear
		// prefab.
		c1.jumpHeigh = 300; c1.QuaMan = clear; c1.retry = khungLose;
		var c2 = forms[1].AddComponent<Character2>();
		c2.jumpHeigh = 300; c2.QuaMan = clear; c2.retry = khungLose; c2.character1 = character1; c2.iconSung = iconSung1;
		var c3 = forms[2].AddComponent<Character3>();
		c3.jumpHeigh = 300; c3.QuaMan = clear; c3.retry = khungLose; c3.character1 = character1; c3.iconSung = iconSung1;
		var c4 = forms[3].AddComponent<Character4>();
		c4.jumpHeigh = 300; c4.QuaMan = clear; c4.retry = khungLose; c4.character1 = character1; c4.iconSung = iconSung1;
		var c5 = forms[4].AddComponent<Character5>();
		c5.jumpHeigh = 300; c5.QuaMan = clear; c5.retry = khungLose; c5.character1 = character1; c5.iconSung1 = iconSung1;
		robot = Box(Prefab("Robot", "Robot"), 0.6f, 1, false, 1);
		var r = robot.AddComponent<Robot>();
		r.jumpHeigh = 300; r.QuaMan = clear;

		// DanThuong and DanLua do not move by script, so their boxes reach ahead like a beam and a flame.
		dan = new[] {
			Box(Prefab("DanThuong", "DanThuong"), 6, 1, true),
			Box(Prefab("DanNhanh", "DanNhanh"), 0.3f, 0.2f, true),
			Box(Prefab("DanToa", "DanToa"), 0.6f, 1.2f, true),
			Box(Prefab("DanBazoka", "DanBazoka"), 0.6f, 0.4f, true),
			Box(Prefab("DanLua", "DanLua"), 4, 1, true),
		};
		// This order gives dan[intCharacter-1], the bullet that btn_Shot fires for each form.
		dan[0].AddComponent<DanThuong>();
		dan[1].AddComponent<DanNhanh>();
		dan[2].AddComponent<DanToa>();
		dan[3].AddComponent<DanBazoka>();
		dan[4].AddComponent<DanLua>();

		var matmau = Effect<Destroy1>("matmau");
		var die = Effect<Destroy2>("die");
		// Ground zombies fall with gravity 1 onto the road.
		ground = new[] { Box(Prefab("Zombie12", "Zombie"), 0.6f, 1, false, 1), Box(Prefab("Zombie21", "Zombie"), 0.6f, 1, false, 1) };
		foreach (var z in ground) { var s = z.AddComponent<Zombie>(); s.matmau = matmau; s.die = die; }
		// The flyers have gravity 0, so they keep the height at which they were spawned.
		flyers = new[] { Box(Prefab("Zombie31", "Zombie"), 0.6f, 0.6f, false, 0), Box(Prefab("Zombie41", "Zombie"), 0.6f, 0.6f, false, 0), Box(Prefab("Zombie51", "Zombie"), 0.6f, 0.6f, false, 0) };
		var b1 = flyers[0].AddComponent<ZombieBay>(); b1.matmau = matmau; b1.die = die;
		var b2 = flyers[1].AddComponent<ZombieBay2>(); b2.matmau = matmau; b2.die = die;
		var b3 = flyers[2].AddComponent<ZombieBay3>(); b3.matmau = matmau; b3.die = die;
		// The traps keep the default Untagged tag.
		traps = new[] { Box(Prefab("Trap3"), 0.6f, 0.6f, false, 1), Box(Prefab("Trap4"), 0.6f, 0.6f, false, 1) };
		foreach (var t in traps) {
			t.AddComponent<AudioSource>();
			t.AddComponent<SpriteRenderer>();
			t.AddComponent<Trap>().trapno = trapNo;
		}
	}

	static void Menu() {
		Obj("Main Camera", 0, 0).transform.position = new Vector3(0, 0, -10);
		Obj("UI Root", 0, 0);
		Obj("btn_Go", 0, 0).AddComponent<btn_Go>();
		var music = Obj("btn_Music", 2, -2).AddComponent<btn_Music>();
		// AmLuong is set to the button's own transform.
		music.sound = musicOn; music.notsound = musicOff; music.AmLuong = music.transform;
		Obj("btn_Moregame", -2, -2).AddComponent<btn_Moregame>();
		Obj("btn_Shop", 0, -2).AddComponent<btn_Shop>().bgThongBao = bgThongBao;
	}

	/// <summary>The one map layout: the hero at x 0 on a road whose top is at y -0.5.</summary>
	static GameObject Map() {
		// The camera starts at x 2.5, the same offset the heroes hold from themselves.
		Obj("Main Camera", 2.5f, 0).transform.position = new Vector3(2.5f, 0, -10);
		Obj("UI Root", 0, 0);
		// Mang1 to Mang4 sit at x -3.5, -3, -2.5 and -2.
		for (int i = 1; i <= 4; i++) Obj("Mang" + i, -4 + i * 0.5f, 4).AddComponent<UISprite>();
		Obj("PointState", -3, 4);
		Obj("Bong1", 0, -0.5f);
		Obj("HearthController", 0, 0).AddComponent<HearthController>().retry = khungLose;
		Obj("btn_Start", 0, 0).AddComponent<btn_Start>();
		Obj("btn_Nhay", -4, -3).AddComponent<btn_Nhay>().gameObject.AddComponent<AudioSource>();
		Obj("btn_Shot", 4, -3).AddComponent<btn_Shot>().dan = dan;
		Obj("btn_Pause", 4, 4).AddComponent<btn_Pause>().bgPause = bgPause;
		// A hero 1 tall, spawned at y 0.5, has its bottom at 0. It falls 0.5 onto the road top at
		// -0.5 and rests at y 0, about 0.32 s or 19 frames later.
		Obj("SpawnChar", 0, 0.5f).AddComponent<SpawnChar>().character1 = character1;
		// Being 400 wide, the road spans x -200 to 200, and with no body and not being a trigger
		// it acts as the floor.
		Box(Obj("road", 0, -1, "road"), 400, 1, false);
		// The Floor1 objects sit at x -6, -2, 2, 6 and 10 and have no collider.
		for (int i = 0; i < 5; i++) Obj("Floor1", -6 + i * 4, -0.38f).AddComponent<Floor1>();
		// The top of FloorDie is at -3.5, so only a body that is not stopped by the road, such as
		// a trigger body, reaches it.
		var floorDie = Box(Obj("FloorDie", 0, -4, "FloorDie"), 400, 1, true);
		floorDie.AddComponent<AudioSource>();
		floorDie.AddComponent<FloorDie>();
		Obj("SpawnZombie", 0, 0).AddComponent<SpawnZombie>().zombie = new[] { ground[0] };
		Obj("SpawnZombie1", 0, 0).AddComponent<SpawnZombie1>().zombie = new[] { ground[1] };
		Obj("SpawnZombieBay", 0, 0).AddComponent<SpawnZombieBay>().zombie = flyers;
		Obj("SpawnTrap", 0, 0).AddComponent<SpawnTrap>().trap = traps;
		// The crate drifts down slowly and lands on the hero some 7 s after the map loads.
		var crate = Box(Obj("HomDo", 0, 25), 0.8f, 0.8f, false, 0.1f);
		crate.AddComponent<Animator>();
		crate.AddComponent<AudioSource>();
		var homDo = crate.AddComponent<HomDo>();
		// Index i holds form i+1, so the Robot at index 5 is form 6, the value Robot.Start writes
		// to CurrentHero.
		homDo.vatpham = new[] { forms[0], forms[1], forms[2], forms[3], forms[4], robot };
		homDo.VoKinh = voKinh;
		var hearth = Box(Obj("Hearth", 12, 0), 0.5f, 0.5f, true);
		hearth.AddComponent<AudioSource>();
		hearth.AddComponent<Hearth>();
		// The scene lambda adds the map's own GameControl script to this object.
		return Obj("GameControl", 0, 0);
	}
}

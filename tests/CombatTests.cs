/*
 * Drives shooting, spawning, the crate swap, the robot and map clearing through the Play helpers.
 * Each test starts a map with spawners stopped, places prefab copies relative to the hero, taps
 * buttons and advances the engine by frames or seconds. It then checks the static counters and
 * which clone names are live.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CombatTests : Play {

	/// <summary>
	/// Indexed by form number minus one, so form 3 fires DanToa and its shot is found as
	/// DanToa(Clone).
	/// </summary>
	static readonly string[] Bullets = { "DanThuong", "DanNhanh", "DanToa", "DanBazoka", "DanLua" };

	[Fact]
	public void EachFormFiresItsBulletThatMovesExpiresAndKillsAZombie() {
		StartMap();
		for (int n = 1; n <= 5; n++) {
			if (n > 1) Become(n);
			int kills = btn_Start.EnemyKill;
			// At 1.5 units ahead, the shot kills the zombie within the 0.2 s run before the zombie
			// reaches the hero, so the hearts stay at 4.
			var zombie = Put(Zombie12, 1.5f);
			Tap("btn_Shot");
			var bullet = Find(Bullets[n - 1] + "(Clone)");
			Assert.Equal("CharShot" + n, Hero.GetComponent<Animator>().state);
			float x = bullet.transform.position.x;
			Engine.Frame();
			// Only forms 2 to 4 are checked for moving after one frame.
			if (n >= 2 && n <= 4) Assert.True(bullet.transform.position.x > x);
			Engine.Run(0.2f);
			Assert.Null(Find(zombie.name));
			Assert.Equal(kills + 1, btn_Start.EnemyKill);
			Assert.Equal(4, btn_Start.hearth);
			Assert.NotNull(Find("die(Clone)"));
			Engine.Run(2f);
			Assert.Null(Find(bullet.name));
		}
	}

	[Fact]
	public void NoShotWhilePausedOrAsTheRobot() {
		StartMap();
		Tap("btn_Pause");
		Tap("btn_Shot");
		Tap("btn_Continue");
		Become(6);
		Tap("btn_Shot");
		Assert.False(btn_Shot.isShot);
		Assert.DoesNotContain(Engine.liveObjects, o => o.name.StartsWith("Dan"));
	}

	[Fact]
	public void SpawnedEnemiesComeAheadOfTheCameraMoveInStopAndGoBehindIt() {
		StartMap();
		Script<SpawnZombie>("SpawnZombie").StartCoroutine("wait");
		Script<SpawnZombie1>("SpawnZombie1").StartCoroutine("wait");
		Script<SpawnTrap>("SpawnTrap").StartCoroutine("wait");
		// Calls wait at most 40 more times and stops once every Flyers prefab has a live clone; if
		// the calls run out first, the distinct-name count below fails.
		for (int i = 0; i < 40 && Flyers.Any(f => Find(f.name + "(Clone)") == null); i++)
			Script<SpawnZombieBay>("SpawnZombieBay").StartCoroutine("wait");
		var enemies = Engine.liveObjects.Where(o => o.name.StartsWith("Zombie") || o.name.StartsWith("Trap")).ToList();
		Assert.Equal(6, enemies.Select(o => o.name).Distinct().Count());
		Assert.All(enemies, o => Assert.True(o.transform.position.x > At("Main Camera").x));
		var homing = Find("Zombie51(Clone)");
		var xs = enemies.Select(o => o.transform.position.x).ToList();
		Engine.Run(0.3f);
		// xs follows the order of enemies, so IndexOf pairs each object with its own start x.
		Assert.All(enemies, o => Assert.True(o.transform.position.x < xs[enemies.IndexOf(o)]));

		// The homing flyer's tween runs on by itself; the others stop.
		var walkers = enemies.Where(o => o != homing).ToList();
		xs = walkers.Select(o => o.transform.position.x).ToList();
		Tap("btn_Pause");
		Engine.Run(0.3f);
		Assert.Equal(xs, walkers.Select(o => o.transform.position.x));
		Tap("btn_Continue");
		DropCrate(Crate);
		xs = walkers.Select(o => o.transform.position.x).ToList();
		Engine.Run(0.5f);
		Assert.Equal(xs, walkers.Select(o => o.transform.position.x));

		// This makes 1.1 s since the drop, past the end of the swap; a walker moved 5.5 units
		// behind the camera is then removed within one frame.
		Engine.Run(0.6f);
		walkers[0].transform.position = At("Main Camera") + new Vector3(-5.5f, 0, 0);
		Engine.Frame();
		Assert.Null(Find(walkers[0].name));
	}

	[Fact]
	public void CrateSwapsTheHeroForARandomFormWhileTheWorldWaits() {
		StartMap();
		var zombie = Put(Zombie12, 4);
		DropCrate(Crate);
		Assert.True(HomDo.isAnHom);
		Assert.NotNull(Find("VoKinh(Clone)"));
		float x = zombie.transform.position.x;
		Engine.Run(0.9f);
		Assert.Null(Find("Character1(Clone)"));
		Assert.Equal(x, zombie.transform.position.x);
		Assert.Contains(Hero.name, Forms.Select(f => f.name + "(Clone)"));
		Engine.Run(0.2f);
		Assert.False(HomDo.isAnHom);
		Assert.Null(Find("HomDo"));
		Assert.Null(Find("VoKinh(Clone)"));
		Assert.True(zombie.transform.position.x < x);
	}

	[Fact]
	public void WeaponFormsSpendTheirChargesThenTurnBackIntoTheBasicHero() {
		StartMap();
		// Charges by form number, with 0 and 1 unused: form 3 has 12, so 11 taps keep it and the
		// twelfth tap plus a frame turns it back into Character1.
		var shots = new[] { 0, 0, 20, 12, 10, 10 };
		for (int n = 2; n <= 5; n++) {
			Become(n);
			for (int i = 1; i < shots[n]; i++) Tap("btn_Shot");
			Assert.Equal(n, btn_Start.intCharacter);
			Tap("btn_Shot");
			Engine.Frame();
			Assert.Null(Find("Character" + n + "(Clone)"));
			Assert.NotNull(Find("Character1(Clone)"));
			Assert.Equal(1, HomDo.CurrentHero);
			Assert.Same(Find("UI Root").transform, Find("iconSung1(Clone)").transform.parent);
		}
	}

	[Fact]
	public void RobotBreaksZombiesAndTrapsAndTakesNoDamage() {
		StartMap();
		Become(6);
		Assert.Equal(6, HomDo.CurrentHero);
		var trap = Put(Traps[0], 2, -0.2f);
		Put(Zombie12, 1);
		Engine.Run(1f);
		Assert.Equal(1, btn_Start.EnemyKill);
		Assert.Equal(4, btn_Start.hearth);
		Assert.Null(Find("Zombie12(Clone)"));
		Assert.Null(Find(trap.name));
	}

	[Fact]
	public void ACrateThatGivesTheRobotAndASecondCrateSwapIt() {
		StartMap();
		// The second crate is parked 100 units up, out of the hero's reach, until DropCrate moves
		// it onto the hero.
		var second = Put(Crate, 0, 100);
		var forms = Forms.Select(f => f.name + "(Clone)");
		int seed = 0;
		// Finds the first seed from 1 whose first Range(0, 6) gives 5, then sets it again to
		// replay that draw; index 5 of Forms is the robot, as Become(6) uses Forms[5].
		do UnityEngine.Random.seed = ++seed; while (UnityEngine.Random.Range(0, 6) != 5);
		UnityEngine.Random.seed = seed;
		DropCrate(Crate);
		Engine.Run(1.5f);
		Assert.Equal("Robot(Clone)", Hero.name);
		DropCrate(second);
		Engine.Run(1.5f);
		Assert.Null(Find("Robot(Clone)"));
		Assert.Contains(Hero.name, forms);
	}

	[Fact]
	public void TenKillsClearTheMapAndTheMapsLoopWithBonusAndSpeedUp() {
		StartMap();
		// The tenth kill sets quaman and resets EnemyKill on the same frame, and the Clear panel
		// comes a frame later.
		btn_Start.EnemyKill = 9;
		Put(Zombie12, 1.5f);
		Tap("btn_Shot");
		Engine.Frame();
		Assert.True(GameControl1.quaman);
		Assert.Equal(0, btn_Start.EnemyKill);
		Engine.Frame();
		Assert.NotNull(Find("Clear(Clone)"));
		Engine.Run(1f);
		Assert.Equal("Gameplay2", Application.loadedLevelName);
		Engine.Frame();
		Assert.Equal(new object[] { 2, 2000, 0.015f }, new object[] { btn_Pause.CurrentMap, btn_Start.score, btn_Start.MapSpeed });

		Engine.Load("Gameplay5");
		Engine.Run(0.5f);
		// From map 5 the run wraps to map 1 with speed 0.03, against the 0.01 of a fresh map 1.
		btn_Start.EnemyKill = 10;
		Engine.Run(1.1f);
		Assert.Equal("Gameplay", Application.loadedLevelName);
		Engine.Frame();
		Assert.Equal(new object[] { 1, 5000, 0.03f }, new object[] { btn_Pause.CurrentMap, btn_Start.score, btn_Start.MapSpeed });
	}
}

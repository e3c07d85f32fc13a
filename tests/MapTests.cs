/*
 * Checks what a map sets up on load and how play goes on it: jumping, hits and death, heart
 * pickups, floor hazards, pause, scrolling tiles and effect lifetimes. Hearts are read from the
 * sprites Mang1 to Mang4, and most checks look at btn_Start statics after the engine has run for a
 * set time.
 */
using UnityEngine;
using Xunit;

public class MapTests : Play {

	/// <summary>
	/// Element i is whether Mang(i + 1) is enabled; with hearth at 3 the result is true, true,
	/// true, false.
	/// </summary>
	static bool[] Hearts() {
		var shown = new bool[4];
		for (int i = 0; i < 4; i++) shown[i] = Script<UISprite>("Mang" + (i + 1)).enabled;
		return shown;
	}

	[Fact]
	public void AMapSetsItsNumberSpeedAndBonusPutsTheHeroOnTheRoadAndStartsOnTap() {
		Tap("btn_Go");
		Engine.Run(0.5f);
		Assert.Equal(1, btn_Pause.CurrentMap);
		Assert.Equal(0.01f, btn_Start.MapSpeed);
		Assert.Equal(0f, At("Character1(Clone)").y, 2);
		Assert.Equal(new[] { true, true, true, true }, Hearts());
		// A loaded map waits for btn_Start before isStart turns on.
		Assert.False(btn_Start.isStart);
		Tap("btn_Start");
		Assert.True(btn_Start.isStart);

		// Mid-run state is carried into Gameplay3: two hearts show and isAdd is cleared. The
		// second load, with isAdd already false, leaves the score at 2000.
		btn_Start.hearth = 2; btn_Start.isAdd = true; btn_Start.demsoman = 1;
		Engine.Load("Gameplay3");
		Engine.Frame();
		Assert.Equal(new object[] { 3, 0.015f, 2000, false }, new object[] { btn_Pause.CurrentMap, btn_Start.MapSpeed, btn_Start.score, btn_Start.isAdd });
		Assert.Equal(new[] { true, true, false, false }, Hearts());
		Engine.Load("Gameplay3");
		Engine.Frame();
		Assert.Equal(2000, btn_Start.score);
	}

	[Fact]
	public void HeroJumpsOnceUntilItLandsOnTheRoad() {
		StartMap();
		Engine.Key(KeyCode.Space);
		Assert.Equal("CharNhay", Hero.GetComponent<Animator>().state);
		Assert.True(Hero.rigidbody2D.velocity.y > 5);
		Engine.Run(0.2f);
		// While the hero is in the air, neither Space nor btn_Nhay starts a second jump; after it
		// lands at y 0, a tap works again.
		Engine.Key(KeyCode.Space);
		Tap("btn_Nhay");
		Assert.False(btn_Nhay.isJump);
		Assert.True(Hero.rigidbody2D.velocity.y < 5);
		Engine.Run(1.5f);
		Assert.Equal(0f, Hero.transform.position.y, 2);
		Assert.Equal("CharRun1", Hero.GetComponent<Animator>().state);
		Tap("btn_Nhay");
		Assert.True(Hero.rigidbody2D.velocity.y > 5);
	}

	[Fact]
	public void ZombieFlyerAndTrapHitsEachTakeAHeartUntilTheHeroDies() {
		StartMap();
		Put(Zombie12, 1);
		Engine.Run(0.1f);
		Assert.Equal(3, btn_Start.hearth);
		Assert.Equal("CharDau", Hero.GetComponent<Animator>().state);
		Assert.Equal(1, Count("matmau(Clone)"));
		Assert.Equal(new[] { true, true, true, false }, Hearts());
		Engine.Run(0.3f);
		// The flyer and the trap each take one more heart, from 3 down to 1, with 0.3 s between
		// hits.
		Put(Flyers[0], 1);
		Engine.Run(0.3f);
		Put(Traps[0], 1, -0.2f);
		Engine.Run(0.3f);
		Assert.Equal(1, btn_Start.hearth);
		Put(Zombie12, 1);
		Engine.Run(0.1f);
		Assert.Equal(0, btn_Start.hearth);
		Assert.Equal(new[] { false, false, false, false }, Hearts());
		Assert.Same(Find("UI Root").transform, Find("KhungLose(Clone)").transform.parent);
		Assert.Contains("GoolgeAdmob.CallBigBanner", output.ToString());
		Assert.Null(Find("Bong1"));
		Assert.True(Character.isDie);
		Engine.Run(0.5f);
		Assert.False(btn_Start.isStart);
	}

	[Fact]
	public void EachFastFlyerHitTakesAHeartAndNoHitIsLeftForTheNextMapOrTheRetry() {
		StartMap();
		Put(Flyers[1], 1);
		Engine.Run(0.3f);
		Put(Flyers[1], 1);
		Engine.Run(0.3f);
		Assert.Equal(2, btn_Start.hearth);
		// hearth carries into the next map; the new scene's spawners are stopped again, since
		// StartMap stopped only the first map's.
		Engine.Load("Gameplay2");
		Engine.Frame();
		StopSpawners();
		Engine.Run(0.5f);
		Assert.Equal(2, btn_Start.hearth);
		// Two homing flyers that reach the hero together both die.
		Put(Flyers[2], 1);
		Put(Flyers[2], 1);
		Engine.Run(1f);
		Assert.Equal(0, Count("Zombie51(Clone)"));
		Assert.Equal(1, btn_Start.hearth);

		Put(Zombie12, 1);
		Engine.Run(0.6f);
		Assert.Equal(0, btn_Start.hearth);
		// Marks how much output was written before the retry, so only later log lines are checked
		// for hearth changes.
		int seen = output.ToString().Length;
		Tap("btn_Go");
		Engine.Run(0.5f);
		Assert.Equal(4, btn_Start.hearth);
		Assert.Equal(new[] { true, true, true, true }, Hearts());
		Assert.DoesNotContain("hearth:", output.ToString().Substring(seen));
	}

	[Fact]
	public void HeartPickupAddsAHeartUpToFourAndFliesToPointState() {
		StartMap();
		btn_Start.hearth = 3;
		// A copy of the pickup is placed 3 units ahead and the original is moved 1 ahead. The
		// first takes hearth from 3 to 4; the second leaves it at 4 and rises above y 0.
		var second = Put(Find("Hearth"), 3);
		Find("Hearth").transform.position = Hero.transform.position + new Vector3(1, 0, 0);
		Engine.Run(0.2f);
		Assert.Equal(4, btn_Start.hearth);
		Engine.Run(0.5f);
		Assert.Equal(4, btn_Start.hearth);
		Assert.True(second.transform.position.y > 0);
		Engine.Run(1f);
		Assert.Null(Find("Hearth"));
		Assert.Null(Find("Hearth(Clone)"));
	}

	[Fact]
	public void FloorDieAndFloorBatKillTheHero() {
		StartMap();
		Hero.transform.position = At("FloorDie");
		Engine.Frame();
		Assert.Equal(0, btn_Start.hearth);
		Assert.False(btn_Start.isStart);
		Assert.True(Character.isDie);
		Assert.True(Script<AudioSource>("FloorDie").isPlaying);

		StartMap();
		// FloorBat is built by hand with its tag and a Collider2D at the hero's position, and one
		// frame is enough to kill.
		var bat = new GameObject("FloorBat") { tag = "FloorBat" };
		bat.transform.position = Hero.transform.position;
		bat.AddComponent<Collider2D>();
		Engine.Frame();
		Assert.Equal(0, btn_Start.hearth);
		Assert.True(Character.isDie);
		Assert.Equal("CharDie", Hero.GetComponent<Animator>().state);
	}

	[Fact]
	public void PauseStopsPlayAndContinueResumes() {
		StartMap();
		var zombie = Put(Zombie12, 4);
		Tap("btn_Pause");
		Assert.False(btn_Start.isStart);
		Assert.Same(Find("UI Root").transform, Find("bgPause(Clone)").transform.parent);
		float x = zombie.transform.position.x;
		Engine.Run(0.5f);
		Assert.Equal(x, zombie.transform.position.x);
		Tap("btn_Continue");
		Assert.True(btn_Start.isStart);
		Assert.Null(Find("bgPause(Clone)"));
		Tap("btn_Pause");
		Assert.Equal(1, Count("bgPause(Clone)"));
	}

	[Fact]
	public void FloorTilesDriftLeftAndWrapAheadOfTheCamera() {
		StartMap();
		var tile = Find("Floor1");
		float x = tile.transform.position.x;
		Engine.Run(0.5f);
		// 30 × 0.03 = 0.9 units of drift over 0.5 s, checked to 3 decimals.
		Assert.Equal(x - 30 * 0.03f, tile.transform.position.x, 3);
		// A tile 8 units behind the camera wraps to 8 units ahead of it, 0.38 below the camera's
		// y.
		tile.transform.position = At("Main Camera") + new Vector3(-8, 0, 0);
		Engine.Frame();
		Assert.Equal(At("Main Camera").x + 8, tile.transform.position.x, 3);
		Assert.Equal(At("Main Camera").y - 0.38f, tile.transform.position.y, 3);
	}

	[Fact]
	public void EffectsGoAfterTheirTimesAndTheGunIconSitsAboveTheUiRoot() {
		StartMap();
		var zombie = Zombie12.GetComponent<Zombie>();
		var effects = new[] { zombie.matmau, zombie.die, Traps[0].GetComponent<Trap>().trapno, Crate.GetComponent<HomDo>().VoKinh };
		// Lifetimes for matmau, die, trapno and VoKinh. Each effect must be alive 0.05 s before
		// its time and gone 0.05 s after, so die is checked at 2.95 s and 3.05 s.
		var times = new[] { 0.5f, 3f, 2f, 0.4f };
		for (int i = 0; i < 4; i++) {
			var effect = Put(effects[i], 0);
			Engine.Run(times[i] - 0.05f);
			Assert.NotNull(Find(effect.name));
			Engine.Run(0.1f);
			Assert.Null(Find(effect.name));
		}
		// The icon is placed far off at (hero x + 5, 5); after a frame it sits 0.82 above UI Root.
		Put(Forms[1].GetComponent<Character2>().iconSung, 5, 5);
		Engine.Frame();
		Assert.Equal(At("UI Root") + new Vector3(0, 0.82f, 0), At("iconSung1(Clone)"));
	}
}

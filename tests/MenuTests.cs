/*
 * Covers the menu's buttons and the ways back to the menu: btn_Go resetting a run, the music
 * switch saved to the prefs file, the store and shop buttons, and leaving a map by the pause menu,
 * Escape or the lose panel.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Play {

	[Fact]
	public void GoStartsANewRun() {
		// Every static is left dirty first, so each value checked after btn_Go must have been
		// reset by it.
		btn_Start.hearth = 0; btn_Start.score = 5000; btn_Start.MapSpeed = 0.02f;
		btn_Start.EnemyKill = 7; btn_Start.demsoman = 3; btn_Start.isStart = true;
		Tap("btn_Go");
		Assert.Equal("Gameplay", Application.loadedLevelName);
		Assert.Equal(new object[] { 4, 0, 0f, 0, 0, false },
			new object[] { btn_Start.hearth, btn_Start.score, btn_Start.MapSpeed, btn_Start.EnemyKill, btn_Start.demsoman, btn_Start.isStart });
	}

	[Fact]
	public void MusicTurnsOffAndOnAndIsReadBackAfterARestart() {
		Assert.Equal(1, Count("MusicOn(Clone)"));
		Tap("btn_Music");
		Assert.Equal(new[] { 0, 1 }, new[] { Count("MusicOn(Clone)"), Count("MusicOff(Clone)") });
		Assert.Equal(0, AudioListener.volume);
		Assert.Contains("a=0", File.ReadAllText(Engine.prefsFile));

		// The static goes back to on before Menu reloads, so the off state shown must be read back
		// from the prefs file.
		btn_Music.music = 1;
		Engine.Load("Menu");
		Engine.Frame();
		Assert.Equal(new[] { 0, 1 }, new[] { Count("MusicOn(Clone)"), Count("MusicOff(Clone)") });
		Assert.Equal(0, AudioListener.volume);

		Tap("btn_Music");
		Assert.Equal(new[] { 1, 0 }, new[] { Count("MusicOn(Clone)"), Count("MusicOff(Clone)") });
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void MoregameOpensTheStore() {
		Tap("btn_Moregame");
		Assert.Contains("OpenURL http://www.windowsphone.com/vi-VN/store/publishers?publisherId=", output.ToString());
	}

	[Fact]
	public void ShopNoticeShowsOnceAndClosesForTheNextTap() {
		// A second tap while the notice is open adds no second notice.
		Tap("btn_Shop");
		Tap("btn_Shop");
		Assert.Equal(1, Count("bgThongBao(Clone)"));
		Assert.Same(Find("UI Root").transform, Find("bgThongBao(Clone)").transform.parent);
		Tap("btn_ExitThongBao");
		Assert.Equal(0, Count("bgThongBao(Clone)"));
		Tap("btn_Shop");
		Assert.Equal(1, Count("bgThongBao(Clone)"));
	}

	[Fact]
	public void MenuBackMenuHomeAndEscapeLeaveTheMap() {
		StartMap();
		Tap("btn_Pause");
		Tap("btn_Menu");
		Assert.Equal("Menu", Application.loadedLevelName);

		StartMap();
		Tap("btn_Pause");
		Tap("btn_BackMenu");
		Assert.Equal("Menu", Application.loadedLevelName);

		StartMap();
		Engine.Key(KeyCode.Escape);
		Assert.Equal("Menu", Application.loadedLevelName);

		StartMap();
		// Output before the mark is ignored, so only calls made by the lose sequence are counted.
		int mark = output.ToString().Length;
		btn_Start.hearth = 0;
		Engine.Run(0.1f);
		// The lose panel's banner and btn_Home's own banner and interstitial.
		var ads = output.ToString().Substring(mark);
		Assert.Equal(2, ads.Split("CallBigBanner").Length - 1);
		Assert.Contains("RequestInterstitial", ads);
		Tap("btn_Home");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuIgnoresAMapNumberOutsideOneToFive() {
		StartMap();
		Tap("btn_Pause");
		// With map 0, btn_Menu leaves the level on Gameplay.
		btn_Pause.CurrentMap = 0;
		Tap("btn_Menu");
		Assert.Equal("Gameplay", Application.loadedLevelName);
	}
}

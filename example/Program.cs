// The start: loads Menu, then reads one command a line from standard input until it ends:
// tap NAME, key NAME, wait SECONDS, show.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {

	public static void Main() {
		Scenes.Register();
		Engine.Load("Menu");
		// One frame runs Start on the menu scripts before any command is read, since Load itself
		// only sends Awake.
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null) {
			// A count of 2 keeps everything after the first word as one argument, so "wait 1.5"
			// gives "wait" and "1.5".
			var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			string arg = words.Length > 1 ? words[1].Trim() : "";
			KeyCode key;
			double seconds;
			if (words[0] == "tap") {
				if (!Engine.Tap(arg)) Console.WriteLine("no live script " + arg);
			} else if (words[0] == "key" && Enum.TryParse(arg, out key)) {
				Engine.Key(key);
			} else if (words[0] == "wait" && double.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				// Run rounds seconds over frameTime, so "wait 0.5" runs 30 frames.
				Engine.Run((float)seconds);
			} else if (words[0] == "show") {
				Show();
			} else {
				Console.WriteLine("commands: tap NAME, key NAME, wait SECONDS, show");
			}
		}
	}

	static void Show() {
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
			"scene={0} isStart={1} CurrentHero={2} hearth={3} EnemyKill={4} score={5} CurrentMap={6} MapSpeed={7:0.###} volume={8}",
			Application.loadedLevelName, btn_Start.isStart, HomDo.CurrentHero, btn_Start.hearth, btn_Start.EnemyKill,
			btn_Start.score, btn_Pause.CurrentMap, btn_Start.MapSpeed, AudioListener.volume));
		foreach (var o in Engine.liveObjects) {
			var animator = o.GetComponent<Animator>();
			// The animator state is printed only after something has been played, because it
			// starts out empty.
			Console.WriteLine("  " + o.name + " " + o.transform.position + (animator != null && animator.state != "" ? " " + animator.state : ""));
		}
	}
}

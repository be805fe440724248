// A stand-in for Unity's player: it knows the scenes and their scripts, starts at MENU, calls Start once on the
// scripts of a scene it loads, then Update and OnGUI on each every frame, prints what a frame shows and takes
// clicks from standard input as lines "x y" in screen points. It runs until Ctrl+C.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;

public static class Player {

	static Dictionary<string, Func<MonoBehaviour[]>> scenes = new Dictionary<string, Func<MonoBehaviour[]>> {
		{ "MENU", () => new MonoBehaviour[] { new Menu() } },
		{ "TEST1", () => new MonoBehaviour[] { new TEST1(), new Rotator { amountX = 1 } } },
		{ "TEST2", () => new MonoBehaviour[] { new TEST2() } },
		{ "TEST3", () => new MonoBehaviour[] { new TEST3() } },
		{ "TEST4", () => new MonoBehaviour[] { new TEST4(), new SUNROTATE { ROTATE = 0.5f } } },
		{ "TEST5", () => new MonoBehaviour[] { new WYNIK() } },
	};

	public static MonoBehaviour[] scripts;
	static string scene, shown;
	static Stopwatch sincePrint = new Stopwatch();

	static void Main () {
		var clicks = new ConcurrentQueue<Vector3>();
		new Thread(() => {
			string line;
			while ((line = Console.ReadLine()) != null) {
				var xy = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				float x, y;
				if (xy.Length == 2 && float.TryParse(xy[0], out x) && float.TryParse(xy[1], out y)) clicks.Enqueue(new Vector3(x, y, 0));
			}
		}) { IsBackground = true }.Start();
		Load("MENU");
		var clock = Stopwatch.StartNew();
		while (true) {
			Thread.Sleep(Math.Max(0, 16 - (int)clock.ElapsedMilliseconds)); // about 60 frames a second, as vsync paces Unity's player
			float deltaTime = (float)clock.Elapsed.TotalSeconds;
			clock.Restart();
			Vector3 click;
			Frame(deltaTime, clicks.TryDequeue(out click) ? click : (Vector3?)null);
		}
	}

	public static void Load (string name) {
		Application.loadedLevelName = scene = name;
		scripts = scenes[name]();
		foreach (var script in scripts) script.SendMessage("Start");
		shown = null;
	}

	public static void Frame (float deltaTime, Vector3? click = null) {
		if (Application.loadedLevelName != scene) Load(Application.loadedLevelName);
		Time.deltaTime = deltaTime;
		GUI.click = click;
		GUI.drawn.Clear();
		foreach (var script in scripts) script.SendMessage("Update");
		// OnGUI runs once a frame here, unlike Unity, which calls it several times a frame, once
		// for each GUI event.
		foreach (var script in scripts) script.SendMessage("OnGUI");
		if (shown != null && sincePrint.Elapsed.TotalSeconds < 1) return;
		var text = "== " + scene + " ==\n" + string.Concat(scripts.Select(script => script.GetType().Name + " rotation " + script.transform.eulerAngles + "\n")) + string.Join("\n", GUI.drawn);
		if (text != shown) {
			Console.WriteLine(text);
			shown = text;
			sincePrint.Restart();
		}
	}
}

// The start: builds the main menu scene as the Unity scene would, then drives it from lines typed
// on standard input (tap X Y, key Escape, pref KEY N, wait S), printing what each line's last frame drew.
using System;
using System.Linq;
using UnityEngine;

public static class Program {
	public static GameObject MenuScene () {
		Host.Reset();
		GameObject menu = new GameObject("MainMenue");
		menu.AddComponent<AudioSource>();
		MainMenue mainMenue = menu.AddComponent<MainMenue>();
		mainMenue.TextureArray = Enumerable.Range(0, 20).Select(i => new Texture { name = "T" + i }).ToArray();
		mainMenue.MainMenueSounds = new[] { new AudioClip { name = "click" } };
		mainMenue.PointsSize = new GUIStyle();
		mainMenue.MissionLoacked = new GUIStyle();
		menu.AddComponent<MenueStore>();
		new GameObject("Share").AddComponent<SharePlug>();
		return menu;
	}

	public static void Main () {
		MenueStore store = MenuScene().GetComponent(typeof(MenueStore)) as MenueStore;
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) {
			string[] word = line.Split(' ');
			switch (word[0]) {
				case "tap": Host.tap = (float.Parse(word[1]), float.Parse(word[2])); break;
				case "key": Host.key = Enum.Parse<KeyCode>(word[1]); break;
				case "pref": PlayerPrefs.SetInt(word[1], int.Parse(word[2])); break;
			}
			Host.Run(word[0] == "wait" ? float.Parse(word[1]) : 0);
			Console.WriteLine("screen: " + string.Join(" ", Host.drawn));
		}
		Console.WriteLine($"Survival: SurvivalStart={Survival.SurvivalStart} SurvivalStart1={Survival.SurvivalStart1}"
			+ $" ArcadeStart={Survival.ArcadeStart} RescueStart={Survival.RescueStart} StoreBool={store.StoreBool}");
	}
}

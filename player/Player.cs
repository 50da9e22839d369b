// Plays the Unity player's part: lays out the scenes, runs 15 s of game time, saves PlayerPrefs on quit.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Player {
	/// <summary>
	/// Registers a scene under name, replacing any earlier one with that name. Loading it prints
	/// "Scene &lt;name&gt;" and then builds its objects.
	/// </summary>
	static void Scene(string name, Action layout) {
		PlayerLoop.scenes[name] = () => { Console.WriteLine("Scene " + name); layout(); };
	}

	/// <summary>
	/// Must run before the first frame that loads a scene, since PlayerLoop.Frame looks scenes up
	/// by name and throws on a missing one.
	/// </summary>
	public static void Layouts() {
		Scene("Boot", () => new GameObject("blank").AddComponent<blank>());
		Scene("Title", () => {
			new GameObject("Slider").AddComponent<Slider>().gameObject.AddComponent<SeVolumeSliderScript>();
			new GameObject("Toggle").AddComponent<Toggle>().gameObject.AddComponent<TapZoomToggleScript>();
		});
		Scene("Main", () => {
			new GameObject("back").AddComponent<SpriteRenderer>().gameObject.AddComponent<back>().maps = new[] { new Sprite(), new Sprite(), new Sprite() };
			new GameObject("Castle").AddComponent<Castle>().transform.position = new Vector3(0, -2);
		});
		Scene("Ad", () => {
			new GameObject("UniAdScript").AddComponent<UniAdScript>();
			new GameObject("connecting").AddComponent<connecting>();
			new GameObject("loading3").AddComponent<connecting>().hide();
		});
	}

	static void Main(string[] args) {
		Layouts();
		// LoadLevel only records the name, so the scene is built at the end of the first frame.
		Application.LoadLevel(args.Length > 0 ? args[0] : "Boot");
		// Runs 751 frames: the first only builds the scene, and the other 750 at 0.02 s each give
		// 15 s of game time at timeScale 1.
		for (int i = 0; i <= 750; i++) PlayerLoop.Frame();
		// Without this, prefs changed during the run never reach disk.
		PlayerPrefs.Save();
	}
}

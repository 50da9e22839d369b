/*
 * xUnit tests that drive the game through the stub player loop. Each test gets a fresh temporary
 * storage folder and the scene layouts, then loads scenes by name, steps frames and checks scene
 * names, object state and stored settings. Boot stands in for a restart by reassigning the storage
 * path, which discards cached PlayerPrefs, and then runs the boot scene until the next scene has
 * started.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class GameTests {
	public GameTests() {
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Player.Layouts();
	}

	static void Run(int frames) { while (frames-- > 0) PlayerLoop.Frame(); }

	static void Load(string scene) {
		Application.LoadLevel(scene);
		// LoadLevel only records the name; this one frame builds the scene at its end, so its
		// objects exist but have not yet had Start.
		Run(1);
	}

	// A restart: storage read anew, the boot, the next scene's Start.
	static void Boot() {
		// This self-assignment is not a no-op: the setter drops cached prefs so they are reloaded
		// from disk, as after a fresh launch.
		Application.persistentDataPath = Application.persistentDataPath;
		Load("Boot");
		// 26 frames reach the boot's scene switch, as the first test checks, and the 27th sends
		// Start to the new scene's objects.
		Run(27);
	}

	/// <summary>
	/// Throws NullReferenceException when no active object has that name, since GameObject.Find
	/// then returns null.
	/// </summary>
	static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

	[Fact]
	public void BootLoadsTitleAfterHalfASecondOrMainWithASave() {
		Load("Boot");
		Run(25);
		Assert.Equal("Boot", Application.loadedLevelName);
		Run(1);
		Assert.Equal("Title", Application.loadedLevelName);
		FileController<SaveData>.save(new SaveData { ContinueStage = 2 });
		Boot();
		Assert.Equal("Main", Application.loadedLevelName);
		Assert.Equal("1.03", PlayerPrefs.GetString("game_version", ""));
	}

	[Fact]
	public void SeVolumeSliderChangeSurvivesRestart() {
		Boot();
		Find<Slider>("Slider").value = 0.8f;
		Run(1);
		// Saved before the restart, because Boot's path reset discards prefs that were only
		// cached.
		PlayerPrefs.Save();
		Boot();
		Assert.Equal(0.8f, Find<Slider>("Slider").value);
	}

	[Fact]
	public void TapZoomToggleChangeSurvivesRestart() {
		Boot();
		Assert.False(Find<Toggle>("Toggle").isOn);
		Find<TapZoomToggleScript>("Toggle").OnToggleTapZoom(true);
		Boot();
		Assert.True(Find<Toggle>("Toggle").isOn);
	}

	[Fact]
	public void ShotHitsCastleOnTenthStepPastRange() {
		Load("Main");
		int damage = Global.DamageCount;
		ShotBoss shot = ShotBoss.Add(0, 0, 0, 10, 1, 100, 0.1f);
		Run(10);
		Assert.Equal(damage, Global.DamageCount);
		Run(1);
		Assert.False(shot.gameObject.activeSelf);
		Assert.Equal(damage + 1, Global.DamageCount);
		Run(29);
		Assert.NotNull(GameObject.Find("Particle"));
		Run(1);
		Assert.Null(GameObject.Find("Particle"));
	}

	[Fact]
	public void ShotOffScreenVanishesQuietlyAndPoolsPassOverDestroyedShots() {
		Load("Main");
		ShotBoss shot = ShotBoss.Add(1.9f, 0, 0, 10, 1, 100, 5);
		Run(2);
		Assert.False(shot.gameObject.activeSelf);
		Assert.Null(GameObject.Find("Particle"));
		Assert.Same(shot, ShotBoss.Add(1.9f, 0, 0, 10, 1, 100, 5));
		Run(2);
		// A scene load marks every old object dead, so the pool must skip the stale shot and build
		// a new one.
		Load("Main");
		Assert.NotSame(shot, ShotBoss.Add(0, 0, 0, 0, 1, 100, 5));
	}

	[Fact]
	public void ShotVanishBurstsIntoFourRedParticlesFlyingBack() {
		Load("Main");
		ShotBoss.Add(0, 0, 0, 1, 1, 100, 5).Vanish();
		for (int i = 0; i < 4; i++) {
			Particle p = Find<Particle>("Particle");
			Assert.Equal(new Color(1, 0, 0), p.GetComponent<SpriteRenderer>().color);
			Assert.Equal(0.6f, p.transform.localScale.x);
			Assert.True(p.GetComponent<Rigidbody2D>().velocity.x < 0);
			p.Vanish();
		}
		// Null only when neither an active ShotBoss nor an active Particle remains.
		Assert.Null(GameObject.Find("ShotBoss") ?? GameObject.Find("Particle"));
	}

	[Theory, InlineData(false), InlineData(true)]
	public void AdBreakHidesSpinnerStepsStageBackAndLoadsMain(bool adReady) {
		Global.Stage = 3;
		Load("Ad");
		GameObject connecting = GameObject.Find("connecting"), loading = GameObject.Find("loading3");
		Advertisement.ready = adReady;
		if (!adReady) {
			// Without a ready ad, 501 frames (10.02 s at 0.02 s per frame) still leave the Ad
			// scene loaded; the next frame loads Main.
			Run(501);
			Assert.Equal(-1503, connecting.GetComponent<connecting>().Angle);
			Assert.Equal("Ad", Application.loadedLevelName);
		}
		Run(1);
		Assert.Equal("Main", Application.loadedLevelName);
		Assert.Equal(2, Global.Stage);
		Assert.Equal(1000, connecting.transform.position.x);
		Assert.Equal(0, loading.transform.position.x);
	}

	[Fact]
	public void BackShowsStageMap() {
		Global.Stage = 2;
		Load("Main");
		Run(1);
		back map = Find<back>("back");
		// Stage 2 expects maps[2], the last of the three sprites that Player's layout gives back.
		Assert.Same(map.maps[2], map.GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void Vec2DTruncatesTowardZero() {
		Vec2D v = new Vec2D(2.9f, -1.7f);
		// Truncation goes toward zero, so -1.7 becomes -1 rather than the -2 that flooring would
		// give.
		Assert.Equal(2, v.X);
		Assert.Equal(-1, v.Y);
	}
}

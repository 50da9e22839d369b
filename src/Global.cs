/*
 * Holds game state shared by the whole process in statics. Only SeVolume writes through, copying
 * each set into PlayerPrefs under "se_volume", which reaches disk only on PlayerPrefs.Save.
 */
using UnityEngine;

public static class Global {
	public static int ScreenWidth, Stage, DamageCount;
	public static string GameVersion;
	public static float MasterVolume, BgmVolume;
	public static SaveData saveData;
	static float seVolume;

	public static float SeVolume {
		get { return seVolume; }
		set { seVolume = value; PlayerPrefs.SetFloat("se_volume", value); }
	}

	public static void Damage() {
		DamageCount++;
	}
}

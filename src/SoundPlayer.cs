/*
 * Plays a clip loaded from Resources by name at the current Global.SeVolume.
 */
using UnityEngine;

public class SoundPlayer {
	public void playSE(string name) {
		AudioSource.PlayClipAtPoint(Resources.Load<AudioClip>(name), new Vector3(0, 0), Global.SeVolume);
	}
}

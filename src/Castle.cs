/*
 * Castle plays the "explosion" sound effect at Global.SeVolume, or spawns eight ball particles
 * from its position at 45-degree steps (0 to 315).
 */
using UnityEngine;

public class Castle : MonoBehaviour {
	public void explodeSound() {
		Singleton<SoundPlayer>.instance.playSE("explosion");
	}

	public void explode() {
		for (int i = 0; i < 8; i++) {
			Particle.Add(Particle.eType.Ball, 30, transform.position.x, transform.position.y, i * 45, 1f);
		}
	}
}

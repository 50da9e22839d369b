/// <summary>
/// A pooled particle that vanishes after a set number of fixed steps. Add draws from a shared pool
/// of at most 64 and returns null once all of them are active; a lifeTime of 30 vanishes on the
/// 30th FixedUpdate.
/// </summary>
public class Particle : Token {
	public enum eType { Ball }
	public static TokenMgr<Particle> parent = new TokenMgr<Particle>("Particle", 64);

	private int _lifeTime;

	static public Particle Add(eType type, int lifeTime, float x, float y, float direction, float speed) {
		Particle wk = parent.Add(x, y, direction, speed);
		if (wk) {
			wk._lifeTime = lifeTime;
		}
		return wk;
	}

	void FixedUpdate() {
		if (--_lifeTime <= 0) {
			Vanish();
		}
	}
}

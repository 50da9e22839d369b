/*
 * Moves a pooled boss shot away from its tower and, once it passes its range or its lifetime runs
 * out, shrinks and slows it over ten steps. On the tenth step it vanishes, the Castle explodes and
 * Global.Damage is applied. Leaving the screen bounds vanishes it with no damage.
 */
using UnityEngine;
using System;

public class ShotBoss : Token {
	public static TokenMgr<ShotBoss> parent = new TokenMgr<ShotBoss>("ShotBoss", 32);

	private int _power;
	private int _lifeTime;
	private float _range;
	private float _towerX;
	private float _towerY;

	static public ShotBoss Add(float px, float py, float direction, float speed, int power, int lifeTime, float range) {
		ShotBoss wk = parent.Add(px, py, direction, speed);
		// No shot was handed out, so no sound plays and null is returned.
		if (wk == null) {
			return null;
		}

		Singleton<SoundPlayer>.instance.playSE("shoot");

		wk.Init(power, lifeTime, range, px, py);
		return wk;
	}

	public int Power { get { return _power; } }
	public int LifeTime { get { return _lifeTime; } }
	public float Range { get { return _range; } }
	public float TowerX { get { return _towerX; } }
	public float TowerY { get { return _towerY; } }

	public void Init(int power, int lifeTime, float range, float towerX, float towerY) {
		_power = power;
		_lifeTime = lifeTime;
		_range = range;
		_towerX = towerX;
		_towerY = towerY;
		SetScale(0.5f, 0.5f);
	}

	void FixedUpdate() {
		float wex = X - _towerX;
		float wey = Y - _towerY;
		float dist;

		Vector2 pos = this.transform.position;

		bool outOfScreen = false;
		if (pos.x < -2f || pos.y < -3f) {
			outOfScreen = true;
		}
		if (pos.x > 2f || pos.y > 3f) {
			outOfScreen = true;
		}
		if (outOfScreen) {
			base.Vanish();
		}

		dist = Mathf.Sqrt(wex*wex + wey*wey);
		// The lifetime > 0 check means an out-of-range shot is forced to 0 once and never restarts
		// a countdown that has already begun.
		if (dist > _range && _lifeTime > 0) {
			_lifeTime = 0;
		}

		_lifeTime--;

		if (_lifeTime < 0) {
			// Scale is 0.45 at -1 and 0.05 at -9.
			SetScale(0.5f * (1f + _lifeTime * 0.1f), 0.5f * (1f + _lifeTime * 0.1f));
			MulVelocity(0.6f);
			// Only the exact value -10 triggers, so the damage happens once.
			if (_lifeTime == -10) {
				base.Vanish();

				GameObject.Find ("Castle").GetComponent<Castle> ().explodeSound ();
				GameObject.Find ("Castle").GetComponent<Castle> ().explode ();

				Global.Damage();
			}
		}
	}

	public override void Vanish () {

		for (int i = 0; i < 4; i++) {
			int lifeTime = UnityEngine.Random.Range(20, 40);
			float direction = Direction - 180 + UnityEngine.Random.Range(-60, 60);
			float speed = UnityEngine.Random.Range(1.0f, 1.5f);
			// A screen width of 320 leaves speed unchanged; 640 scales it by 320/480, about 0.67.
			speed *= 320.0f / (320.0f + (Global.ScreenWidth - 320.0f) / 2.0f);
			Particle particle = Particle.Add(Particle.eType.Ball, lifeTime, X, Y, direction, speed);
			if (particle) {
				particle.Scale = 0.6f;
				particle.SetColor (1f, 0, 0);
			}			

		}

		base.Vanish();
	}
}

/*
 * A base for 2D sprites kept in pools. Position, angle and scale go through the Transform and
 * motion goes through the Rigidbody2D velocity, so both components must be present, as TokenMgr
 * adds them. Angles are in degrees. Revive places, aims and activates the object; Vanish only
 * deactivates it, so the pool can hand it out again.
 */
using UnityEngine;
using System;

public class Token : MonoBehaviour {
	public float X { get { return transform.position.x; } }
	public float Y { get { return transform.position.y; } }
	public float Scale { set { SetScale(value, value); } }
	public float Angle {
		get { return transform.eulerAngles.z; }
		set { transform.eulerAngles = new Vector3(0, 0, value); }
	}
	public float Direction {
		get {
			Vector2 v = GetComponent<Rigidbody2D>().velocity;
			// Atan2 gives degrees in (-180, 180], so a velocity of (0, -1) reads as -90 and a zero
			// velocity as 0.
			return (float)(Math.Atan2(v.y, v.x) * 180 / Math.PI);
		}
	}

	public void Revive(float x, float y, float direction, float speed) {
		// Direction 90 with speed 2 gives a velocity of about (0, 2), and direction 180 gives (-2,
		// 0).
		double rad = direction * Math.PI / 180;
		transform.position = new Vector3(x, y);
		GetComponent<Rigidbody2D>().velocity = new Vector2((float)Math.Cos(rad) * speed, (float)Math.Sin(rad) * speed);
		gameObject.SetActive(true);
	}

	public void SetScale(float x, float y) {
		transform.localScale = new Vector3(x, y, 1);
	}

	public void SetPositionX(float x) {
		// Keeps Y but resets z to 0.
		transform.position = new Vector3(x, Y);
	}

	public void MulVelocity(float f) {
		Rigidbody2D r = GetComponent<Rigidbody2D>();
		r.velocity = new Vector2(r.velocity.x * f, r.velocity.y * f);
	}

	public void SetSprite(Sprite sprite) {
		GetComponent<SpriteRenderer>().sprite = sprite;
	}

	public void SetColor(float r, float g, float b) {
		GetComponent<SpriteRenderer>().color = new Color(r, g, b);
	}

	public virtual void Vanish() {
		gameObject.SetActive(false);
	}
}

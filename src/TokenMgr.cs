/*
 * Pools up to size components of type T, each on its own GameObject with a SpriteRenderer and a
 * Rigidbody2D. Add reuses an inactive one before creating a new one, and it returns null while
 * size live ones are all active.
 */
using UnityEngine;
using System.Collections.Generic;

public class TokenMgr<T> where T : Token, new() {
	string name;
	int size;
	List<T> tokens = new List<T>();

	public TokenMgr(string name, int size) {
		this.name = name;
		this.size = size;
	}

	public T Add(float x, float y, float direction, float speed) {
		// Drops entries whose objects were destroyed (their bool is false), for example by a scene
		// load. They are then neither reused nor counted toward size.
		tokens.RemoveAll(t => !t);
		T wk = tokens.Find(t => !t.gameObject.activeSelf);
		if (wk == null) {
			if (tokens.Count >= size) {
				return null;
			}
			GameObject obj = new GameObject(name);
			obj.AddComponent<SpriteRenderer>();
			obj.AddComponent<Rigidbody2D>();
			wk = obj.AddComponent<T>();
			tokens.Add(wk);
		}
		wk.Revive(x, y, direction, speed);
		return wk;
	}
}

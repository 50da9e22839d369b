/*
 * Background token showing the sprite chosen by the current stage.
 */
using UnityEngine;

public class back : Token
{
	public Sprite[] maps;
	public back ()
	{
	}

	void Awake()
	{
	}

	void OnEnable()
	{
	}

	void OnLevelWasLoaded(int level)
	{
	}

	void Start ()
	{
		// Global.Stage must be below maps.Length.
		SetSprite(this.maps[Global.Stage]);
	}

	void Update ()
	{
	}
}

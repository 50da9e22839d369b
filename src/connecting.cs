using UnityEngine;

public class connecting : Token
{

	// Use this for initialization
	void Start ()
	{	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Subtracts 3 each frame, so spin speed follows the frame rate.
		Angle -= 3;	
	}

	public void hide()
	{
		this.SetPositionX(1000f);
	}
	
	public void show()
	{
		this.SetPositionX(0);
	}
}

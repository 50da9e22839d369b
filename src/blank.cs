/*
 * Boot script: sets a 320x480 full-screen mode at 60 Hz, loads volumes and save data into Global,
 * then after half a second opens Main or Title.
 */
using UnityEngine;
using System.Collections;

public class blank : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		const int WIDTH  = 320;
		const int HEIGHT = 480;
		bool isFull = true;
		const int REFRESH = 60;
		Global.ScreenWidth = Screen.width;
		// Overwrites the line above, so ScreenWidth ends as 320.
		Global.ScreenWidth = WIDTH;
		
		Screen.SetResolution(WIDTH, HEIGHT, isFull, REFRESH);

		Global.GameVersion = PlayerPrefs.GetString("game_version", "1.03");
		if (Global.GameVersion != "1.03")
		{
		}
		// The stored version is rewritten on every start.
		PlayerPrefs.SetString("game_version", "1.03");
		PlayerPrefs.Save();

		Global.MasterVolume = PlayerPrefs.GetFloat("master_volume", 1.6f);
		Global.BgmVolume = PlayerPrefs.GetFloat("bgm_volume", 1);
		Global.SeVolume = PlayerPrefs.GetFloat("se_volume", 0.5f);

		Global.saveData = FileController<SaveData>.load();

		StartCoroutine("sleep");
	}
	
	// Update is called once per frame
	void Update () {
	}

	IEnumerator sleep()
	{
        Debug.Log("start");
        yield return new WaitForSeconds(0.5f);
        Debug.Log("0.5sec have passed.");

		// A ContinueStage above zero resumes play; zero or below opens Title.
		if (Global.saveData.ContinueStage > 0)
		{
			Application.LoadLevel("Main");
		}
		else
		{
			Application.LoadLevel ("Title");
		}
	}
}

/*
 * Waits for a Unity ad to become ready, shows it, then reloads the Main scene. Awake initializes
 * the ad service, Start begins a ten-second timer, and Update polls every frame until either an ad
 * is ready or the timer ends.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class UniAdScript : MonoBehaviour {
	private static volatile int count;
	private	string	gameID;
	
	void Awake() {
		count = 0;
		gameID = "YOUR_GAME_ID";
		if(Advertisement.isSupported){
			if (!Advertisement.isInitialized) {
				Advertisement.Initialize (gameID);
			}
		} else {
			Debug.Log ("Platform not supported");
		}	
	}
	
	void Start () {
		// WaitForSeconds uses scaled time, so the timescale must be 1 for the ten-second wait to
		// elapse.
		Time.timeScale=1;
		StartCoroutine("sleep");
	}
	
	void Update () {
		if(Advertisement.isInitialized){
	        if (Advertisement.IsReady())
			{
				GameObject.Find("connecting").GetComponent<connecting>().hide();
	            var options = new ShowOptions {
	                resultCallback = result => {
	                	// Skipped, finished and failed results all end in afterAd.
	                	if(result == ShowResult.Skipped) {
	                		skipAd();
	                	} else {
		                	afterAd();
	                	}
	            	}
	            };
	            Advertisement.Show(null,options);
	        }
	        else if(count == 1){
				afterAd();
			}
		} else {
			if(count == 1){
				afterAd();
			}			
		}
	}
	IEnumerator sleep(){
		yield return new WaitForSeconds(10.0f);
		// Once count is 1, Update stops waiting and leaves without an ad.
		count = 1;
	}
	void afterAd(){
		Global.Stage--;
		GameObject.Find("connecting").GetComponent<connecting>().hide();
		GameObject.Find("loading3").GetComponent<connecting>().show();
		Application.LoadLevel("Main");
	}
	void skipAd(){
		afterAd();
	}
}
